/*
 * Checks the home page's paging, its hiding of deleted products and its shortening of long names,
 * against products written straight into the database.
 */
using System.Text.RegularExpressions;
using Xunit;

public class ProductListTests
{
    [Fact]
    public void HomePageShowsNineProductsAPageWithoutDeletedOnesAndCutsLongNames()
    {
        Site.Empty();
        // Of the eleven products, number 3 is marked deleted and number 5 gets a long name. That
        // leaves ten to show: nine on page one and SP11 alone on page two.
        for (int i = 1; i <= 11; i++)
            Site.Sql("INSERT INTO SanPham(TenSanPham, Gia, MaTheLoai, HinhAnh, isDelete) VALUES ($0, $1, 1, 'Upload/a.png', $2)",
                i == 5 ? "Sản phẩm có tên rất dài, dài hơn năm mươi ký tự để được cắt" : "SP" + i, i * 1000, i == 3 ? 1 : 0);
        var site = new Site();

        string first = site.Get("Default.aspx");
        Assert.Equal(9, Regex.Matches(first, "ChiTietSP.aspx\\?id=").Count);
        Assert.Contains(">Sản phẩm có tên rất dài, ....<", first);
        Assert.Contains("<a href=\"?Page=2\">2</a>", first);
        string second = site.Get("Default.aspx?Page=2");
        Assert.Single(Regex.Matches(second, "ChiTietSP.aspx\\?id="));
        Assert.Contains(">SP11<", second);
        Assert.DoesNotContain(">SP3<", first + second);
    }
}

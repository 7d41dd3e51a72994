/*
 * Seeds three products, two accounts and three comments, then checks what product 1's detail page
 * shows and leaves out.
 */
using Xunit;

public class ProductPageTests
{
    [Fact]
    public void ProductPageShowsDetailsRelatedProductsAndItsOwnComments()
    {
        Site.Empty();
        // Product 2 shares category 1 with product 1 and so must show as related; product 3, in
        // category 3, must not.
        Site.Sql("INSERT INTO SanPham(MaSanPham, TenSanPham, ChiTiet, Gia, MaTheLoai, NgayDang) VALUES " +
            "(1, 'Điện thoại A', 'Màn hình 6 inch', 150000, 1, '1/2/2019'), (2, 'Điện thoại B', '', 1, 1, ''), (3, 'Tai nghe C', '', 1, 3, '')");
        Site.Sql("INSERT INTO TaiKhoan(UserID, UserName, PassWord) VALUES (1, 'an', 'x'), (2, 'binh', 'x')");
        // User ids tie each comment to the name shown in bold. The comment on product 2 must not
        // appear on product 1's page.
        Site.Sql("INSERT INTO BinhLuan(MaSanPham, UserID, NoiDung) VALUES (1, 1, 'Rất tốt'), (1, 2, 'Pin khỏe'), (2, 1, 'Hơi nặng')");

        string html = new Site().Get("ChiTietSP.aspx?id=1");

        Assert.Contains("<h2>Điện thoại A</h2>", html);
        Assert.Contains("Loại: Điện thoại<", html);
        Assert.Contains("Giá: 150000<", html);
        Assert.Contains("Màn hình 6 inch", html);
        Assert.Contains("ChiTietSP.aspx?id=2'>Điện thoại B<", html);
        Assert.DoesNotContain("Tai nghe C", html);
        Assert.Contains("<b>an</b>: Rất tốt", html);
        Assert.Contains("<b>binh</b>: Pin khỏe", html);
        Assert.DoesNotContain("Hơi nặng", html);
    }
}

/*
 * Drives the admin product page end to end. Each test empties the tables, may seed rows with SQL,
 * loads QuanLySP.aspx, then replays postbacks by naming a control in __EVENTTARGET. Save fills the
 * whole product form and uploads a file. The tests then check the popup panel's display style, the
 * alerts the page writes, and the product list, home page and detail page that follow.
 */
using System;
using System.Collections.Generic;
using Xunit;

public class AdminProductTests
{
    /// <summary>
    /// This is the naming prefix the page's controls get inside the master page's content
    /// placeholder, so P + "txtTenSP" is the name the browser posts.
    /// </summary>
    const string P = "ctl00$ContentPlaceHolder1$";

    static Site Open()
    {
        var site = new Site();
        site.Get("Admin/QuanLySP.aspx");
        return site;
    }

    /// <summary>
    /// Only the event target is given here. Site.Post adds the page's hidden and text fields, so
    /// the post reads as a click on that link button.
    /// </summary>
    static string Click(Site site, string control) => site.Post(new Dictionary<string, string> { ["__EVENTTARGET"] = P + control });

    /// <summary>
    /// Category 3, day 5, month 6 and price 99000 are fixed. The year stays a string so a test can
    /// send one that is not a number.
    /// </summary>
    static string Save(Site site, string button, string name, string year, string image) => site.Post(new Dictionary<string, string>
    {
        ["__EVENTTARGET"] = P + button, [P + "txtTenSP"] = name, [P + "drdLoaiSP"] = "3", [P + "drdNgay"] = "5", [P + "drdThang"] = "6",
        [P + "txtNam"] = year, [P + "txtChiTietSP"] = "Chi tiết " + name, [P + "txtGia"] = "99000"
    }, P + "FulHinhAnh", image);

    /// <summary>
    /// The test takes the 120 characters after the panel's id to hold its display style. If the
    /// panel is missing, IndexOf gives -1 and Substring throws.
    /// </summary>
    static string Popup(string html) => html.Substring(html.IndexOf("id=\"ctl00_ContentPlaceHolder1_PnlEdit\""), 120);

    [Fact]
    public void AddSavesTheImageAndShowsTheProductInTheListAndOnTheHomePage()
    {
        Site.Empty();
        Site site = Open();
        Assert.Contains("display:none", Popup(site.Html));
        Assert.Contains("display:block", Popup(Click(site, "LbAdd")));

        string list = Save(site, "LbtSave", "Máy tính bảng X", DateTime.Now.Year.ToString(), "x.png");

        Assert.Contains("<td>Máy tính bảng X</td><td>99000</td><td><img src=\"../Upload/x.png\"", list);
        Assert.DoesNotContain("alert(", list);
        Assert.Contains("Máy tính bảng X", site.Get("Default.aspx"));
        // Get fails the test on an error status, so this checks that the upload was saved under
        // Upload.
        site.Get("Upload/x.png");
    }

    [Fact]
    public void ANextYearAFileThatIsNoImageOrAYearThatIsNoNumberAddsNoProduct()
    {
        Site.Empty();
        Site site = Open();
        Click(site, "LbAdd");

        Assert.Contains("alert('Năm không hợp lệ');", Save(site, "LbtSave", "Sản phẩm năm sau", (DateTime.Now.Year + 1).ToString(), "y.png"));
        Assert.Contains("alert('Hình ảnh không hợp lệ');", Save(site, "LbtSave", "Sản phẩm lạ", "2019", "y.aspx"));
        string error = Save(site, "LbtSave", "Sản phẩm sai năm", "hai nghìn", "y.png");
        // A year that is not a number is expected to show as an alert carrying a FormatException's
        // text.
        Assert.Matches("alert\\('System.FormatException[^\n]*'\\);", error);

        string list = Open().Html;
        Assert.DoesNotContain("Sản phẩm năm sau", list);
        Assert.DoesNotContain("Sản phẩm lạ", list);
    }

    [Fact]
    public void EditFillsTheFormWithTheProductAndUpdateChangesIt()
    {
        Site.Empty();
        Site.Sql("INSERT INTO SanPham(MaSanPham, TenSanPham, ChiTiet, Gia, MaTheLoai, HinhAnh, NgayDang) VALUES (7, 'Tai nghe cũ', 'Cũ', 15000, 3, 'Upload/cu.png', '5/6/2019')");
        Site site = Open();

        // ctl02 names the grid's first data row, which comes after the header row.
        string form = Click(site, "grvDanhSachSP$ctl02$LbEdit");

        Assert.Contains("display:block", Popup(form));
        Assert.Contains("value=\"7\" readonly=", form);
        Assert.Contains("value=\"Tai nghe cũ\"", form);
        Assert.Contains("selected=\"selected\" value=\"3\">Phụ kiện<", form);
        Assert.Contains("selected=\"selected\" value=\"5\">5<", form);
        Assert.Contains("value=\"2019\"", form);
        Assert.Contains("value=\"15000\"", form);

        // An empty image keeps the old Upload/cu.png, while the price becomes Save's 99000.
        string list = Save(site, "LbtUpdate", "Tai nghe mới", "2020", "");

        Assert.Contains("<td>Tai nghe mới</td><td>99000</td><td><img src=\"../Upload/cu.png\"", list);
        Assert.DoesNotContain("Tai nghe cũ", list);
        Assert.Contains("Loại: Phụ kiện<", site.Get("ChiTietSP.aspx?id=7"));
    }

    [Fact]
    public void DeleteHidesTheProductFromTheListAndTheHomePage()
    {
        Site.Empty();
        Site.Sql("INSERT INTO SanPham(TenSanPham, Gia, MaTheLoai) VALUES ('Sạc dự phòng', 1, 3), ('Ốp lưng', 1, 3)");
        Site site = Open();

        string list = Click(site, "grvDanhSachSP$ctl02$LbDelete");

        Assert.Contains("alert('Xóa Thành Công');", list);
        Assert.DoesNotContain("Sạc dự phòng", list);
        Assert.Contains("Ốp lưng", list);
        Assert.DoesNotContain("Sạc dự phòng", site.Get("Default.aspx"));
    }
}

/*
 * Posts the sign-up form from WebForm2.aspx and checks the redirect, the stored password and the
 * refusal messages for a taken name, a blank field and a mismatched repeat.
 */
using System.Collections.Generic;
using Xunit;

public class SignUpTests
{
    /// <summary>
    /// The fields are posted under these names as given, unprefixed, with contact details fixed.
    /// </summary>
    internal static Dictionary<string, string> Form(string user, string fullName, string password, string repeat) => new()
    {
        ["txtusername"] = user, ["txthoten"] = fullName, ["Password"] = password, ["pwordm"] = repeat,
        ["txtemail"] = "a@b.vn", ["txtdiachi"] = "Hà Nội", ["txtsdt"] = "0901",
        ["ctl00$ContentPlaceHolder1$wucDangKy1$Button1"] = "Đăng ký"
    };

    internal static string SignUp(Dictionary<string, string> form)
    {
        var site = new Site();
        site.Get("WebForm2.aspx");
        // The final URL is appended to the page text, so one string answers both for a message and
        // for the redirect.
        return site.Post(form) + site.Url;
    }

    [Fact]
    public void NewAccountIsSavedAndGoesToHomePage()
    {
        Site.Empty();
        Assert.EndsWith("/Default.aspx", SignUp(Form("an", "Nguyễn An", "123", "123")));
        // The stored password must not equal the one typed.
        Assert.NotEqual("123", Site.Sql("SELECT PassWord FROM TaiKhoan WHERE UserName = 'an'"));
        Assert.Contains("Bạn đã đăng ký với tên tài khoản đã tồn tại", SignUp(Form("an", "Trần An", "456", "456")));
    }

    [Fact]
    public void SignUpIsRefusedForAMissingFieldOrAWrongRepeat()
    {
        Site.Empty();
        Assert.Contains("Vui lòng nhập đầy đủ thông tin", SignUp(Form("an", "", "123", "123")));
        Assert.Contains("mật khẩu nhập lại không đúng", SignUp(Form("an", "An", "123", "124")));
    }
}

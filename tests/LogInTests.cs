/*
 * Signs up an account through the sign-up form, then logs in once with the right password and once
 * with a wrong one, checking the page reached and the alert.
 */
using System.Collections.Generic;
using Xunit;

public class LogInTests
{
    /// <summary>
    /// Each call starts a fresh Site, so no cookie carries over from one attempt to the next.
    /// </summary>
    static Site LogIn(string password)
    {
        var site = new Site();
        site.Get("WebForm2.aspx");
        site.Post(new Dictionary<string, string>
        {
            ["ctl00$DangNhap1$TextBox1"] = "an", ["ctl00$DangNhap1$TextBox2"] = password, ["ctl00$DangNhap1$btndangnhap"] = "Đăng nhập"
        });
        return site;
    }

    [Fact]
    public void AnAccountLogsInAndAWrongPasswordIsRefused()
    {
        Site.Empty();
        SignUpTests.SignUp(SignUpTests.Form("an", "An", "bi mat", "bi mat"));

        Site ok = LogIn("bi mat");
        Assert.EndsWith("/Default.aspx", ok.Url);
        Assert.DoesNotContain("alert(", ok.Html);

        Site wrong = LogIn("sai");
        Assert.EndsWith("/WebForm2.aspx", wrong.Url);
        Assert.Contains("alert('Sai tên đăng nhập hoặc mật khẩu');", wrong.Html);
    }
}

// The admin's entry: captcha, login, the session guard, the left menu, logout, the home pages.
public class AdminEntryTests
{
    [Fact]
    public void CaptchaServesAGifAndKeepsItsCodeOutOfTheCookies()
    {
        var browser = new Browser();
        browser.Get("/priretra/login.aspx");
        byte[] image = browser.Bytes("/priretra/CheckCode.aspx");
        // Every GIF file starts with the ASCII signature "GIF8", for both the 87a and 89a formats.
        Assert.Equal("GIF8", System.Text.Encoding.ASCII.GetString(image, 0, 4));
        // The captcha code must stay on the server. The next post shows that a CheckCode cookie
        // sent by the browser is not taken as the answer.
        Assert.Null(browser.Cookie("CheckCode"));
        // a CheckCode cookie of the browser's own making does not pass for the captcha
        browser.Cookies.Add(new Uri(Browser.Url), new System.Net.Cookie("CheckCode", "AB12"));
        browser.Post("Button1", new() { ["txtName"] = "admin", ["txtPwd"] = "admin", ["txtCheckCode"] = "AB12" });
        Assert.Contains("alert('验证码错误", browser.Html);
    }

    [Fact]
    public void LoginOpensTheFramesetAndSetsTheSession()
    {
        var browser = Browser.Admin();
        browser.Get("/priretra/main.aspx");
        // Login left a session, so main.aspx serves the frameset and loads index.aspx into its
        // content frame.
        Assert.Contains("name=\"content\" src=\"index.aspx\"", browser.Html);
        browser.Get("/priretra/index.aspx");
        Assert.DoesNotContain("login.aspx", browser.Html);
        Assert.Contains("<script language=javascript src=website.aspx></script>", browser.Html);
    }

    [Fact]
    public void PagesAndStaticPagesAreServedAsUtf8()
    {
        var browser = new Browser();
        Assert.Contains("用户名", browser.Get("/priretra/login.aspx"));
        Assert.Equal("text/html; charset=utf-8", browser.ContentType);
        File.WriteAllText(Path.Combine(Browser.Root, "utf8.html"), "<p>关于我们</p>");
        // A UTF-8 file comes back byte for byte with the same charset, so static pages are not
        // re-encoded.
        Assert.Equal("<p>关于我们</p>", browser.Get("/utf8.html"));
        Assert.Equal("text/html; charset=utf-8", browser.ContentType);
        File.Delete(Path.Combine(Browser.Root, "utf8.html"));
    }

    /// <summary>
    /// The second case has the right password, so only the captcha 0000 can refuse it.
    /// </summary>
    [Theory]
    [InlineData("admin", "wrong", null, "用户名或密码错误")]
    [InlineData("admin", "admin", "0000", "验证码错误")]
    public void WrongPasswordOrCaptchaIsRefusedWithoutASession(string name, string password, string code, string alert)
    {
        var browser = Browser.Login(name, password, code);
        Assert.Contains("alert('" + alert, browser.Html);
        browser.Get("/priretra/left.aspx");
        // left.aspx redirecting proves that the refused login set no session.
        Assert.Contains("window.top.location.href='login.aspx'", browser.Html);
    }

    [Fact]
    public void AdminPageWithoutSessionSendsToLogin()
    {
        var browser = new Browser();
        browser.Get("/priretra/index.aspx");
        // StartsWith rather than Contains: the redirect script must come first, and the page body
        // with its form is not rendered.
        Assert.StartsWith("<script language=javascript>window.top.location.href='login.aspx';</script>", browser.Html);
        Assert.DoesNotContain("<form", browser.Html);
    }

    [Fact]
    public void LeftMenuHidesTopAdminEntriesForAPlainAdmin()
    {
        var top = Browser.Admin();
        top.Get("/priretra/left.aspx");
        Assert.Contains("<ul style=\"display:\">", top.Html);

        // The delete runs first so the insert does not clash with a row left by an earlier run.
        // AdminFlag 0 makes this a plain admin.
        Browser.Sql("delete from DB_Adminlogin where AdminUser='plain'; insert into DB_Adminlogin (AdminUser, AdminPwd, AdminName, AdminFlag) values ('plain', '21232F297A57A5A743894A0E4A801FC3', 'Plain', 0)");
        var plain = Browser.Login("plain", "admin");
        plain.Get("/priretra/left.aspx");
        Assert.Contains("<ul style=\"display:none;\">", plain.Html);
    }

    [Fact]
    public void LogoutFromTheTopBarEndsTheSession()
    {
        var browser = Browser.Admin();
        browser.Get("/priretra/top.aspx");
        // head1 is the top bar's control, so its button posts under the prefixed name.
        browser.Post("head1$ImageButton6");
        Assert.Contains("window.top.location.href='login.aspx'", browser.Html);
        // Fetching index.aspx again shows that the session is gone, not just that the post
        // redirected.
        browser.Get("/priretra/index.aspx");
        Assert.Contains("window.top.location.href='login.aspx'", browser.Html);
    }

    [Fact]
    public void InfoOpensAndWebsiteWritesItsScriptExceptForLocalhost()
    {
        var browser = Browser.Admin();
        browser.Get("/priretra/info.aspx");
        Assert.Contains("<IFRAME name='lefta'", browser.Html);
        browser.Get("/priretra/website.aspx");
        Assert.Contains("function _dwrite(string)", browser.Html);
        // A request for the host localhost gets no _dwrite script.
        browser.Get("/priretra/website.aspx", "localhost");
        Assert.DoesNotContain("_dwrite", browser.Html);
    }
}

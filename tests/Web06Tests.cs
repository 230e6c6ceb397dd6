// The web_06 template's Chinese edition (web/web_06/cn/): each test makes web_06 the visible
// template first, then writes the rows no front page can create.
public class Web06Tests
{
    private const string Cn = "/web_06/cn/";

    private static string Unique(string prefix)
    {
        return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    private static void Visible()
    {
        Browser.Sql("update DB_Model set visible=(path='web_06'); update DB_Language set visible=1, istrue=(languageid=1)");
    }

    private static string Member(Browser browser)
    {
        string name = Unique("m");
        Browser.Sql("insert into DB_Member (memberlogin, memberpwd, membername, email, question, answer, sex, usertype, state) values ('" + name + "', 'pw1', 'Old', '" + name + "@x.cn', 'q', 'a', '男', '个人', 1)");
        browser.Get(Cn + "users.aspx");
        browser.Post("Button1", new() { ["username"] = name, ["userpwd"] = "pw1" });
        Assert.Contains("window.location.href='users_admin.aspx'", browser.Html);
        return name;
    }

    [Fact]
    public void HomeShowsNewsAndScrollingHotProductsOpensTheNoticeAndLogsAMemberInAndOut()
    {
        Visible();
        string news = Unique("新闻"), product = Unique("产品"), name = Unique("h");
        Browser.Sql("update DB_Webinfo set isscroll=1, homerows=3, isopen=1, openinfo='<p>notice</p>';"
            + "insert into DB_News (typeid, newsname, isnew, newsorder, updatetime) values (1, '" + news + "', 1, -1000, '2030-01-01 00:00:00');"
            + "insert into DB_Product (typeid, productname, ishot, productorder, smallpic, updatetime) values (1, '" + product + "', 1, -1000, 'hot.jpg', '2030-01-01 00:00:00');"
            + "insert into DB_Member (memberlogin, memberpwd, state) values ('" + name + "', 'pw', 1)");
        var browser = new Browser();
        browser.Get("/web_06/");
        Assert.Equal(Cn, browser.Address);
        Assert.Contains(news, browser.Html);
        Assert.Contains("<img src='../../uploadfile/product/hot.jpg' alt=\"\" />" + product, browser.Html);
        Assert.Contains("<span id=\"Label1\"><marquee", browser.Html);
        Assert.Contains("window.open ('../../page.aspx', 'newwindow'", browser.Html);

        browser.Post("head_1$ImageButton1", new() { ["head_1$usernameh"] = name, ["head_1$userpwdh"] = "pw" });
        Assert.StartsWith("<script language=javascript>window.location.href='users_admin.aspx';</script>", browser.Html);
        browser.Post("__EVENTTARGET=head_1$LinkButton1");
        Assert.Equal("<script language=javascript>window.top.location.href='Default.aspx';</script>", browser.Html);
        browser.Get(Cn + "users_admin.aspx");
        Assert.Contains("alert('对不起，您还没有登录！')", browser.Html);

        Browser.Sql("update DB_Webinfo set isscroll=0, isopen=0");
        browser.Get(Cn + "Default.aspx");
        Assert.Contains(product, browser.Html);
        Assert.DoesNotContain("<marquee", browser.Html);
        Assert.DoesNotContain("page.aspx", browser.Html);
    }

    [Fact]
    public void BottomsShowsTheVisitorCounterThatGlobalKeeps()
    {
        Visible();
        Browser.Sql("update DB_Webinfo set istotal1=1, istotal2=1, total2='" + Unique("total") + "'");
        var browser = new Browser();
        browser.Get(Cn + "Default.aspx");
        Assert.Contains("<iframe src=\"bottoms.aspx\"", browser.Html);
        browser.Get(Cn + "bottoms.aspx");
        string counter = File.ReadAllText(Path.Combine(Browser.Root, "counter.txt")).Trim();
        Assert.Contains("您是第" + string.Concat(counter.Select(digit => "<img src=../../images/" + digit + ".gif />")) + "位访问者！", browser.Html);
        Assert.Contains(Browser.Sql("select total2 from DB_Webinfo"), browser.Html);
    }

    [Fact]
    public void PagesSendTheVisitorToTheVisibleTemplateWhileWeb06IsNotIt()
    {
        Browser.Sql("update DB_Model set visible=(path='pelridor')");
        var browser = new Browser();
        browser.Get(Cn + "aboutus.aspx");
        Assert.StartsWith("/pelridor/", browser.Address);
        Visible();
        browser.Get(Cn + "aboutus.aspx");
        Assert.Equal(Cn + "aboutus.aspx", browser.Address);
    }

    [Fact]
    public void TextPagesShowTheirSectionTitleAndText()
    {
        Visible();
        var pages = new Dictionary<string, (int parent, string page, string key)>
        {
            ["about"] = (1, "aboutus.aspx", "Aid"), ["service"] = (2, "services.aspx", "sid"), ["job"] = (26, "resources.aspx", "rid"),
        };
        var browser = new Browser();
        foreach (var (section, (parent, page, key)) in pages)
        {
            string title = Unique(section), text = Unique("<p>text");
            Browser.Sql("insert into DB_Class (parentid, classname, classcontent, classorder) values (" + parent + ", '" + title + "', '" + text + "', -1)");
            string id = Browser.Sql("select classid from DB_Class where classname='" + title + "'");
            browser.Get(Cn + page + "?" + key + "=" + id);
            Assert.Contains("<span id=\"Labela\">" + title + "</span>", browser.Html);
            Assert.Contains("<span id=\"Labelcontent\">" + text + "</span>", browser.Html);
            Assert.Contains(page + "?" + key + "=" + id + "\"", browser.Html.Replace("'", "\""));

            browser.Get(Cn + "content.aspx?cid=" + parent + "&cidd=" + id);
            Assert.Contains("<a href=content.aspx?cid=" + parent + "&cidd=" + id + " class=menu02>" + title + "</a>", browser.Html);
            Assert.Contains("<h2>" + title + "</h2>\n<div>" + text + "</div>", browser.Html);
        }
        string contact = Unique("<p>contact");
        Browser.Sql("update DB_Class set classcontent='" + contact + "' where classid=10");
        browser.Get(Cn + "contactus.aspx");
        Assert.Contains("<span id=\"Labeltitle\">所在位置：首页 » 联系我们</span>", browser.Html);
        Assert.Contains(contact, browser.Html);
    }
}

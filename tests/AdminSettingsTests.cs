// The admin's site settings: site information, languages, templates, banners, home blocks, the
// database tools, the chat contacts, the notice pop-up, the visitor counter and the placeholders.
public class AdminSettingsTests
{
    /// <summary>
    /// Small body with the GIF89a signature, used for every image upload here.
    /// </summary>
    private static readonly byte[] Gif = System.Text.Encoding.ASCII.GetBytes("GIF89a\x01\0\x01\0\0\0\0;");

    private static string Unique(string prefix)
    {
        // Ticks only, so two calls within one tick return the same value. With an empty prefix the
        // result is all digits.
        return prefix + DateTime.Now.Ticks;
    }

    [Fact]
    public void WebinfoSavesTheSettingsWithTheUploadedLogo()
    {
        string name = Unique("site");
        var browser = Browser.Admin();
        browser.Get("/priretra/webinfo.aspx");
        // The form opens filled with the stored site name.
        Assert.Contains("value=\"" + Browser.Sql("select webname from DB_Webinfo where webinfoid=1") + "\"", browser.Html);
        // The upload saves under uploadfile/template and puts the new name in flashfile, which the
        // save then posts.
        browser.Post("Button1", null, new() { ["file1"] = ("logo.gif", Gif) });
        Assert.Contains("alert('上传成功！')", browser.Html);
        string logo = browser.Fields()["flashfile"];
        Assert.True(File.Exists(Path.Combine(Browser.Root, "uploadfile", "template", logo)), logo);
        // The quote in "a'b" must come back unchanged from the database.
        browser.Post("ImageButton1", new() { ["TextBox1"] = name, ["TextBox4"] = "a'b", ["TextBox6"] = "6", ["RadioButtonList1"] = "1" });
        Assert.Contains("alert('设置成功')", browser.Html);
        Assert.Equal(name + "|a'b|6|1|" + logo, Browser.Sql("select webname, webkey, homerows, isscroll, flashfile from DB_Webinfo where webinfoid=1"));
        // the same form posted back without a login saves nothing
        browser.Get("/priretra/webinfo.aspx");
        browser.PostWithoutSession("ImageButton1", new() { ["TextBox1"] = "anonymous" });
        Assert.Equal(name, Browser.Sql("select webname from DB_Webinfo where webinfoid=1"));
    }

    // The generator fetches /<path>/<lang>/Default.aspx of the active template from this site: the
    // test makes a template folder of its own with a home page to fetch.
    [Fact]
    public void WebinfoWritesTheStaticHomePageOfTheActiveTemplate()
    {
        string folder = Unique("gen");
        Directory.CreateDirectory(Path.Combine(Browser.Root, folder, "en"));
        File.WriteAllText(Path.Combine(Browser.Root, folder, "en", "Default.aspx"), "<%@ Page Language=\"C#\" %>home of " + folder + " <%= 6 * 7 %>");
        // English (languageid 3) becomes the default edition and the new folder the only visible
        // template, so the generator fetches /{folder}/en/Default.aspx.
        Browser.Sql("update DB_Language set visible=1, istrue=(languageid=3); update DB_Model set visible=0; insert into DB_Model (modelname, path, visible, isright) values ('" + folder + "', '" + folder + "', 1, 1)");
        try
        {
            var browser = Browser.Admin();
            browser.Get("/priretra/webinfo.aspx");
            // The form offers the active template's URL and the default edition's folder.
            Assert.Equal(Browser.Url + "/" + folder + "/", browser.Fields()["txtUrl"]);
            Assert.Equal("en", browser.Fields()["txtUrl1"]);
            browser.Post("Button2");
            Assert.Contains("<a href=/" + folder + "/en/index.html", browser.Html);
            // 42 shows the page was run, not copied.
            Assert.Equal("home of " + folder + " 42", File.ReadAllText(Path.Combine(Browser.Root, folder, "en", "index.html")));
            // The generated file name is recorded for the English edition.
            Assert.Equal("index.html", Browser.Sql("select pathurlen from DB_Model where path='" + folder + "'"));
        }
        finally
        {
            // Puts back modelid 1 as the visible template and cn as the default edition.
            Browser.Sql("delete from DB_Model where path='" + folder + "'; update DB_Model set visible=(modelid=1); update DB_Language set istrue=(languageid=1)");
            Directory.Delete(Path.Combine(Browser.Root, folder), true);
        }
    }

    [Fact]
    public void LanguagesSaveTheVisibleAndTheDefaultEditionAndTheDispatcherFollows()
    {
        Browser.Sql("update DB_Language set visible=1, istrue=(languageid=1)");
        try
        {
            var browser = Browser.Admin();
            browser.Get("/priretra/language.aspx");
            Assert.Contains(">English</label>", browser.Html);
            // English ticked as the default (its own group): the old default is unticked by SetFalseone
            browser.Post("ImageButton1", new() { ["DataList1$ctl01$CheckBox1"] = null, ["DataList2$ctl02$3"] = "rbttruck" });
            Assert.Contains("alert('修改成功,请刷新前台首页！')", browser.Html);
            Assert.Equal("1|1|0\n2|0|0\n3|1|1\n4|1|0", Browser.Sql("select languageid, visible, istrue from DB_Language order by languageid"));
            // The public dispatcher follows the new default edition.
            browser.Get("/pelridor/");
            Assert.Equal("/pelridor/en/", browser.Address);
            // the same form posted back without a login saves nothing
            browser.Get("/priretra/language.aspx");
            // Row ctl03 is languageid 4; an unauthenticated post must leave it visible.
            browser.PostWithoutSession("ImageButton1", new() { ["DataList1$ctl03$CheckBox1"] = null });
            Assert.Equal("1|1|0\n2|0|0\n3|1|1\n4|1|0", Browser.Sql("select languageid, visible, istrue from DB_Language order by languageid"));
        }
        finally
        {
            Browser.Sql("update DB_Language set visible=1, istrue=(languageid=1)");
        }
    }

    [Fact]
    public void TemplatesSwitchTheVisibleOne()
    {
        Browser.Sql("update DB_Model set visible=(modelid=1)");
        try
        {
            var browser = Browser.Admin();
            browser.Get("/priretra/template.aspx");
            Assert.Contains(">web_06</label>", browser.Html);
            // Radio groups carry the model id; picking modelid 2 posts back at once.
            browser.Post("__EVENTTARGET=DataList1$ctl01$rbttruck", new() { ["DataList1$ctl01$2"] = "rbttruck" });
            // After the postback the old choice is no longer checked.
            Assert.DoesNotContain("name=\"DataList1$ctl00$1\" value=\"rbttruck\" checked", browser.Html);
            browser.Post("ImageButton1");
            Assert.Contains("alert('修改成功,请刷新前台！')", browser.Html);
            // A lone "2" proves exactly one template is visible.
            Assert.Equal("2", Browser.Sql("select group_concat(modelid) from DB_Model where visible"));
        }
        finally
        {
            Browser.Sql("update DB_Model set visible=(modelid=1)");
        }
    }

    [Fact]
    public void AddTemplateAddsWithItsPreviewAndEditsTheRowNamed()
    {
        string name = Unique("model");
        var browser = Browser.Admin();
        browser.Get("/priretra/addtemplate.aspx");
        browser.Post("Button1", null, new() { ["file1"] = ("preview.gif", Gif) });
        string preview = browser.Fields()["picfile"];
        Assert.True(File.Exists(Path.Combine(Browser.Root, "uploadfile", "template", preview)), preview);
        var sizes = new Dictionary<string, string> { ["modelname"] = name };
        // Width i is 100+i and height i is 10+i, so width1 is 101 and height7 is 17.
        for (int i = 1; i <= 7; i++)
        {
            sizes["width" + i] = (100 + i).ToString();
            sizes["height" + i] = (10 + i).ToString();
        }
        browser.Post("ImageButton1", sizes);
        Assert.Contains("alert('模板信息添加成功')", browser.Html);
        string id = Browser.Sql("select modelid from DB_Model where modelname='" + name + "'");
        // gnames is saved as "template".
        Assert.Equal(preview + "|101|17|template", Browser.Sql("select picfile, width1, height7, gnames from DB_Model where modelid=" + id));

        browser.Get("/priretra/addtemplate.aspx?tid=" + id);
        Assert.Contains("修改模板信息", browser.Html);
        Assert.Equal("107", browser.Fields()["width7"]);
        // Only the name and width7 are posted anew. width1 must keep 101, which the edit form
        // loaded.
        browser.Post("ImageButton1", new() { ["modelname"] = name + "b", ["width7"] = "700" });
        Assert.Contains("alert('模板信息修改成功')", browser.Html);
        Assert.Equal(name + "b|700|101", Browser.Sql("select modelname, width7, width1 from DB_Model where modelid=" + id));
        Browser.Sql("delete from DB_Model where modelid=" + id);
    }

    [Fact]
    public void BannersSaveTheUploadedFilesOfTheActiveTemplate()
    {
        // The home banner's size comes from width7 and height7 of the visible template.
        Browser.Sql("update DB_Model set visible=(modelid=1); update DB_Model set width7=960, height7=240 where modelid=1");
        try
        {
            var browser = Browser.Admin();
            browser.Get("/priretra/banner.aspx");
            Assert.Contains("宽 × 高：960 × 240", browser.Html);
            // Button7 uploads file7, the home banner, into the pic field.
            browser.Post("Button7", null, new() { ["file7"] = ("home.gif", Gif) });
            string home = browser.Fields()["pic"];
            Assert.True(File.Exists(Path.Combine(Browser.Root, "uploadfile", "banner", home)), home);
            // A banner name can also be typed directly.
            browser.Post("ImageButton1", new() { ["pic2"] = "news.jpg" });
            Assert.Contains("alert('横幅信息修改成功')", browser.Html);
            Assert.Equal(home + "|news.jpg|1", Browser.Sql("select pic, pic2, visible from DB_Model where modelid=1"));
            browser.Get("/priretra/banner.aspx");
            Assert.Contains("href=\"../uploadfile/banner/" + home + "\"", browser.Html);
        }
        finally
        {
            Browser.Sql("update DB_Model set pic='', pic2='', width7=980, height7=250 where modelid=1");
        }
    }

    [Fact]
    public void BannerPageOpensWhenNoTemplateIsVisible()
    {
        Browser.Sql("update DB_Model set visible=0");
        try
        {
            var browser = Browser.Admin();
            browser.Get("/priretra/banner.aspx");
            // With no visible template the page still opens. The resize link has no template to
            // point to and stays "#".
            Assert.Contains("<a href=\"#\">修改尺寸</a>", browser.Html);
        }
        finally
        {
            Browser.Sql("update DB_Model set visible=(modelid=1)");
        }
    }

    // Choosing another template shows its files and every size, the home banner's too, and saving
    // makes it the visible one.
    [Fact]
    public void BannerChoiceShowsThatTemplatesFilesAndSizes()
    {
        string name = Unique("banner");
        // One call runs the whole batch and returns the new row's id.
        string id = Browser.Sql("update DB_Model set visible=(modelid=1); insert into DB_Model (modelname, pic1, width1, height1, width7, height7) values ('" + name + "', 'about.jpg', 981, 151, 990, 290); select last_insert_rowid()");
        // The DataList row is the number of models with a lower id, padded to two digits; 5 lower
        // gives ctl05. This holds only while the list is ordered by modelid.
        string radio = "DataList1$ctl" + Browser.Sql("select count(*) from DB_Model where modelid<" + id).PadLeft(2, '0');
        try
        {
            var browser = Browser.Admin();
            browser.Get("/priretra/banner.aspx");
            browser.Post("__EVENTTARGET=" + radio + "$rbttruck", new() { [radio + "$" + id] = "rbttruck" });
            Assert.Equal("about.jpg", browser.Fields()["pic1"]);
            Assert.Contains("宽 × 高：981 × 151", browser.Html);
            // The home banner's own size, width7 and height7, is shown too.
            Assert.Contains("宽 × 高：990 × 290", browser.Html);
            Assert.Contains("addtemplate.aspx?tid=" + id, browser.Html);
            browser.Post("ImageButton1");
            // Saving leaves the chosen template as the only visible one.
            Assert.Equal(id, Browser.Sql("select group_concat(modelid) from DB_Model where visible"));
        }
        finally
        {
            Browser.Sql("delete from DB_Model where modelid=" + id + "; update DB_Model set visible=(modelid=1)");
        }
    }

    [Fact]
    public void HomeBlocksSaveTheShowFlagsOfTheChosenTemplate()
    {
        Browser.Sql("update DB_Model set visible=(modelid=1), show1=1, show2=1, show3=1, show4=1");
        var browser = Browser.Admin();
        browser.Get("/priretra/indexa.aspx");
        Assert.Contains("name=\"CheckBox3\" checked=\"checked\"", browser.Html);
        // Unticking CheckBox2 and CheckBox4 clears show2 and show4.
        browser.Post("ImageButton1", new() { ["CheckBox2"] = null, ["CheckBox4"] = null });
        Assert.Contains("alert('首页信息')", browser.Html);
        Assert.Equal("1|0|1|0", Browser.Sql("select show1, show2, show3, show4 from DB_Model where modelid=1"));
        // modelid 2 keeps its flags: only the chosen template is saved.
        Assert.Equal("1|1|1|1", Browser.Sql("select show1, show2, show3, show4 from DB_Model where modelid=2"));
    }

    [Fact]
    public void DatabaseBacksUpRestoresAndCompacts()
    {
        string name = Unique("copy");
        string backup = Path.Combine(Browser.Root, "App_Data", "backup", name + ".bak");
        string restored = Path.Combine(Browser.Root, "App_Data", name + ".db");
        try
        {
            var browser = Browser.Admin();
            browser.Get("/priretra/admin_db.aspx");
            browser.Post("ImageButton1", new() { ["TextBox3"] = name + ".bak" });
            Assert.Contains("alert('数据库备份成功')", browser.Html);
            // Attaching the backup proves it is a readable database with the admin row.
            Assert.Equal("admin", Browser.Sql("attach '" + backup + "' as b; select AdminUser from b.DB_Adminlogin where AdminId=1"));

            browser.Get("/priretra/admin_db.aspx");
            // Paths are relative to the site root. The restore copies the backup to the target
            // file.
            browser.Post("ImageButton2", new() { ["TextBox4"] = "App_Data\\backup\\" + name + ".bak", ["TextBox5"] = "App_Data\\" + name + ".db" });
            Assert.Contains("alert('数据库备份成功')", browser.Html);
            Assert.Equal(File.ReadAllBytes(backup), File.ReadAllBytes(restored));

            // About 1 MB is written and then deleted, which leaves free pages for compacting to
            // reclaim.
            Browser.Sql("attach '" + restored + "' as r; create table r.filler (x); insert into r.filler values (randomblob(1000000)); delete from r.filler");
            long size = new FileInfo(restored).Length;
            browser.Get("/priretra/admin_db.aspx");
            browser.Post("ImageButton3", new() { ["TextBox6"] = "App_Data\\" + name + ".db" });
            Assert.Contains("alert('数据库压缩成功')", browser.Html);
            // Compacting must reclaim at least half of that space.
            Assert.True(new FileInfo(restored).Length < size - 500000);
            Assert.Equal("admin", Browser.Sql("attach '" + restored + "' as r; select AdminUser from r.DB_Adminlogin where AdminId=1"));
            // The backup goes only into the backup folder; no .bak is left in App_Data itself.
            Assert.Empty(Directory.GetFiles(Path.Combine(Browser.Root, "App_Data"), "*.bak"));
        }
        finally
        {
            File.Delete(backup);
            File.Delete(restored);
        }
    }

    [Theory]
    [InlineData("ImageButton1", "TextBox1", "App_Data\\none.db", "当前数据库不存在")]
    [InlineData("ImageButton2", "TextBox4", "App_Data\\none.bak", "备份数据库不存在")]
    [InlineData("ImageButton3", "TextBox6", "App_Data\\none.db", "压缩数据库不存在")]
    [InlineData("ImageButton1", "TextBox2", "..\\..\\outside", "路径无效")]
    public void DatabaseToolsRefuseAMissingFileOrAPathOutsideTheSite(string button, string field, string value, string alert)
    {
        var browser = Browser.Admin();
        browser.Get("/priretra/admin_db.aspx");
        browser.Post(button, new() { [field] = value });
        Assert.StartsWith("<script language=javascript>alert('" + alert + "');window.history.go(-1);</script>", browser.Html);
        // Refusing must create nothing outside the site.
        Assert.False(Directory.Exists(Path.GetFullPath(Path.Combine(Browser.Root, "..", "..", "outside"))));
    }

    [Fact]
    public void ChatContactsSaveTheirFields()
    {
        // Digits only, as a chat contact number.
        string qq = Unique("");
        Browser.Sql("update DB_Webinfo set isqq=0");
        var browser = Browser.Admin();
        browser.Get("/priretra/assistant/qq.aspx");
        Assert.Contains("value=\"0\" checked=\"checked\"", browser.Html);
        // A newline in TextBox5 is saved as <br/>, while the editor's HTML is saved as posted.
        browser.Post("ImageButton1", new() { ["TextBox1"] = qq, ["TextBox5"] = "line\nthree", ["FCKeditor1"] = "<a href='x'>chat</a>", ["RadioButtonList1"] = "2" });
        Assert.Contains("alert('设置成功')", browser.Html);
        Assert.Equal(qq + "|line<br/>three|<a href='x'>chat</a>|2", Browser.Sql("select qq, info3, feedback, isqq from DB_Webinfo where webinfoid=1"));
        browser.Get("/priretra/assistant/qq.aspx");
        Assert.Contains("value=\"2\" checked=\"checked\"", browser.Html);
        Browser.Sql("update DB_Webinfo set isqq=0");
    }

    [Fact]
    public void NoticeSavesAndThePopUpShowsIt()
    {
        // Markup and a quote must survive saving, the form and the public page.
        string notice = Unique("<p>notice ") + "'s</p>";
        Browser.Sql("update DB_Webinfo set isopen=0");
        var browser = Browser.Admin();
        browser.Get("/priretra/assistant/opens.aspx");
        // The status table is hidden while the notice is off.
        Assert.Contains("id=\"StatusTable\" style=\"display:none\"", browser.Html);
        browser.Post("ImageButton1", new() { ["isopen"] = "OpenRadio", ["FCKeditor1"] = notice });
        Assert.Contains("alert('设置成功')", browser.Html);
        Assert.Equal("1|" + notice, Browser.Sql("select isopen, openinfo from DB_Webinfo where webinfoid=1"));
        browser.Get("/priretra/assistant/opens.aspx");
        Assert.Contains("<table id=\"StatusTable\" style=\"\">", browser.Html);
        Assert.Equal(notice, browser.Fields()["FCKeditor1"]);
        // Posting the form as loaded must leave both fields unchanged.
        browser.Post("ImageButton1");
        Assert.Equal("1|" + notice, Browser.Sql("select isopen, openinfo from DB_Webinfo where webinfoid=1"));
        // An anonymous visitor's page shows the notice.
        Assert.Contains(notice, new Browser().Get("/page.aspx"));
        Browser.Sql("update DB_Webinfo set isopen=0");
    }

    // The counter saved goes to the database, /counter.txt and Application["counter"], which the
    // next visitor's new session counts on from there.
    [Fact]
    public void CounterSettingsSaveAndRestartTheCounter()
    {
        var browser = Browser.Admin();
        browser.Get("/priretra/assistant/total.aspx");
        browser.Post("ImageButton1", new() { ["CheckBox1"] = "on", ["CheckBox2"] = null, ["total1"] = "500", ["FCKeditor1"] = "<b>count</b>" });
        Assert.Contains("alert('设置成功')", browser.Html);
        Assert.Equal("1|0|500|<b>count</b>", Browser.Sql("select istotal1, istotal2, total1, total2 from DB_Webinfo where webinfoid=1"));
        // The stored number is written to counter.txt too.
        Assert.Equal("500", File.ReadAllText(Path.Combine(Browser.Root, "counter.txt")).Trim());
        // A new anonymous session counts on from 500.
        new Browser().Get("/priretra/login.aspx");
        Assert.Equal("501", File.ReadAllText(Path.Combine(Browser.Root, "counter.txt")).Trim());
    }

    [Fact]
    public void CounterRefusesANegativeNumberAndSavesNothing()
    {
        Browser.Sql("update DB_Webinfo set total1=77, istotal2=0");
        var browser = Browser.Admin();
        browser.Get("/priretra/assistant/total.aspx");
        string counter = File.ReadAllText(Path.Combine(Browser.Root, "counter.txt"));
        // A negative number ends the post with an OverflowException. If no exception is thrown,
        // the null message fails the check.
        Exception error = Record.Exception(() => browser.Post("ImageButton1", new() { ["total1"] = "-5", ["CheckBox2"] = "on" }));
        Assert.Contains("OverflowException", error?.Message);
        // Nothing is saved, not even the ticked CheckBox2.
        Assert.Equal("77|0", Browser.Sql("select total1, istotal2 from DB_Webinfo where webinfoid=1"));
        // counter.txt is unchanged as well.
        Assert.Equal(counter, File.ReadAllText(Path.Combine(Browser.Root, "counter.txt")));
    }

    [Theory]
    [InlineData("news.aspx", false)]
    [InlineData("services.aspx", true)]
    [InlineData("qq.aspx", true)]
    public void PlaceholderPagesOpenAndTheGuardedOnesSendToLogin(string page, bool guarded)
    {
        // Fetched without a login. The guarded pages start with the redirect script.
        string html = new Browser().Get("/priretra/" + page);
        Assert.Equal(guarded, html.StartsWith("<script language=javascript>window.top.location.href='login.aspx';</script>"));
        // Every page, guarded or not, ends with an empty body.
        Assert.EndsWith("<html><body></body></html>", html.Trim());
        // An admin session never gets the redirect.
        Assert.DoesNotContain("login.aspx", Browser.Admin().Get("/priretra/" + page));
    }
}

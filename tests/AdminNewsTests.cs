using System.Text.RegularExpressions;

// The admin's news list, static news pages, news template page, downloads and friendly links.
public class AdminNewsTests
{
    /// <summary>
    /// Eight hex digits of a fresh GUID make names unique per run, e.g. "news" + "3f2a9c1b", so the
    /// cleanup's like '{u}%' only reaches this run's rows.
    /// </summary>
    private static string Unique(string prefix)
    {
        return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    // The posted name of control id in the grid row that shows text, e.g. GridView1$ctl03$CheckBox1.
    private static string RowField(string html, string text, string id)
    {
        // Matches the whole cell text between tags, so text must be a cell's entire content; the
        // first such cell on the page wins.
        int at = html.IndexOf(">" + text + "<");
        Assert.True(at != -1, text + " not listed\n" + html);
        // The row runs from the last "<tr" before the cell to the first "</tr>" after it.
        int start = html.LastIndexOf("<tr", at);
        string row = html.Substring(start, html.IndexOf("</tr>", at) - start);
        // The first named control in the row gives its naming prefix. A row with no named control
        // yields "" and only id comes back.
        return Regex.Match(row, @"name=""(GridView1\$ctl\d+\$)").Groups[1].Value + id;
    }

    // The index of that row on its grid page, for the grid's own Delete$n postback.
    private static int RowIndex(string html, string text)
    {
        // With an empty id only the prefix is left. The code takes the first data row to be ctl02,
        // so ctl03 gives row 1.
        return int.Parse(Regex.Match(RowField(html, text, ""), @"ctl(\d+)").Groups[1].Value) - 2;
    }

    // All editions visible, cn the default one.
    private static void AllLanguages()
    {
        // The comparison is 1 only for languageid 1, so exactly one edition is the default
        // afterwards.
        Browser.Sql("update DB_Language set visible=1, istrue=(languageid=1)");
    }

    // Makes a template folder of the test's own the active one; its cn/news_01.aspx writes the
    // query string it was fetched with.
    private static string ActiveTemplate()
    {
        // The unique folder name keeps runs from sharing generated files.
        string path = Unique("tpl");
        Directory.CreateDirectory(Path.Combine(Browser.Root, path, "cn"));
        // The page echoes Nid and id, so a test can tell which news and which id the generator
        // asked for.
        File.WriteAllText(Path.Combine(Browser.Root, path, "cn", "news_01.aspx"), "<%@ Page Language=\"C#\" %>news <%= Request.QueryString[\"Nid\"] %>/<%= Request.QueryString[\"id\"] %>");
        // Every other template is hidden first, so this one is the only visible template.
        Browser.Sql($"update DB_Model set visible=0; insert into DB_Model (modelname, path, visible, isright) values ('{path}', '{path}', 1, 1)");
        return path;
    }

    private static void RestoreTemplate(string path)
    {
        // Afterwards only modelid 1 is visible, the state the other tests start from.
        Browser.Sql($"delete from DB_Model where path='{path}'; update DB_Model set visible=(modelid=1)");
        // Recursive, so the pages generated into the folder go too.
        Directory.Delete(Path.Combine(Browser.Root, path), true);
    }

    [Fact]
    public void NewsListShowsTheVisibleEditionsWithCategoriesSearchesAndPages()
    {
        AllLanguages();
        string u = Unique("news");
        Browser.Sql($"insert into DB_Newsclass (classname) values ('{u}class')");
        string classid = Browser.Sql($"select classid from DB_Newsclass where classname='{u}class'");
        // The low newsorder values put these rows ahead of existing news. O''{u} stores a name
        // with a quote, which the keyword search must match and the list must encode.
        Browser.Sql($"insert into DB_News (typeid, newsname, newsnameen, newsorder) values ({classid}, '{u}a', '{u}en', -1000), ({classid}, '{u}b', '', -999), (0, '{u}c', '', -998), (0, 'O''{u}', '', -997)");
        for (int i = 0; i < 17; i++)
            Browser.Sql($"insert into DB_News (newsname, newsorder) values ('{u}{i}', -997)");
        string other = Unique("other");
        // {other} sorts between the 17 numbered rows and {u}last. With 22 rows ahead of it,
        // {u}last lands on page two.
        Browser.Sql($"insert into DB_News (newsname, newsorder) values ('{u}last', -990), ('{other}', -995)");
        try
        {
            var browser = Browser.Admin();
            browser.Get("/priretra/news/news.aspx");
            // One cell per visible edition, in order. The empty edition's name shows as &nbsp;,
            // and the category name comes last.
            Assert.Contains($"<td>{u}a</td><td>{u}en</td><td>&nbsp;</td><td>{u}class</td>", browser.Html);
            Assert.Contains($"<option value=\"{classid}\">|--{u}class</option>", browser.Html);
            Assert.DoesNotContain($"{u}last", browser.Html);

            browser.Post("__EVENTTARGET=GridView1:Page$2");
            Assert.Contains($">{u}last<", browser.Html);
            Assert.DoesNotContain($">{u}a<", browser.Html);

            browser.Get("/priretra/news/news.aspx");
            // Keyword and category together. {u}c has typeid 0, so it is left out.
            browser.Post("Button3", new() { ["keyname"] = u, ["DropDownList1"] = classid });
            Assert.Contains($">{u}a<", browser.Html);
            Assert.Contains($">{u}b<", browser.Html);
            Assert.DoesNotContain($">{u}c<", browser.Html);
            // O'{u} has typeid 0; the quote comes back as &#39;.
            browser.Post("Button3", new() { ["keyname"] = $"O'{u}", ["DropDownList1"] = "0" });
            Assert.Contains($">O&#39;{u}<", browser.Html);
            // the next page keeps the search
            browser.Post("Button3", new() { ["keyname"] = u });
            // {other} would show on page two if the keyword were dropped on paging.
            browser.Post("__EVENTTARGET=GridView1:Page$2");
            Assert.Contains($">{u}last<", browser.Html);
            Assert.DoesNotContain(other, browser.Html);

            // An edition switched off loses its column.
            Browser.Sql("update DB_Language set visible=0 where languageid=3");
            browser.Get("/priretra/news/news.aspx");
            // newsnameen belongs to languageid 3: its column is gone, not blanked.
            Assert.Contains($"<td>{u}a</td><td>&nbsp;</td><td>{u}class</td>", browser.Html);
            Assert.DoesNotContain($"{u}en", browser.Html);
        }
        finally
        {
            AllLanguages();
            // The leading % also catches O'{u}, which doesn't start with u.
            Browser.Sql($"delete from DB_News where newsname like '%{u}%' or newsname='{other}'");
        }
    }

    [Fact]
    public void NewsListSavesTheOrderOfTickedRowsSkippingBadNumbersAndDeletes()
    {
        AllLanguages();
        string u = Unique("news");
        Browser.Sql($"insert into DB_News (newsname, newsorder) values ('{u}a', -1000), ('{u}b', -999), ('{u}c', -998)");
        try
        {
            var browser = Browser.Admin();
            browser.Get("/priretra/news/news.aspx");
            // Only ticked rows are saved. {u}a is ticked with a number, {u}b is ticked with "x"
            // and is skipped, and {u}c is unticked, so its -400 is ignored.
            browser.Post("Button2", new()
            {
                [RowField(browser.Html, u + "a", "CheckBox1")] = "on",
                [RowField(browser.Html, u + "a", "TextBox1")] = "-500",
                [RowField(browser.Html, u + "b", "CheckBox1")] = "on",
                [RowField(browser.Html, u + "b", "TextBox1")] = "x",
                [RowField(browser.Html, u + "c", "TextBox1")] = "-400",
            });
            Assert.Contains("alert('更新成功!')", browser.Html);
            // Ordered by name: a, b, c. Only a changed.
            Assert.Equal("-500\n-999\n-998", Browser.Sql($"select newsorder from DB_News where newsname like '{u}%' order by newsname"));

            browser.Get("/priretra/news/news.aspx");
            browser.Post("Button1", new() { [RowField(browser.Html, u + "b", "CheckBox1")] = "on" });
            Assert.Contains("alert('删除成功!')", browser.Html);
            Assert.Equal($"{u}a\n{u}c", Browser.Sql($"select newsname from DB_News where newsname like '{u}%' order by newsname"));

            // Reloaded because the delete shifted the rows, and RowIndex needs the current layout.
            browser.Get("/priretra/news/news.aspx");
            browser.Post("__EVENTTARGET=GridView1:Delete$" + RowIndex(browser.Html, u + "c"));
            Assert.DoesNotContain($">{u}c<", browser.Html);
            Assert.Contains($">{u}a<", browser.Html);
            Assert.Equal($"{u}a", Browser.Sql($"select newsname from DB_News where newsname like '{u}%'"));
        }
        finally
        {
            Browser.Sql($"delete from DB_News where newsname like '{u}%'");
        }
    }

    [Fact]
    public void NewsPagesWritesTheFetchedNewsPageOfTheEditionAndCancelClearsItsLink()
    {
        AllLanguages();
        string path = ActiveTemplate();
        string u = Unique("news");
        // typeid 5 lets the echoed Nid show the generator passes the news category. The hidden row
        // must not be listed.
        Browser.Sql($"insert into DB_News (typeid, newsname, newsorder) values (5, '{u}', -1000), (5, '{u}hidden', -999); update DB_News set visible=0 where newsname='{u}hidden'");
        string id = Browser.Sql($"select newsid from DB_News where newsname='{u}'");
        try
        {
            var browser = Browser.Admin();
            browser.Get("/priretra/news/newslist.aspx");
            Assert.DoesNotContain($"{u}hidden", browser.Html);
            // Each row picks the edition whose page it writes.
            browser.Post("Button2", new() { [RowField(browser.Html, u, "CheckBox1")] = "on", [RowField(browser.Html, u, "DropDownList1")] = "cn" });
            Assert.Contains("alert('操作成功!')", browser.Html);
            // The page is written into the edition folder of the active template as
            // {path}_news{id}.html. TrimStart drops a leading byte order mark, if the writer added
            // one.
            Assert.Equal($"news 5/{id}", File.ReadAllText(Path.Combine(Browser.Root, path, "cn", $"{path}_news{id}.html")).TrimStart('\uFEFF'));
            // linkcn keeps the file name and isnewcn is set to 1.
            Assert.Equal($"{path}_news{id}.html|1", Browser.Sql($"select linkcn, isnewcn from DB_News where newsid={id}"));

            browser.Get("/priretra/news/newslist.aspx");
            Assert.Contains($"<a href=addnews.aspx?nid={id}&lan=cn>{u}</a> <font color=#ff0000>简体√</font>", browser.Html);

            // Cancelling empties linkcn and sets isnewcn back to 0; "|0" is an empty link followed
            // by 0.
            browser.Post("Button1", new() { [RowField(browser.Html, u, "CheckBox1")] = "on", [RowField(browser.Html, u, "DropDownList1")] = "cn" });
            Assert.Contains("alert('取消成功!')", browser.Html);
            Assert.Equal("|0", Browser.Sql($"select linkcn, isnewcn from DB_News where newsid={id}"));

            // Cancelling all clears every page's link and new mark.
            Browser.Sql($"update DB_News set linken='{path}_news{id}.html', isnewen=1 where newsid={id}");
            browser.Get("/priretra/news/newslist.aspx");
            // Nothing is ticked: Button3 acts on every row.
            browser.Post("Button3");
            Assert.Contains("alert('取消成功!')", browser.Html);
            Assert.Equal("|0", Browser.Sql($"select linken, isnewen from DB_News where newsid={id}"));
        }
        finally
        {
            RestoreTemplate(path);
            Browser.Sql($"delete from DB_News where newsname like '{u}%'");
        }
    }

    [Fact]
    public void NewsTemplatePageWritesTheFetchedPageAsTheEditionsNewsHtmlAndLinksIt()
    {
        string path = ActiveTemplate();
        try
        {
            var browser = Browser.Admin();
            browser.Get("/priretra/news/template.aspx");
            // Nid=3 and no id, so the written page must read "news 3/".
            browser.Post("Button1", new() { ["url"] = $"{Browser.Url}/{path}/cn/news_01.aspx?Nid=3", ["DropDownList1"] = "cn" });
            Assert.Contains($"恭喜<a href=/{path}/cn/news.html target=_blank>news.html</a>已经生成！", browser.Html);
            browser.Get($"/{path}/cn/news.html");
            Assert.Equal("news 3/", browser.Html.TrimStart('\uFEFF'));
        }
        finally
        {
            RestoreTemplate(path);
        }
    }

    [Fact]
    public void DownloadIsAddedWithItsUploadedFileListedAndEdited()
    {
        AllLanguages();
        string u = Unique("download");
        // The upload's content carries u, so the bytes fetched back can only be this upload's.
        byte[] data = System.Text.Encoding.ASCII.GetBytes("%PDF " + u);
        try
        {
            var browser = Browser.Admin();
            browser.Get("/priretra/news/download.aspx");
            Assert.Contains("<div id=\"cn\" style=\"\">", browser.Html);
            browser.Post("Button1", null, new() { ["file1"] = ("manual.pdf", data) });
            Assert.Contains("alert('上传成功！')", browser.Html);
            // The upload fills the downloadfile field, which the later save posts back.
            string file = browser.Fields()["downloadfile"];
            // The stored name is 17 digits plus the extension. The client's name "manual.pdf" is
            // dropped.
            Assert.Matches(@"^\d{17}\.pdf$", file);
            Assert.Equal(data, browser.Bytes("/uploadfile/download/" + file));

            // A newline in the description is saved as <br/>. Without a visibility choice the row
            // is saved visible and with isuser 0.
            browser.Post("ImageButton1", new() { ["txtCn"] = u, ["txtdescCn"] = "one\ntwo", ["txtEn"] = u + "en", ["txtOrder"] = "3" });
            Assert.Contains("alert('资料下载信息添加成功')", browser.Html);
            Assert.Equal($"{file}|one<br/>two|{u}en|3|1|0", Browser.Sql($"select downloadfile, downloadDesc, downloadnameen, downloadorder, visible, isuser from DB_Download where downloadname='{u}'"));
            string id = Browser.Sql($"select downloadid from DB_Download where downloadname='{u}'");

            browser.Get("/priretra/news/downloadlist.aspx");
            Assert.Contains($"<a href=\"download.aspx?did={id}\">修改</a>", browser.Html);

            browser.Get($"/priretra/news/download.aspx?did={id}");
            Assert.Contains("修改下载信息", browser.Html);
            Assert.Equal(u, browser.Fields()["txtCn"]);
            // The edit form turns <br/> back into a newline.
            Assert.Equal("one\ntwo", browser.Fields()["txtdescCn"]);
            // CheckBox1 left unticked and CheckBox2 ticked give visible 0 and isuser 1. The file
            // is kept, since no new one was uploaded.
            browser.Post("ImageButton1", new() { ["txtCn"] = u + "b", ["CheckBox1"] = null, ["CheckBox2"] = "on" });
            Assert.Contains("alert('资料下载信息修改成功')", browser.Html);
            Assert.Equal($"{u}b|{file}|0|1", Browser.Sql($"select downloadname, downloadfile, visible, isuser from DB_Download where downloadid={id}"));
        }
        finally
        {
            Browser.Sql($"delete from DB_Download where downloadname like '{u}%'");
        }
    }

    [Fact]
    public void DownloadListSearchesPagesSavesOrderAndDeletes()
    {
        AllLanguages();
        string u = Unique("download");
        // The keyword sits only in {u}b's English description, so the search must cover that
        // column too.
        Browser.Sql($"insert into DB_Download (downloadname, downloadDescen, downloadorder) values ('{u}a', '', -1000), ('{u}b', '{u}key', -999), ('{u}c', '', -998)");
        for (int i = 0; i < 17; i++)
            Browser.Sql($"insert into DB_Download (downloadname, downloadorder) values ('{u}{i}', -997)");
        string other = Unique("other");
        Browser.Sql($"insert into DB_Download (downloadname, downloadorder) values ('{u}last', -990), ('{other}', -995)");
        try
        {
            var browser = Browser.Admin();
            browser.Get("/priretra/news/downloadlist.aspx");
            Assert.DoesNotContain($"{u}last", browser.Html);
            browser.Post("__EVENTTARGET=GridView1:Page$2");
            Assert.Contains($">{u}last<", browser.Html);

            browser.Get("/priretra/news/downloadlist.aspx");
            browser.Post("Button3", new() { ["keyname"] = u + "key" });
            Assert.Contains($">{u}b<", browser.Html);
            Assert.DoesNotContain($">{u}a<", browser.Html);
            browser.Post("Button3", new() { ["keyname"] = u });
            // As in the news list, {other} on page two would mean the search was lost on paging.
            browser.Post("__EVENTTARGET=GridView1:Page$2");
            Assert.Contains($">{u}last<", browser.Html);
            Assert.DoesNotContain(other, browser.Html);

            browser.Get("/priretra/news/downloadlist.aspx");
            browser.Post("Button2", new() { [RowField(browser.Html, u + "a", "CheckBox1")] = "on", [RowField(browser.Html, u + "a", "TextBox1")] = "-500" });
            Assert.Contains("alert('更新成功!')", browser.Html);
            Assert.Equal("-500", Browser.Sql($"select downloadorder from DB_Download where downloadname='{u}a'"));

            browser.Get("/priretra/news/downloadlist.aspx");
            browser.Post("Button1", new() { [RowField(browser.Html, u + "b", "CheckBox1")] = "on" });
            Assert.Contains("alert('删除成功!')", browser.Html);
            browser.Get("/priretra/news/downloadlist.aspx");
            // Reloaded after the bulk delete, so the row index matches the current grid.
            browser.Post("__EVENTTARGET=GridView1:Delete$" + RowIndex(browser.Html, u + "c"));
            Assert.DoesNotContain($">{u}c<", browser.Html);
            Assert.Equal("0", Browser.Sql($"select count(*) from DB_Download where downloadname in ('{u}b', '{u}c')"));
        }
        finally
        {
            Browser.Sql($"delete from DB_Download where downloadname like '{u}%' or downloadname='{other}'");
        }
    }

    [Fact]
    public void LinkIsAddedWithItsUploadedLogoListedAndEdited()
    {
        string u = Unique("link");
        byte[] logo = System.Text.Encoding.ASCII.GetBytes("GIF89a" + u);
        try
        {
            var browser = Browser.Admin();
            browser.Get("/priretra/link/addlink.aspx");
            browser.Post("Button1", null, new() { ["file1"] = ("logo.gif", logo) });
            Assert.Contains("alert('上传成功！')", browser.Html);
            string file = browser.Fields()["linkfile"];
            Assert.Equal(logo, browser.Bytes("/uploadfile/link/" + file));

            browser.Post("ImageButton1", new() { ["txtCn"] = u, ["linkurl"] = "http://example.com/", ["txtOrder"] = "4" });
            Assert.Contains("alert('友情链接信息添加成功')", browser.Html);
            // A new link is visible by default.
            Assert.Equal($"{file}|http://example.com/|4|1", Browser.Sql($"select linkfile, linkurl, linkorder, visible from DB_Link where linkname='{u}'"));
            string id = Browser.Sql($"select linkid from DB_Link where linkname='{u}'");

            browser.Get("/priretra/link/link.aspx");
            Assert.Contains($"<a href=\"addlink.aspx?lid={id}\">修改</a>", browser.Html);

            browser.Get($"/priretra/link/addlink.aspx?lid={id}");
            Assert.Contains("修改友情链接", browser.Html);
            Assert.Equal("http://example.com/", browser.Fields()["linkurl"]);
            // Unticking CheckBox1 hides the link. The logo stays, since no new file was uploaded.
            browser.Post("ImageButton1", new() { ["txtCn"] = u + "b", ["txtOrder"] = "5", ["CheckBox1"] = null });
            Assert.Contains("alert('友情链接信息修改成功')", browser.Html);
            Assert.Equal($"{u}b|{file}|5|0", Browser.Sql($"select linkname, linkfile, linkorder, visible from DB_Link where linkid={id}"));
        }
        finally
        {
            Browser.Sql($"delete from DB_Link where linkname like '{u}%'");
        }
    }

    [Fact]
    public void LogoUploadRefusesNoFileAndAPageFile()
    {
        var browser = Browser.Admin();
        browser.Get("/priretra/link/addlink.aspx");
        browser.Post("Button1");
        Assert.Contains("alert('请选择要上传的文件！')", browser.Html);
        // A page file is refused by its extension even when its content is sent.
        browser.Post("Button1", null, new() { ["file1"] = ("x.aspx", System.Text.Encoding.ASCII.GetBytes("<%@ Page %>")) });
        Assert.Contains("alert('不允许上传此类型的文件！')", browser.Html);
        // The refused upload leaves linkfile empty, so no name can be saved with the link.
        Assert.Equal("", browser.Fields()["linkfile"]);
    }

    [Fact]
    public void LinkListSearchesPagesSavesOrderAndDeletes()
    {
        string u = Unique("link");
        Browser.Sql($"insert into DB_Link (linkname, linkorder) values ('{u}a', -1000), ('{u}b', -999), ('{u}c', -998)");
        // As with news, 22 rows sort ahead of {u}last and push it to page two.
        for (int i = 0; i < 17; i++)
            Browser.Sql($"insert into DB_Link (linkname, linkorder) values ('{u}{i}', -997)");
        string other = Unique("other");
        Browser.Sql($"insert into DB_Link (linkname, linkorder) values ('{u}last', -990), ('{other}', -995)");
        try
        {
            var browser = Browser.Admin();
            browser.Get("/priretra/link/link.aspx");
            Assert.DoesNotContain($"{u}last", browser.Html);
            browser.Post("__EVENTTARGET=GridView1:Page$2");
            Assert.Contains($">{u}last<", browser.Html);

            browser.Get("/priretra/link/link.aspx");
            browser.Post("Button3", new() { ["keyname"] = u + "b" });
            Assert.Contains($">{u}b<", browser.Html);
            Assert.DoesNotContain($">{u}a<", browser.Html);
            browser.Post("Button3", new() { ["keyname"] = u });
            browser.Post("__EVENTTARGET=GridView1:Page$2");
            Assert.Contains($">{u}last<", browser.Html);
            Assert.DoesNotContain(other, browser.Html);

            browser.Get("/priretra/link/link.aspx");
            browser.Post("Button2", new() { [RowField(browser.Html, u + "a", "CheckBox1")] = "on", [RowField(browser.Html, u + "a", "TextBox1")] = "-500" });
            Assert.Contains("alert('更新成功!')", browser.Html);
            Assert.Equal("-500", Browser.Sql($"select linkorder from DB_Link where linkname='{u}a'"));

            browser.Get("/priretra/link/link.aspx");
            browser.Post("Button1", new() { [RowField(browser.Html, u + "b", "CheckBox1")] = "on" });
            Assert.Contains("alert('删除成功!')", browser.Html);
            browser.Get("/priretra/link/link.aspx");
            browser.Post("__EVENTTARGET=GridView1:Delete$" + RowIndex(browser.Html, u + "c"));
            Assert.DoesNotContain($">{u}c<", browser.Html);
            Assert.Equal("0", Browser.Sql($"select count(*) from DB_Link where linkname in ('{u}b', '{u}c')"));
        }
        finally
        {
            Browser.Sql($"delete from DB_Link where linkname like '{u}%' or linkname='{other}'");
        }
    }
}

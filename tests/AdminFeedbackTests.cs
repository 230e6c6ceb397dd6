// The admin's messages, job offers and applications (priretra/feedback/).
public class AdminFeedbackTests
{
    /// <summary>
    /// Eight hex characters of a fresh GUID keep names apart between runs, since some rows stay in
    /// the shared database.
    /// </summary>
    private static string Unique(string prefix)
    {
        return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    [Fact]
    public void MessageOpensFromTheListAndKeepsTheLineBreaksOfItsReply()
    {
        string name = Unique("Msg");
        Browser.Sql($"insert into DB_Feedback (cname, title, content, updatetime) values ('{name}', 'Title {name}', 'Body {name}', '2025-01-02 03:04:05')");
        string id = Browser.Sql($"select feedbackid from DB_Feedback where cname='{name}'");
        var browser = Browser.Admin();
        browser.Get("/priretra/feedback/feedback.aspx");
        Assert.Contains($"<a href=\"feed.aspx?fid={id}\">Title {name}</a>", browser.Html);

        browser.Get("/priretra/feedback/feed.aspx?fid=" + id);
        Assert.Contains($"<span id=\"content\">Body {name}</span>", browser.Html);
        // The reply is stored with CRLF turned into <br/> and the apostrophe intact. Saving also
        // sets viewtag to 1.
        browser.Post("ImageButton1", new() { ["replay"] = "First line\r\nit's the second" });
        Assert.Contains("alert('更新成功')", browser.Html);
        Assert.Equal("First line<br/>it's the second|1", Browser.Sql($"select replay || '|' || viewtag from DB_Feedback where feedbackid={id}"));
        browser.Get("/priretra/feedback/feed.aspx?fid=" + id);
        // The edit box gets the <br/> back as a bare \n, not as the posted \r\n.
        Assert.Equal("First line\nit's the second", browser.Fields()["replay"]);
    }

    [Fact]
    public void MessageListPagesThroughItsRows()
    {
        string name = Unique("Paged");
        // This inserts 21 rows dated 2099 so they sort first, newest first. With pages of 20, rows
        // 21 down to 2 fill page one and row 1 lands alone on page two.
        Browser.Sql($"insert into DB_Feedback (cname, title, updatetime) with recursive n(i) as (select 1 union all select i + 1 from n where i < 21) select '{name}' || i, 'Paged', '2099-01-01 00:00:' || printf('%02d', i) from n");
        var browser = Browser.Admin();
        browser.Get("/priretra/feedback/feedback.aspx");
        Assert.Contains($"<td>{name}21</td>", browser.Html);
        // The closing </td> keeps name1 from matching name10 to name19.
        Assert.DoesNotContain($"<td>{name}1</td>", browser.Html);
        browser.Post("__EVENTTARGET=GridView1:Page$2");
        Assert.Contains($"<td>{name}1</td>", browser.Html);
        Assert.DoesNotContain($"<td>{name}21</td>", browser.Html);
        Browser.Sql($"delete from DB_Feedback where title='Paged'");
    }

    // The three list pages share their handlers: search, delete one row, delete the ticked rows.
    [Theory]
    [InlineData("feedback.aspx", "DB_Feedback", "feedbackid", "cname, title, content", "'{0}', 'Title', 'Body'")]
    [InlineData("hrlist.aspx", "DB_Hr", "hrid", "cname, jobname, content", "'{0}', 'Sales', 'Body'")]
    [InlineData("job.aspx", "DB_Job", "jobid", "jobname, jobnameen, jobDesc", "'{0}', 'Job', 'Body'")]
    public void ListSearchesAndDeletesOneRowOrTheTickedRows(string page, string table, string key, string columns, string values)
    {
        string prefix = Unique("Find");
        string nameColumn = columns.Split(',')[0];
        // The suffixes give dates 2025-03-01 for A, 03-02 for B and 03-03 for C.
        foreach (string suffix in new[] { "A", "B", "C" })
            Browser.Sql($"insert into {table} ({columns}, updatetime) values ({string.Format(values, prefix + suffix)}, '2025-03-0{suffix[0] - 'A' + 1} 00:00:00')");
        var browser = Browser.Admin();
        browser.Get("/priretra/feedback/" + page);
        browser.Post("Button3", new() { ["keyname"] = prefix });
        // The trailing < matches each name where its text ends, so 3 means all three rows.
        Assert.Equal(3, System.Text.RegularExpressions.Regex.Matches(browser.Html, prefix + "[ABC]<").Count);
        browser.Post("Button3", new() { ["keyname"] = prefix + "B" });
        Assert.DoesNotContain(prefix + "A", browser.Html);
        Assert.Contains(prefix + "B<", browser.Html);

        // the search result has one row: its delete link removes it
        browser.Post("__EVENTTARGET=GridView1:Delete$0");
        // Sql returns an empty string when no row matches.
        Assert.Equal("", Browser.Sql($"select {key} from {table} where {nameColumn}='{prefix}B'"));

        browser.Get("/priretra/feedback/" + page);
        browser.Post("Button3", new() { ["keyname"] = prefix });
        // After B is deleted, A and C remain: their boxes are ctl02 and ctl03, and ctl01 is the
        // header.
        browser.Post("Button1", new() { ["GridView1$ctl02$CheckBox1"] = "on", ["GridView1$ctl03$CheckBox1"] = "on" });
        Assert.Contains("alert('删除成功!')", browser.Html);
        Assert.Equal("0", Browser.Sql($"select count(*) from {table} where {nameColumn} like '{prefix}%'"));

        // the next page of a search holds the one hit left, not the rest of the whole list
        for (int i = 0; i < 22; i++)
            Browser.Sql($"insert into {table} ({columns}, updatetime) values ({string.Format(values, prefix + (i < 21 ? "P" : "x") + i)}, '2025-03-01 00:00:00')");
        browser.Get("/priretra/feedback/" + page);
        // The rows P0 to P20 give 21 hits for P, and x21 is not one of them. With 20 per page,
        // page two of the search holds one row, whereas page two of the whole list would be full.
        browser.Post("Button3", new() { ["keyname"] = prefix + "P" });
        browser.Post("__EVENTTARGET=GridView1:Page$2");
        // One Delete$ link means one row on the page.
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(browser.Html, @"Delete\$"));
        Browser.Sql($"delete from {table} where {nameColumn} like '{prefix}%'");
    }

    [Fact]
    public void JobOfferIsAddedAndEditedInEachVisibleLanguage()
    {
        // Every language is visible and language 1 alone is marked istrue, so the Chinese table
        // opens first.
        Browser.Sql("update DB_Language set visible=1, istrue=(languageid=1)");
        string code = Unique("J");
        var browser = Browser.Admin();
        browser.Get("/priretra/feedback/addjob.aspx");
        Assert.Contains("<div id=\"ChineseTable\" lang=\"cn\" style=\"\">", browser.Html);
        // A null value leaves the box out of the post, as a browser does with an unticked box, so
        // visible is saved as 0.
        browser.Post("ImageButton1", new()
        {
            ["jobcode"] = code, ["txtCn"] = "销售" + code, ["txtEn"] = "Sales " + code, ["txtOther"] = "営業" + code,
            ["txtdescCn"] = "要求\r\n经验", ["txtOrder"] = "7", ["salary"] = "5000", ["amount"] = "2", ["CheckBox1"] = null,
        });
        Assert.Contains("alert('人才招聘信息添加成功')", browser.Html);
        string id = Browser.Sql($"select jobid from DB_Job where jobcode='{code}'");
        Assert.Equal($"销售{code}|Sales {code}|営業{code}|要求<br/>经验|7|5000|2|0", Browser.Sql($"select jobname || '|' || jobnameen || '|' || jobnameother || '|' || jobDesc || '|' || joborder || '|' || salary || '|' || amount || '|' || visible from DB_Job where jobid={id}"));

        browser.Get("/priretra/feedback/job.aspx");
        // &amp; is the HTML-encoded & of the link's query string.
        Assert.Contains($"<a href=\"addjob.aspx?jid={id}&amp;lan=en\">Sales {code}</a>", browser.Html);
        browser.Get($"/priretra/feedback/addjob.aspx?jid={id}&lan=en");
        Assert.Contains("<div id=\"EnglishTable\" lang=\"en\" style=\"\">", browser.Html);
        Assert.Contains("<div id=\"ChineseTable\" lang=\"cn\" style=\"display:none\">", browser.Html);
        Assert.Equal("要求\n经验", browser.Fields()["txtdescCn"]);
        // The Chinese name and description survive this post, and the English description stays
        // empty.
        browser.Post("ImageButton1", new() { ["txtEn"] = "Sales manager " + code, ["CheckBox1"] = "on" });
        Assert.Contains("alert('人才招聘信息修改成功')", browser.Html);
        Assert.Equal($"销售{code}|Sales manager {code}|要求<br/>经验||1", Browser.Sql($"select jobname || '|' || jobnameen || '|' || jobDesc || '|' || jobDescen || '|' || visible from DB_Job where jobid={id}"));
    }

    [Fact]
    public void JobListSavesTheOrderOfTheTickedRowsAndHidesTheLanguagesSwitchedOff()
    {
        string name = Unique("Order");
        // Orders of -100000 and -99999 put these two rows first, as ctl02 and ctl03.
        Browser.Sql($"insert into DB_Job (jobname, jobnameen, jobnameother, joborder, updatetime) values ('{name}', 'en{name}', 'other{name}', -100000, '2025-01-01 00:00:00'), ('{name}', '', '', -99999, '2025-01-01 00:00:00')");
        var browser = Browser.Admin();
        try
        {
            browser.Get("/priretra/feedback/job.aspx");
            Assert.Contains("value=\"-100000\" name=\"GridView1$ctl02$TextBox1\"", browser.Html);
            // Only ticked rows are saved. ctl03 has 43 typed in but is unticked, so it keeps
            // -99999.
            browser.Post("Button2", new() { ["GridView1$ctl02$CheckBox1"] = "on", ["GridView1$ctl02$TextBox1"] = "42", ["GridView1$ctl03$TextBox1"] = "43" });
            Assert.Contains("alert('更新成功!')", browser.Html);
            Assert.Equal("-99999\n42", Browser.Sql($"select joborder from DB_Job where jobname='{name}' order by joborder"));

            // With languages 3 and 4 off, the jobnameen and jobnameother texts no longer show.
            Browser.Sql("update DB_Language set visible=0 where languageid in (3, 4)");
            browser.Get("/priretra/feedback/job.aspx");
            Assert.Contains($">{name}</a>", browser.Html);
            Assert.DoesNotContain($"en{name}", browser.Html);
            Assert.DoesNotContain($"other{name}", browser.Html);
        }
        finally
        {
            // The finally block restores every language so later tests see them all.
            Browser.Sql("update DB_Language set visible=1");
            Browser.Sql($"delete from DB_Job where jobname='{name}'");
        }
    }

    [Fact]
    public void ApplicationShowsItsResumeLinkAndSavesTheReply()
    {
        string name = Unique("Hr");
        // isold 1 and isshe 0 show as the two opposite labels below.
        Browser.Sql($"insert into DB_Hr (cname, jobname, email, workfile, isold, isshe, updatetime) values ('{name}', 'Sales', '{name}@example.com', '{name}.doc', 1, 0, '2025-02-03 04:05:06')");
        string id = Browser.Sql($"select hrid from DB_Hr where cname='{name}'");
        var browser = Browser.Admin();
        browser.Get("/priretra/feedback/hrlist.aspx");
        Assert.Contains($"<a href=\"Hr.aspx?hid={id}\">{name}</a>", browser.Html);

        browser.Get("/priretra/feedback/Hr.aspx?hid=" + id);
        // The resume link points into uploadfile/UpLoad, two folders up from feedback.
        Assert.Contains($"<a id=\"HyperLink1\" href=\"../../uploadfile/UpLoad/{name}.doc\">", browser.Html);
        Assert.Contains("<span id=\"isold\">是</span>", browser.Html);
        Assert.Contains("<span id=\"isshe\">不是</span>", browser.Html);
        browser.Post("ImageButton1", new() { ["TextBox1"] = "interview", ["TextBox2"] = "Come on Monday,\r\nit's at 9" });
        Assert.Contains("alert('更新成功')", browser.Html);
        Assert.Equal("interview|Come on Monday,<br/>it's at 9|1", Browser.Sql($"select state || '|' || replay || '|' || viewtag from DB_Hr where hrid={id}"));

        // An empty workfile gives an anchor with no href.
        Browser.Sql($"update DB_Hr set workfile='' where hrid={id}");
        browser.Get("/priretra/feedback/Hr.aspx?hid=" + id);
        Assert.Contains("<a id=\"HyperLink1\"></a>", browser.Html);
    }

    [Fact]
    public void FeedbackPagesSendToLoginWithoutASession()
    {
        var browser = new Browser();
        foreach (string page in new[] { "feedback.aspx", "feed.aspx?fid=1", "job.aspx", "addjob.aspx", "hrlist.aspx", "Hr.aspx?hid=1" })
        {
            browser.Get("/priretra/feedback/" + page);
            // Pages in this folder redirect to ../login.aspx, one level up.
            Assert.StartsWith("<script language=javascript>window.top.location.href='../login.aspx';</script>", browser.Html);
        }
    }
}

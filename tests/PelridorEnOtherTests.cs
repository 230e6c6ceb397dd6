// The pelridor template's English (en/) and other-language (other/) editions: their pages read the
// ...en and ...other columns; rows no shipped page can create are written here as test data.
public class PelridorEnOtherTests
{
    // Each test starts with pelridor as the active template and lists only its own rows.
    public PelridorEnOtherTests()
    {
        // The comparison is evaluated per row, so every other template row is made invisible
        // rather than keeping its old flag. xUnit builds a new instance for each test, so this
        // runs before every one.
        Browser.Sql("update DB_Model set visible=(path='pelridor')");
        Browser.HideEarlierRows();
    }

    private static string Unique(string name)
    {
        // Appends the first 8 of the 32 hex digits of a new GUID, e.g. "News" becomes "News" plus
        // 8 hex characters, so rows from other tests or runs in the shared database don't clash.
        // The hex suffix has no meaning in SQL strings or regexes, so names go into both
        // unescaped.
        return name + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    [Fact]
    public void HomeShowsNewsHotProductsNoticeAndLogsAMemberInAndOut()
    {
        string news = Unique("News"), product = Unique("Hot"), member = Unique("m"), now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        Browser.Sql("update DB_Webinfo set isscroll=1, homerows=6, isopen=1, openinfo='<p>notice</p>' where webinfoid=1;"
            + " update DB_Class set classcontenten='Welcome home' where classid=23;"
            + $" insert into DB_News (typeid, newsnameen, isnew, newsorder, updatetime) values (-7, '{news}', 1, -1, '{now}');"
            + $" insert into DB_Product (typeid, productnameen, ishot, productorder, updatetime) values (-5, '{product}', 1, -1, '{now}');"
            + $" insert into DB_Member (memberlogin, memberpwd, state) values ('{member}', 'pw', 1)");
        var browser = new Browser();
        browser.Get("/pelridor/en/Default.aspx");
        Assert.Contains("Welcome home", browser.Html);
        Assert.Matches($"href=\"news_01.aspx\\?Nid=-7&amp;id=\\d+\">{news}<", browser.Html);
        // With isscroll=1 the hot products sit inside a marquee.
        Assert.Matches($"<marquee [^>]*>(.|\\n)*href=\"products_01.aspx\\?typeid=-5&amp;pid=\\d+\">{product}<(.|\\n)*</marquee>", browser.Html);
        Assert.Contains("window.open ('../../page.aspx'", browser.Html);

        // The home login form uses usernameh and userpwdh, not the username and userpwd of
        // users.aspx.
        browser.Post("ImageButton1", new() { ["usernameh"] = member, ["userpwdh"] = "pw" });
        Assert.Contains("window.location.href='users_admin.aspx'", browser.Html);
        browser.Get("/pelridor/en/users_mydata.aspx");
        Assert.Contains(member, browser.Html);
        browser.Get("/pelridor/en/Default.aspx");
        // Logging out is a postback raised by LinkButton1. Afterwards the member pages send the
        // browser to users.aspx.
        browser.Post("__EVENTTARGET=LinkButton1");
        Assert.Contains("window.top.location.href='Default.aspx'", browser.Html);
        browser.Get("/pelridor/en/users_mydata.aspx");
        Assert.Contains("window.location.href='users.aspx'", browser.Html);
    }

    [Fact]
    public void HomeWithoutScrollingShowsFourHotProductsAndNoNoticeWhenClosed()
    {
        string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), sql = "update DB_Webinfo set isscroll=0, homerows=6, isopen=0, openinfo='<p>notice</p>' where webinfoid=1;";
        for (int i = 0; i < 5; i++)
            sql += $" insert into DB_Product (typeid, productnameen, ishot, productorder, updatetime) values (-5, 'Hot{i}', 1, -1, '{now}');";
        Browser.Sql(sql);
        var browser = new Browser();
        browser.Get("/pelridor/en/Default.aspx");
        // Five hot products are visible, yet exactly four links are expected: without scrolling
        // the home page shows four, whatever homerows holds. The count covers every products_01
        // link on the page, so it also depends on earlier rows being hidden.
        Assert.Equal(4, System.Text.RegularExpressions.Regex.Matches(browser.Html, "href=\"products_01.aspx").Count);
        Assert.DoesNotContain("<marquee", browser.Html);
        Assert.DoesNotContain("page.aspx", browser.Html);
    }

    [Fact]
    public void MemberRegistersAndKeepsItsDataAndPassword()
    {
        string member = Unique("r");
        Browser.Sql("update DB_Class set classcontenten='Terms of use' where classid=16");
        var browser = new Browser();
        browser.Get("/pelridor/en/users_register.aspx");
        Assert.Contains("Terms of use", browser.Html);
        Assert.Contains("href=\"users_register_form.aspx\"", browser.Html);
        browser.Get("/pelridor/en/users_register_form.aspx");
        browser.Post("Submit1", new() { ["memberlogin"] = member, ["Password1"] = "first", ["membername"] = "Ann", ["city"] = "Rome", ["question"] = "q", ["answer"] = "a" });
        Assert.Contains("window.location.href='users_admin.aspx'", browser.Html);
        // Browser.Sql returns a selected row's columns joined by '|'. A new registration is
        // expected with state 1.
        Assert.Equal("first|Ann|Rome|1", Browser.Sql($"select memberpwd, membername, city, state from DB_Member where memberlogin='{member}'"));

        browser.Get("/pelridor/en/users_admin.aspx");
        // A logged-in member opening users_admin is redirected to users_ps.aspx.
        Assert.EndsWith("/users_ps.aspx", browser.Address);
        Assert.Contains(member, browser.Html);
        browser.Post("Submit1", new() { ["Password1"] = "second" });
        Assert.Contains("alert('Succeed!')", browser.Html);
        browser.Get("/pelridor/en/users_mydata.aspx");
        Assert.Contains("value=\"Ann\"", browser.Html);
        // The English my-data form names the city field membercity; the register form and the
        // other edition's my-data form use city.
        browser.Post("Submit1", new() { ["membername"] = "Bob", ["membercity"] = "Oslo", ["content"] = "hello" });
        Assert.Contains("alert('Succeed!')", browser.Html);
        Assert.Equal("second|Bob|Oslo|hello", Browser.Sql($"select memberpwd, membername, city, content from DB_Member where memberlogin='{member}'"));
        browser.Get("/pelridor/en/users_mydata.aspx");
        // The form is loaded while logged in and posted without the session, so the login check
        // must also run on postback. The response must begin with the not-logged-in script.
        Assert.StartsWith("<script>alert('对不起，您还没有登录！');", browser.PostWithoutSession("Submit1", new() { ["membername"] = "Gone" }));

        var again = new Browser();
        again.Get("/pelridor/en/users.aspx");
        again.Post("Button1", new() { ["username"] = member, ["userpwd"] = "second" });
        Assert.Contains("window.location.href='users_admin.aspx'", again.Html);
        again.Get("/pelridor/en/users.aspx");
        Assert.EndsWith("/users_ps.aspx", again.Address);
    }

    // A member (made in the database) logged in through the English login page.
    private static (Browser browser, string id) Member(string login)
    {
        // Email, question and answer are the values the forgotten-password posts must match. The
        // returned string is the new member's id.
        string id = Browser.Sql($"insert into DB_Member (memberlogin, memberpwd, email, question, answer, state) values ('{login}', 'pw', 'e@x', 'q', 'a', 1); select last_insert_rowid()");
        var browser = new Browser();
        browser.Get("/pelridor/en/users.aspx");
        browser.Post("Button1", new() { ["username"] = login, ["userpwd"] = "pw" });
        return (browser, id);
    }

    [Fact]
    public void MemberSeesItsEnquiriesAndChangesOne()
    {
        var (browser, id) = Member(Unique("o"));
        string code = Unique("Q"), product = Unique("Part");
        // The statement order matters. DB_Car takes last_insert_rowid(), which at that point is
        // the DB_Order row just added, and max(productid) is the product inserted first. The
        // closing select uses max(orderid) because last_insert_rowid() would by then be the DB_Car
        // row.
        string order = Browser.Sql($"insert into DB_Product (typeid, productnameen) values (-1, '{product}');"
            + $" insert into DB_Order (ordercode, memberid, flag, asktime, askdate, content, state) values ('{code}', {id}, 1, '3', 'Days', 'first', 'Answered');"
            + $" insert into DB_Car (productid, memberid, pronum, state, flag, orderid) values ((select max(productid) from DB_Product), {id}, 5, 1, 1, last_insert_rowid());"
            + " select max(orderid) from DB_Order");
        browser.Get("/pelridor/en/users_list.aspx");
        Assert.Contains($"<a href=\"users_feedback.aspx?oid={order}\">{code}</a>", browser.Html);
        Assert.Contains("Answered", browser.Html);
        browser.Get($"/pelridor/en/users_feedback.aspx?oid={order}");
        Assert.Matches($"<td>{product}</td>\\s*<td>5</td>", browser.Html);
        Assert.Contains("first</textarea>", browser.Html);
        browser.Post("Button1", new() { ["asktime"] = "7", ["content"] = "second" });
        Assert.Contains("alert('Succeed!')", browser.Html);
        // An empty asktime is refused and leaves the row at "7|second".
        browser.Post("Button1", new() { ["asktime"] = "" });
        Assert.Contains("alert('Sorry!')", browser.Html);
        Assert.Equal("7|second", Browser.Sql($"select asktime, content from DB_Order where orderid={order}"));
        browser.Get($"/pelridor/en/users_feedback.aspx?oid={order}");
        Assert.StartsWith("<script>alert('对不起，您还没有登录！');", browser.PostWithoutSession("Button1", new() { ["asktime"] = "9", ["content"] = "third" }));
        Assert.Equal("7|second", Browser.Sql($"select asktime, content from DB_Order where orderid={order}"));

        // This order belongs to member 0, not the logged-in member. Opening it must send the
        // browser back to the list without showing its content.
        string other = Browser.Sql($"insert into DB_Order (memberid, flag, content) values (0, 1, 'other{code}'); select last_insert_rowid()");
        browser.Get($"/pelridor/en/users_feedback.aspx?oid={other}");
        Assert.EndsWith("/pelridor/en/users_list.aspx", browser.Address);
        Assert.DoesNotContain($"other{code}", browser.Html);
    }

    [Fact]
    public void MemberFormsRefuseWhatTheirCodeRefuses()
    {
        string login = Unique("f");
        // Only the row is needed; the returned browser is dropped and a logged-out one is used.
        Member(login);
        var browser = new Browser();
        browser.Get("/pelridor/en/users_register_form.aspx");
        browser.Post("Submit1", new() { ["memberlogin"] = Unique("n"), ["Password1"] = "pw", ["membername"] = "" });
        Assert.Contains("alert('Sorry!')", browser.Html);
        browser.Get("/pelridor/en/users_register_form.aspx");
        browser.Post("Submit1", new() { ["memberlogin"] = login, ["Password1"] = "pw", ["membername"] = "Twin" });
        Assert.Contains("alert('对不起，用户名已存在！')", browser.Html);
        // A login that is already taken is refused, and the count stays at 1.
        Assert.Equal("1", Browser.Sql($"select count(*) from DB_Member where memberlogin='{login}'"));

        browser.Get("/pelridor/en/users.aspx");
        browser.Post("Button1", new() { ["username"] = login, ["userpwd"] = "wrong" });
        Assert.Contains("alert('用户名或密码错误！')", browser.Html);
        browser.Get("/pelridor/en/users_forget.aspx");
        browser.Post("Button1", new() { ["username"] = login, ["email"] = "e@x", ["question"] = "q", ["answer"] = "wrong" });
        Assert.Contains("alert('您填写的资料不正确！')", browser.Html);
        browser.Get("/pelridor/en/users_forget.aspx");
        browser.Post("Button1", new() { ["username"] = login, ["email"] = "e@x", ["question"] = "q", ["answer"] = "a" });
        Assert.Contains("alert('您的密码是：pw')", browser.Html);

        // Any oid will do: the login check answers before the order is looked up.
        foreach (string page in new[] { "users_ps.aspx", "users_mydata.aspx", "users_list.aspx", "users_feedback.aspx?oid=1" })
        {
            browser.Get("/pelridor/en/" + page);
            Assert.StartsWith("<script>alert('对不起，您还没有登录！');window.location.href='users.aspx';</script>", browser.Html);
        }
        Browser.Sql("update DB_Class set classcontenten='About the company' where classid=1");
        // This browser never logged in, and users_admin then shows the classid 1 text instead of
        // the login script.
        browser.Get("/pelridor/en/users_admin.aspx");
        Assert.Contains("About the company", browser.Html);
    }

    [Fact]
    public void TextPagesShowTheirClassTitleAndText()
    {
        string about = Unique("History"), support = Unique("Repairs"), page = Unique("Page"), child = Unique("Child");
        // The ids come back one per line in insert order: about, support, page, child. Child's
        // parentid is last_insert_rowid() at its own insert, which is page's id; the select in
        // between does not change it.
        string ids = Browser.Sql("update DB_Class set classcontenten='Call us' where classid=10;"
            + $" insert into DB_Class (parentid, classnameen, classcontenten) values (1, '{about}', 'Since 1990'); select last_insert_rowid();"
            + $" insert into DB_Class (parentid, classnameen, classcontenten) values (2, '{support}', 'We repair'); select last_insert_rowid();"
            + $" insert into DB_Class (parentid, classnameen, classcontenten) values (0, '{page}', 'Parent text'); select last_insert_rowid();"
            + $" insert into DB_Class (parentid, classnameen, classcontenten) values (last_insert_rowid(), '{child}', 'Child text'); select last_insert_rowid()");
        string[] id = ids.Split('\n');
        var browser = new Browser();
        browser.Get($"/pelridor/en/aboutus.aspx?Aid={id[0]}");
        Assert.Contains($"Location：Home » About us » {about}", browser.Html);
        Assert.Contains("Since 1990", browser.Html);
        browser.Get($"/pelridor/en/services.aspx?sid={id[1]}");
        Assert.Contains($"Location：Home » Support » {support}", browser.Html);
        Assert.Contains("We repair", browser.Html);
        browser.Get("/pelridor/en/contactus.aspx");
        Assert.Contains("Call us", browser.Html);
        browser.Get($"/pelridor/en/content.aspx?cid={id[2]}");
        Assert.Contains($"<a href=content.aspx?cid={id[2]}&cidd={id[3]} class=menu02>{child}</a>", browser.Html);
        Assert.Contains("Parent text", browser.Html);
        browser.Get($"/pelridor/en/content.aspx?cid={id[2]}&cidd={id[3]}");
        Assert.Contains($"<h4>{child}</h4>", browser.Html);
        Assert.Contains("Child text", browser.Html);
    }

    [Fact]
    public void NewsListsByCategoryInPagesAndOpensOneItem()
    {
        string parent = Unique("Trade"), child = Unique("Fairs"), name = Unique("Fair");
        string classes = Browser.Sql($"insert into DB_Newsclass (parentid, classnameen, classnameother) values (0, '{parent}', '{parent}'); select last_insert_rowid();"
            + $" insert into DB_Newsclass (parentid, classnameen, classnameother) values (last_insert_rowid(), '{child}', '{child}'); select last_insert_rowid()");
        string[] id = classes.Split('\n');
        string sql = $"insert into DB_News (typeid, newsnameen, newsnameother, newscontenten, newsorder) values ({id[1]}, '', 'Other{name}', '', 0);";
        for (int i = 1; i <= 9; i++)
            sql += $" insert into DB_News (typeid, newsnameen, newscontenten, newsorder) values ({id[1]}, '{name}-{i}', 'Text {i}', {i});";
        string last = Browser.Sql(sql + " select last_insert_rowid()");
        var browser = new Browser();
        // Listing the parent category also lists the news of its child.
        browser.Get($"/pelridor/en/news.aspx?Nid={id[0]}");
        // The two spaces before the category name are in the page output; the match is exact.
        Assert.Contains($"Location：Home » News »  {parent}", browser.Html);
        Assert.Contains($">{name}-8</a>", browser.Html);
        Assert.DoesNotContain($"{name}-9", browser.Html);
        Assert.DoesNotContain($"Other{name}", browser.Html);
        browser.Post("__EVENTTARGET=lnkbtnNext");
        Assert.Contains($"href=\"news_01.aspx?Nid={id[1]}&amp;id={last}\">{name}-9</a>", browser.Html);

        browser.Get($"/pelridor/en/news_01.aspx?Nid={id[1]}&id={last}");
        Assert.Contains($"<title>{child} {name}-9</title>", browser.Html);
        Assert.Contains("Text 9", browser.Html);

        browser.Get($"/pelridor/other/news.aspx?Nid={id[0]}");
        Assert.Contains($"位置：Home » ニュース »  {parent}", browser.Html);
        Assert.Contains($">Other{name}</a>", browser.Html);
        Assert.DoesNotContain($"{name}-1", browser.Html);
    }

    [Fact]
    public void ProductsListByCategoryAndSearchWordInPages()
    {
        string top = Unique("Tools"), branch = Unique("Saws"), twig = Unique("Band"), leaf = Unique("Drills"), name = Unique("Drill");
        // Leaf's parent is the parent of the row whose id is one below twig's, that is branch. So
        // leaf sits beside branch under top (top → branch → twig, top → leaf). This holds only
        // while branch and twig get consecutive ids.
        string[] id = Browser.Sql($"insert into DB_Productclass (parentid, classnameen) values (0, '{top}'); select last_insert_rowid();"
            + $" insert into DB_Productclass (parentid, classnameen, classorder) values (last_insert_rowid(), '{branch}', 1); select last_insert_rowid();"
            + $" insert into DB_Productclass (parentid, classnameen) values (last_insert_rowid(), '{twig}'); select last_insert_rowid();"
            + $" insert into DB_Productclass (parentid, classnameen, classnameother, classorder) values ((select parentid from DB_Productclass where classid=last_insert_rowid() - 1), '{leaf}', '{leaf}', 2); select last_insert_rowid()").Split('\n');
        string sql = $"insert into DB_Product (typeid, productnameen, productnameother, productcode, productorder) values ({id[3]}, '', 'Other{name}', '', 0);";
        for (int i = 1; i <= 13; i++)
            sql += $" insert into DB_Product (typeid, productnameen, productcode, productorder) values ({id[3]}, '{name}-{i}', 'C{name}{i}', {i});";
        Browser.Sql(sql);
        var browser = new Browser();
        browser.Get($"/pelridor/en/product.aspx?typeid={id[0]}");
        Assert.Contains($"Location：Home » Products » {top}", browser.Html);
        // A class with children links to product.aspx, and one without children links to
        // products.aspx.
        Assert.Matches($"href=\"product.aspx\\?typeid={id[1]}\">{branch}</a>", browser.Html);
        Assert.Matches($"href=\"products.aspx\\?typeid={id[2]}\">{twig}</a>", browser.Html);
        Assert.Matches($"href=\"products.aspx\\?typeid={id[3]}\">{leaf}</a>", browser.Html);

        // Listing top reaches leaf's products. Twelve fit on a page, so -13 moves to the next one.
        browser.Get($"/pelridor/en/products.aspx?typeid={id[0]}");
        Assert.Contains($"<a href='products.aspx?typeid={id[3]}'>{leaf}</a>", browser.Html);
        Assert.Contains($">{name}-12</a>", browser.Html);
        Assert.DoesNotContain($">{name}-13</a>", browser.Html);
        Assert.DoesNotContain($"Other{name}", browser.Html);
        browser.Post("__EVENTTARGET=lnkbtnNext");
        Assert.Contains($">{name}-13</a>", browser.Html);

        // The search matches the code anywhere: C{name}1 is also the start of the codes for 10 to
        // 13. So -1 and -10 appear while -2 doesn't.
        browser.Get($"/pelridor/en/products.aspx?keyname=C{name}1");
        Assert.Contains("Location：Home » Search", browser.Html);
        Assert.Matches($">{name}-1</a>(.|\\n)*>{name}-10</a>", browser.Html);
        Assert.DoesNotContain($">{name}-2</a>", browser.Html);
        browser.Get("/pelridor/en/products.aspx?keyname=" + Unique("none"));
        Assert.Contains("No Products.", browser.Html);

        browser.Get($"/pelridor/en/products_list.aspx?typeid={id[3]}");
        Assert.Contains($">{name}-8</a>", browser.Html);
        Assert.DoesNotContain($">{name}-9</a>", browser.Html);
        // products_list shows eight per page; the drop-down value picks the page.
        browser.Post("__EVENTTARGET=DropDownList1", new() { ["DropDownList1"] = "2" });
        Assert.Contains($">{name}-9</a>", browser.Html);

        browser.Get($"/pelridor/other/products.aspx?typeid={id[3]}");
        Assert.Contains($"位置：Home » プロダ » {leaf}", browser.Html);
        Assert.Contains($">Other{name}</a>", browser.Html);
        Assert.DoesNotContain($"{name}-1", browser.Html);
    }

    [Fact]
    public void OneProductShowsItsPictureAtProsizeAndTakesComments()
    {
        string leaf = Unique("Lamps"), name = Unique("Lamp");
        // The third insert has no select, so id holds two values: the class and the first product.
        // Mate goes into the same class, and the asserts expect it listed beside the lamp.
        string[] id = Browser.Sql($"insert into DB_Productclass (classnameen) values ('{leaf}'); select last_insert_rowid();"
            + $" insert into DB_Product (typeid, productnameen, productno, price, productcontenten, smallpic, bigpic) values (last_insert_rowid(), '{name}', 'N7', 12.5, 'Bright lamp', 's.jpg', 'b.jpg'); select last_insert_rowid();"
            + $" insert into DB_Product (typeid, productnameen) values ((select typeid from DB_Product where productid=last_insert_rowid()), 'Mate{name}')").Split('\n');
        var browser = new Browser();
        // A pid of 0, with or without typeid, sends the browser back to products.aspx.
        foreach (string missing in new[] { "pid=0", $"typeid={id[0]}&pid=0" })
        {
            browser.Get("/pelridor/en/products_01.aspx?" + missing);
            Assert.EndsWith("/pelridor/en/products.aspx", browser.Address);
        }
        browser.Get($"/pelridor/en/products_01.aspx?pid={id[1]}");
        Assert.Contains($"<title>{leaf} {name}</title>", browser.Html);
        Assert.Contains($"<b>Name</b>：</td><td width=80% align=left>{name}</td>", browser.Html);
        Assert.Contains("N7", browser.Html);
        // The price of 12.5 is shown with four decimals.
        Assert.Contains("￥12.5000", browser.Html);
        Assert.Contains("Bright lamp", browser.Html);
        Assert.Matches("<img [^>]*src=\"../../uploadfile/product/s.jpg\"[^>]*style=\"[^\"]*height:300px;width:300px;", browser.Html);
        Assert.Contains("href=\"../../uploadfile/product/b.jpg\"", browser.Html);
        Assert.Contains($">Mate{name}</a>", browser.Html);

        browser.Post("Button2", new() { ["cname"] = "Eve", ["title"] = "Nice" });
        Assert.Contains("alert('Succeed!')", browser.Html);
        Assert.Equal("Eve|Nice", Browser.Sql($"select cname, title from DB_Productpj where productid={id[1]}"));
        browser.Get($"/pelridor/en/products_01.aspx?pid={id[1]}");
        // A comment without a title is refused, and the count stays at 1.
        browser.Post("Button2", new() { ["cname"] = "Eve" });
        Assert.Contains("alert('Sorry!')", browser.Html);
        Assert.Equal("1", Browser.Sql($"select count(*) from DB_Productpj where productid={id[1]}"));
    }

    [Fact]
    public void DownloadsListInPagesAndKeepMembersFilesForMembers()
    {
        string name = Unique("File");
        // Orders at or below -1000 belong to this test, so rows from earlier runs are deleted
        // first. Rows -1 to -9 take orders -1009 to -1001 at eight per page, so -9 is the only one
        // on the last page.
        string sql = "delete from DB_Download where downloadorder<=-1000;"
            + $" insert into DB_Download (downloadnameother, downloadfile, downloadorder) values ('{name}-1', 'a.zip', -1009);"
            + $" insert into DB_Download (downloadnameother, downloadfiles, downloadorder) values ('{name}-2', 'http://files.example/b.zip', -1008);"
            + $" insert into DB_Download (downloadnameother, downloadorder, isuser) values ('{name}-members', -1007, 1);";
        for (int i = 3; i <= 9; i++)
            sql += $" insert into DB_Download (downloadnameother, downloadorder) values ('{name}-{i}', {i - 1010});";
        Browser.Sql(sql);
        var guest = new Browser();
        guest.Get("/pelridor/other/services_download.aspx");
        Assert.Contains($"href=\"../../uploadfile/download/a.zip\">{name}-1</a>", guest.Html);
        Assert.Contains($"href=\"http://files.example/b.zip\">{name}-2</a>", guest.Html);
        Assert.DoesNotContain($"{name}-members", guest.Html);
        Assert.Contains($">{name}-8</a>", guest.Html);
        Assert.DoesNotContain($">{name}-9</a>", guest.Html);
        guest.Post("__EVENTTARGET=lnkbtnLast");
        Assert.Contains($">{name}-9</a>", guest.Html);

        var (member, _) = Member(Unique("d"));
        member.Get("/pelridor/other/services_download.aspx");
        Assert.Contains($">{name}-members</a>", member.Html);
    }

    [Fact]
    public void JobsListInPagesAndTakeAnApplicationWithItsResume()
    {
        string name = Unique("Job");
        // Only the first insert selects its id, so id[0] is T1. T4 has no English name and must
        // stay off the English list.
        string[] id = Browser.Sql("delete from DB_Job where joborder<=-1000;"
            + $" insert into DB_Job (jobcode, jobnameen, joborder) values ('T1', '{name}-1', -1003); select last_insert_rowid();"
            + $" insert into DB_Job (jobcode, jobnameen, joborder) values ('T2', '{name}-2', -1002);"
            + $" insert into DB_Job (jobcode, jobnameen, joborder) values ('T3', '{name}-3', -1001);"
            + $" insert into DB_Job (jobcode, jobname, jobnameen, joborder) values ('T4', 'Chinese only', '', -1004)").Split('\n');
        var browser = new Browser();
        browser.Get("/pelridor/en/resources_02.aspx");
        Assert.Contains($"<h4>{name}-3</h4>", browser.Html);
        Assert.Contains($"href='resources_03.aspx?jobid={id[0]}'", browser.Html);
        Assert.DoesNotContain("Chinese only", browser.Html);
        Assert.DoesNotContain("<h4>Sales</h4>", browser.Html);
        browser.Post("__EVENTTARGET=lnkbtnNext");
        Assert.Contains("<h4>Sales</h4>", browser.Html);

        browser.Get($"/pelridor/en/resources_03.aspx?jobid={id[0]}");
        Assert.Contains($"<span id=\"jobcode\">T1</span> <span id=\"jobname\">{name}-1</span>", browser.Html);
        // The upload puts the saved file name in the workfile field, which the application then
        // stores in DB_Hr.
        browser.Post("Button1", null, new() { ["file1"] = ("cv.txt", "my resume"u8.ToArray()) });
        Assert.Contains("alert('上传成功！')", browser.Html);
        string file = browser.Fields()["workfile"];
        Assert.Equal("my resume", File.ReadAllText(Path.Combine(Browser.Root, "uploadfile", "UpLoad", file)));
        browser.Post("Button2", new() { ["names"] = name, ["email"] = "j@x", ["address"] = "Main st", ["tel01"] = "1", ["tel02"] = "2", ["isold"] = "true" });
        Assert.Contains("alert('Your application has submitted successfully!')", browser.Html);
        // tel joins tel01 and tel02 ("1" and "2" give "12"). isold "true" is stored as 1 and the
        // unsent isshe as 0, and the job's code and name are copied in.
        Assert.Equal($"T1|{name}-1|12|1|0|{file}", Browser.Sql($"select jobcode, jobname, tel, isold, isshe, workfile from DB_Hr where names='{name}'"));

        browser.Get($"/pelridor/en/resources_03.aspx?jobid={id[0]}");
        // An empty email is refused, and no second row is written.
        browser.Post("Button2", new() { ["names"] = name, ["email"] = "" });
        Assert.Contains("alert('Sorry!')", browser.Html);
        Assert.Equal("1", Browser.Sql($"select count(*) from DB_Hr where names='{name}'"));
    }

    [Fact]
    public void StockListsSearchesSortsAndPagesAndTakesEnquiries()
    {
        string part = Unique("P");
        string sql = "";
        // {i:00} pads the names to -01 through -12, so the text order of parts matches numeric
        // order. The asserts expect ten rows per page.
        for (int i = 1; i <= 12; i++)
            sql += $" insert into DB_ku (parts, brand, dc, qty, packaging, content) values ('{part}-{i:00}', 'TI', '24+', {i}, 'Reel', 'New');";
        // The zero-quantity row is still counted among the 12 found.
        Browser.Sql(sql + $" update DB_ku set qty=0 where parts='{part}-12'");
        var browser = new Browser();
        browser.Get($"/pelridor/en/kucun.aspx?parts={part}");
        // Tags are stripped so the paging text can be matched as plain text, spaces included.
        Assert.Contains("page 1 of 2   12templates found", System.Text.RegularExpressions.Regex.Replace(browser.Html, "<[^>]+>", ""));
        Assert.Contains($">{part}-10</a>", browser.Html);
        Assert.DoesNotContain($">{part}-11</a>", browser.Html);
        browser.Post("__EVENTTARGET=GridView1:Sort$parts");
        Assert.Contains($">{part}-10</a>", browser.Html);
        browser.Post("__EVENTTARGET=GridView1:Sort$qty");
        Assert.Contains($">{part}-12</a>", browser.Html);
        Assert.DoesNotContain($">{part}-10</a>", browser.Html);
        browser.Post("__EVENTTARGET=btnNext");
        Assert.Contains($">{part}-11</a>", browser.Html);
        Assert.DoesNotContain($">{part}-10</a>", browser.Html);
        browser.Post("__EVENTTARGET=ddlCurrentPage", new() { ["ddlCurrentPage"] = "1" });
        Assert.Contains($">{part}-01</a>", browser.Html);

        string kuid = Browser.Sql($"select kuid from DB_ku where parts='{part}-03'");
        browser.Get($"/pelridor/en/kucunrequest.aspx?kuid={kuid}");
        Assert.Contains($"name=\"parts\" value=\"{part}-03\"", browser.Html);
        browser.Post("Button1", new() { ["num"] = "300", ["linkman"] = "Lee", ["emaila"] = "l@x" });
        Assert.Contains("alert('询价成功!');window.location.href='kucun.aspx'", browser.Html);
        // brand, packaging and dc are copied from the stock row; num, linkman and email come from
        // the form.
        Assert.Equal("TI|300|Reel|24+|Lee|l@x", Browser.Sql($"select brand, num, packaging, dc, linkman, email from DB_Kusearch where parts='{part}-03'"));

        browser.Get($"/pelridor/other/kucunrequest.aspx?kuid={kuid}");
        // The other edition accepts an enquiry without an email, which adds a second row for the
        // same part.
        browser.Post("Button1", new() { ["num"] = "400", ["linkman"] = "Kim" });
        Assert.Contains("alert('询价成功!')", browser.Html);
        Assert.Equal("2", Browser.Sql($"select count(*) from DB_Kusearch where parts='{part}-03'"));
    }

    [Fact]
    public void OtherEditionShowsTermsMyDataAndForgottenPassword()
    {
        string login = Unique("j");
        Browser.Sql("update DB_Class set classcontentother='利用規約の本文' where classid=16");
        var (browser, _) = Member(login);
        browser.Get("/pelridor/other/users_register.aspx");
        Assert.Contains("利用規約の本文", browser.Html);
        browser.Get("/pelridor/other/users_mydata.aspx");
        Assert.Contains($"<span id=\"memberlogin\">{login}</span>", browser.Html);
        // The other edition's form reads city, not membercity.
        browser.Post("Submit1", new() { ["membername"] = "Yuki", ["city"] = "Kyoto" });
        Assert.Contains("alert('Succeed!');window.location.href='users_mydata.aspx'", browser.Html);
        Assert.Equal("Yuki|Kyoto", Browser.Sql($"select membername, city from DB_Member where memberlogin='{login}'"));
        browser.Get("/pelridor/other/users_mydata.aspx");
        Assert.StartsWith("<script>alert('对不起，您还没有登录！');", browser.PostWithoutSession("Submit1", new() { ["membername"] = "Gone" }));
        browser.Get("/pelridor/other/users_forget.aspx");
        browser.Post("Button1", new() { ["username"] = login, ["email"] = "e@x", ["question"] = "q", ["answer"] = "a" });
        Assert.Contains("alert('您的密码是：pw')", browser.Html);
    }
}

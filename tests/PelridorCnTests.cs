// The pelridor template's edition dispatcher and its Chinese edition (/pelridor/cn/).
public class PelridorCnTests
{
    // Each test starts with pelridor as the active template and lists only its own rows.
    public PelridorCnTests()
    {
        // The comparison yields 1 only for the pelridor row, so every other template is hidden and
        // the pages under /pelridor/ are the ones served.
        Browser.Sql("update DB_Model set visible=(path='pelridor')");
        Browser.HideEarlierRows();
    }

    private static string Unique()
    {
        // The "N" format gives 32 hex digits with no hyphens; eight of them mark this test's rows
        // so its asserts don't match rows left by other tests or runs.
        return Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    private static string Insert(string sql)
    {
        // Both statements go in one call so that last_insert_rowid() reads back the id of this
        // insert and not of some other statement.
        return Browser.Sql(sql + "; select last_insert_rowid();");
    }

    [Fact]
    public void DispatcherSendsToTheDefaultEditionElseTheFirstVisibleOne()
    {
        try
        {
            // All languages are visible and only language 3 is the default, so the dispatcher
            // should pick the default rather than the first visible one.
            Browser.Sql("update DB_Language set visible=1, istrue=(languageid=3)");
            var browser = new Browser();
            browser.Get("/pelridor/");
            Assert.Equal("/pelridor/en/", browser.Address);

            // With no default and language 1 hidden, the dispatcher falls back to the first
            // visible edition, which here is hr.
            Browser.Sql("update DB_Language set istrue=0, visible=(languageid<>1)");
            browser.Get("/pelridor/");
            Assert.Equal("/pelridor/hr/", browser.Address);
        }
        finally
        {
            // This runs even when an assert above fails, so language 1 is again visible and the
            // default and later tests land on /cn/. The lines after the block check that restored
            // state.
            Browser.Sql("update DB_Language set visible=1, istrue=(languageid=1)");
        }
        var home = new Browser();
        home.Get("/pelridor/");
        Assert.Equal("/pelridor/cn/", home.Address);
    }

    [Fact]
    public void HomeShowsLatestNewsAndHotProductsTheNoticeAndLogsAMemberInAndOut()
    {
        string name = Unique();
        Browser.Sql("update DB_Webinfo set isscroll=1, isopen=1, openinfo='<p>notice</p>', newsrows=8, homerows=4;"
            + "update DB_Class set classcontent='intro " + name + "' where classid=23; update DB_Class set classcontent='members " + name + "' where classid=15;"
            + "insert into DB_Member (memberlogin, memberpwd, state) values ('m" + name + "', 'pw', 1)");
        string newsid = Insert("insert into DB_News (typeid, newsname, isnew, newsorder, updatetime) values (7, 'news " + name + "', 1, -1000, '2024-01-01 00:00:00')");
        string productid = Insert("insert into DB_Product (typeid, productname, ishot, productorder, updatetime) values (8, 'hot " + name + "', 1, -1000, '2024-01-01 00:00:00')");

        var browser = new Browser();
        browser.Get("/pelridor/cn/Default.aspx");
        Assert.Contains("intro " + name, browser.Html);
        Assert.Contains("href=\"news_01.aspx?Nid=7&amp;id=" + newsid + "\">news " + name + "</a>", browser.Html);
        Assert.Contains("href=\"products_01.aspx?typeid=8&amp;pid=" + productid + "\">hot " + name + "</a>", browser.Html);
        // With isscroll=1, the hot-products list DataList2 is wrapped in an upward marquee.
        Assert.Matches("<marquee[^>]*direction=up[^>]*></span>\\s*<table id=\"DataList2\"[\\s\\S]*hot " + name + "[\\s\\S]*</marquee>", browser.Html);
        // With isopen=1, the home page opens page.aspx in a popup.
        Assert.Contains("window.open ('../../page.aspx', 'newwindow'", browser.Html);

        // The home page's own login box uses the usernameh and userpwdh fields, not the fields of
        // users.aspx.
        browser.Post("ImageButton1", new() { ["usernameh"] = "m" + name, ["userpwdh"] = "pw" });
        Assert.Contains("window.location.href='users_admin.aspx'", browser.Html);
        browser.Get("/pelridor/cn/users_admin.aspx");
        Assert.Contains("members " + name, browser.Html);

        Browser.Sql("update DB_Webinfo set isscroll=0, isopen=0");
        browser.Get("/pelridor/cn/Default.aspx");
        Assert.DoesNotContain("marquee", browser.Html);
        Assert.DoesNotContain("page.aspx", browser.Html);
        browser.Post("__EVENTTARGET=LinkButton1");
        Assert.Contains("window.top.location.href='Default.aspx'", browser.Html);
        browser.Get("/pelridor/cn/users_admin.aspx");
        // After logging out, the members page gives the login alert and nothing else.
        Assert.Equal("<script>alert('对不起，您还没有登录！');window.location.href='users.aspx';</script>", browser.Html);
    }

    [Fact]
    public void TextPagesShowTheirClassTextAndTitle()
    {
        string name = Unique();
        Browser.Sql("update DB_Class set classcontent='contact " + name + "' where classid=10");
        string about = Insert("insert into DB_Class (parentid, classname, classcontent) values (1, 'about " + name + "', '<p>about text " + name + "</p>')");
        string service = Insert("insert into DB_Class (parentid, classname, classcontent) values (2, 'service " + name + "', 'service text " + name + "')");
        string job = Insert("insert into DB_Class (parentid, classname, classcontent) values (26, 'hr " + name + "', 'hr text " + name + "')");

        var browser = new Browser();
        browser.Get("/pelridor/cn/aboutus.aspx?Aid=" + about);
        Assert.Contains("所在位置：首页 » 关于我们 » about " + name, browser.Html);
        Assert.Contains("<p>about text " + name + "</p>", browser.Html);
        browser.Get("/pelridor/cn/contactus.aspx");
        Assert.Contains("contact " + name, browser.Html);
        browser.Get("/pelridor/cn/services.aspx?sid=" + service);
        Assert.Contains("服务支持 » service " + name, browser.Html);
        Assert.Contains("service text " + name, browser.Html);
        browser.Get("/pelridor/cn/resources.aspx?rid=" + job);
        // The double space in this breadcrumb is exactly what the page renders.
        Assert.Contains("人力资源 »  hr " + name, browser.Html);
        Assert.Contains("hr text " + name, browser.Html);

        browser.Get("/pelridor/cn/content.aspx?cid=1");
        Assert.Contains("<a href=content.aspx?cid=1&cidd=" + about + " class=menu02>about " + name + "</a>", browser.Html);
        browser.Get("/pelridor/cn/content.aspx?cid=1&cidd=" + about);
        Assert.Contains("<title>about " + name + "</title>", browser.Html);
        Assert.Contains("<p>about text " + name + "</p>", browser.Html);
    }

    [Fact]
    public void NewsListsACategoryPageByPageAndOpensOneItem()
    {
        string name = Unique();
        string type = Insert("insert into DB_Newsclass (parentid, classname) values (0, 'class " + name + "')");
        string sub = Insert("insert into DB_Newsclass (parentid, classname) values (" + type + ", 'sub " + name + "')");
        for (int i = 1; i <= 8; i++)
            Browser.Sql("insert into DB_News (typeid, newsname, newscontent, newsorder, updatetime) values (" + type + ", 'n" + i + " " + name + "', 'text " + i + "', -1000, '2024-01-0" + i + " 00:00:00')");
        // An order value of -999 sorts after the eight -1000 rows, so n9 is the only item pushed
        // to the second of two pages. Its older date and subcategory don't keep it off the parent
        // category's list.
        string first = Insert("insert into DB_News (typeid, newsname, newscontent, linkcn, newsorder, updatetime) values (" + sub + ", 'n9 " + name + "', '<p>text 9</p>', 'pelridor_news1.html', -999, '2023-01-01 00:00:00')");

        var browser = new Browser();
        browser.Get("/pelridor/cn/news.aspx?Nid=" + type);
        Assert.Contains("所在位置：首页 » 新闻中心 »  class " + name, browser.Html);
        Assert.Contains("n8 " + name, browser.Html);
        Assert.DoesNotContain("n9 " + name, browser.Html);
        // labCount holds the number of pages; nine items give 2 pages.
        Assert.Contains("<span id=\"labCount\">2</span>", browser.Html);
        browser.Post("__EVENTTARGET=lnkbtnNext");
        Assert.Contains("href=\"pelridor_news1.html\">n9 " + name + "</a>", browser.Html);
        Assert.DoesNotContain("n8 " + name, browser.Html);

        browser.Get("/pelridor/cn/news_01.aspx?Nid=" + sub + "&id=" + first);
        Assert.Contains("<title>sub " + name + " n9 " + name + "</title>", browser.Html);
        Assert.Contains("<p>text 9</p>", browser.Html);
        Assert.Contains("2023/1/1 0:00:00", browser.Html);
    }

    [Fact]
    public void ProductsByCategoryAndSearchWithPagingAndOneProductWithItsPicture()
    {
        string name = Unique();
        string type = Insert("insert into DB_Productclass (parentid, classname) values (0, 'top " + name + "')");
        string sub = Insert("insert into DB_Productclass (parentid, classname) values (" + type + ", 'sub " + name + "')");
        // i - 1000 gives order values -999 through -988. p13 at -987 sorts last, so with p12 shown
        // and p13 not shown on page 1, p13 stands alone on page 2.
        for (int i = 1; i <= 12; i++)
            Browser.Sql("insert into DB_Product (typeid, productname, productorder, updatetime) values (" + sub + ", 'p" + i + " " + name + "', " + (i - 1000) + ", '2024-01-01 00:00:00')");
        string pid = Insert("insert into DB_Product (typeid, productname, productcode, price, productcontent, smallpic, bigpic, productorder, updatetime) values (" + sub + ", 'p13 " + name + "', 'C" + name + "', 9.5, '<p>about p13</p>', 's.jpg', 'b.jpg', -987, '2024-01-01 00:00:00')");

        var browser = new Browser();
        browser.Get("/pelridor/cn/product.aspx");
        // A top-level class links to product.aspx and a subclass links to products.aspx.
        Assert.Contains("href=\"product.aspx?typeid=" + type + "\">top " + name + "</a>", browser.Html);
        Assert.Contains("href=\"products.aspx?typeid=" + sub + "\">sub " + name + "</a>", browser.Html);

        browser.Get("/pelridor/cn/products.aspx?typeid=" + type);
        // Listing a parent type shows its subclasses together with the products filed under them.
        Assert.Contains("<a href='products.aspx?typeid=" + sub + "'>sub " + name + "</a>", browser.Html);
        Assert.Contains("p12 " + name, browser.Html);
        Assert.DoesNotContain("p13 " + name, browser.Html);
        browser.Post("__EVENTTARGET=lnkbtnNext");
        Assert.Contains("href=\"products_01.aspx?typeid=" + sub + "&amp;pid=" + pid + "\">p13 " + name + "</a>", browser.Html);

        // keyname also matches the product code.
        browser.Get("/pelridor/cn/products.aspx?keyname=C" + name);
        Assert.Contains("所在位置：首页 » 产品搜索", browser.Html);
        Assert.Contains("p13 " + name, browser.Html);
        Assert.DoesNotContain("p12 " + name, browser.Html);
        browser.Get("/pelridor/cn/products.aspx?keyname=none" + name);
        Assert.Contains("没有你要找的产品。", browser.Html);

        // pid=0 redirects to the product list, whether or not a typeid is given.
        foreach (string missing in new[] { "?pid=0", "?typeid=" + sub + "&pid=0" })
        {
            browser.Get("/pelridor/cn/products_01.aspx" + missing);
            Assert.EndsWith("/pelridor/cn/products.aspx", browser.Address);
        }
        browser.Get("/pelridor/cn/products_01.aspx?typeid=" + sub + "&pid=" + pid);
        // smallpic is shown at a fixed 300 by 300 px, and bigpic is the link target.
        Assert.Contains("<img id=\"Image1\" src=\"../../uploadfile/product/s.jpg\" style=\"height:300px;width:300px;\" />", browser.Html);
        Assert.Contains("href=\"../../uploadfile/product/b.jpg\"", browser.Html);
        // The price 9.5 is shown with four decimals.
        Assert.Contains("￥9.5000", browser.Html);
        Assert.Contains("<p>about p13</p>", browser.Html);
        Assert.Contains("href=\"products_cart.aspx?pid=" + pid + "\"", browser.Html);
        Assert.Contains("p12 " + name, browser.Html);
        browser.Post("Button2", new() { ["cname"] = "Li", ["title"] = "good " + name });
        Assert.Contains("alert('提交成功')", browser.Html);
        Assert.Equal(pid + "|Li", Browser.Sql("select productid, cname from DB_Productpj where title='good " + name + "'"));
    }

    [Fact]
    public void GuestEnquiryCartAddsChangesRemovesAndSendsAnOrder()
    {
        string name = Unique();
        string first = Insert("insert into DB_Product (typeid, productname, updatetime) values (5, 'cart1 " + name + "', '2024-01-01 00:00:00')");
        string second = Insert("insert into DB_Product (typeid, productname, updatetime) values (5, 'cart2 " + name + "', '2024-01-01 00:00:00')");

        var browser = new Browser();
        // Adding the same product twice gives an alert instead of a second cart row.
        browser.Get("/pelridor/cn/products_cart.aspx?pid=" + first);
        browser.Get("/pelridor/cn/products_cart.aspx?pid=" + first);
        Assert.StartsWith("<script>alert('询盘中已有些产品！');", browser.Html);
        browser.Get("/pelridor/cn/products_cart.aspx?pid=" + second);
        Assert.Contains("cart1 " + name, browser.Html);
        Assert.Contains("cart2 " + name, browser.Html);
        Assert.Contains("name=\"GridView1$ctl01$CheckBox1\" onclick=\"SelectAll(this.checked)\"", browser.Html);

        // ctl01 is the header row, so ctl02 and ctl03 are the two data rows. Only the checked
        // row's quantity is saved: the first product becomes 5 and the second keeps 1 even though
        // 7 was typed.
        browser.Post("Button1", new() { ["GridView1$ctl02$CheckBox1"] = "on", ["GridView1$ctl02$TextBox1"] = "5", ["GridView1$ctl03$TextBox1"] = "7" });
        Assert.Contains("alert('更新成功!')", browser.Html);
        Assert.Equal("5\n1", Browser.Sql("select pronum from DB_Car where productid in (" + first + ", " + second + ") order by productid"));
        browser.Get("/pelridor/cn/products_cart.aspx");
        // The delete argument is the zero-based row index, so $1 removes the second product.
        browser.Post("__EVENTTARGET=GridView1:Delete$1");
        Assert.DoesNotContain("cart2 " + name, browser.Html);
        Assert.Equal("", Browser.Sql("select carid from DB_Car where productid=" + second));

        browser.Post("Button2");
        Assert.EndsWith("/pelridor/cn/products_cart01.aspx", browser.Address);
        Assert.Contains("cart1 " + name, browser.Html);
        browser.Post("Button1", new() { ["asktime"] = "3", ["select2"] = "周内", ["TextBox2"] = "price " + name });
        // The order id is read from the link to the contact step that the order page renders.
        string order = System.Text.RegularExpressions.Regex.Match(browser.Html, @"products_cart02\.aspx\?orderid=(\d+)").Groups[1].Value;
        // Sending the order sets the cart row's state to 1 and ties it to the order.
        Assert.Equal("1|" + order, Browser.Sql("select state, orderid from DB_Car where productid=" + first));
        Assert.Equal("0|3|周内", Browser.Sql("select flag, asktime, askdate from DB_Order where content='price " + name + "'"));
        // The guest order's memberid is given a login, which insert or ignore leaves alone if one
        // exists. The member must still not see that order in their own list.
        string guest = Browser.Sql("select memberid from DB_Order where orderid=" + order);
        Browser.Sql("insert or ignore into DB_Member (memberid, memberlogin, memberpwd) values (" + guest + ", 'g" + name + "', 'pw'); update DB_Member set state=1 where memberid=" + guest);
        string[] login = Browser.Sql("select memberlogin, memberpwd from DB_Member where memberid=" + guest).Split('|');
        var member = new Browser();
        member.Get("/pelridor/cn/users.aspx");
        member.Post("Button1", new() { ["username"] = login[0], ["userpwd"] = login[1] });
        Assert.DoesNotContain("users_feedback.aspx?oid=" + order + "\"", member.Get("/pelridor/cn/users_list.aspx"));
        // In the admin order view, a guest order shows 游客 as the customer.
        Assert.Contains("<span id=\"cname\">游客</span>", Browser.Admin().Get("/priretra/order/addorder.aspx?oid=" + order));

        browser.Get("/pelridor/cn/products_cart02.aspx?orderid=" + order);
        // The stored name joins name2 then name1, and the phone joins tel1 then tel2. For example
        // "Wang" + "Wu" gives "WangWu" and "010" + "123" gives "010123".
        browser.Post("Button1", new() { ["name2"] = "Wang", ["name1"] = "Wu", ["email"] = "w@example.com", ["tel1"] = "010", ["tel2"] = "123", ["remart"] = "soon" });
        Assert.Contains("alert('询盘留言成功！');window.location.href='products.aspx'", browser.Html);
        Assert.Equal("WangWu|w@example.com|010123|soon", Browser.Sql("select cname, email, tel, remart from DB_Order where orderid=" + order));
        // Neither the logged-in member nor a fresh session may fill in the contact data of the
        // guest's order. Only the session that placed it can, so the stored values stay as above.
        foreach (var other in new[] { member, new Browser() })
        {
            other.Get("/pelridor/cn/products_cart02.aspx?orderid=" + order);
            Assert.Contains("alert('对不起，操作失败！')", other.Post("Button1", new() { ["name2"] = "Li", ["email"] = "l@example.com" }));
        }
        Assert.Equal("WangWu|w@example.com", Browser.Sql("select cname, email from DB_Order where orderid=" + order));

        // A pending cart row of member 1 must not show in a new visitor's cart or in the order
        // step.
        Browser.Sql("insert into DB_Car (productid, memberid, pronum, state, flag) values (" + first + ", 1, 1, 0, 0)");
        var visitor = new Browser();
        Assert.DoesNotContain("cart1 " + name, visitor.Get("/pelridor/cn/products_cart.aspx"));
        Assert.DoesNotContain("cart1 " + name, visitor.Get("/pelridor/cn/products_cart01.aspx"));
    }

    [Fact]
    public void DownloadsShowMembersFilesOnlyToMembersAndTheMessageFormIsSaved()
    {
        string name = Unique();
        // downloadfile is served from uploadfile/download, downloadfiles is an outside link used
        // as given, and isuser=1 hides the row from visitors who aren't logged in.
        Browser.Sql("insert into DB_Member (memberlogin, memberpwd, state) values ('d" + name + "', 'pw', 1);"
            + "insert into DB_Download (downloadname, downloadfile, downloadorder) values ('file " + name + "', 'f" + name + ".zip', -1000);"
            + "insert into DB_Download (downloadname, downloadfiles, downloadorder) values ('link " + name + "', 'http://example.com/" + name + "', -1000);"
            + "insert into DB_Download (downloadname, downloadfile, isuser, downloadorder) values ('members " + name + "', 'm.zip', 1, -1000)");
        var browser = new Browser();
        browser.Get("/pelridor/cn/services_download.aspx");
        Assert.Contains("href=\"../../uploadfile/download/f" + name + ".zip\">file " + name + "</a>", browser.Html);
        Assert.Contains("href=\"http://example.com/" + name + "\">link " + name + "</a>", browser.Html);
        Assert.DoesNotContain("members " + name, browser.Html);
        browser.Get("/pelridor/cn/users.aspx");
        browser.Post("Button1", new() { ["username"] = "d" + name, ["userpwd"] = "pw" });
        browser.Get("/pelridor/cn/services_download.aspx");
        Assert.Contains("members " + name, browser.Html);

        browser.Get("/pelridor/cn/services_feedback.aspx");
        // An empty phone number is refused like an empty name or email.
        browser.Post("Button1", new() { ["cname"] = "Zhao", ["tel"] = "", ["email"] = "z@example.com", ["title"] = "t" + name });
        Assert.Contains("alert('姓名、邮箱、电话号码不能为空')", browser.Html);
        browser.Get("/pelridor/cn/services_feedback.aspx");
        browser.Post("Button1", new() { ["cname"] = "Zhao", ["tel"] = "123", ["email"] = "z@example.com", ["title"] = "t" + name, ["content"] = "it's\nfine" });
        Assert.Contains("alert('留言成功，我们会尽快回复您')", browser.Html);
        // The apostrophe is stored as typed, and the newline is stored as <br/>.
        Assert.Equal("Zhao|123|it's<br/>fine", Browser.Sql("select cname, tel, content from DB_Feedback where title='t" + name + "'"));
    }

    [Fact]
    public void JobListAndApplicationWithItsResumeUploaded()
    {
        string name = Unique();
        string job = Insert("insert into DB_Job (jobcode, jobname, jobDesc, joborder, updatetime) values ('J" + name + "', 'job " + name + "', 'desc " + name + "', -1000, '2024-01-01 00:00:00')");
        var browser = new Browser();
        browser.Get("/pelridor/cn/resources_02.aspx");
        Assert.Contains("job " + name, browser.Html);
        Assert.Contains("href='resources_03.aspx?jobid=" + job + "'", browser.Html);

        // An unknown job id redirects to the job list.
        browser.Get("/pelridor/cn/resources_03.aspx?jobid=999999999");
        Assert.Equal("/pelridor/cn/resources_02.aspx", browser.Address);
        browser.Get("/pelridor/cn/resources_03.aspx?jobid=" + job);
        Assert.Contains("<span id=\"jobname\">job " + name + "</span>", browser.Html);
        browser.Post("Button2", new() { ["names"] = "Sun", ["email"] = "", ["address"] = "Road 1" });
        Assert.Contains("alert('资料填写不全。')", browser.Html);

        browser.Get("/pelridor/cn/resources_03.aspx?jobid=" + job);
        browser.Post("Button1", null, new() { ["file1"] = ("resume.doc", System.Text.Encoding.ASCII.GetBytes("resume " + name)) });
        Assert.Contains("alert('上传成功！')", browser.Html);
        // The upload is saved under a numeric name with the .doc extension in uploadfile/UpLoad.
        string file = System.Text.RegularExpressions.Regex.Match(browser.Html, @"<span id=""workfile"">(\d+\.doc)</span>").Groups[1].Value;
        Assert.Equal("resume " + name, File.ReadAllText(Path.Combine(Browser.Root, "uploadfile", "UpLoad", file)));
        browser.Post("Button2", new() { ["names"] = "Sun", ["email"] = "s@example.com", ["address"] = "Road 1", ["isold"] = "True", ["exsalary01"] = "5000" }, new());
        Assert.Contains("alert('申请成功，我们会尽快回复您')", browser.Html);
        // isold "True" is stored as 1, isshe left unset is stored as 0, and the salary gets the
        // 元/月 suffix.
        Assert.Equal("J" + name + "|job " + name + "|" + file + "|1|0|5000元/月", Browser.Sql("select jobcode, jobname, workfile, isold, isshe, exsalary from DB_Hr where names='Sun' and jobcode='J" + name + "'"));
    }

    [Fact]
    public void StockListSearchesSortsAndPagesAndTakesAnEnquiry()
    {
        string name = Unique();
        // The zero-padded suffix makes the parts sort as text from -01 to -11. All rows share
        // kuorder 0, so -10 is last on page 1 and -11 alone on page 2, both before and after
        // sorting by parts.
        for (int i = 1; i <= 11; i++)
            Browser.Sql("insert into DB_ku (parts, brand, qty, kuorder) values ('S" + name + "-" + i.ToString("00") + "', 'brand" + i + "', " + i + ", 0)");
        string kuid = Browser.Sql("select kuid from DB_ku where parts='S" + name + "-11'");

        var browser = new Browser();
        browser.Get("/pelridor/cn/kucun.aspx?parts=S" + name);
        Assert.Contains("当前第 1页", browser.Html);
        Assert.Contains("共 2页", browser.Html);
        Assert.Contains("总计 11个记录", browser.Html);
        Assert.Contains("S" + name + "-10", browser.Html);
        Assert.DoesNotContain("S" + name + "-11", browser.Html);
        browser.Post("__EVENTTARGET=GridView1:Sort$parts");
        Assert.Contains("S" + name + "-10", browser.Html);
        browser.Post("__EVENTTARGET=btnNext");
        Assert.Contains("当前第 2页", browser.Html);
        Assert.Contains("href=\"kucunrequest.aspx?kuid=" + kuid + "\"", browser.Html);
        Assert.DoesNotContain("S" + name + "-10", browser.Html);
        // With no matching parts, the pager and the total are both left out.
        browser.Get("/pelridor/cn/kucun.aspx?parts=none" + name);
        Assert.DoesNotContain("id=\"btnNext\"", browser.Html);
        Assert.DoesNotContain("总计", browser.Html);

        browser.Get("/pelridor/cn/kucunrequest.aspx?kuid=" + kuid);
        // The enquiry form is prefilled with the part from the kuid.
        Assert.Contains("<input name=\"parts\" value=\"S" + name + "-11\" />", browser.Html);
        browser.Post("Button1", new() { ["num"] = "20", ["company"] = "Co " + name, ["linkman"] = "Qian", ["emaila"] = "q@example.com", ["message"] = "it's urgent" });
        Assert.Contains("alert('询价成功!');window.location.href='kucun.aspx'", browser.Html);
        Assert.Equal("S" + name + "-11|brand11|20|Qian|q@example.com|it's urgent", Browser.Sql("select parts, brand, num, linkman, email, message from DB_Kusearch where company='Co " + name + "'"));
    }

    [Fact]
    public void MemberRegistersAfterTheTermsThenEditsDataChangesPasswordAndGetsItBack()
    {
        string name = Unique();
        Browser.Sql("update DB_Class set classcontent='terms " + name + "' where classid=16");
        var browser = new Browser();
        browser.Get("/pelridor/cn/users_register.aspx");
        Assert.Contains("terms " + name, browser.Html);
        Assert.Contains("href=\"users_register_form.aspx\"", browser.Html);
        browser.Get("/pelridor/cn/users_register_form.aspx");
        // Apostrophes in the login and password check that quoting holds. In the queries below,
        // the quote is doubled ('') inside the SQL literal.
        browser.Post("Submit1", new() { ["memberlogin"] = "r'" + name, ["Password1"] = "o'ld", ["membername"] = "Zhou", ["memberemail"] = "r@example.com", ["city"] = "Hangzhou", ["question"] = "q", ["answer"] = "a" });
        Assert.Contains("window.location.href='users_admin.aspx'", browser.Html);
        // Fields left off the form take their defaults: sex 男, usertype 个人, and state 1, which
        // means the account is active at once.
        Assert.Equal("o'ld|男|Hangzhou|个人|1", Browser.Sql("select memberpwd, sex, city, usertype, state from DB_Member where memberlogin='r''" + name + "'"));

        browser.Get("/pelridor/cn/users_mydata.aspx");
        Assert.Contains("<span id=\"memberlogin\">r'" + name + "</span>", browser.Html);
        Assert.Contains("value=\"Zhou\"", browser.Html);
        Assert.Contains("<option value=\"Hangzhou\">Hangzhou</option>", browser.Html);
        browser.Post("Submit1", new() { ["membername"] = "Zhou Yi", ["sex"] = "女", ["content"] = "about me" });
        Assert.Contains("alert('修改成功！')", browser.Html);
        Assert.Equal("Zhou Yi|女|Hangzhou|about me", Browser.Sql("select membername, sex, city, content from DB_Member where memberlogin='r''" + name + "'"));
        browser.Get("/pelridor/cn/users_mydata.aspx");
        // Posting the form after the session is gone must get the login alert and must not save
        // the change.
        Assert.StartsWith("<script>alert('对不起，您还没有登录！');", browser.PostWithoutSession("Submit1", new() { ["membername"] = "Gone" }));

        browser.Get("/pelridor/cn/users_ps.aspx");
        browser.Post("Submit1", new() { ["Password1"] = "n'ew" });
        Assert.Contains("alert('密码修改成功！')", browser.Html);

        var visitor = new Browser();
        visitor.Get("/pelridor/cn/users_forget.aspx");
        visitor.Post("Button1", new() { ["username"] = "r'" + name, ["email"] = "r@example.com", ["question"] = "q", ["answer"] = "b" });
        Assert.Contains("alert('您填写的资料不正确！')", visitor.Html);
        visitor.Get("/pelridor/cn/users_forget.aspx");
        visitor.Post("Button1", new() { ["username"] = "r'" + name, ["email"] = "r@example.com", ["question"] = "q", ["answer"] = "a" });
        Assert.Contains("alert('您的密码是：n\\u0027ew')", visitor.Html);
        visitor.Get("/pelridor/cn/users.aspx");
        visitor.Post("Button1", new() { ["username"] = "r'" + name, ["userpwd"] = "o'ld" });
        Assert.Contains("alert('用户名或密码错误！')", visitor.Html);
        visitor.Get("/pelridor/cn/users.aspx");
        visitor.Post("Button1", new() { ["username"] = "r'" + name, ["userpwd"] = "n'ew" });
        Assert.Contains("window.location.href='users_admin.aspx'", visitor.Html);
        // A member who is already logged in and opens the login page is sent on to
        // users_admin.aspx.
        visitor.Get("/pelridor/cn/users.aspx");
        Assert.EndsWith("/users_admin.aspx", visitor.Address);
    }

    [Theory]
    [InlineData("", "pw", "资料填写不全！")]
    [InlineData("taken", "pw", "对不起，用户名已存在！")]
    public void RegistrationRefusesAnEmptyFieldOrATakenName(string login, string password, string alert)
    {
        // Deleting before inserting leaves exactly one 'taken' row on every run, so the count
        // below shows that a refused registration added none.
        Browser.Sql("delete from DB_Member where memberlogin='taken'; insert into DB_Member (memberlogin, memberpwd, state) values ('taken', 'x', 1)");
        var browser = new Browser();
        browser.Get("/pelridor/cn/users_register_form.aspx");
        browser.Post("Submit1", new() { ["memberlogin"] = login, ["Password1"] = password, ["membername"] = "Name" });
        Assert.Equal("<script language='javascript'>alert('" + alert + "');window.history.go(-1);</script>", browser.Html);
        Assert.Equal("1", Browser.Sql("select count(*) from DB_Member where memberlogin='taken'"));
    }

    [Theory]
    [InlineData("users_mydata.aspx")]
    [InlineData("users_ps.aspx")]
    [InlineData("users_list.aspx")]
    [InlineData("users_feedback.aspx?oid=1")]
    public void MembersPagesSendAVisitorToLogIn(string page)
    {
        var browser = new Browser();
        browser.Get("/pelridor/cn/" + page);
        Assert.Equal("<script>alert('对不起，您还没有登录！');window.location.href='users.aspx';</script>", browser.Html);
    }

    [Fact]
    public void MemberSendsAnEnquiryAndSeesItsReplyAndChangesIt()
    {
        string name = Unique();
        string memberid = Insert("insert into DB_Member (memberlogin, memberpwd, state) values ('e" + name + "', 'pw', 1)");
        string pid = Insert("insert into DB_Product (typeid, productname, updatetime) values (5, 'ask " + name + "', '2024-01-01 00:00:00')");
        var browser = new Browser();
        browser.Get("/pelridor/cn/users.aspx");
        browser.Post("Button1", new() { ["username"] = "e" + name, ["userpwd"] = "pw" });
        browser.Get("/pelridor/cn/products_cart.aspx?pid=" + pid);
        // A member's cart row carries the member id, flag 1 and a quantity of 1.
        Assert.Equal(memberid + "|1|1", Browser.Sql("select memberid, flag, pronum from DB_Car where productid=" + pid));
        browser.Post("Button2");
        browser.Post("Button1", new() { ["asktime"] = "2", ["TextBox2"] = "first " + name });
        string order = Browser.Sql("select orderid from DB_Order where content='first " + name + "'");
        // The reply is stored in the order's state column.
        Browser.Sql("update DB_Order set state='reply " + name + "' where orderid=" + order);

        browser.Get("/pelridor/cn/users_list.aspx");
        Assert.Contains("href=\"users_feedback.aspx?oid=" + order + "\"", browser.Html);
        Assert.Contains("reply " + name, browser.Html);
        browser.Get("/pelridor/cn/users_feedback.aspx?oid=" + order);
        Assert.Contains("ask " + name, browser.Html);
        Assert.Contains("first " + name, browser.Html);
        // An empty asktime is refused.
        browser.Post("Button1", new() { ["asktime"] = "", ["content"] = "second " + name });
        Assert.Contains("alert('资料填写不全！')", browser.Html);
        browser.Get("/pelridor/cn/users_feedback.aspx?oid=" + order);
        browser.Post("Button1", new() { ["asktime"] = "5", ["select2"] = "月内", ["content"] = "second " + name });
        Assert.Contains("alert('更新成功！');window.location.href='users_feedback.aspx?oid=" + order + "'", browser.Html);
        Assert.Equal("5|月内|second " + name, Browser.Sql("select asktime, askdate, content from DB_Order where orderid=" + order));
        browser.Get("/pelridor/cn/users_feedback.aspx?oid=" + order);
        // A post without the session is refused, and the asktime and content saved before stay
        // unchanged.
        Assert.StartsWith("<script>alert('对不起，您还没有登录！');", browser.PostWithoutSession("Button1", new() { ["asktime"] = "9", ["content"] = "third " + name }));
        Assert.Equal("5|second " + name, Browser.Sql("select asktime, content from DB_Order where orderid=" + order));

        // An order with memberid 0 does not belong to this member, so its feedback page sends them
        // back to their list without showing it.
        string other = Insert("insert into DB_Order (memberid, flag, content) values (0, 1, 'other " + name + "')");
        browser.Get("/pelridor/cn/users_feedback.aspx?oid=" + other);
        Assert.EndsWith("/pelridor/cn/users_list.aspx", browser.Address);
        Assert.DoesNotContain("other " + name, browser.Html);
    }
}

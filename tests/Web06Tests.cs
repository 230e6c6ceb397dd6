using System.Text.RegularExpressions;

// The web_06 template's Chinese edition (web/web_06/cn/): each test makes web_06 the visible
// template first, then writes the rows no front page can create.
public class Web06Tests
{
    // Each test lists only its own rows.
    public Web06Tests()
    {
        Browser.HideEarlierRows();
    }

    private const string Cn = "/web_06/cn/";

    private static string Unique(string prefix)
    {
        return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    private static void Visible()
    {
        // Only web_06 is left visible and only language 1 true. Every test calls this first
        // because some tests switch the visible template away.
        Browser.Sql("update DB_Model set visible=(path='web_06'); update DB_Language set visible=1, istrue=(languageid=1)");
    }

    private static string Member(Browser browser)
    {
        string name = Unique("m");
        // The row has state 1, password pw1 and email <login>@x.cn, which the forgotten-password
        // test posts back. The given browser is left logged in.
        Browser.Sql("insert into DB_Member (memberlogin, memberpwd, membername, email, question, answer, sex, usertype, state) values ('" + name + "', 'pw1', 'Old', '" + name + "@x.cn', 'q', 'a', '男', '个人', 1)");
        browser.Get(Cn + "users.aspx");
        browser.Post("Button1", new() { ["username"] = name, ["userpwd"] = "pw1" });
        Assert.Contains("window.location.href='users_admin.aspx'", browser.Html);
        return name;
    }

    // Every function that the page's click handlers call is defined in a script of the page.
    private static void ClickScriptsAreDefined(string html)
    {
        // Captures the name in both onclick="f(" and onclick="return f(". The list must not be
        // empty, or a page without handlers would pass.
        var called = Regex.Matches(html, @"onclick=""(?:return )?(\w+)\(").Select(m => m.Groups[1].Value).ToList();
        Assert.NotEmpty(called);
        foreach (string function in called)
            Assert.Contains("function " + function + "(", html);
    }

    [Theory]
    [InlineData("services_feedback.aspx")]
    [InlineData("users.aspx")]
    [InlineData("users_forget.aspx")]
    public void FormsDefineTheChecksTheirButtonsCall(string page)
    {
        Visible();
        ClickScriptsAreDefined(new Browser().Get(Cn + page));
    }

    [Fact]
    public void HomeShowsNewsAndScrollingHotProductsOpensTheNoticeAndLogsAMemberInAndOut()
    {
        Visible();
        string news = Unique("新闻"), product = Unique("产品"), name = Unique("h");
        // All news and products first lose their new and hot flags, so only these rows qualify.
        // Order -1000 and the later date put them at the top.
        Browser.Sql("update DB_Webinfo set isscroll=1, homerows=3, isopen=1, openinfo='<p>notice</p>'; update DB_News set isnew=0; update DB_Product set ishot=0;"
            + "insert into DB_News (typeid, newsname, isnew, newsorder, updatetime) values (-1, '" + news + "', 1, -1000, '2030-01-01 00:00:00');"
            + "insert into DB_Product (typeid, productname, ishot, productorder, smallpic, updatetime) values (-1, '" + product + "', 1, -1000, 'hot.jpg', '2030-01-01 00:00:00');"
            + "insert into DB_Member (memberlogin, memberpwd, state) values ('" + name + "', 'pw', 1)");
        var browser = new Browser();
        browser.Get("/web_06/");
        Assert.Equal(Cn, browser.Address);
        Assert.Contains(">" + news + "</a>", browser.Html);
        Assert.Contains("<img src='../../uploadfile/product/hot.jpg' alt=\"\" />" + product, browser.Html);
        Assert.Contains("<span id=\"Label1\"><marquee", browser.Html);
        Assert.Contains("window.open ('../../page.aspx', 'newwindow'", browser.Html);

        // Controls inside the header keep the head_1$ prefix in their field names.
        browser.Post("head_1$ImageButton1", new() { ["head_1$usernameh"] = name, ["head_1$userpwdh"] = "pw" });
        Assert.StartsWith("<script language=javascript>window.location.href='users_admin.aspx';</script>", browser.Html);
        browser.Post("__EVENTTARGET=head_1$LinkButton1");
        // Logging out sends the top window home, and the members' page then refuses this browser.
        Assert.Equal("<script language=javascript>window.top.location.href='Default.aspx';</script>", browser.Html);
        browser.Get(Cn + "users_admin.aspx");
        Assert.Contains("alert('对不起，您还没有登录！')", browser.Html);

        Browser.Sql("update DB_Webinfo set isscroll=0, isopen=0");
        browser.Get(Cn + "Default.aspx");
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
        // Read after the bottoms page, the counter file holds the count that request shows. Each
        // digit becomes an image, so "42" shows 4.gif then 2.gif.
        string counter = File.ReadAllText(Path.Combine(Browser.Root, "counter.txt")).Trim();
        Assert.Contains("您是第" + string.Concat(counter.Select(digit => "<img src=../../images/" + digit + ".gif />")) + "位访问者！", browser.Html);
        Assert.Contains(Browser.Sql("select total2 from DB_Webinfo"), browser.Html);
    }

    [Fact]
    public void PagesSendTheVisitorToTheVisibleTemplateWhileWeb06IsNotIt()
    {
        // While another template is visible, any web_06 page redirects into it.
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
        var browser = new Browser();
        // Sections 1, 2 and 26 are the parents that the about, services and resources pages read,
        // each under its own query key.
        foreach (var (parent, page, key) in new[] { (1, "aboutus.aspx", "Aid"), (2, "services.aspx", "sid"), (26, "resources.aspx", "rid") })
        {
            string title = Unique("t"), text = Unique("<p>text");
            string id = Browser.Sql("insert into DB_Class (parentid, classname, classcontent, classorder) values (" + parent + ", '" + title + "', '" + text + "', -1); select last_insert_rowid()");
            browser.Get(Cn + page + "?" + key + "=" + id);
            Assert.Contains("<span id=\"Labela\">" + title + "</span>", browser.Html);
            Assert.Contains("<span id=\"Labelcontent\">" + text + "</span>", browser.Html);
            // Quotes are made double so the link matches however the menu quotes it.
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

    [Fact]
    public void NewsListsItsCategoryAndSubCategoryByPagesAndShowsOneItem()
    {
        Visible();
        string category = Unique("类"), prefix = Unique("n");
        // Ten items sit in the category and the eleventh in its sub-category. The category list
        // takes both, ten to a page by newsorder.
        string id = Browser.Sql("insert into DB_Newsclass (parentid, classname, amount) values (0, '" + category + "', 1); select last_insert_rowid()");
        string sub = Browser.Sql("insert into DB_Newsclass (parentid, classname) values (" + id + ", 'sub'); select last_insert_rowid()");
        for (int i = 0; i < 11; i++)
            Browser.Sql("insert into DB_News (typeid, newsname, newscontent, newsorder, updatetime) values (" + (i == 10 ? sub : id) + ", '" + prefix + i + "', '<p>body" + prefix + i + "</p>', " + i + ", '2024-05-06 07:08:09')");
        var browser = new Browser();
        browser.Get(Cn + "news.aspx?Nid=" + id);
        Assert.Contains("<span id=\"Labela\"> " + category + "</span>", browser.Html);
        Assert.Contains(">" + prefix + "9</a>", browser.Html);
        Assert.DoesNotContain(prefix + "10", browser.Html);
        // The category's tree row starts hidden; a TreesId cookie naming it shows the row open.
        Assert.Contains("<tr id='tr_" + id + "' style='display:none; '>", browser.Html);
        browser.Cookies.SetCookies(new Uri(Browser.Url), "TreesId=" + id + ",actions=");
        browser.Get(Cn + "news.aspx?Nid=" + id);
        Assert.Contains("<tr id='tr_" + id + "' style='display:; '>", browser.Html);
        browser.Post("__EVENTTARGET=productsList:1");
        // An item from the sub-category links with the sub-category's Nid.
        Assert.Contains("href=\"news_01.aspx?Nid=" + sub + "&amp;id=", browser.Html);
        Assert.Contains(">" + prefix + "10</a>", browser.Html);
        Assert.DoesNotContain(prefix + "9<", browser.Html);

        string newsid = Browser.Sql("select newsid from DB_News where newsname='" + prefix + "3'");
        browser.Get(Cn + "news_01.aspx?Nid=" + id + "&id=" + newsid);
        Assert.Contains("<title>" + category + " " + prefix + "3</title>", browser.Html);
        Assert.Contains("<span id=\"Labelcontent\"><p>body" + prefix + "3</p></span>", browser.Html);
    }

    [Fact]
    public void ProductsShowCategoriesListsBySearchWordAndPagesAndOneProductAtItsSize()
    {
        Visible();
        string category = Unique("类"), code = Unique("C");
        string parent = Browser.Sql("insert into DB_Productclass (parentid, classname, amount) values (0, '" + category + "', 1); select last_insert_rowid()");
        string child = Browser.Sql("insert into DB_Productclass (parentid, classname) values (" + parent + ", '" + category + "sub'); select last_insert_rowid()");
        for (int i = 0; i < 11; i++)
            Browser.Sql("insert into DB_Product (typeid, productname, productcode, price, smallpic, bigpic, productorder, productcontent) values (" + child + ", 'p" + code + i + "', '" + code + i + "', 9.5, 's" + i + ".jpg', 'b" + i + ".jpg', " + i + ", '<p>about " + code + i + "</p>')");
        var browser = new Browser();
        browser.Get(Cn + "product.aspx");
        Assert.Contains("href=\"product.aspx?typeid=" + parent + "\">" + category + "</a>", browser.Html);
        browser.Get(Cn + "product.aspx?typeid=" + parent);
        Assert.Contains("href=\"products.aspx?typeid=" + child + "\">" + category + "sub</a>", browser.Html);

        // Even with actions=none, the cookie still opens the named parent.
        browser.Cookies.SetCookies(new Uri(Browser.Url), "TreesId=" + parent + ",actions=none");
        browser.Get(Cn + "products.aspx?typeid=" + parent);
        Assert.Contains("<tr id='tr_" + parent + "' style='display:; '>", browser.Html);
        Assert.Contains("<span id=\"Labeltype\"><a href='products.aspx?typeid=" + child + "'>" + category + "sub</a> </span>", browser.Html);
        Assert.Contains(">p" + code + "9</a>", browser.Html);
        // Orders 0 to 9 fill the first page, so p<code>10 is on the second.
        Assert.DoesNotContain("p" + code + "10", browser.Html);
        browser.Post("__EVENTTARGET=productsList:1");
        Assert.Contains(">p" + code + "10</a>", browser.Html);

        // The search box posts and redirects to the list with the word as keyname.
        browser.Post("search_1$ImageButton1", new() { ["search_1$keyname"] = code + "10" });
        Assert.Equal(Cn + "products.aspx?keyname=" + code + "10", browser.Address);
        Assert.Contains(">p" + code + "10</a>", browser.Html);
        // The closing tags keep p<code>1 from matching inside p<code>10.
        Assert.DoesNotContain(">p" + code + "1</a>", browser.Html);

        string pid = Browser.Sql("select productid from DB_Product where productcode='" + code + "10'");
        browser.Get(Cn + "products_01.aspx?pid=" + pid);
        Assert.Contains("<a id=\"HyperLink1\" href=\"../../uploadfile/product/b10.jpg\" target=\"_blank\"><img id=\"Image1\" src=\"../../uploadfile/product/s10.jpg\" style=\"height:300px;width:300px;\" /></a>", browser.Html);
        Assert.Contains("<td align=left class=text11_red02>￥9.5000</td>", browser.Html);
        Assert.Contains("<span id=\"Label5\"><p>about " + code + "10</p></span>", browser.Html);
        Assert.Contains("href=\"products_cart.aspx?pid=" + pid + "\"", browser.Html);
        // A refused post replaces Html with its alert, so the form is kept and put back for the
        // next post.
        string page = browser.Html;
        // An empty name is refused.
        browser.Post("Button2", new() { ["cname"] = "", ["title"] = "t" });
        Assert.Contains("alert('提交失败')", browser.Html);
        browser.Html = page;
        browser.Post("Button2", new() { ["cname"] = code, ["title"] = "好" });
        Assert.Contains("alert('提交成功')", browser.Html);
        Assert.Equal(pid + "|好", Browser.Sql("select productid, title from DB_Productpj where cname='" + code + "'"));
    }

    private static string[] Products(int count)
    {
        string code = Unique("K");
        for (int i = 0; i < count; i++)
            Browser.Sql("insert into DB_Product (typeid, productname, productcode) values (-1, 'p" + code + i + "', '" + code + i + "')");
        // Ids come back one per line, in insertion order.
        return Browser.Sql("select productid from DB_Product where productcode like '" + code + "%' order by productid").Split('\n');
    }

    [Fact]
    public void GuestCartAddsChangesRemovesAndSendsTheEnquiry()
    {
        Visible();
        string[] pid = Products(3);
        string guest1s = Browser.Sql("select productname from DB_Product where productid=" + pid[2]);
        // This cart row belongs to memberid 1, another guest. The new browser must not see it on
        // either cart page.
        Browser.Sql("insert into DB_Car (productid, memberid, pronum, state, flag) values (" + pid[2] + ", 1, 1, 0, 0)");
        var browser = new Browser();
        Assert.DoesNotContain(guest1s, browser.Get(Cn + "products_cart.aspx"));
        Assert.DoesNotContain(guest1s, browser.Get(Cn + "products_cart01.aspx"));
        // Once the row is gone this visitor's cart is empty, and sending the enquiry fails.
        Browser.Sql("delete from DB_Car where productid=" + pid[2]);
        browser.Post("Button1");
        Assert.Contains("alert('对不起，操作失败！')", browser.Html);

        browser.Get(Cn + "products_cart.aspx?pid=" + pid[0]);
        browser.Get(Cn + "products_cart.aspx?pid=" + pid[1]);
        // A guest's cart rows have flag 0 and state 0.
        string guest = Browser.Sql("select memberid from DB_Car where productid=" + pid[0] + " and flag=0 and state=0");
        Assert.Equal(guest + "|" + pid[1], Browser.Sql("select memberid, productid from DB_Car where productid=" + pid[1] + " and flag=0"));
        browser.Get(Cn + "products_cart.aspx?pid=" + pid[0]);
        Assert.Contains("alert('询盘中已有些产品！')", browser.Html);

        ClickScriptsAreDefined(browser.Get(Cn + "products_cart.aspx"));
        // Only the checked first row takes its count. The second keeps 1, so the counts read back
        // as "5\n1".
        browser.Post("Button1", new() { ["GridView1$ctl02$CheckBox1"] = "on", ["GridView1$ctl02$TextBox1"] = "5", ["GridView1$ctl03$TextBox1"] = "7" });
        Assert.Contains("alert('更新成功!')", browser.Html);
        Assert.Equal("5\n1", Browser.Sql("select pronum from DB_Car where memberid=" + guest + " and flag=0 order by carid"));

        browser.Get(Cn + "products_cart.aspx");
        // Delete$1 removes the second row.
        browser.Post("__EVENTTARGET=GridView1:Delete$1");
        Assert.Equal(pid[0], Browser.Sql("select productid from DB_Car where memberid=" + guest + " and flag=0"));

        browser.Post("Button2");
        Assert.Equal(Cn + "products_cart01.aspx", browser.Address);
        Assert.Contains("<td>5</td>", browser.Html);
        browser.Post("Button1", new() { ["asktime"] = "3", ["select2"] = "周", ["TextBox2"] = "soon" });
        // After sending, the cart row carries the order id and state 1.
        string order = Browser.Sql("select orderid from DB_Car where memberid=" + guest + " and flag=0 and state=1");
        Assert.Equal("<script>window.location.href='products_cart02.aspx?orderid=" + order + "';</script>", browser.Html);
        Assert.Equal(guest + "|0|3|周|soon", Browser.Sql("select memberid, flag, asktime, askdate, content from DB_Order where orderid=" + order));

        browser.Get(Cn + "products_cart02.aspx?orderid=" + order);
        // name2 and name1 form the name "王五", and tel1 and tel2 the number "86123".
        browser.Post("Button1", new() { ["name2"] = "王", ["name1"] = "五", ["email"] = "w@x.cn", ["tel1"] = "86", ["tel2"] = "123", ["remart"] = "hi" });
        Assert.Contains("alert('询盘留言成功！');window.location.href='products.aspx'", browser.Html);
        Assert.Equal("王五|w@x.cn|86123|hi", Browser.Sql("select cname, email, tel, remart from DB_Order where orderid=" + order));
        // A browser without the guest's session is refused, and the order keeps its values.
        var stranger = new Browser();
        stranger.Get(Cn + "products_cart02.aspx?orderid=" + order);
        stranger.Post("Button1", new() { ["name2"] = "李", ["remart"] = "x" });
        Assert.Contains("alert('对不起，操作失败！')", stranger.Html);
        Assert.Equal("王五|hi", Browser.Sql("select cname, remart from DB_Order where orderid=" + order));

        // The sent rows have left the cart, so a second enquiry is refused.
        browser.Get(Cn + "products_cart.aspx");
        browser.Post("Button2");
        Assert.Contains("alert('对不起，没有你要询盘的产品！')", browser.Html);
    }

    [Fact]
    public void DownloadsHideMembersFilesFromGuestsAndLinkFilesOrAddresses()
    {
        Visible();
        string name = Unique("d");
        // All earlier downloads are hidden. A file goes under uploadfile/download and an address
        // is linked as is. isuser=1 hides the third row until a member logs in.
        Browser.Sql("update DB_Download set visible=0; insert into DB_Download (downloadname, downloadfile, downloadfiles, downloadorder, isuser) values ('" + name + "file', '" + name + ".zip', '', -3, 0), ('" + name + "url', '', 'http://downloads.example/" + name + "', -2, 0), ('" + name + "member', 'm.zip', '', -1, 1)");
        var browser = new Browser();
        browser.Get(Cn + "services_download.aspx");
        Assert.Contains("href=\"../../uploadfile/download/" + name + ".zip\">" + name + "file</a>", browser.Html);
        Assert.Contains("href=\"http://downloads.example/" + name + "\">" + name + "url</a>", browser.Html);
        Assert.DoesNotContain(name + "member", browser.Html);
        Member(browser);
        browser.Get(Cn + "services_download.aspx");
        Assert.Contains(name + "member</a>", browser.Html);
    }

    [Fact]
    public void MessageFormSavesToFeedbackAndRefusesAMissingContact()
    {
        Visible();
        string name = Unique("c");
        var browser = new Browser();
        browser.Get(Cn + "services_feedback.aspx");
        // An empty email is refused.
        browser.Post("Button1", new() { ["cname"] = name, ["tel"] = "1", ["email"] = "" });
        Assert.Contains("alert('姓名、邮箱、电话号码不能为空')", browser.Html);
        browser.Get(Cn + "services_feedback.aspx");
        // The apostrophe must be stored unchanged.
        browser.Post("Button1", new() { ["cname"] = name, ["tel"] = "123", ["email"] = "a@b.cn", ["title"] = "Hi", ["content"] = "a'b" });
        Assert.Contains("alert('留言成功，我们会尽快回复您')", browser.Html);
        Assert.Equal("123|a@b.cn|Hi|a'b", Browser.Sql("select tel, email, title, content from DB_Feedback where cname='" + name + "'"));
    }

    [Fact]
    public void JobListAndApplicationWithItsUploadedResume()
    {
        Visible();
        string code = Unique("J");
        // Every job but jobid 1 is hidden so this one is listed; the select returns its id.
        string job = Browser.Sql("update DB_Job set visible=0 where jobid>1; insert into DB_Job (jobcode, jobname, joborder, visible) values ('" + code + "', '工程师" + code + "', -1, 1); select last_insert_rowid()");
        var browser = new Browser();
        browser.Get(Cn + "resources_02.aspx");
        Assert.Contains(code + " 工程师" + code, browser.Html);
        Assert.Contains("href='resources_03.aspx?jobid=" + job + "'", browser.Html);
        // An unknown job id sends the visitor back to the list.
        browser.Get(Cn + "resources_03.aspx?jobid=999999999");
        Assert.Equal(Cn + "resources_02.aspx", browser.Address);

        ClickScriptsAreDefined(browser.Get(Cn + "resources_03.aspx?jobid=" + job));
        Assert.Contains("value=\"" + code + "\" name=\"jobcode\"", browser.Html);
        browser.Post("Button1", files: new() { ["file1"] = ("cv.doc", new byte[] { 1, 2, 3 }) });
        Assert.StartsWith("<script language=javascript>alert('上传成功！');</script>", browser.Html);
        // The server names the saved file, so the name is read from the workfile field.
        string file = browser.Fields()["workfile"];
        Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(Browser.Root, "uploadfile", "UpLoad", file)));
        string page = browser.Html;
        browser.Post("Button2", new() { ["cname"] = code, ["names"] = "Li", ["email"] = "" });
        // Without an email the application is refused.
        Assert.Contains("alert('资料填写不全。')", browser.Html);
        browser.Html = page;
        browser.Post("Button2", new() { ["cname"] = code, ["names"] = "Li", ["email"] = "li@x.cn", ["address"] = "Road 1", ["isold"] = "true" });
        Assert.Contains("alert('申请成功，我们会尽快回复您')", browser.Html);
        Assert.Equal(code + "|工程师" + code + "|li@x.cn|" + file + "|1|0", Browser.Sql("select jobcode, jobname, email, workfile, isold, isshe from DB_Hr where cname='" + code + "'"));
    }

    [Fact]
    public void StockListsSearchesSortsAndPagesAndTakesAnEnquiry()
    {
        Visible();
        string parts = Unique("P");
        // Twelve rows with two-digit numbers: 00 to 09 fill the first page of ten, and 10 and 11
        // the second.
        for (int i = 0; i < 12; i++)
            Browser.Sql("insert into DB_ku (parts, brand, qty, kuorder) values ('" + parts + i.ToString("00") + "', 'B', " + i + ", 0)");
        var browser = new Browser();
        browser.Get(Cn + "kucun.aspx");
        // The side search posts and redirects with the word as parts.
        browser.Post("left_aboutus2$Button2", new() { ["partsa"] = parts });
        Assert.Equal(Cn + "kucun.aspx?parts=" + parts, browser.Address);
        Assert.Contains("总计 12个记录", browser.Html);
        ClickScriptsAreDefined(browser.Html);
        Assert.Contains("共 2页", browser.Html);
        Assert.Contains(parts + "09", browser.Html);
        Assert.DoesNotContain(parts + "10", browser.Html);

        browser.Post("__EVENTTARGET=btnNext");
        Assert.Contains("当前第 2页", browser.Html);
        Assert.Contains(parts + "11", browser.Html);
        Assert.DoesNotContain(parts + "09", browser.Html);
        browser.Post("__EVENTTARGET=ddlCurrentPage", new() { ["ddlCurrentPage"] = "1" });
        Assert.Contains("当前第 1页", browser.Html);
        // Sorting by parts keeps all twelve rows and puts 00 before 09.
        browser.Post("__EVENTTARGET=GridView1:Sort$parts");
        Assert.Contains("总计 12个记录", browser.Html);
        Assert.True(browser.Html.IndexOf(parts + "00") < browser.Html.IndexOf(parts + "09"));

        string id = Browser.Sql("select kuid from DB_ku where parts='" + parts + "03'");
        Assert.Contains("href=\"kucun_request.aspx?kuid=" + id + "\"", browser.Html);
        ClickScriptsAreDefined(browser.Get(Cn + "kucun_request.aspx?kuid=" + id));
        Assert.Contains("<input name=\"parts\" type=\"text\" value=\"" + parts + "03\" />", browser.Html);
        // num replaces the stock qty with 30, while brand is copied from the stock row.
        browser.Post("Button1", new() { ["num"] = "30", ["company"] = "ACME", ["linkman"] = "Wang", ["emaila"] = "w@x.cn" });
        Assert.Contains("alert('询价成功!');window.location.href='kucun.aspx'", browser.Html);
        Assert.Equal("B|30|ACME|Wang|w@x.cn", Browser.Sql("select brand, num, company, linkman, email from DB_Kusearch where parts='" + parts + "03'"));
    }

    [Fact]
    public void RegisterShowsTheTermsThenTheFormThenLogsTheNewMemberIn()
    {
        Visible();
        string terms = Unique("<p>terms"), welcome = Unique("<p>welcome"), name = Unique("r");
        // classid 16 holds the terms and 15 the welcome text for members.
        Browser.Sql("update DB_Class set classcontent='" + terms + "' where classid=16; update DB_Class set classcontent='" + welcome + "' where classid=15");
        var browser = new Browser();
        browser.Get(Cn + "users_register.aspx");
        Assert.Contains(terms + "</span>\n<a href=\"users_register_form.aspx\">", browser.Html);
        browser.Get(Cn + "users_register_form.aspx");
        string form = browser.Html;
        browser.Post("Submit1", new() { ["memberlogin"] = name, ["Password1"] = "pw" });
        // Without a name and an email the form is refused.
        Assert.Contains("alert('资料填写不全！')", browser.Html);
        browser.Html = form;
        // The apostrophe in the city is stored as is. usertype is saved as 个人 and state as 1
        // without being posted.
        browser.Post("Submit1", new() { ["memberlogin"] = name, ["Password1"] = "pw", ["membername"] = "Zhang", ["memberemail"] = "z@x.cn", ["province"] = "广东", ["city"] = "Xi'an", ["sex"] = "女" });
        Assert.Equal("<script language=javascript>window.location.href='users_admin.aspx';</script>", browser.Html);
        Assert.Equal("pw|Zhang|z@x.cn|广东|Xi'an|女|个人|1", Browser.Sql("select memberpwd, membername, email, province, city, sex, usertype, state from DB_Member where memberlogin='" + name + "'"));
        browser.Get(Cn + "users_admin.aspx");
        Assert.Contains("<span id=\"Labelcontent\">" + welcome + "</span>", browser.Html);
        browser.Get(Cn + "users.aspx");
        // A logged-in member on the login page goes on to the members' page.
        Assert.Equal(Cn + "users_admin.aspx", browser.Address);

        var other = new Browser();
        other.Get(Cn + "users_register_form.aspx");
        other.Post("Submit1", new() { ["memberlogin"] = name, ["Password1"] = "x", ["membername"] = "Li" });
        // A login that already exists is refused.
        Assert.Contains("alert('对不起，用户名已存在！')", other.Html);
    }

    [Fact]
    public void LoginRefusesAWrongPasswordAndForgottenPasswordTellsItOnlyForMatchingAnswers()
    {
        Visible();
        var browser = new Browser();
        string name = Member(browser);
        var stranger = new Browser();
        stranger.Get(Cn + "users.aspx");
        stranger.Post("Button1", new() { ["username"] = name, ["userpwd"] = "wrong" });
        Assert.Contains("alert('用户名或密码错误！')", stranger.Html);

        stranger.Get(Cn + "users_forget.aspx");
        string form = stranger.Html;
        // A wrong answer is refused. The saved form is put back so the matching answer is tried
        // from the same page.
        stranger.Post("Button1", new() { ["username"] = name, ["email"] = name + "@x.cn", ["question"] = "q", ["answer"] = "wrong" });
        Assert.Contains("alert('您填写的资料不正确！')", stranger.Html);
        stranger.Html = form;
        stranger.Post("Button1", new() { ["username"] = name, ["email"] = name + "@x.cn", ["question"] = "q", ["answer"] = "a" });
        Assert.Contains("alert('您的密码是：pw1')", stranger.Html);
    }

    [Fact]
    public void MembersPagesRefuseAVisitorWhoIsNotLoggedIn()
    {
        Visible();
        var browser = new Browser();
        foreach (string page in new[] { "users_admin.aspx", "users_list.aspx", "users_feedback.aspx?oid=1", "users_mydata.aspx", "users_ps.aspx" })
        {
            browser.Get(Cn + page);
            Assert.StartsWith("<script>alert('对不起，您还没有登录！');window.location.href='users.aspx';</script>", browser.Html);
            // The refusal carries no form.
            Assert.DoesNotContain("<form", browser.Html);
        }
    }

    [Fact]
    public void MemberChangesDataAndPassword()
    {
        Visible();
        var browser = new Browser();
        string name = Member(browser);
        // The province is set directly, so the form must show it.
        Browser.Sql("update DB_Member set province='广东' where memberlogin='" + name + "'");
        browser.Get(Cn + "users_mydata.aspx");
        Assert.Contains("<span id=\"memberlogin\">" + name + "</span>", browser.Html);
        Assert.Contains("value=\"Old\"", browser.Html);
        Assert.Equal("广东", browser.Fields()["province"]);
        // A post without the session cookie is refused.
        Assert.StartsWith("<script>alert('对不起，您还没有登录！');window.location.href='users.aspx';</script>", browser.PostWithoutSession("Submit1", new() { ["membername"] = "X" }));
        browser.Post("Submit1", new() { ["membername"] = "New", ["sex"] = "女", ["age"] = "30" });
        Assert.Contains("alert('修改成功！')", browser.Html);
        // Fields not posted keep their values, so province and email stay.
        Assert.Equal("New|女|30|广东|" + name + "@x.cn", Browser.Sql("select membername, sex, age, province, email from DB_Member where memberlogin='" + name + "'"));

        browser.Get(Cn + "users_ps.aspx");
        browser.Post("Submit1", new() { ["Password1"] = "pw2" });
        Assert.Contains("alert('密码修改成功！')", browser.Html);
        Assert.Equal("pw2", Browser.Sql("select memberpwd from DB_Member where memberlogin='" + name + "'"));
    }

    [Fact]
    public void MemberSendsAnEnquiryAndSeesItsReplyAndChangesIt()
    {
        Visible();
        var browser = new Browser();
        string name = Member(browser);
        string member = Browser.Sql("select memberid from DB_Member where memberlogin='" + name + "'");
        string[] pid = Products(1);
        browser.Get(Cn + "products_cart.aspx?pid=" + pid[0]);
        // A member's cart row carries its memberid with flag 1, where a guest's has flag 0.
        Assert.Equal(member + "|1|0", Browser.Sql("select memberid, flag, state from DB_Car where productid=" + pid[0]));
        browser.Post("Button2");
        browser.Post("Button1", new() { ["asktime"] = "2", ["TextBox2"] = "first" });
        string order = Browser.Sql("select orderid from DB_Car where productid=" + pid[0]);
        // The order's state text is what the member's list shows.
        Browser.Sql("update DB_Order set state='已报价' where orderid=" + order);

        browser.Get(Cn + "users_list.aspx");
        Assert.Contains("href=\"users_feedback.aspx?oid=" + order + "\"", browser.Html);
        Assert.Contains("<td>已报价</td>", browser.Html);
        browser.Get(Cn + "users_feedback.aspx?oid=" + order);
        Assert.Contains("<td>p" + Browser.Sql("select productcode from DB_Product where productid=" + pid[0]) + "</td>", browser.Html);
        Assert.Contains("first</textarea>", browser.Html);
        string page = browser.Html;
        // An empty content is refused.
        browser.Post("Button1", new() { ["content"] = "" });
        Assert.Contains("alert('资料填写不全！')", browser.Html);
        browser.Html = page;
        browser.Post("Button1", new() { ["asktime"] = "9", ["select2"] = "月", ["content"] = "second" });
        Assert.Contains("alert('更新成功！')", browser.Html);
        Assert.Equal("9|月|second", Browser.Sql("select asktime, askdate, content from DB_Order where orderid=" + order));

        var other = new Browser();
        Member(other);
        // Another member opening this order is sent to its own list.
        other.Get(Cn + "users_feedback.aspx?oid=" + order);
        Assert.Equal(Cn + "users_list.aspx", other.Address);
        Assert.DoesNotContain("second", other.Html);
        // Replaying the owner's page under the other member's session must leave the order as it
        // was.
        other.Html = page;
        other.Address = Cn + "users_feedback.aspx?oid=" + order;
        other.Post("Button1", new() { ["asktime"] = "1", ["content"] = "third" });
        Assert.Equal("9|月|second", Browser.Sql("select asktime, askdate, content from DB_Order where orderid=" + order));
    }
}

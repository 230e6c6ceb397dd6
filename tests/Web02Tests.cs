using System.Text.RegularExpressions;

// The other-language edition of the web_02 template (web/web_02/other/): its rows come from the
// ...other columns; the test rows carry a unique mark so that each test finds its own.
public class Web02Tests
{
    // Each test lists only its own rows.
    public Web02Tests()
    {
        Browser.HideEarlierRows();
    }

    private static string Page(string name)
    {
        return "/web_02/other/" + name;
    }

    private static string Mark()
    {
        // Eight hex digits of a new GUID: short enough to embed in names, yet distinct between
        // tests.
        return Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    // Runs the inserts and returns the id of the last row written.
    private static string Insert(string sql)
    {
        // last_insert_rowid() belongs to the connection, so the select runs in the same call as
        // the inserts. When sql holds several inserts, only the id of the last one comes back.
        return Browser.Sql(sql + "; select last_insert_rowid();");
    }

    [Fact]
    public void HomeShowsTheActiveBannerHotProductsScrollingAndTheNotice()
    {
        string mark = Mark();
        // visible=(modelid=3) and istrue=(languageid=4) set the flag to 1 on that one row and 0 on
        // every other, so the site root leads to this edition. The banner picture carries the mark
        // so the check below finds this run's banner.
        Browser.Sql("update DB_Model set visible=(modelid=3); update DB_Model set pic='b" + mark + ".jpg' where modelid=3; update DB_Language set istrue=(languageid=4); "
            + "update DB_Webinfo set homerows=4, isscroll=1, isopen=1, openinfo='notice' where webinfoid=1");
        // The hot product takes an order one below the lowest in the table, so it is listed first
        // within the homerows limit. On an empty table ifnull makes it -1; with a lowest of -3 it
        // gets -4.
        string pid = Insert("insert into DB_Product (typeid, productnameother, ishot, productorder, updatetime) select 7, 'Hot" + mark + "', 1, ifnull(min(productorder), 0) - 1, '2025-01-01 00:00:00' from DB_Product");
        var browser = new Browser();
        browser.Get("/web_02/");
        Assert.Equal(Page(""), browser.Address);
        Assert.Contains("<img src=../../uploadfile/banner/b" + mark + ".jpg width=980 height=250 />", browser.Html);
        Assert.Contains("<marquee", browser.Html);
        Assert.Contains("href=\"products_01.aspx?typeid=7&amp;pid=" + pid + "\">Hot" + mark + "</a>", browser.Html);
        Assert.Contains("window.open ('../../page.aspx'", browser.Html);

        // The flags are turned off on the same data, so both features are shown to hang on them.
        Browser.Sql("update DB_Webinfo set isscroll=0, isopen=0 where webinfoid=1");
        browser.Get(Page("Default.aspx"));
        Assert.DoesNotContain("<marquee", browser.Html);
        Assert.DoesNotContain("page.aspx", browser.Html);
    }

    [Fact]
    public void TextPagesShowTheirClassTitleAndText()
    {
        string mark = Mark();
        string cid = Insert("insert into DB_Class (classnameother, classcontentother) values ('T" + mark + "', '<p>C" + mark + "</p>')");
        string child = Insert("insert into DB_Class (parentid, classnameother, classcontentother) values (" + cid + ", 'S" + mark + "', 'D" + mark + "')");
        // classid 10 holds the contact page's text.
        Browser.Sql("update DB_Class set classcontentother='Contact" + mark + "' where classid=10");
        var browser = new Browser();
        // Each of the three text pages shows the class whose id it is given.
        foreach (string page in new[] { "aboutus.aspx?Aid=", "services.aspx?sid=", "resources.aspx?rid=" })
        {
            browser.Get(Page(page + cid));
            Assert.Contains("<span id=\"Labeltitle\">T" + mark + "</span>", browser.Html);
            Assert.Contains("<p>C" + mark + "</p>", browser.Html);
        }
        browser.Get(Page("contactus.aspx"));
        Assert.Contains("お問い合わせ", browser.Html);
        Assert.Contains("Contact" + mark, browser.Html);
        browser.Get(Page("content.aspx?cid=" + cid));
        Assert.Contains("<title>T" + mark + "</title>", browser.Html);
        Assert.Contains("<a href=content.aspx?cid=" + cid + "&cidd=" + child + " class=menu>S" + mark + "</a>", browser.Html);
        browser.Get(Page("content.aspx?cid=" + cid + "&cidd=" + child));
        Assert.Contains("<h1>S" + mark + "</h1>", browser.Html);
        Assert.Contains("D" + mark, browser.Html);
    }

    [Fact]
    public void NewsListPagesByCategoryAndOpensOneItem()
    {
        string mark = Mark();
        string type = Insert("insert into DB_Newsclass (classnameother) values ('N" + mark + "')");
        // A row with only English text must not appear in this edition.
        Browser.Sql("insert into DB_News (typeid, newsnameen, updatetime) values (" + type + ", 'English" + mark + "', '2025-01-01 00:00:00')");
        // Eleven rows with orders 1 to 11 fill a page of ten and push the eleventh onto the second
        // page. The x after the number keeps "Item1x" from being found inside "Item11x".
        for (int i = 1; i <= 11; i++)
            Browser.Sql("insert into DB_News (typeid, newsnameother, newscontentother, newsorder, updatetime) values (" + type + ", 'Item" + i + "x" + mark + "', 'Text" + i + "', " + i + ", '2025-01-01 00:00:00')");
        var browser = new Browser();
        browser.Get(Page("news.aspx?Nid=" + type));
        Assert.Contains("<span id=\"Labeltitle\">N" + mark + "</span>", browser.Html);
        Assert.Contains(">Item10x" + mark + "</a>", browser.Html);
        Assert.DoesNotContain("Item11x", browser.Html);
        Assert.DoesNotContain("English" + mark, browser.Html);
        // The pager postback with argument 1 shows the second page.
        browser.Post("__EVENTTARGET=productsList:1");
        Assert.Contains(">Item11x" + mark + "</a>", browser.Html);
        Assert.DoesNotContain("Item10x", browser.Html);

        // The news id is not known here, so the link is taken from the list. Its &amp; is turned
        // back into & before the request.
        string link = Regex.Match(browser.Html, "href=\"(news_01.aspx[^\"]*)\"").Groups[1].Value.Replace("&amp;", "&");
        browser.Get(Page(link));
        Assert.Contains("<title>N" + mark + " Item11x" + mark + "</title>", browser.Html);
        Assert.Contains("<span id=\"Labelcontent\">Text11</span>", browser.Html);
        // A non-numeric id sends the visitor back to the list.
        browser.Get(Page("news_01.aspx?id=x"));
        Assert.EndsWith("/news.aspx", browser.Address);
    }

    [Fact]
    public void ProductsByCategoryAndSearchWordAndOneProduct()
    {
        string mark = Mark();
        string parent = Insert("insert into DB_Productclass (classnameother) values ('P" + mark + "')");
        string type = Insert("insert into DB_Productclass (parentid, classnameother) values (" + parent + ", 'C" + mark + "')");
        Browser.Sql("insert into DB_Product (typeid, productnameen, updatetime) values (" + type + ", 'English" + mark + "', '2025-01-01 00:00:00')");
        for (int i = 1; i <= 11; i++)
            Browser.Sql("insert into DB_Product (typeid, productnameother, productcode, productorder, updatetime) values (" + type + ", 'Item" + i + "_" + mark + "', 'M" + i + "_" + mark + "', " + i + ", '2025-01-01 00:00:00')");
        // Order 99 puts this product after the eleven items, on the second page.
        string pid = Insert("insert into DB_Product (typeid, productnameother, productcode, price, productcontentother, smallpic, bigpic, productorder, updatetime) values ("
            + type + ", 'One" + mark + "', 'X" + mark + "', 12.5, 'About" + mark + "', 's.jpg', 'b.jpg', 99, '2025-01-01 00:00:00')");
        var browser = new Browser();
        browser.Get(Page("product.aspx"));
        Assert.Contains("href=\"product.aspx?typeid=" + parent + "\">P" + mark + "</a>", browser.Html);
        Assert.Contains("href=\"products.aspx?typeid=" + type + "\">C" + mark + "</a>", browser.Html);

        // Listing the parent category also lists the products of its child category.
        browser.Get(Page("products.aspx?typeid=" + parent));
        Assert.Contains("<span id=\"Labeltitle\">P" + mark + "</span>", browser.Html);
        Assert.Contains("<a href='products.aspx?typeid=" + type + "'>C" + mark + "</a>", browser.Html);
        Assert.Contains(">Item10_" + mark + "</a>", browser.Html);
        Assert.DoesNotContain("One" + mark, browser.Html);
        Assert.DoesNotContain("English" + mark, browser.Html);
        browser.Post("__EVENTTARGET=productsList:1");
        Assert.Contains(">One" + mark + "</a>", browser.Html);

        browser.Get(Page("products.aspx?keyname=X" + mark));
        Assert.Contains("href=\"products_01.aspx?typeid=" + type + "&amp;pid=" + pid + "\">One" + mark + "</a>", browser.Html);
        // The underscore after the number keeps "Item1_" from matching Item10_ or Item11_. So this
        // proves only the product with the searched code is listed.
        Assert.DoesNotContain("Item1_", browser.Html);

        browser.Get(Page("products_01.aspx?typeid=" + type + "&pid=" + pid));
        Assert.Contains("<title>C" + mark + " One" + mark + "</title>", browser.Html);
        // The price 12.5 is shown with four decimals.
        Assert.Contains("<b>価格</b>：<span class=text11_red02>￥12.5000</span>", browser.Html);
        Assert.Contains("src=\"../../uploadfile/product/s.jpg\" style=\"height:300px;width:300px;\"", browser.Html);
        Assert.Contains("href=\"../../uploadfile/product/b.jpg\"", browser.Html);
        Assert.Contains("href=\"products_cart.aspx?pid=" + pid + "\"", browser.Html);
        Assert.Contains(">Item1_" + mark + "</a>", browser.Html);
        browser.Post("Button2", new() { ["cname"] = "Reviewer" + mark, ["title"] = "Good" });
        Assert.Contains("alert('Succeed!')", browser.Html);
        Assert.Equal(pid + "|Good", Browser.Sql("select productid, title from DB_Productpj where cname='Reviewer" + mark + "'"));

        Browser.Sql("delete from DB_Product where productid=" + pid);
        // After the product is deleted, both link forms fall back to the product list.
        foreach (string link in new[] { "products_01.aspx?typeid=" + type + "&pid=" + pid, "products_01.aspx?pid=" + pid })
        {
            browser.Get(Page(link));
            Assert.EndsWith("/products.aspx", browser.Address);
        }
    }

    private static string Product(string mark)
    {
        return Insert("insert into DB_Product (typeid, productnameother, updatetime) values (7, 'Cart" + mark + "', '2025-01-01 00:00:00')");
    }

    [Fact]
    public void GuestEnquiryCartAddsChangesRemovesAndSendsTheOrder()
    {
        string mark = Mark();
        // Both products share one name; the link check below tells them apart by the second id.
        string first = Product(mark), second = Product(mark);
        var browser = new Browser();
        browser.Get(Page("products_cart.aspx?pid=" + first));
        Assert.EndsWith("/products_cart.aspx", browser.Address);
        browser.Get(Page("products_cart.aspx?pid=" + second));
        Assert.Contains("href=\"products_01.aspx?pid=" + second + "\">Cart" + mark, browser.Html);
        // A guest's cart rows are keyed by the id kept in DB_Temp.
        string guest = Browser.Sql("select memberid from DB_Car where flag=0 and productid=" + first);
        Assert.Equal(guest, Browser.Sql("select tempid from DB_Temp"));
        // Adding a product already in the cart is refused.
        browser.Get(Page("products_cart.aspx?pid=" + first));
        Assert.Contains("alert('询盘中已有些产品！')", browser.Html);

        browser.Get(Page("products_cart.aspx"));
        // GridView names its first data row ctl02 and its second ctl03. Only the row whose box is
        // checked takes its new count, so the first becomes 3 and the unchecked second keeps 1.
        // The result reads back as "3\n1".
        browser.Post("Button1", new() { ["GridView1$ctl02$CheckBox1"] = "on", ["GridView1$ctl02$TextBox1"] = "3", ["GridView1$ctl03$TextBox1"] = "5" });
        Assert.Contains("alert('Succeed!!')", browser.Html);
        Assert.Equal("3\n1", Browser.Sql("select pronum from DB_Car where memberid=" + guest + " and flag=0 order by carid"));
        browser.Get(Page("products_cart.aspx"));
        // An empty and a non-numeric count on checked rows still report success but change
        // nothing, so the counts stay "3\n1".
        browser.Post("Button1", new() { ["GridView1$ctl02$CheckBox1"] = "on", ["GridView1$ctl02$TextBox1"] = "", ["GridView1$ctl03$CheckBox1"] = "on", ["GridView1$ctl03$TextBox1"] = "x" });
        Assert.Contains("alert('Succeed!!')", browser.Html);
        Assert.Equal("3\n1", Browser.Sql("select pronum from DB_Car where memberid=" + guest + " and flag=0 order by carid"));
        browser.Get(Page("products_cart.aspx"));
        // Delete$1 removes the second row, the one holding the second product.
        browser.Post("__EVENTTARGET=GridView1:Delete$1");
        Assert.DoesNotContain("pid=" + second, browser.Html);
        Assert.Equal(first, Browser.Sql("select productid from DB_Car where memberid=" + guest + " and flag=0"));

        browser.Post("Button2");
        Assert.EndsWith("/products_cart01.aspx", browser.Address);
        browser.Post("Button1", new() { ["asktime"] = "3", ["select2"] = "Weeks", ["TextBox2"] = "Need" + mark });
        string order = Regex.Match(browser.Html, "products_cart02.aspx\\?orderid=(\\d+)").Groups[1].Value;
        // Sending the enquiry stamps the cart row with the order id and state 1.
        Assert.Equal(order + "|1", Browser.Sql("select orderid, state from DB_Car where memberid=" + guest + " and flag=0"));
        Assert.Equal(guest + "|0|3|Weeks", Browser.Sql("select memberid, flag, asktime, askdate from DB_Order where content='Need" + mark + "'"));
        browser.Get(Page("products_cart02.aspx?orderid=" + order));
        // tel1 and tel2 are joined into one number, "031234". Sex is not posted and is saved as
        // Mr.
        browser.Post("Button1", new() { ["name1"] = "Ito", ["company"] = "Co" + mark, ["tel1"] = "03", ["tel2"] = "1234" });
        Assert.Contains("alert('Succeed!')", browser.Html);
        Assert.Equal("Mr.|Ito|031234", Browser.Sql("select sex, cname, tel from DB_Order where company='Co" + mark + "'"));

        // A browser without the guest's session may not fill in that order, so the saved name
        // stays Ito.
        var stranger = new Browser();
        stranger.Get(Page("products_cart02.aspx?orderid=" + order));
        stranger.Post("Button1", new() { ["name1"] = "Other" });
        Assert.Contains("alert('Sorry!')", stranger.Html);
        Assert.Equal("Ito", Browser.Sql("select cname from DB_Order where orderid=" + order));
    }

    [Fact]
    public void AnOrderWithoutACartVisitorIsRefused()
    {
        string mark = Mark();
        // A cart row of memberid 1 stands for another guest's cart. This new browser is not that
        // visitor and must see none of it on either cart page.
        string car = Insert("insert into DB_Car (productid, memberid, flag) values (" + Product(mark) + ", 1, 0)");
        var browser = new Browser();
        string pages = browser.Get(Page("products_cart.aspx")) + browser.Get(Page("products_cart01.aspx"));
        // The row is deleted before the asserts, so it is gone even when one of them fails.
        Browser.Sql("delete from DB_Car where carid=" + car);
        Assert.DoesNotContain("Cart" + mark, pages);
        browser.Get(Page("products_cart01.aspx"));
        // With the foreign row gone this visitor's cart is empty, and sending the enquiry form is
        // refused.
        browser.Post("Button1");
        Assert.Contains("alert('Sorry!');window.history.go(-1)", browser.Html);
    }

    [Fact]
    public void DownloadsShowFilesOrLinksAndHideMembersFilesFromGuests()
    {
        string mark = Mark();
        // A row with downloadfile links into uploadfile/download, and one with downloadfiles links
        // to its address as is. isuser=1 keeps a file from guests.
        Browser.Sql("insert into DB_Download (downloadnameother, downloadfile, downloadorder) values ('File" + mark + "', 'f" + mark + ".zip', -2); "
            + "insert into DB_Download (downloadnameother, downloadfiles, downloadorder) values ('Link" + mark + "', 'http://example.com/" + mark + "', -1); "
            + "insert into DB_Download (downloadnameother, downloadfile, isuser, downloadorder) values ('Members" + mark + "', 'm.zip', 1, -3)");
        var browser = new Browser();
        browser.Get(Page("services_download.aspx"));
        Assert.Contains("href=\"../../uploadfile/download/f" + mark + ".zip\">File" + mark + "</a>", browser.Html);
        Assert.Contains("href=\"http://example.com/" + mark + "\">Link" + mark + "</a>", browser.Html);
        Assert.DoesNotContain("Members" + mark, browser.Html);
    }

    [Fact]
    public void MessageIsSavedAndOneWithoutTelephoneIsRefused()
    {
        string mark = Mark();
        var browser = new Browser();
        browser.Get(Page("services_feedback.aspx"));
        // The newline in the content is stored as <br/>.
        browser.Post("Button1", new() { ["cname"] = "Sato" + mark, ["tel"] = "03", ["email"] = "s@example.com", ["title"] = "Hello", ["content"] = "Line1\nLine2" });
        Assert.Contains("alert('Succeed!')", browser.Html);
        Assert.Equal("Hello|Line1<br/>Line2", Browser.Sql("select title, content from DB_Feedback where cname='Sato" + mark + "'"));
        browser.Get(Page("services_feedback.aspx"));
        // Without a telephone the message is refused and no row is written.
        browser.Post("Button1", new() { ["cname"] = "Kato" + mark, ["email"] = "k@example.com" });
        Assert.Contains("alert('Sorry!')", browser.Html);
        Assert.Equal("0", Browser.Sql("select count(*) from DB_Feedback where cname='Kato" + mark + "'"));
    }

    [Fact]
    public void JobListAndApplicationWithItsUploadedResume()
    {
        string mark = Mark();
        string job = Insert("insert into DB_Job (jobcode, jobnameother, jobDescother, joborder, updatetime) values ('J" + mark + "', 'Job" + mark + "', 'Desc" + mark + "', -1000, '2025-01-01 00:00:00')");
        var browser = new Browser();
        browser.Get(Page("resources_02.aspx"));
        Assert.Contains("J" + mark + " Job" + mark, browser.Html);
        Assert.Contains("href='resources_03.aspx?jobid=" + job + "'", browser.Html);
        browser.Get(Page("resources_03.aspx?jobid=" + job));
        Assert.Contains("<span id=\"jobname\">Job" + mark + "</span>", browser.Html);
        browser.Post("Button1", null, new() { ["file1"] = ("resume.txt", System.Text.Encoding.ASCII.GetBytes("Resume" + mark)) });
        Assert.Contains("alert('上传成功！')", browser.Html);
        // The server names the saved file, so the name is read from the page.
        string file = Regex.Match(browser.Html, "<span id=\"workfile\">([^<]+)</span>").Groups[1].Value;
        Assert.Equal("Resume" + mark, File.ReadAllText(Path.Combine(Browser.Root, "uploadfile", "UpLoad", file)));
        browser.Post("Button2", new() { ["names"] = "Ito" + mark, ["email"] = "i@example.com", ["address"] = "Tokyo", ["isold"] = "true" });
        Assert.Contains("alert('Your application has submitted successfully!')", browser.Html);
        // isold posted as "true" is stored as 1, and isshe stays 0.
        Assert.Equal("J" + mark + "|Job" + mark + "|" + file + "|1|0", Browser.Sql("select jobcode, jobname, workfile, isold, isshe from DB_Hr where names='Ito" + mark + "'"));
    }

    [Fact]
    public void StockListSearchesSortsAndPagesAndTakesAnEnquiry()
    {
        string mark = Mark();
        for (int i = 1; i <= 11; i++)
            Browser.Sql("insert into DB_ku (parts, brand, qty, kuorder) values ('Part" + mark + "_" + i.ToString("00") + "', 'Brand', " + i + ", 0)");
        var browser = new Browser();
        browser.Get(Page("kucun.aspx?parts=Part" + mark));
        // Eleven rows at ten a page make two pages.
        Assert.Contains("page 1 </span><span id=\"LblPageCount\">of 2 </span><span id=\"LblRecordCount\">  11templates found", browser.Html);
        Assert.Contains(">Part" + mark + "_10</a>", browser.Html);
        Assert.DoesNotContain("_11<", browser.Html);
        browser.Post("__EVENTTARGET=btnNext");
        Assert.Contains("page 2 ", browser.Html);
        Assert.Contains(">Part" + mark + "_11</a>", browser.Html);
        browser.Post("__EVENTTARGET=GridView1:Sort$parts");
        Assert.Contains(">Part" + mark + "_11</a>", browser.Html);
        browser.Post("__EVENTTARGET=ddlCurrentPage", new() { ["ddlCurrentPage"] = "1" });
        Assert.Contains(">Part" + mark + "_01</a>", browser.Html);

        string kuid = Regex.Match(browser.Html, "kucunrequest.aspx\\?kuid=(\\d+)\">Part" + mark + "_03<").Groups[1].Value;
        browser.Get(Page("kucunrequest.aspx?kuid=" + kuid));
        Assert.Contains("<input name=\"parts\" value=\"Part" + mark + "_03\" />", browser.Html);
        // The enquiry form is filled from the stock row, so num takes its qty, 3.
        Assert.Contains("<input name=\"num\" value=\"3\" />", browser.Html);
        // The apostrophe in the message must reach the table unchanged.
        browser.Post("Button1", new() { ["company"] = "Co" + mark, ["linkman"] = "Ito", ["emaila"] = "i@example.com", ["message"] = "It's urgent" });
        Assert.Contains("alert('询价成功!');window.location.href='kucun.aspx'", browser.Html);
        Assert.Equal("Part" + mark + "_03|3|i@example.com|It's urgent", Browser.Sql("select parts, num, email, message from DB_Kusearch where company='Co" + mark + "'"));
    }

    [Fact]
    public void RegisterThenMyDataAndPasswordAreSaved()
    {
        string mark = Mark();
        // classid 16 holds the registration terms.
        Browser.Sql("update DB_Class set classcontentother='Terms" + mark + "' where classid=16");
        var browser = new Browser();
        browser.Get(Page("users_register.aspx"));
        Assert.Contains("Terms" + mark, browser.Html);
        Assert.Contains("href=\"users_register_form.aspx\"", browser.Html);
        browser.Get(Page("users_register_form.aspx"));
        browser.Post("Submit1", new() { ["memberlogin"] = "u" + mark, ["Password1"] = "pw", ["membername"] = "Ito", ["city"] = "Kyoto", ["sex"] = "Female" });
        Assert.Contains("window.location.href='users_admin.aspx'", browser.Html);
        // A new registration is saved with state 1.
        Assert.Equal("pw|Female|Kyoto|1", Browser.Sql("select memberpwd, sex, city, state from DB_Member where memberlogin='u" + mark + "'"));
        browser.Get(Page("users_admin.aspx"));
        Assert.Contains("<span id=\"Labeltitle\">会員</span>", browser.Html);

        browser.Get(Page("users_mydata.aspx"));
        Assert.Contains("value=\"Kyoto\"", browser.Html);
        // A post without the session cookie gets the login answer instead of saving.
        Assert.Equal(LoginAnswer, browser.PostWithoutSession("Submit1"));
        Assert.Matches("value=\"Female\" checked", browser.Html);
        // Fields not given are sent as the form shows them, so name and sex stay Ito and Female.
        browser.Post("Submit1", new() { ["membercity"] = "Nara", ["age"] = "30" });
        Assert.Contains("alert('Succeed!')", browser.Html);
        Assert.Equal("Nara|30|Ito|Female", Browser.Sql("select city, age, membername, sex from DB_Member where memberlogin='u" + mark + "'"));

        browser.Get(Page("users_ps.aspx"));
        Assert.Contains("<span id=\"memberlogin\">u" + mark + "</span>", browser.Html);
        // The refused post must not change the password; only the later "new" is saved.
        Assert.Equal(LoginAnswer, browser.PostWithoutSession("Submit1", new() { ["Password1"] = "other" }));
        browser.Post("Submit1", new() { ["Password1"] = "new" });
        Assert.Equal("new", Browser.Sql("select memberpwd from DB_Member where memberlogin='u" + mark + "'"));

        browser.Get(Page("users_register_form.aspx"));
        // A login that already exists is refused.
        browser.Post("Submit1", new() { ["memberlogin"] = "u" + mark, ["Password1"] = "pw", ["membername"] = "Other" });
        Assert.Contains("alert('对不起，用户名已存在！')", browser.Html);
        browser.Get(Page("users_register_form.aspx"));
        // Without a member name the form is refused. The count of 1 shows that neither refused
        // post added a row.
        browser.Post("Submit1", new() { ["memberlogin"] = "v" + mark, ["Password1"] = "pw" });
        Assert.Contains("alert('Sorry!')", browser.Html);
        Assert.Equal("1", Browser.Sql("select count(*) from DB_Member where memberlogin in ('u" + mark + "', 'v" + mark + "')"));

    }

    /// <summary>
    /// The exact page a members-only request gets without a login.
    /// </summary>
    private const string LoginAnswer = "<script>alert('Sorry,please login!');window.location.href='users.aspx';</script>";

    /// <summary>
    /// Adds a member with fixed question and answer and logs a new browser in as it. The mark keeps
    /// the login unique.
    /// </summary>
    private static Browser Member(string mark)
    {
        Browser.Sql("insert into DB_Member (memberlogin, memberpwd, email, question, answer, sex, usertype) values ('m" + mark + "', 'pw', 'm@example.com', 'Q', 'A', 'Male', 'Personal')");
        var browser = new Browser();
        browser.Get(Page("users.aspx"));
        browser.Post("Button1", new() { ["username"] = "m" + mark, ["userpwd"] = "pw" });
        Assert.Contains("window.location.href='users_admin.aspx'", browser.Html);
        return browser;
    }

    [Fact]
    public void LoginAndForgottenPasswordCheckTheMembersAnswers()
    {
        string mark = Mark();
        var browser = Member(mark);
        // A logged-in member who opens the login page goes on to the members' page.
        browser.Get(Page("users.aspx"));
        Assert.EndsWith("/users_admin.aspx", browser.Address);

        var stranger = new Browser();
        stranger.Get(Page("users.aspx"));
        stranger.Post("Button1", new() { ["username"] = "m" + mark, ["userpwd"] = "wrong" });
        Assert.Contains("alert('用户名或密码错误！')", stranger.Html);
        stranger.Get(Page("users_forget.aspx"));
        stranger.Post("Button1", new() { ["username"] = "m" + mark, ["email"] = "m@example.com", ["question"] = "Q", ["answer"] = "A" });
        // Matching email, question and answer show the stored password; a wrong answer shows the
        // refusal instead.
        Assert.Contains("alert('您的密码是：pw')", stranger.Html);
        stranger.Get(Page("users_forget.aspx"));
        stranger.Post("Button1", new() { ["username"] = "m" + mark, ["email"] = "m@example.com", ["question"] = "Q", ["answer"] = "B" });
        Assert.Contains("alert('您填写的资料不正确！')", stranger.Html);
    }

    [Fact]
    public void MembersPagesSendAVisitorWithoutLoginToTheLoginPage()
    {
        var browser = new Browser();
        foreach (string page in new[] { "users_admin.aspx", "users_mydata.aspx", "users_ps.aspx", "users_list.aspx", "users_feedback.aspx?oid=1" })
        {
            browser.Get(Page(page));
            Assert.Equal("<script>alert('Sorry,please login!');window.location.href='users.aspx';</script>", browser.Html);
        }
    }

    [Fact]
    public void MembersEnquiryIsListedWithItsReplyAndCanBeChanged()
    {
        string mark = Mark();
        var browser = Member(mark);
        string pid = Product(mark);
        browser.Get(Page("products_cart.aspx?pid=" + pid));
        browser.Post("Button2");
        browser.Post("Button1", new() { ["asktime"] = "2", ["TextBox2"] = "Ask" + mark });
        string order = Regex.Match(browser.Html, "orderid=(\\d+)").Groups[1].Value;
        browser.Get(Page("products_cart02.aspx?orderid=" + order));
        browser.Post("Button1", new() { ["company"] = "Co" + mark });
        Assert.Contains("alert('Succeed!')", browser.Html);
        // The order's state column holds the reply that the member's list shows.
        Browser.Sql("update DB_Order set state='Reply" + mark + "' where orderid=" + order);

        browser.Get(Page("users_list.aspx"));
        Assert.Contains("href=\"users_feedback.aspx?oid=" + order + "\"", browser.Html);
        Assert.Contains("Reply" + mark, browser.Html);
        browser.Get(Page("users_feedback.aspx?oid=" + order));
        Assert.Contains("<td>Cart" + mark + "</td>", browser.Html);
        Assert.Contains("Ask" + mark, browser.Html);
        browser.Post("Button1", new() { ["asktime"] = "5", ["content"] = "More" + mark });
        Assert.Contains("alert('Succeed!')", browser.Html);
        Assert.Equal("5|More" + mark + "|Co" + mark, Browser.Sql("select asktime, content, company from DB_Order where orderid=" + order));

        browser.Get(Page("users_feedback.aspx?oid=" + order));
        // Posting the feedback form without the session is refused.
        Assert.Equal(LoginAnswer, browser.PostWithoutSession("Button1", new() { ["content"] = "Expired" }));
        var other = Member(Mark());
        // Another member opening this order is sent back to its own list.
        other.Get(Page("users_feedback.aspx?oid=" + order));
        Assert.EndsWith("/users_list.aspx", other.Address);
        Assert.DoesNotContain("More" + mark, other.Html);
        // Taking over the owner's page lets the other member post this order's form. The content
        // must stay as the owner left it.
        other.Html = browser.Html;
        other.Address = browser.Address;
        other.Post("Button1", new() { ["content"] = "Other" });
        Assert.Equal("More" + mark, Browser.Sql("select content from DB_Order where orderid=" + order));
    }
}

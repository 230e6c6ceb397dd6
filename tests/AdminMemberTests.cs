// The admin's members, enquiry orders and administrators (priretra/member, order, user).
public class AdminMemberTests
{
    private static string Unique(string prefix)
    {
        return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    private static string Member(string login, string name)
    {
        // Sql runs both statements and returns the last result, which is the new memberid. State 1
        // shows as a ticked box.
        return Browser.Sql("insert into DB_Member (memberlogin, memberpwd, membername, email, city, state, updatetime) values ('" + login + "', 'pw', '" + name + "', '" + login + "@example.com', 'Harbour', 1, datetime('now')); select last_insert_rowid();");
    }

    private static string Order(string code, string cname, int flag, string memberid, string productname)
    {
        // The DB_Car line ties the product and the member to the order by orderid. Its pronum of 7
        // is the number the order page shows. Flag 1 is used for a member's order, and flag 0 with
        // member 0 for a guest's.
        string orderid = Browser.Sql("insert into DB_Order (ordercode, memberid, flag, cname, company, state, updatetime) values ('" + code + "', " + memberid + ", " + flag + ", '" + cname + "', 'Acme', '未处理', datetime('now')); select last_insert_rowid();");
        string productid = Browser.Sql("insert into DB_Product (productname, productcode) values ('" + productname + "', 'M-" + code + "'); select last_insert_rowid();");
        Browser.Sql("insert into DB_Car (productid, memberid, pronum, state, flag, orderid) values (" + productid + ", " + memberid + ", 7, 1, " + flag + ", " + orderid + ")");
        return orderid;
    }

    // the boxes of the first count rows of a list page (row 1 is the header)
    private static Dictionary<string, string> Ticks(int count)
    {
        // Range(2, count) names ctl02 up to ctl(count+1). For example, Ticks(10) gives ctl02 to
        // ctl11.
        return Enumerable.Range(2, count).ToDictionary(i => "GridView1$ctl" + i.ToString("00") + "$CheckBox1", i => "on");
    }

    [Fact]
    public void MemberListOpensTheMemberWhoseStateTheAdminSaves()
    {
        string login = Unique("m"), name = Unique("Name");
        string mid = Member(login, name);
        var browser = Browser.Admin();
        browser.Get("/priretra/member/member.aspx");
        Assert.Contains(login, browser.Html);
        Assert.Contains("addmember.aspx?mid=" + mid, browser.Html);

        browser.Get("/priretra/member/addmember.aspx?mid=" + mid);
        Assert.Contains(name, browser.Html);
        Assert.Contains("Harbour", browser.Html);
        Assert.Contains("mailto:" + login + "@example.com", browser.Html);
        Assert.Matches("<input[^>]*name=\"CheckBox1\"[^>]*checked", browser.Html);
        // Leaving the box out saves state 0.
        browser.Post("ImageButton1", new() { ["CheckBox1"] = null });
        Assert.Contains("alert('更新成功')", browser.Html);
        Assert.Equal("0", Browser.Sql("select state from DB_Member where memberid=" + mid));
    }

    [Fact]
    public void EnquiryOrderShowsItsProductsAndMemberAndSavesItsState()
    {
        string login = Unique("m"), name = Unique("Name"), code = Unique("Q"), product = Unique("Valve");
        string mid = Member(login, name);
        string oid = Order(code, "Contact", 1, mid, product);
        var browser = Browser.Admin();
        browser.Get("/priretra/order/order.aspx");
        Assert.Contains(code, browser.Html);
        Assert.Contains("addorder.aspx?oid=" + oid, browser.Html);

        browser.Get("/priretra/order/addorder.aspx?oid=" + oid);
        Assert.Contains(product, browser.Html);
        Assert.Contains("<td>7</td>", browser.Html);
        Assert.Contains(name, browser.Html);
        Assert.Contains("href=\"../member/addmember.aspx?mid=" + mid + "\"", browser.Html);
        Assert.Contains("Acme", browser.Html);
        browser.Post("ImageButton1", new() { ["TextBox1"] = "已报价" });
        Assert.Contains("alert('更新成功')", browser.Html);
        Assert.Equal("已报价", Browser.Sql("select state from DB_Order where orderid=" + oid));
        // the same form posted back without a login saves nothing
        browser.Get("/priretra/order/addorder.aspx?oid=" + oid);
        // The form is posted without a session cookie. The unchanged state shows that nothing was
        // saved.
        browser.PostWithoutSession("ImageButton1", new() { ["TextBox1"] = "anonymous" });
        Assert.Equal("已报价", Browser.Sql("select state from DB_Order where orderid=" + oid));
    }

    [Fact]
    public void AnAddedAdministratorCanLogInAndIsEdited()
    {
        string user = Unique("u");
        var browser = Browser.Admin();
        browser.Get("/priretra/user/adduser.aspx");
        browser.Post("ImageButton1", new() { ["txtUser"] = user, ["txtName"] = "New", ["txtPwd"] = "secret", ["txtPwd2"] = "secret" });
        Assert.Contains("alert('添加成功')", browser.Html);
        // The password is stored as a 32-character hex digest, not as typed, and a new
        // administrator gets AdminFlag 0.
        Assert.Equal("5EBE2294ECD0E0F08EAB7690D2A6EE69|0", Browser.Sql("select AdminPwd, AdminFlag from DB_Adminlogin where AdminUser='" + user + "'"));
        Assert.Contains("main.aspx", Browser.Login(user, "secret").Html);

        string uid = Browser.Sql("select AdminId from DB_Adminlogin where AdminUser='" + user + "'");
        browser.Get("/priretra/user/adduser.aspx?uid=" + uid);
        Assert.Contains("修改会员", browser.Html);
        // No password is posted here, and the stored digest stays as it was.
        browser.Post("ImageButton1", new() { ["txtName"] = "Renamed", ["rdoFlag"] = "1" });
        Assert.Contains("alert('修改成功')", browser.Html);
        Assert.Equal("Renamed|5EBE2294ECD0E0F08EAB7690D2A6EE69|1", Browser.Sql("select AdminName, AdminPwd, AdminFlag from DB_Adminlogin where AdminId=" + uid));

        browser.Get("/priretra/user/adduser.aspx?uid=" + uid);
        browser.Post("ImageButton1", new() { ["txtPwd"] = "newer", ["txtPwd2"] = "newer" });
        // A new password posted twice replaces the digest.
        Assert.Equal("0C10F4A0C12BA89211235026B861263D", Browser.Sql("select AdminPwd from DB_Adminlogin where AdminId=" + uid));
    }

    [Fact]
    public void MemberListPagesSearchesAndDeletesOneRowOrTheTickedRows()
    {
        string prefix = Unique("p");
        // Rows dated 2999 from earlier runs are cleared first. Seconds 10 to 20 stay two digits,
        // so text order matches time order. Newest first with ten per page, 20 down to 11 fill
        // page one and 10 goes to page two.
        Browser.Sql("delete from DB_Member where updatetime>='2999'");
        for (int i = 10; i <= 20; i++)
            Browser.Sql("insert into DB_Member (memberlogin, membername, updatetime) values ('" + prefix + i + "', 'N" + prefix + i + "', '2999-01-01 00:00:" + i + "')");
        // At second 05 this row is the oldest. Its name lacks the N prefix, so the search leaves
        // it out, though it sits on page two of the whole list.
        Browser.Sql("insert into DB_Member (memberlogin, membername, updatetime) values ('X" + prefix + "', 'X" + prefix + "', '2999-01-01 00:00:05')");
        var browser = Browser.Admin();
        browser.Get("/priretra/member/member.aspx");
        Assert.Contains(prefix + "20", browser.Html);
        Assert.DoesNotContain(prefix + "10", browser.Html);
        browser.Post("__EVENTTARGET=GridView1:Page$2");
        Assert.Contains(prefix + "10", browser.Html);
        // the next page of a search is the search's
        browser.Get("/priretra/member/member.aspx");
        // The keyword N+prefix matches membername only, since memberlogin has no N.
        browser.Post("Button3", new() { ["DropDownList1"] = "2", ["keyname"] = "N" + prefix });
        browser.Post("__EVENTTARGET=GridView1:Page$2");
        Assert.Contains(prefix + "10", browser.Html);
        Assert.DoesNotContain("X" + prefix, browser.Html);

        browser.Post("Button3", new() { ["DropDownList1"] = "2", ["keyname"] = "N" + prefix + "15" });
        Assert.Contains(prefix + "15", browser.Html);
        Assert.DoesNotContain(prefix + "16", browser.Html);
        browser.Post("__EVENTTARGET=GridView1:Delete$0");
        // Ten of the eleven rows are left: only p15 went.
        Assert.Equal("10", Browser.Sql("select count(*) from DB_Member where memberlogin like '" + prefix + "%'"));
        Assert.Equal("", Browser.Sql("select memberid from DB_Member where memberlogin='" + prefix + "15'"));

        browser.Get("/priretra/member/member.aspx");
        // The ten remaining rows, p10 included, now fill page one, so ticking ctl02 to ctl11
        // removes every one of them.
        browser.Post("Button1", Ticks(10));
        Assert.Contains("alert('删除成功!')", browser.Html);
        Assert.Equal("0", Browser.Sql("select count(*) from DB_Member where memberlogin like '" + prefix + "%'"));
    }

    [Fact]
    public void OrderListPagesSearchesAndDeletesOrdersWithTheirProductLines()
    {
        string prefix = Unique("c");
        Browser.Sql("delete from DB_Order where updatetime>='2999'");
        // Every order gets a DB_Car line on the same product through last_insert_rowid, so the
        // lines can be counted after deletes.
        string productid = Browser.Sql("insert into DB_Product (productname) values ('" + prefix + "'); select last_insert_rowid();");
        for (int i = 10; i <= 20; i++)
            Browser.Sql("insert into DB_Order (ordercode, cname, updatetime) values ('" + prefix + i + "', 'C" + prefix + i + "', '2999-01-01 00:00:" + i + "'); insert into DB_Car (productid, orderid) values (" + productid + ", last_insert_rowid())");
        Browser.Sql("insert into DB_Order (ordercode, cname, updatetime) values ('X" + prefix + "', 'X" + prefix + "', '2999-01-01 00:00:05')");
        var browser = Browser.Admin();
        browser.Get("/priretra/order/order.aspx");
        Assert.Contains(prefix + "20", browser.Html);
        Assert.DoesNotContain(prefix + "10", browser.Html);
        browser.Post("__EVENTTARGET=GridView1:Page$2");
        Assert.Contains(prefix + "10", browser.Html);
        // the next page of a search is the search's
        browser.Get("/priretra/order/order.aspx");
        browser.Post("Button3", new() { ["keyname"] = "C" + prefix });
        browser.Post("__EVENTTARGET=GridView1:Page$2");
        Assert.Contains(prefix + "10", browser.Html);
        Assert.DoesNotContain("X" + prefix, browser.Html);

        browser.Post("Button3", new() { ["keyname"] = "C" + prefix + "15" });
        Assert.Contains(prefix + "15", browser.Html);
        Assert.DoesNotContain(prefix + "16", browser.Html);
        browser.Post("__EVENTTARGET=GridView1:Delete$0");
        // Deleting an order removes its product line too, leaving 10 orders and 10 lines.
        Assert.Equal("10|10", Browser.Sql("select count(*), (select count(*) from DB_Car where productid=" + productid + ") from DB_Order where ordercode like '" + prefix + "%'"));
        Assert.Equal("", Browser.Sql("select orderid from DB_Order where ordercode='" + prefix + "15'"));

        browser.Get("/priretra/order/order.aspx");
        browser.Post("Button1", Ticks(10));
        Assert.Contains("alert('删除成功!')", browser.Html);
        Assert.Equal("0|0", Browser.Sql("select count(*), (select count(*) from DB_Car where productid=" + productid + ") from DB_Order where ordercode like '" + prefix + "%'"));
    }

    [Fact]
    public void GuestOrderShowsAGuestWithoutMemberLink()
    {
        string code = Unique("Q");
        string oid = Order(code, "Walker", 0, "0", Unique("Pump"));
        var browser = Browser.Admin();
        browser.Get("/priretra/order/addorder.aspx?oid=" + oid);
        // A guest order shows the guest label in place of its cname.
        Assert.Contains("<span id=\"cname\">游客</span>", browser.Html);
        Assert.DoesNotContain("addmember.aspx", browser.Html);
    }

    [Fact]
    public void AdminListPagesAndDeletesTheTickedAdministratorsButNotTheBuiltInOne()
    {
        string prefix = Unique("a");
        // Only administrator 1 is kept. It lists first, followed by prefix10 to prefix18 on page
        // one, so 19 and 20 fall on page two.
        Browser.Sql("delete from DB_Adminlogin where AdminId<>1");
        for (int i = 10; i <= 20; i++)
            Browser.Sql("insert into DB_Adminlogin (AdminUser, AdminPwd, AdminFlag) values ('" + prefix + i + "', '', 0)");
        var browser = Browser.Admin();
        browser.Get("/priretra/user/userlist.aspx");
        Assert.Contains("adduser.aspx?uid=1", browser.Html);
        // The built-in administrator's row has no box, so it cannot be ticked for deletion.
        Assert.DoesNotContain("GridView1$ctl02$CheckBox1", browser.Html);
        Assert.Contains("GridView1$ctl03$CheckBox1", browser.Html);
        Assert.DoesNotContain(prefix + "19", browser.Html);

        browser.Post("__EVENTTARGET=GridView1:Page$2");
        Assert.Contains(prefix + "20", browser.Html);
        // ctl02 on page two is prefix19.
        browser.Post("Button1", Ticks(1));
        Assert.Contains("alert('删除成功!')", browser.Html);
        Assert.Equal(prefix + "20", Browser.Sql("select group_concat(AdminUser) from DB_Adminlogin where AdminUser in ('" + prefix + "19', '" + prefix + "20')"));
        Assert.Equal("1", Browser.Sql("select count(*) from DB_Adminlogin where AdminId=1"));
    }

    /// <summary>
    /// The cases are an empty user name, two different passwords and an existing user.
    /// </summary>
    [Theory]
    [InlineData("", "secret", "secret", "用户名和密码不能为空")]
    [InlineData("fresh", "secret", "other", "密码不相同")]
    [InlineData("admin", "secret", "secret", "对不起，此用户已存在")]
    public void AdminFormIsRefusedWithItsAlert(string user, string password, string again, string alert)
    {
        // The count taken first shows that a refused form adds no row.
        string count = Browser.Sql("select count(*) from DB_Adminlogin");
        var browser = Browser.Admin();
        browser.Get("/priretra/user/adduser.aspx");
        browser.Post("ImageButton1", new() { ["txtUser"] = user, ["txtPwd"] = password, ["txtPwd2"] = again });
        Assert.Contains("alert('" + alert, browser.Html);
        Assert.Equal(count, Browser.Sql("select count(*) from DB_Adminlogin"));
    }
}

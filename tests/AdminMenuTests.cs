// The admin's site columns, single pages and their static pages (priretra/menu/), on DB_Class.
public class AdminMenuTests
{
    private static string Unique(string prefix)
    {
        return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    // A column written straight into DB_Class; returns its id.
    private static string Column(string name, int parentid, int location, int amount = 0, int order = 0)
    {
        // English and other-language names get the prefixes en and other. amount is the number of
        // sub-columns.
        Browser.Sql($"insert into DB_Class (parentid, classname, classnameen, classnameother, location, amount, classorder) values ({parentid}, '{name}', 'en{name}', 'other{name}', {location}, {amount}, {order})");
        // The row is looked up by its name, so names must be unique, which Unique provides.
        return Browser.Sql($"select classid from DB_Class where classname='{name}'");
    }

    [Fact]
    public void ColumnEditorAddsAColumnUnderItsParentAndEditsItInAnotherLanguage()
    {
        Browser.Sql("update DB_Language set visible=1, istrue=(languageid=1)");
        string name = Unique("Col");
        string parent = Column("Parent" + name, 0, 1);
        string next = Column("Next" + name, 0, 1);
        var browser = Browser.Admin();
        browser.Get("/priretra/menu/addmenu.aspx");
        Assert.Contains("<div id=\"cn\" lang=\"cn\" style=\"\">", browser.Html);
        // |- marks a top-level column in the parent list.
        Assert.Contains($"<option value=\"{parent}\">|-Parent{name}</option>", browser.Html);
        // An order of x is saved as 0. DropDownList1 0 gives location 0, and the ticked CheckBox2
        // sets system.
        browser.Post("ImageButton1", new()
        {
            ["typeid"] = parent, ["txtCn"] = name, ["txtEn"] = "en" + name, ["txtOther"] = "other" + name, ["FCKeditor1"] = "<p>it's here</p>",
            ["FCKeditor3"] = "<p>English</p>", ["classOrder"] = "x", ["classUrl"] = "page.aspx", ["DropDownList1"] = "0", ["CheckBox2"] = "on",
        });
        Assert.Contains("alert('栏目添加成功')", browser.Html);
        string id = Browser.Sql($"select classid from DB_Class where classname='{name}'");
        Assert.Equal($"{parent}|en{name}|other{name}|<p>it's here</p>|<p>English</p>|0|page.aspx|1|1|0", Browser.Sql($"select parentid || '|' || classnameen || '|' || classnameother || '|' || classcontent || '|' || classcontenten || '|' || classorder || '|' || classlink || '|' || visible || '|' || system || '|' || location from DB_Class where classid={id}"));
        // Adding the column under its parent raises the parent's amount from 0 to 1.
        Assert.Equal("1", Browser.Sql($"select amount from DB_Class where classid={parent}"));

        // Both flags are set so the English edit can be seen clearing isnewen alone.
        Browser.Sql($"update DB_Class set isnewen=1, isnewcn=1 where classid={id}");
        browser.Get($"/priretra/menu/addmenu.aspx?mid={id}&lan=en");
        Assert.Contains("<div id=\"en\" lang=\"en\" style=\"\">", browser.Html);
        Assert.Contains("<div id=\"cn\" lang=\"cn\" style=\"display:none\">", browser.Html);
        // The English form lists the parents by their English names.
        Assert.Contains($"<option selected=\"selected\" value=\"{parent}\">|-enParent{name}</option>", browser.Html);
        Assert.Contains("<input id=\"CheckBox2\" type=\"checkbox\" name=\"CheckBox2\" disabled=\"disabled\" checked=\"checked\" />", browser.Html);
        // a browser posts no disabled box: the system flag stays
        browser.Post("ImageButton1", new() { ["txtEn"] = "renamed" + name, ["typeiden"] = next, ["classOrder"] = "3", ["CheckBox2"] = null });
        Assert.Contains("alert('栏目修改成功')", browser.Html);
        Assert.Equal($"{next}|renamed{name}|<p>it's here</p>|3|0|1|1", Browser.Sql($"select parentid || '|' || classnameen || '|' || classcontent || '|' || classorder || '|' || isnewen || '|' || isnewcn || '|' || system from DB_Class where classid={id}"));
        // After the move, parent drops from 1 to 0 and next rises from 0 to 1.
        Assert.Equal("0|1", Browser.Sql($"select group_concat(amount, '|') from (select amount from DB_Class where classid in ({parent}, {next}) order by classid)"));

        // moved to the top level, it leaves its old parent's count
        browser.Get($"/priretra/menu/addmenu.aspx?mid={id}&lan=en");
        browser.Post("ImageButton1", new() { ["typeiden"] = "0" });
        Assert.Equal("0|0", Browser.Sql($"select parentid || '|' || (select amount from DB_Class where classid={next}) from DB_Class where classid={id}"));
    }

    [Fact]
    public void ColumnTreeNestsTheSubColumnsSavesTheTickedOrderAndDeletesAColumnWithItsSubColumns()
    {
        // All languages except 4 are visible, so the other-language names are hidden.
        Browser.Sql("update DB_Language set visible=(languageid<>4)");
        string name = Unique("Tree");
        // top and sub each have one sub-column, leaf has none, and other has order 7.
        string top = Column("Top" + name, 0, 1, 1);
        string sub = Column("Sub" + name, int.Parse(top), 0, 1);
        string leaf = Column("Leaf" + name, int.Parse(sub), 0);
        string other = Column("Other" + name, 0, 1, 0, 7);
        var browser = Browser.Admin();
        try
        {
            browser.Get("/priretra/menu/menu.aspx");
            Assert.Contains($"<a href='javascript:open_menu(tr_{top});'>Top{name} |enTop{name}</a>", browser.Html);
            // The leaf is drawn inside sub's row, indented with |--, with a Chinese link and an
            // English link.
            Assert.Contains($"<tr id='tr_{sub}' style='display:; '><td><table width='100%' border='0' cellspacing='0' cellpadding='0'><tr><td width=5%><input id='Checkbox1' type='checkbox' name='chk' value={leaf} /></td><td align='left'  height=22>&nbsp;&nbsp;&nbsp;&nbsp;|--<a href='addmenu.aspx?mid={leaf}&lan=cn'>Leaf{name}</a> |<a href='addmenu.aspx?mid={leaf}&lan=en'>enLeaf{name}</a></td>", browser.Html);
            Assert.DoesNotContain("other" + name, browser.Html);

            // Only ticked ids are saved: sub gets 9, while other's 8 is ignored and it keeps 7.
            browser.Post("Button2", new() { ["chk"] = sub, ["order_" + sub] = "9", ["order_" + other] = "8" });
            Assert.Contains("alert('更新成功!')", browser.Html);
            Assert.Equal("9|7", Browser.Sql($"select group_concat(classorder, '|') from (select classorder from DB_Class where classid in ({sub}, {other}) order by classid)"));

            browser.Get("/priretra/menu/menu.aspx");
            browser.Post("Button1", new() { ["chk"] = top });
            Assert.Contains("alert('删除成功!')", browser.Html);
            // Deleting top takes sub and leaf with it, leaving only other.
            Assert.Equal(other, Browser.Sql($"select classid from DB_Class where classname like '%{name}'"));
        }
        finally
        {
            // The finally block restores every language for the tests that follow.
            Browser.Sql("update DB_Language set visible=1");
        }
    }

    [Fact]
    public void SinglePagesAreListedAndEditedAndTheTemplateSwitchesSaved()
    {
        // Template 1 is the only visible one and has all switches on. Template 2 has show2 and
        // show4 off.
        Browser.Sql("update DB_Model set visible=(modelid=1), show1=1, show2=1, show3=1, show4=1; update DB_Model set show2=0, show4=0 where modelid=2");
        string name = Unique("Page");
        var browser = Browser.Admin();
        browser.Get("/priretra/menu/addmenua.aspx");
        // typeid 1 is posted, yet the page is saved with parentid 0 and location 0.
        browser.Post("ImageButton1", new() { ["typeid"] = "1", ["txtCn"] = name, ["FCKeditor1"] = "<b>page</b>", ["classOrder"] = "2" });
        Assert.Contains("alert('栏目添加成功')", browser.Html);
        string id = Browser.Sql($"select classid from DB_Class where classname='{name}'");
        Assert.Equal("0|0|<b>page</b>|2", Browser.Sql($"select parentid || '|' || location || '|' || classcontent || '|' || classorder from DB_Class where classid={id}"));

        string withSub = Column("WithSub" + name, 0, 0, 1);
        browser.Get("/priretra/menu/menua.aspx");
        Assert.Contains($"<a href='addmenua.aspx?mid={id}&lan=cn'>{name}</a>", browser.Html);
        // A column that has a sub-column gets a plain edit link with no language.
        Assert.Contains($"<a href='addmenua.aspx?mid={withSub}'>修改</a>", browser.Html);
        Assert.DoesNotContain("addmenua.aspx?mid=15&", browser.Html);
        Browser.Sql($"delete from DB_Class where classid={withSub}");
        browser.Get($"/priretra/menu/addmenua.aspx?mid={id}");
        Assert.Equal("<b>page</b>", browser.Fields()["FCKeditor1"]);
        browser.Post("ImageButton1", new() { ["txtCn"] = "renamed" + name });
        Assert.Contains("alert('栏目修改成功')", browser.Html);
        // The edit keeps location 0.
        Assert.Equal("0", Browser.Sql($"select location from DB_Class where classname='renamed{name}'"));

        // the active template's switches are saved to it
        browser.Get("/priretra/menu/menua.aspx");
        Assert.Contains("name=\"DataList1$ctl00$1\" value=\"rbttruck\" checked=\"checked\"", browser.Html);
        // Unticking CheckBox3 writes show3 as 0 on the active template only.
        browser.Post("ImageButton1", new() { ["CheckBox3"] = null });
        Assert.Equal("1|1|0|1", Browser.Sql("select show1 || '|' || show2 || '|' || show3 || '|' || show4 from DB_Model where modelid=1"));

        // picking another template shows its switches and saves to it alone
        browser.Get("/priretra/menu/menua.aspx");
        // Picking template 2's radio posts back and loads that template's switches.
        browser.Post("__EVENTTARGET=DataList1$ctl01$rbttruck", new() { ["DataList1$ctl01$2"] = "rbttruck" });
        Assert.DoesNotContain("name=\"CheckBox2\" checked", browser.Html);
        Assert.Contains("name=\"CheckBox3\" checked", browser.Html);
        browser.Post("ImageButton1", new() { ["CheckBox1"] = null });
        // Template 2 becomes 0|0|1|0 while template 1 keeps 1|1|0|1.
        Assert.Equal("1|1|0|1\n0|0|1|0", Browser.Sql("select show1 || '|' || show2 || '|' || show3 || '|' || show4 from DB_Model where modelid in (1, 2) order by modelid"));
        Browser.Sql("update DB_Model set show1=1, show2=1, show3=1, show4=1");
    }

    [Fact]
    public void StaticPageIsWrittenFromTheEditionsPageAndItsLinkCleared()
    {
        // The page is fetched from pelridor/cn/<classlink>. Order -1000 puts it in row ctl02.
        Browser.Sql("update DB_Model set visible=(modelid=1)");
        string name = Unique("Static");
        string folder = Path.Combine(Browser.Root, "pelridor", "cn");
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, name + ".html"), "<p>fetched " + name + "</p>");
        string id = Column(name, 0, 1, 0, -1000);
        Browser.Sql($"update DB_Class set classlink='{name}.html' where classid={id}");
        var browser = Browser.Admin();
        browser.Get("/priretra/menu/menus.aspx");
        Assert.Contains($"<td>{name}</td>", browser.Html);
        browser.Post("Button2", new() { ["GridView1$ctl02$CheckBox1"] = "on", ["GridView1$ctl02$DropDownList1"] = "cn" });
        Assert.Contains("alert('操作成功!')", browser.Html);
        // The written copy is named pelridor_<id>.html, and isnewcn marks that it exists.
        Assert.Equal($"pelridor_{id}.html|1", Browser.Sql($"select classlinkcn || '|' || isnewcn from DB_Class where classid={id}"));
        Assert.Equal("<p>fetched " + name + "</p>", browser.Get($"/pelridor/cn/pelridor_{id}.html"));

        browser.Get("/priretra/menu/menus.aspx");
        // A written Chinese copy is flagged next to the column name.
        Assert.Contains($"<td>{name} <font color=#ff0000>简体√</font></td>", browser.Html);
        browser.Post("Button1", new() { ["GridView1$ctl02$CheckBox1"] = "on", ["GridView1$ctl02$DropDownList1"] = "cn" });
        Assert.Contains("alert('取消成功!')", browser.Html);
        // Cancelling clears both classlinkcn and isnewcn.
        Assert.Equal("|0", Browser.Sql($"select classlinkcn || '|' || isnewcn from DB_Class where classid={id}"));
        Browser.Sql($"delete from DB_Class where classid={id}");
        File.Delete(Path.Combine(folder, name + ".html"));
        File.Delete(Path.Combine(folder, $"pelridor_{id}.html"));
    }

    [Fact]
    public void MenuPagesSendToLoginWithoutASession()
    {
        var browser = new Browser();
        foreach (string page in new[] { "menu.aspx", "addmenu.aspx", "menua.aspx", "addmenua.aspx", "menus.aspx" })
        {
            browser.Get("/priretra/menu/" + page);
            // The login redirect is one folder up from menu.
            Assert.StartsWith("<script language=javascript>window.top.location.href='../login.aspx';</script>", browser.Html);
        }
    }
}

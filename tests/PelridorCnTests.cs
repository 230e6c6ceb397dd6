// The pelridor template's edition dispatcher and its Chinese edition (/pelridor/cn/).
public class PelridorCnTests
{
    private static string Unique()
    {
        return Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    private static string Insert(string sql)
    {
        return Browser.Sql(sql + "; select last_insert_rowid();");
    }

    [Fact]
    public void DispatcherSendsToTheDefaultEditionElseTheFirstVisibleOne()
    {
        try
        {
            Browser.Sql("update DB_Language set visible=1, istrue=(languageid=3)");
            var browser = new Browser();
            browser.Get("/pelridor/");
            Assert.Equal("/pelridor/en/", browser.Address);

            Browser.Sql("update DB_Language set istrue=0, visible=(languageid<>1)");
            browser.Get("/pelridor/");
            Assert.Equal("/pelridor/hr/", browser.Address);
        }
        finally
        {
            Browser.Sql("update DB_Language set visible=1, istrue=(languageid=1)");
        }
        var home = new Browser();
        home.Get("/pelridor/");
        Assert.Equal("/pelridor/cn/", home.Address);
        Assert.Contains("name=\"usernameh\"", home.Html);
    }
}

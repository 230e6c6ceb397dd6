/*
 * Whenever the page of productsList changes, rebinds it from visible DB_Job rows that have an
 * other-language name, ordered by joborder; Page_Load binds nothing itself.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using CustomList;

public partial class web_02_cn_resources_02 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
       

    }

    protected void PageChanged(object sender, DataGridPageChangedEventArgs e)
    {
        // The new index is set before binding, so the rebind starts from the chosen page.
        productsList.CurrentPageIndex = e.NewPageIndex;//新的定位

        string sql = "SELECT * FROM DB_Job WHERE  visible=true and jobnameother<>'' order by joborder";
        DataTable dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];

        productsList.DataSource = dt.DefaultView;
        productsList.DataBind();
    }
}

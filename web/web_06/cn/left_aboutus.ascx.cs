/*
 * Fills DataList1 with the visible DB_Class rows that have parentid 1 and a non-empty classname,
 * sorted by classorder.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class left_aboutus : System.Web.UI.UserControl
{
  
    protected void Page_Load(object sender, EventArgs e)
    {


        // The query runs only on the first request, and postbacks skip it.
        if (!IsPostBack)
        {
            Bind();
        }

    }
    private void Bind()
    {
        string sql = "select * from DB_Class where parentid=1 and classname<>'' and visible=true order by classorder";
        DataSet ds = access.GreatDs(sql);
        DataList1.DataSource = ds;
        DataList1.DataBind();
    }
}

/*
 * On first load, sends a logged-in visitor (Session["username"] set) to users_ps.aspx. Otherwise
 * it fills Labelcontent with fun.menuinfo output.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.OleDb;
using System.Web.Management;
using System.DirectoryServices;
using System.Data.SqlClient;

public partial class NETWEB22_users : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Session["username"] != null)
            {
                // Response.Redirect already ends the response, so the End call after it is not
                // reached.
                Response.Redirect("users_ps.aspx");
                Response.End();
            }
            Labelcontent.Text = fun.menuinfo("", "1", "2", "3");

        }
    }
}

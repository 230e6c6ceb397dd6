/*
 * Serves the member login page. A visitor whose session already holds a username is redirected to
 * users_admin.aspx. Otherwise the button passes the username and password through re.replace to
 * login.usercenter, which determines the outcome.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
public partial class web_06_users : System.Web.UI.Page 
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The client-side CheckFrm result decides whether the login postback is sent.
        Button1.Attributes["onclick"] = "return CheckFrm();";
        if (!IsPostBack)
        {
            if (Session["username"] != null)
            { Response.Redirect("users_admin.aspx");}
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        login.usercenter(re.replace(username.Text),re.replace(userpwd.Text));
    }
}

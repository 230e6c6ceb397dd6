/*
 * Shows the logged-in member's orders from DB_Order with flag true; a visitor without Session
 * "username" gets an alert and is sent to users.aspx.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Web.Mail;

public partial class pelridor_users_list : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>alert('对不起，您还没有登录！');window.location.href='users.aspx';</script>");
                Response.End();
            }
           Bind();
        }
    }

    private void Bind()
    {
        // Session "memberid" must be set whenever "username" is; if it is null, ToString throws
        // NullReferenceException.
        string sql = "select *  from DB_Order  where memberid=" + Session["memberid"].ToString() + " and flag=true ";
        GridView1.DataSource = access.GreatDs(sql);
        GridView1.DataBind();
    }
}

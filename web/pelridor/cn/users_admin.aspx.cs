/*
 * Member-area page. Without a username in session it writes an alert and redirect to users.aspx
 * and ends the response. Otherwise every request fills the breadcrumb, heading and content from
 * menu item 15.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class pelridor_users_admin : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        if (Session["username"] == null)
        {
            Response.Write ("<script>alert('对不起，您还没有登录！');window.location.href='users.aspx';</script>");
            Response.End();

        }

        Labeltitle.Text = " &nbsp;&nbsp;&nbsp;所在位置：首页 » 会员专区 » " + fun.menuinfo("", "15", "1", "1");
        Labela.Text = fun.menuinfo("", "15", "1", "1");
        Labelcontent.Text = fun.menuinfo("", "15", "2", "1");
    }
}

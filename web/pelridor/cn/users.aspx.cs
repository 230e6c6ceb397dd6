/*
 * Serves the member login page. A visitor whose session already holds a username is sent to
 * users_admin.aspx on the first load. Otherwise the submit button runs client-side CheckFrm first,
 * then passes the username and password, each through re.replace, to login.usercenter.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class pelridor_users : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        //=================================
        //调用验证代码
        //=================================
        Button1.Attributes["onclick"] = "return CheckFrm();";
        //=================================
        //是否已登录
        //=================================
        if (!IsPostBack)
        {
            // The redirect runs only on a GET, so a postback from this form always reaches
            // Button1_Click.
            if (Session["username"] != null)
            {
                Response.Redirect("users_admin.aspx");
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        //===============================
        //调用验证方法
        //===============================
        login.usercenter(re.replace(username.Text), re.replace(userpwd.Text));
    }
}

/*
 * Member home page that needs Session["username"]. On first load without it, an alert sends the
 * visitor to users.aspx and the response ends; otherwise menu entry "15" fills the title and
 * content.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class web_02_cn_users_admin : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            { Response.Write("<script>alert('Sorry,please login!');window.location.href='users.aspx';</script>"); Response.End(); }
            Labeltitle.Text = fun.menuinfo("", "15", "1", "4");
            Labelcontent.Text =fun.menuinfo("", "15", "2", "4");
        }

    }
}

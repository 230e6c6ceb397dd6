using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class head : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Targets window.top so a page shown inside a frame sends the whole window to login;
        // Response.End stops the rest of the request.
        if (Session["Adminlogin"] == null) { Response.Write("<script language=javascript>window.top.location.href='login.aspx';</script>"); Response.End(); }

        if (!IsPostBack)
        {
            Bind();
        }
    }

    private void Bind()
    {
        Label1.Text = "<img src='images/logo.gif' width='300' height='64' />";
        Label1.Visible = true;
    }
    protected void ImageButton6_Click(object sender, ImageClickEventArgs e)
    {

        // Clearing both keys makes the Page_Load check redirect on the next request.
        Session["Adminlogin"] = null;
        Session["Uid"] = null;
        Response.Write("<script language=javascript>window.top.location.href='login.aspx';</script>"); Response.End();
    }
}

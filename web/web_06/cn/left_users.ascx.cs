/*
 * Logs the member out: the link button clears the username and memberid session values, then sends
 * a script that loads Default.aspx in the top window.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class web_06_left_users : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        Session["username"] = null;
        Session["memberid"] = null;
        Response.Write("<script language=javascript>window.top.location.href='Default.aspx';</script>");
        // Ending the response here means the script is sent without the rest of the page.
        Response.End();


    }
}

using System;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;


public partial class priretra_bottom :  System.Web.UI.UserControl
{
    protected void Page_Load(object sender, System.EventArgs e)
    {
        if(Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='login.aspx';</script>");
            Response.End();
        }
    }
}

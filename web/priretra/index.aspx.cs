using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public class priretra_index : System.Web.UI.Page
{
    protected Label Label2;
    protected Label Label1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            // Setting window.top rather than window sends the whole browser window to login.aspx,
            // even when this page is loaded inside a frame.
            Response.Write("<script language=javascript>window.top.location.href='login.aspx';</script>");
            // Response.End stops the request here, so Bind never runs for a visitor without an
            // admin session; without it the panels would still be rendered after the redirect
            // script.
            Response.End();
        }
        if (!IsPostBack)
        { 
            // Labels keep their Text and Visible values in view state, so binding only on the
            // first load is enough.
            Bind();
        }
    }

    private void Bind()
    {
        Label1.Text = "<iframe border=0 name=lantk src='http://www.vendor-portal.example/panel/webservices.asp' width=100% height=25 allowtransparency scrollbars=NO frameborder='0' scrolling='no'></iframe>";
        Label2.Text = "<iframe border=0 name=lantk src='http://www.vendor-portal.example/panel/webqq.asp' width=170 height=22 allowtransparency scrollbars=NO frameborder='0' scrolling='no'></iframe>";
         
        // Response.Write puts this script tag into the output ahead of the rendered page markup.
        Response.Write("<script language=javascript src=website.aspx></script>");
        
        Label1.Visible = true;
        Label2.Visible = true;
    }
}

using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Mail;
using System.Data.OleDb;
using System.Xml.Xsl;

public partial class priretra_left : System.Web.UI.Page
{
    public string display1 = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='login.aspx';</script>");
            Response.End();
        }
        if (!IsPostBack)
        {
            this.Bind();
        }
    }

    private void Bind()
    {
        // Session["flags"] must be set at login, because a missing value throws
        // NullReferenceException here.
        if (Session["flags"].ToString() == "0")  //判定是否是顶级管理员
        {
            // For flags "0", display1 becomes a CSS display value that hides markup. Otherwise it
            // stays empty.
            display1 = "none;";
        }
        Label1.Text = "<a href='info.aspx' class='menu' target='content'><font color=blue><b>网站百宝箱</b></font></a> <img src=images/hot.gif />";
        Label1.Visible = true;
    }
}

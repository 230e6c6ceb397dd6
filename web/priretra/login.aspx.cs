using System;
using System.Web;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

//管理员登陆验证
public partial class priretra_Login : System.Web.UI.Page
{
    protected void Page_Load(object sender, System.EventArgs e)
    {

        if (!this.IsPostBack)
        {
            Bind();
        }
    }

    protected void Button1_Click(object sender, System.EventArgs e)
    {
        // If no check code is in the session, session state did not carry over from the page that
        // set it. The user is told to enable cookies and nothing below runs.
        if (Session["CheckCode"] == null)
        {
            Response.Write("<script language=javascript>alert('您的浏览器设置已被禁用Cookies,您必须设置浏览器允许使用Cookies选项后才能使用本系统。')</script>");
            return;
        }
        // The comparison ignores case because its third argument is true, so the ToUpper on the
        // input does not change the result.
        if (String.Compare(Session["CheckCode"].ToString(), this.txtCheckCode.Text.ToUpper(), true) != 0)
        {
            Response.Write("<script language=javascript>alert('验证码错误，请重新输入！');window.location.href='login.aspx';</script>");
            return;
        }

        string username = re.replace(txtName.Text);
        string password = FormsAuthentication.HashPasswordForStoringInConfigFile(re.replace(txtPwd.Text), "MD5");
        login.lo(username, password);

        // The admin pages only test this key for null, so setting it is what opens them.
        // Session.Timeout is in minutes.
        Session["Adminlogin"] = username;
        Session.Timeout = 50;

    }
    private void Bind()
    {
        Label1.Text = "<img src='http://www.vendor.example/app/Images/logo.gif' width='200' height='74'>";
        Label2.Text = "<iframe src='http://www.vendor.example/site/ddtodd.html' frameborder='0' height='600' scrolling='auto' width='1004'></iframe>";
        Label1.Visible = true;
        Label2.Visible = true;
    }
}

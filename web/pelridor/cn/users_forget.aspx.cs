/*
 * Password-recovery form: each load makes Button1 run the client CheckFrm, whose false result
 * cancels the submit. The click passes the four fields, each through re.replace, to login.getpass.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class pelridor_users_forget : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        
        Button1.Attributes["onclick"] = "return CheckFrm();";
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        login.getpass(re.replace(username.Text), re.replace(email.Text), re.replace(question.Text), re.replace(answer.Text));

    }


}

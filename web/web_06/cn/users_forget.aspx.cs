/*
 * Password recovery page that passes the username, email, question and answer, each run through
 * re.replace, to login.getpass when the button is clicked.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public class web_06_users_forget : Page, System.Web.SessionState.IRequiresSessionState
{
    protected UserControl head_1;
    protected UserControl banner_1;
    protected UserControl left_aboutus1;
    protected UserControl search_1;
    protected UserControl link2;
    protected TextBox username;
    protected TextBox email;
    protected TextBox question;
    protected TextBox answer;
    protected Button Button1;
    protected UserControl bottom2;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The result of the client-side CheckFrm decides whether the button posts back; a false
        // result cancels the submit.
        this.Button1.Attributes["onclick"] = "return CheckFrm();";
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        login.getpass(re.replace(username.Text), re.replace(email.Text), re.replace(question.Text),re.replace( answer.Text));
    }
}

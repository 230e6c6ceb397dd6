/*
 * Registers a new member from the form. It checks the required login, password and name, rejects a
 * login already in DB_Member and inserts the new row with state true. It then passes the login and
 * password to login.usercenter and ends the response.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class web_02_cn_users_register_form : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void Submit1_ServerClick(object sender, EventArgs e)
    {
        // All three required values are tested after re.replace, so the check is made on the same
        // text that gets stored.
        if (re.replace(memberlogin.Value) != "" && re.replace(Password1.Value) != ""
            && re.replace(membername.Value)!="")
        {
            string sql;
            string sql1 = "select * from DB_Member where memberlogin='" + re.replace(memberlogin.Value) + "'";
            DataTable dt = access.GreatDs(sql1).Tables[0];
            // Any existing row with this login blocks the insert; the alert says the username
            // already exists.
            if (dt.Rows.Count > 0)
            {
                Response.Write("<script language='javascript'>alert('对不起，用户名已存在！');window.history.go(-1);</script>");
                Response.End();
            }
            else
            {
                // city comes from Request["city"] rather than a server control like the other
                // fields, and updatetime is the server's current time written as text.
                sql = "insert into DB_Member (memberlogin,memberpwd,membername,sex,tel,email,address,updatetime,state,question,answer,province,city,usertype,post) values ('"
                    + re.replace(memberlogin.Value) + "','" + re.replace(Password1.Value) + "','" + re.replace(membername.Value) + "','"
                    + re.replace(sex.SelectedValue) + "','"
                    + re.replace(tel.Value) + "','"
                    + re.replace(memberemail.Value) + "','" + re.replace(address.Value) + "','" + DateTime.Now + "',true,'"
                    + re.replace(question.Value) + "','" + re.replace(answer.Value) + "','"
                    + re.replace(province.Value) + "','" + re.replace(Request["city"])
                    + "','" + re.replace(usertype.SelectedValue) + "','" + re.replace(post.Value)
                    + "')";

                access.DoSql(sql);

                // Response.End stops the page once usercenter returns.
                login.usercenter(re.replace(memberlogin.Value), re.replace(Password1.Value));
                Response.End();
            }

        }
        else
        {
            Response.Write("<script language='javascript'>alert('Sorry!');window.history.go(-1);</script>");
            Response.End();
        }
    }
}

/*
 * Handles member registration. On submit, it requires a login, a password and a name, and rejects
 * a login that already exists in DB_Member. Otherwise it inserts a new member row with state set
 * to true and passes the same login and password to login.usercenter. Page_Load does nothing.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
public partial class pelridor_users_register_form : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void Submit1_ServerClick(object sender, EventArgs e)
    {
        if (re.replace(memberlogin.Value) != "" && re.replace(Password1.Value) != "" && re.replace(membername.Value) != "")
        {
            string SQL_memberlogin;
            // Checks for an existing row with the same login after re.replace, so a duplicate is
            // found before anything is inserted.
            string SQL_memberlogincheck = "select * from DB_Member where memberlogin='" + re.replace(memberlogin.Value) + "'";
            DataTable dtable1;
            dtable1 = access.GreatDs(SQL_memberlogincheck).Tables[0];
            if (dtable1.Rows.Count > 0)
            {
                Response.Write("<script language='javascript'>alert('对不起，用户名已存在！');window.history.go(-1);</script>");
                Response.End();
            }
            else
            {
                // updatetime is the server's DateTime.Now converted to text with the current
                // culture's format. The city value is read from Request["city"] rather than from a
                // server control.
                SQL_memberlogin = "insert into DB_Member (memberlogin,memberpwd,membername,sex,tel,email,address,updatetime,state,question,answer,province,city,usertype,post) values ('" + re.replace(memberlogin.Value) + "','" + re.replace(Password1.Value) + "','" + re.replace(membername.Value) + "','" + re.replace(sex.SelectedValue) + "','" + re.replace(tel.Value) + "','" + re.replace(memberemail.Value) + "','" + re.replace(address.Value) + "','" + DateTime.Now + "',true,'" + re.replace(question.Value) + "','" + re.replace(answer.Value) + "','" + re.replace(province.Value) + "','" + re.replace(Request["city"]) + "','" + re.replace(usertype.SelectedValue) + "','" + re.replace(post.Value) + "')";
                access.DoSql(SQL_memberlogin);
                // Called with the credentials that were just stored; Response.End then ends the
                // request.
                login.usercenter(re.replace(memberlogin.Value), re.replace(Password1.Value));
                Response.End();
            }
        }
        else
        {
            // Runs when any of the three required fields is empty after re.replace.
            Response.Write("<script language='javascript'>alert('资料填写不全！');window.history.go(-1);</script>");
            Response.End();
        }
    }
}

/*
 * Lets a logged-in member change their password. Every request shows the login name from
 * DB_Member, and submitting writes the Password1 value to memberpwd for the session's username.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class pelridor_users_ps : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Response.End stops the request here, so upbind runs only when a username is in session.
        if (Session["username"] == null)
        {
            Response.Write("<script>alert('对不起，您还没有登录！');window.location.href='users.aspx';</script>");
            Response.End();
        }
        if (Session["username"] != null)
        {
            upbind();
        }
    }
    private void upbind()
    {
        // Single quotes in the username are doubled so the name stays one SQL string literal; if
        // no row matches, Rows[0] throws.
        string sql = "select top 1 * from DB_Member where memberlogin='" + Session["username"].ToString().Replace("'", "''") + "'";
        DataTable tab1 = new DataTable();
        tab1 = access.GreatDs(sql).Tables[0];
        memberlogin.Text = tab1.Rows[0]["memberlogin"].ToString();
    }
    protected void Submit1_ServerClick(object sender, EventArgs e)
    {
        if (re.replace(Password1.Value) != "")
        {
            string sql;
            sql = "update DB_Member set memberpwd='" + re.replace(Password1.Value) + "' where memberlogin='" + Session["username"].ToString().Replace("'", "''") + "'";
            access.DoSql(sql);
            Response.Write("<script language='javascript'>;alert('密码修改成功！');window.location.href='users_ps.aspx';</script>");

        }
    }
}

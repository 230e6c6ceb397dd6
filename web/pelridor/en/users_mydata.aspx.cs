/*
 * Profile editor for the member named by Session["username"]. Any request without that session
 * value writes an alert that redirects to users.aspx and then ends. On first load, upbind copies
 * that member's DB_Member row into the form. Submit1 writes the edited fields back to the row
 * keyed by the session name and reloads the page with an alert.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class pelridor_users_mydata : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>alert('对不起，您还没有登录！');window.location.href='users.aspx';</script>");
            Response.End();
        }
        if (!IsPostBack)
        {
            // Always true here, because the check above has already ended the response otherwise.
            if (Session["username"] != null)
            {
                upbind();
            }
        }
    }
    private void upbind()
    {
        string sql;
        // Doubling single quotes keeps a name like O'Neil inside the literal, giving
        // memberlogin='O''Neil'.
        sql = "select top 1 * from DB_Member where memberlogin='" + Session["username"].ToString().Replace("'", "''") + "'";
        DataTable DT = new DataTable();
        DT = access.GreatDs(sql).Tables[0];

        // Rows[0] needs the member row to exist; if the session name matches no row, this line
        // throws.
        memberlogin.Text = DT.Rows[0]["memberlogin"].ToString();
        membername.Value = DT.Rows[0]["membername"].ToString();
        tel.Value = DT.Rows[0]["tel"].ToString();
        age.Value = DT.Rows[0]["age"].ToString();
        memberemail.Value = DT.Rows[0]["email"].ToString();
        sex.SelectedValue = DT.Rows[0]["sex"].ToString();
        address.Value = DT.Rows[0]["address"].ToString();
        province.Value = DT.Rows[0]["province"].ToString();
        membercity.Value = DT.Rows[0]["city"].ToString();
        homepage.Value = DT.Rows[0]["homepage"].ToString();
        qq.Value = DT.Rows[0]["qq"].ToString();
        content.Text = DT.Rows[0]["content"].ToString();
        question.Value = DT.Rows[0]["question"].ToString();
        answer.Value = DT.Rows[0]["answer"].ToString();
        post.Value = DT.Rows[0]["post"].ToString();

        usertype.SelectedValue = DT.Rows[0]["usertype"].ToString();
    }
    protected void Submit1_ServerClick(object sender, EventArgs e)
    {
        string sql;
        // City is read from the raw posted membercity field. The row is keyed by the session name,
        // and memberlogin is only displayed, so the login itself never changes.
        sql = "update DB_Member set membername='" + re.replace(membername.Value) + "',email='" + re.replace(memberemail.Value) + "',question='" + re.replace(question.Value) + "',answer='" + re.replace(answer.Value) + "',address='" + re.replace(address.Value) + "',post='" + re.replace(post.Value) + "',province='" + re.replace(province.Value) + "',city='" + re.replace(Request["membercity"]) + "',tel='" + re.replace(tel.Value) + "',qq='" + re.replace(qq.Value) + "',homepage='" + re.replace(homepage.Value) + "',content='" + re.replace(content.Text) + "',age='" + re.replace(age.Value) + "',sex='" + re.replace(sex.SelectedValue) + "',usertype='" + re.replace(usertype.SelectedValue) + "'  where memberlogin='" + Session["username"].ToString().Replace("'", "''") + "'";
        access.DoSql(sql);
        // There is no Response.End here, so the normal page still renders after the script.
        Response.Write("<script language='javascript'>;alert('Succeed!');window.location.href='users_mydata.aspx';</script>");
    }
}

/*
 * Lets a logged-in member view and edit their DB_Member row, found by the session username. The
 * first load copies the row into the form controls, and Submit1 writes the controls back to the
 * same row.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class web_02_cn_users_mydata : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // This check runs on every request, postbacks included, so Submit1 never runs without a
        // username.
        if (Session["username"] == null)
        { Response.Write("<script>alert('Sorry,please login!');window.location.href='users.aspx';</script>"); Response.End(); }
        if (!IsPostBack)
        {
            if (Session["username"] != null)
            {
                upbind();
            }
        }
    }
    private void upbind()
    {
        // Doubling single quotes keeps a quote in the username inside the SQL literal. If no row
        // matches, Rows[0] throws IndexOutOfRangeException.
        string sql = "select top 1 * from DB_Member where memberlogin='" + Session["username"].ToString().Replace("'", "''") + "'";
        DataTable dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];

        memberlogin.Text = dt.Rows[0]["memberlogin"].ToString();
        membername.Value = dt.Rows[0]["membername"].ToString();
        tel.Value = dt.Rows[0]["tel"].ToString();
        age.Value = dt.Rows[0]["age"].ToString();
        memberemail.Value = dt.Rows[0]["email"].ToString();
        // SelectedValue throws ArgumentOutOfRangeException when the stored sex or usertype matches
        // none of the list's items.
        sex.SelectedValue = dt.Rows[0]["sex"].ToString();
        address.Value = dt.Rows[0]["address"].ToString();
        province.Value = dt.Rows[0]["province"].ToString();
        membercity.Value = dt.Rows[0]["city"].ToString();
        homepage.Value = dt.Rows[0]["homepage"].ToString();
        qq.Value = dt.Rows[0]["qq"].ToString();
        content.Text = dt.Rows[0]["content"].ToString();
        question.Value = dt.Rows[0]["question"].ToString();
        answer.Value = dt.Rows[0]["answer"].ToString();
        post.Value = dt.Rows[0]["post"].ToString();
        usertype.SelectedValue = dt.Rows[0]["usertype"].ToString();
    }
    protected void Submit1_ServerClick(object sender, EventArgs e)
    {
        // City comes from the posted membercity field, while the other values come from controls.
        // The row is chosen by the session username again.
        string sql = "update DB_Member set membername='" + re.replace(membername.Value) + "',email='" + re.replace(memberemail.Value) + "',question='" + re.replace(question.Value) + "',answer='" + re.replace(answer.Value) + "',address='" + re.replace(address.Value) + "',post='" + re.replace(post.Value) + "',province='" + re.replace(province.Value) + "',city='" + re.replace(Request["membercity"]) + "',tel='" + re.replace(tel.Value) + "',qq='" + re.replace(qq.Value) + "',homepage='" + re.replace(homepage.Value) + "',content='" + re.replace(content.Text) + "',age='" + re.replace(age.Value) + "',sex='" + re.replace(sex.SelectedValue) + "',usertype='" + re.replace(usertype.SelectedValue) + "'  where memberlogin='" + Session["username"].ToString().Replace("'", "''") + "'";
        access.DoSql(sql);
        
        // There is no Response.End here, so the page still renders after the script; the reload
        // then shows the saved values.
        Response.Write("<script language='javascript'>;alert('Succeed!');window.location.href='users_mydata.aspx';</script>");
    }
}

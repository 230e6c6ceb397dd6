/*
 * Shows one member's record to a signed-in admin and lets the admin change only the member's state
 * flag. Page_Load sends visitors without an admin session to the login page. On the first request
 * with a mid query value, upbind copies the first matching DB_Member row into the page's controls.
 * The image button's handler writes the checkbox back as that member's state and returns to the
 * member list.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class addmember : System.Web.UI.Page
{
    /// <summary>
    /// Set by upbind from the email column; it stays empty when mid is absent or not a number.
    /// </summary>
    public string email = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            // Changing window.top escapes any frame the page sits in, and Response.End stops the
            // rest of the page from running.
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        // Binding only on the first request keeps the posted checkbox value from being overwritten
        // before ImageButton1_Click reads it.
        if (!IsPostBack && Request.QueryString["mid"] != null)
        {
            upbind();
        }
    }

    private void upbind()
    {
        int mid;
        if (!int.TryParse(Request.QueryString["mid"], out mid))
        {
            return;
        }
        string sql = "select top 1 * from DB_Member where memberid=" + mid;
        DataTable dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];
        // Response.Redirect ends the response here, so the row reads below are not reached when no
        // member matches.
        if (dt.Rows.Count == 0)
            Response.Redirect("member.aspx");
        memberlogin.Text = dt.Rows[0]["memberlogin"].ToString();
        membername.Text = dt.Rows[0]["membername"].ToString();
        tel.Text = dt.Rows[0]["tel"].ToString();
        age.Text = dt.Rows[0]["age"].ToString();
        email = dt.Rows[0]["email"].ToString();
        logintime.Text = dt.Rows[0]["logintime"].ToString();
        sex.Text = dt.Rows[0]["sex"].ToString();
        address.Text = dt.Rows[0]["address"].ToString();
        usertype.Text = dt.Rows[0]["usertype"].ToString();
        lastime.Text = dt.Rows[0]["lastime"].ToString();
        lastip.Text = dt.Rows[0]["lastip"].ToString();
        flag.Text = dt.Rows[0]["flag"].ToString();
        qq.Text = dt.Rows[0]["qq"].ToString();
        homepage.Text = dt.Rows[0]["homepage"].ToString();
        question.Text = dt.Rows[0]["question"].ToString();
        answer.Text = dt.Rows[0]["answer"].ToString();
        province.Text = dt.Rows[0]["province"].ToString();
        city.Text = dt.Rows[0]["city"].ToString();
        post.Text = dt.Rows[0]["post"].ToString();
        content.Text = dt.Rows[0]["content"].ToString();
        updatetime.Text = dt.Rows[0]["updatetime"].ToString();
        CheckBox1.Checked = (Boolean)dt.Rows[0]["state"];
    }


    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        String sql;
        int mid;
        if (int.TryParse(Request.QueryString["mid"], out mid))
        {
            // The bool is written as True or False, so a checked box for mid 5 gives "update
            // DB_Member set state=True  where memberid=5".
            sql = "update DB_Member set state=" + CheckBox1.Checked + "  where memberid=" + mid + "";
            access.DoSql(sql);
        }
        // The alert and redirect run whether or not an update was made.
        Response.Write("<script language='javascript'>;alert('更新成功');window.location.href='member.aspx';</script>");
    }
}

/*
 * Shows one feedback record, chosen by the fid query value, to a logged-in admin and saves a reply
 * to it. Page_Load sends requests without an Adminlogin session value to the login page. On the
 * first non-postback request it fills the labels through upbind. The image button then writes the
 * edited reply back to the same row, reading fid from the query string again, and returns to the
 * list page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.SqlClient;
using System.Web.SessionState;

public class priretra_feedback_feed : System.Web.UI.Page, IRequiresSessionState
{
    protected Label cname;
    protected Label company;
    protected Label tel;
    protected Label fax;
    protected Label email;
    protected Label address;
    protected Label title;
    protected Label content;
    protected Label updatetime;
    protected TextBox replay;
    protected ImageButton ImageButton1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            // The script moves the top window rather than only this frame, and Response.End stops
            // the page before any record is loaded.
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        if (!IsPostBack && Request.QueryString["fid"] != null)
        {
            upbind();
        }
    }
    private void upbind()
    {
        int fid;
        // A missing or non-numeric fid leaves fid at 0, so the query looks up feedbackid=0 instead
        // of throwing.
        int.TryParse(Request.QueryString["fid"], out fid);
        string sql = "select top 1 * from DB_Feedback where feedbackid=" + fid;
        DataTable dt1 = new DataTable();
        dt1 = access.GreatDs(sql).Tables[0];
        // Redirect ends the response by default, so the row reads below do not run against an
        // empty table.
        if (dt1.Rows.Count == 0) Response.Redirect("feedback.aspx");
        cname.Text = dt1.Rows[0]["cname"].ToString();
        tel.Text = dt1.Rows[0]["tel"].ToString();
        email.Text = dt1.Rows[0]["email"].ToString();
        fax.Text = dt1.Rows[0]["fax"].ToString();
        company.Text = dt1.Rows[0]["company"].ToString();
        address.Text = dt1.Rows[0]["address"].ToString();
        title.Text = dt1.Rows[0]["title"].ToString();
        content.Text = dt1.Rows[0]["content"].ToString();
        updatetime.Text = dt1.Rows[0]["updatetime"].ToString();
        // Line breaks held as <br/> are turned back into newlines so the text box shows them as
        // separate lines for editing.
        replay.Text = dt1.Rows[0]["replay"].ToString().Replace("<br/>", "\n");
    }
    protected void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        int fid;
        int.TryParse(Request.QueryString["fid"], out fid);
        // fid comes from the query string again, so the postback must keep the original URL.
        // viewtag is set to true in the same statement as the reply.
        string sql = "update DB_Feedback set replay='" + re.replace(replay.Text) + "',viewtag=true  where feedbackid=" + fid + "";
        access.DoSql(sql);
        Response.Write("<script language='javascript'>;alert('更新成功');window.location.href='feedback.aspx';</script>");
    }
}

/*
 * Admin page that both creates and edits one DB_Link row. A lid query value switches it into edit
 * mode, where the row is loaded into the form on first view and saved back with an UPDATE. Without
 * lid, the same save button runs an INSERT instead. A separate button uploads a file and copies
 * the resulting path into the linkfile box, so the next save stores it. Every request first
 * requires the Adminlogin session value.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class priretra_addlink : System.Web.UI.Page
{
    protected Label Label1;
    protected TextBox txtCn;
    protected TextBox linkurl;
    protected TextBox txtOrder;
    protected TextBox linkfile;
    protected HtmlInputFile file1;
    protected Button Button1;
    protected HtmlTableRow smallfile;
    protected CheckBox CheckBox1;
    protected ImageButton ImageButton1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            // Without the session value, the script sends the top window to the login page, and
            // Response.End stops the page before anything below runs.
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        // Loading stored values only on the first request keeps what the user typed from being
        // overwritten on postback.
        if (!IsPostBack)
        {
            if (Request.QueryString["lid"] != null)
            {
                upbind();
                Label1.Text = "修改友情链接";
            }
        }
    }
    private void upbind()
    {

        // Convert.ToInt32 makes a non-numeric lid throw before any query is built; for example,
        // lid=7 gives "select top 1 * from DB_Link where linkid=7".
        string sql = "select top 1 * from DB_Link where linkid=" + Convert.ToInt32(Request.QueryString["lid"]);
        DataTable dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];
        // Redirect(string) ends the response, so the Rows[0] reads below run only when a row was
        // found.
        if (dt.Rows.Count == 0) Response.Redirect("link.aspx");
        txtCn.Text = dt.Rows[0]["linkname"].ToString();
        txtOrder.Text = dt.Rows[0]["linkorder"].ToString();
        linkfile.Text = dt.Rows[0]["linkfile"].ToString();
        linkurl.Text = dt.Rows[0]["linkurl"].ToString();
        // The cast needs the visible column to hold a boolean; a null value throws here.
        CheckBox1.Checked = (bool)dt.Rows[0]["visible"];
    }
    /// <summary>
    /// Chooses UPDATE or INSERT by the same lid test that Page_Load uses, so the mode stays
    /// consistent across the postback.
    /// </summary>
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        if (Request.QueryString["lid"] != null)
        {
            string asp;
            // The order text, after re.replace, must parse as an integer or Convert.ToInt32
            // throws. Checked is written as True or False, and DateTime.Now uses the current
            // culture format.
            asp = "update DB_Link set linkname='" + re.replace(txtCn.Text) + "',linkorder=" + Convert.ToInt32(re.replace(txtOrder.Text)) + "," +
                "linkfile='" + re.replace(linkfile.Text) + "',linkurl='" + re.replace(linkurl.Text) + "',visible=" + CheckBox1.Checked + ",updatetime='" + DateTime.Now + "' where linkid=" + Convert.ToInt32(Request.QueryString["lid"]);
            access.DoSql(asp);
            Response.Write("<script language='javascript'>alert('友情链接信息修改成功');window.location.href='link.aspx';</script>");
            Response.End();
        }
        else
        {
            string asp;
            asp = "insert into DB_Link (linkname,linkorder,visible,linkfile,updatetime,linkurl) values ('" + re.replace(txtCn.Text) + "'," + Convert.ToInt32(re.replace(txtOrder.Text)) + "," +
                "" + CheckBox1.Checked + ",'" + re.replace(linkfile.Text) + "','" + DateTime.Now + "','" + re.replace(linkurl.Text) + "')";
            access.DoSql(asp);
            Response.Write("<script language='javascript'>alert('友情链接信息添加成功');window.location.href='link.aspx';</script>");
            Response.End();
        }
    }
    /// <summary>
    /// The string returned by up.Up is turned into an index into up.Resup, and that entry is
    /// written out; up.s then fills linkfile so a later save keeps the uploaded path.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        string result;
        upload up = new upload();
        result = up.Up(file1, "../../uploadfile/link/");
        Response.Write(up.Resup[Convert.ToInt32(result)]);
        linkfile.Text = up.s;
    }
}

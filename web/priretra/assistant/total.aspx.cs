using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

/// <summary>
/// Admin page for the visitor counter value, its two display switches and the total2 text.
/// </summary>
public class priretra_assistant_total : System.Web.UI.Page
{
    protected Label Label1;
    protected CheckBox CheckBox1;
    protected TextBox total1;
    protected CheckBox CheckBox2;
    protected FredCK.FCKeditorV2.FCKeditor FCKeditor1;
    protected ImageButton ImageButton1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        if (!IsPostBack)
        {
            bind();
        }
    }
    private void bind()
    {
        string sql = "select top 1 * from DB_Webinfo where webinfoid=1";
        DataTable dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];
        CheckBox1.Checked = (bool)dt.Rows[0]["istotal1"];
        CheckBox2.Checked = (bool)dt.Rows[0]["istotal2"];
        total1.Text = dt.Rows[0]["total1"].ToString();
        FCKeditor1.Value = dt.Rows[0]["total2"].ToString();
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string s, path;
        System.IO.StreamWriter sw;
        // Parsing total1 as the uint the counter is before it goes unquoted into the SQL means negative,
        // non-numeric, empty or out-of-range input throws, so neither the database nor the counter file is changed.
        s = "update DB_Webinfo set istotal1=" + CheckBox1.Checked + ",istotal2=" + CheckBox2.Checked + ",total1=" + uint.Parse(TextSanitizer.replace(total1.Text).Trim()).ToString() + ",total2='" + FCKeditor1.Value.Replace("'", "''") + "'  where webinfoid=1";
        access.DoSql(s);
        // The counter file sits at the site root; false overwrites it rather than appending.
        path = Server.MapPath("/counter.txt");
        sw = new System.IO.StreamWriter(path, false);
        sw.WriteLine(TextSanitizer.replace(total1.Text));
        sw.Close();
        // The in-memory counter is set to the number written to the file, as the uint that
        // Global's Session_Start unboxes, so both agree until the next hit.
        Application["counter"] = uint.Parse(TextSanitizer.replace(total1.Text));
        Response.Write("<script language='javascript'>;alert('设置成功');window.location.href='total.aspx';</script>");
    }
}

/*
 * Loads the DB_Webinfo row whose webinfoid is 1 into the form's text boxes, editor and radio list,
 * and writes every field back to that row in one UPDATE when the image button is clicked.
 * Page_Load fills the controls only on the first request, so a postback keeps the admin's edits
 * for the click handler to read. The radio value goes through FormatFlag before it enters the SQL
 * unquoted.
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
using System.Data.SqlClient;

public class ContactSettingsPage : System.Web.UI.Page
{
    protected Label Label1;
    protected RadioButtonList RadioButtonList1;
    protected TextBox TextBox1;
    protected TextBox TextBox2;
    protected TextBox TextBox3;
    protected TextBox TextBox5;
    protected TextBox TextBox4;
    protected FredCK.FCKeditorV2.FCKeditor FCKeditor1;
    protected ImageButton ImageButton1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            // Ending the response here stops both bind and the click handler for a visitor without
            // the Adminlogin session value.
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
        TextBox1.Text = dt.Rows[0]["qq"].ToString();
        TextBox2.Text = dt.Rows[0]["msn"].ToString();
        TextBox3.Text = dt.Rows[0]["info1"].ToString();
        TextBox4.Text = dt.Rows[0]["info2"].ToString();
        TextBox5.Text = dt.Rows[0]["info3"].ToString();
        FCKeditor1.Value = dt.Rows[0]["feedback"].ToString();
        // The stored isqq text must match one of the list's item values, or setting SelectedValue
        // throws.
        RadioButtonList1.SelectedValue = dt.Rows[0]["isqq"].ToString();
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string s;
        // In the feedback text each single quote is doubled, so it stays inside its quoted SQL
        // literal.
        s = "update DB_Webinfo set qq='" + TextSanitizer.replace(TextBox1.Text) + "',msn='" + TextSanitizer.replace(TextBox2.Text) + "',isqq=" + FormatFlag(RadioButtonList1.SelectedValue) + ",feedback='" + FCKeditor1.Value.Replace("'", "''") + "',info1='" + TextSanitizer.replace(TextBox3.Text) + "',info2='" + TextSanitizer.replace(TextBox4.Text) + "',info3='" + TextSanitizer.replace(TextBox5.Text) + "'  where webinfoid=1";
        access.DoSql(s);
        Response.Write("<script language='javascript'>;alert('设置成功');window.location.href='qq.aspx';</script>");
    }
    private static string FormatFlag(string value)
    {
        bool b;
        if (bool.TryParse(value, out b))
        {
            return b.ToString();
        }
        // A non-boolean value must be a whole number: " 1 " gives "1", while "abc" throws, so
        // DoSql is never reached.
        return long.Parse(value.Trim()).ToString();
    }
}

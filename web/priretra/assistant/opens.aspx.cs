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
/// Admin page that turns the home page's pop-up notice on or off and edits the notice, all kept
/// in the DB_Webinfo row whose webinfoid is 1.
/// </summary>
public class opens : System.Web.UI.Page
{
    protected Label Label1;
    protected HtmlInputRadioButton OpenRadio;
    protected HtmlInputRadioButton ClosedRadio;
    protected FredCK.FCKeditorV2.FCKeditor FCKeditor1;
    protected HtmlTable StatusTable;
    protected ImageButton ImageButton1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            // Redirects the top window so the login page replaces any frameset; Response.End stops
            // the rest of the page from running.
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
        FCKeditor1.Value = dt.Rows[0]["openinfo"].ToString();
        // The cast requires isopen to hold a non-null boolean; a DBNull value would throw here.
        if ((bool)dt.Rows[0]["isopen"] == true)
        {
            // Clearing the inline style is what shows the status table, and only when the notice is
            // on.
            StatusTable.Style.Value = "";
            OpenRadio.Checked = true;
        }
        else
        {
            ClosedRadio.Checked = true;
        }
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string s;
        bool isopen;
        if (OpenRadio.Checked)
        {
            isopen = true;
        }
        else
        {
            isopen = false;
        }
        // Doubling single quotes keeps the editor HTML inside its SQL string literal.
        s = "update DB_Webinfo set openinfo='" + FCKeditor1.Value.Replace("'", "''") + "',isopen=" + isopen + "  where webinfoid=1";
        access.DoSql(s);
        Response.Write("<script language='javascript'>;alert('设置成功');window.location.href='opens.aspx';</script>");
    }
}

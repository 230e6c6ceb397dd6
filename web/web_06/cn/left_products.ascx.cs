/*
 * Builds the product-category menu as nested HTML tables appended to Label3, calling Display
 * recursively from parentid 0 on the first request. A category with a non-"0" Amount and a non-"0"
 * re.returnprotype result gets a header whose link stores the TreesId and actions cookies and then
 * loads product.aspx?typeid= plus the classid. That header is followed by a row, tr_ plus the
 * classid, that wraps its children. Other categories become plain links to products.aspx?typeid=
 * plus the classid. This query has no visible filter.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class web_06_left_products : System.Web.UI.UserControl
{

    protected void Page_Load(object sender, EventArgs e)
    {


        if (!IsPostBack)
        {
            // Root headers ignore the prefix, so it first appears on second-level categories.
            Display("0", "|--");
        }
    }
    private void Display(string parentid, string space)
    {
        // parentid goes into the SQL text unquoted, and callers pass "0" or a classid taken from
        // this table.
        string sqlstr = "Select * From DB_Productclass Where parentid =" + parentid + " and classname<>'' Order By classorder";
        DataTable dt;
        dt = new DataTable();
        dt = access.GreatDs(sqlstr).Tables[0];
        // An empty result writes nothing and ends that branch of the recursion.
        if (dt.Rows.Count > 0)
        {

            foreach (DataRow MyRow in dt.Rows)
            {
                string color;
                color = "";
                if (Request.QueryString["typeid"] != null && Request.QueryString["typeid"].ToString() == MyRow["classid"].ToString())
                {
                    color = "";
                }
                if (MyRow["Amount"].ToString() != "0" && re.returnprotype("0", MyRow["classid"].ToString(), "1") != "0")
                {
                    String display;
                    display = "none";
                    // The row starts hidden and is rendered open only when both cookies exist,
                    // TreesId equals this classid and actions is exactly "none". For example,
                    // TreesId=12 with actions="none" opens tr_12 and no other row.
                    if (Request.Cookies["TreesId"] != null && Request.Cookies["actions"] != null)
                    {
                        if (Request.Cookies["TreesId"].Value == MyRow["classid"].ToString() && Request.Cookies["actions"].Value == "none")
                        {
                            display = "";
                        }
                        else
                        {
                            display = "none";
                        }

                    }
                    if (MyRow["parentid"].ToString() == "0")
                    {
                        Label3.Text += "<table width=100% border=0 cellspacing=0 cellpadding=0><tr><td height=38 align=left  background='images/leftbg.gif'>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<a href=javascript:setCookie('TreesId'," + MyRow["classid"].ToString() + ");setCookie('actions',tr_" + MyRow["classid"].ToString() + ".style.display);location.href='product.aspx?typeid=" + MyRow["classid"].ToString() + "'; class=menu02>";
                        Label3.Text += MyRow["classname"].ToString();
                        Label3.Text += "</a></td></tr><tr id='tr_" + MyRow["classid"].ToString() + "' style='display:" + display + "; '><td height=26 align=center colspan=3>";
                    }
                    else
                    {
                        Label3.Text += "<table width=100% border=0 cellspacing=0 cellpadding=0><tr><td height=28 align=left>" + space + "<a href=javascript:setCookie('TreesId'," + MyRow["classid"].ToString() + ");setCookie('actions',tr_" + MyRow["classid"].ToString() + ".style.display);location.href='product.aspx?typeid=" + MyRow["classid"].ToString() + "';>";
                        Label3.Text += MyRow["classname"].ToString();
                        Label3.Text += "</a></td></tr><tr id='tr_" + MyRow["classid"].ToString() + "' style='display:" + display + "; '><td height=26 align=center>";
                    }
                    // Each level adds four non-breaking spaces in front of the prefix: the second
                    // level shows "|--", the third shows four spaces and then "|--", and the
                    // fourth shows eight. The children land inside this row's open cell, so the
                    // closing strings below must stay paired with the openings above.
                    Display(MyRow["classid"].ToString(), "&nbsp;&nbsp;&nbsp;&nbsp;" + space);
                    // Root categories also get a one-pixel separator row drawn with line_02.jpg
                    // before their table closes.
                    if (MyRow["parentid"].ToString() == "0")
                    {
                        Label3.Text += "</td></tr><tr><td align='left' background='images/line_02.jpg'><img src='images/line_02.jpg' height='1' /></td></tr></table>";
                    }
                    else
                    {
                        Label3.Text += "</td></tr></table>";
                    }
                }
                else if (MyRow["parentid"].ToString() == "0")
                {
                    // Categories that fail the Amount test become single links. Root ones use the
                    // tall background row plus the separator, and nested ones use the indented
                    // prefix.
                    Label3.Text += "<table width=100% border=0 cellspacing=0 cellpadding=0><tr bgcolor=" + color + "><td height=38 align=left background='images/leftbg.gif'>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<a href='products.aspx?typeid=" + MyRow["classid"].ToString() + "'  class=menu02>";
                    Label3.Text += MyRow["classname"].ToString();
                    Label3.Text += "</a></td></tr><tr><td align='left' background='images/line_02.jpg'><img src='images/line_02.jpg' height='1' /></td></tr></table>";
                }
                else
                {
                    Label3.Text += "<table width=100% border=0 cellspacing=0 cellpadding=0><tr bgcolor=" + color + "><td height=28 align=left>" + space + "<a href='products.aspx?typeid=" + MyRow["classid"].ToString() + "'>";
                    Label3.Text += MyRow["classname"].ToString();
                    Label3.Text += "</a></td></tr></table>";
                }
            }
        }
    }
}

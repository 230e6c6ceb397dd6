/*
 * Builds the news-category menu as nested HTML tables appended to Label2, calling Display
 * recursively from the root categories (parentid 0) on the first request. A category with a
 * non-"0" Amount and a non-"0" re.returnnewtype result becomes a header whose link runs the
 * open_menu and setCookie scripts. It is followed by a row, tr_ plus its classid, that wraps the
 * children written by the nested call. Other categories become plain links to news.aspx?Nid= plus
 * the classid. On the next load, the TreesId and actions cookies decide which row is rendered
 * open.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class web_06_left_news : System.Web.UI.UserControl
{
    

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Only nested categories write the "|--" prefix, and the recursive call passes it on
            // unchanged, so every depth below the root shows the same prefix with no extra indent.
            Display("0", "|--");
        }
    }
    private void Display(string parentid, string space)
    {
        // parentid is placed into the SQL text unquoted, and the callers pass "0" or a classid
        // read from this same table.
        string sqlstr = "Select * From DB_Newsclass Where parentid =" + parentid + " and visible=true and classname<>'' Order By classorder";
        DataTable dt;
        dt = new DataTable();
        dt = access.GreatDs(sqlstr).Tables[0];
        // An empty result writes nothing, which ends the recursion at leaf categories.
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
                // Amount is compared as text, so only the exact string "0" counts as empty. A null
                // Amount gives "" and still takes this branch when returnnewtype allows it.
                if (MyRow["Amount"].ToString() != "0" && re.returnnewtype("0", MyRow["classid"].ToString(), "1") != "0")
                {
                    String display;
                    display = "none";
                    // The row starts hidden and is rendered open only when both cookies exist,
                    // TreesId equals this classid and actions is the empty string. With TreesId=5
                    // and actions="", only tr_5 opens, and the row of category 5's parent stays
                    // hidden.
                    if (Request.Cookies["TreesId"] != null && Request.Cookies["actions"] != null)
                    {

                        if (Request.Cookies["TreesId"].Value == MyRow["classid"].ToString() && Request.Cookies["actions"].Value == "")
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
                        Label2.Text += "<table width=100% border=0 cellspacing=0 cellpadding=0><tr><td align='left' height=38  background='images/leftbg.gif'>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<a href=javascript:open_menu(tr_" + MyRow["classid"].ToString() + ");setCookie('TreesId'," + MyRow["classid"].ToString() + ");setCookie('actions',tr_" + MyRow["classid"].ToString() + ".style.display);  class='menu02'>";
                        Label2.Text += MyRow["classname"].ToString();
                        Label2.Text += "</a></td></tr><tr id='tr_" + MyRow["classid"].ToString() + "' style='display:" + display + "; '><td align='left'>";
                    }
                    else
                    {
                        Label2.Text += "<table width=100% border=0 cellspacing=0 cellpadding=0><tr><td height=28 align=left>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" + space + "<a href=javascript:open_menu(tr_" + MyRow["classid"].ToString() + ");setCookie('TreesId'," + MyRow["classid"].ToString() + ");setCookie('actions',tr_" + MyRow["classid"].ToString() + ".style.display);>";
                        Label2.Text += MyRow["classname"].ToString();
                        Label2.Text += "</a></td></tr><tr id='tr_" + MyRow["classid"].ToString() + "' style='display:" + display + "; '><td align='left'>";
                    }
                    // The children are written between the opening of this category's row and the
                    // closing tags below, so the opening and closing strings must stay paired.
                    Display(MyRow["classid"].ToString(), space + "");
                    if (MyRow["parentid"].ToString() == "0")
                    {
                        Label2.Text += "</td></tr></table>";
                    }
                    else
                    {
                        Label2.Text += "</td></tr></table>";
                    }
                }
                else if (MyRow["parentid"].ToString() == "0")
                {
                    // A root category that fails the test above becomes a single tall header link.
                    // A nested one gets a 95% table with the prefix.
                    Label2.Text += "<table width=100% border=0 cellspacing=1 cellpadding=0><tr bgcolor=" + color + "><td align='left'  height='38' background='images/leftbg.gif'>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<a href='news.aspx?Nid=" + MyRow["classid"].ToString() + "' class='menu02'>";
                    Label2.Text += MyRow["classname"].ToString();
                    Label2.Text += "</a></td></tr></table>";
                }
                else
                {
                    Label2.Text += "<table width=95% border=0 cellspacing=1 cellpadding=0><tr bgcolor=" + color + "><td align='left'  height='28'>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" + space + "<a href='news.aspx?Nid=" + MyRow["classid"].ToString() + "'>";
                    Label2.Text += MyRow["classname"].ToString();
                    Label2.Text += "</a></td></tr></table>";
                }

            }
        }
    }
}

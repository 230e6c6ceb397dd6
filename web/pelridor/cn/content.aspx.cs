/*
 * Renders a content page for the category in the cid query value. Bind reads the category name
 * from DB_Class and builds a left menu of its child categories as HTML table rows. It also fills
 * the public contents and classnames fields, which the markup reads, from fun.menuinfo. A cidd
 * value selects a child category to show in place of the parent.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class pelridor_content : System.Web.UI.Page
{
    public string classname = "";
    public string leftmenu = "";
    public string contents = "";
    public string classnames = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["cid"] != null)
            {
                Bind();
            }
        }
    }

    private void Bind()

    {
        int cid;
        // A cid that is not an integer ends Bind before any query, leaving all four public fields
        // empty.
        if (!int.TryParse(re.replace(Request.QueryString["cid"]), out cid))
        {
            return;
        }
        string s= "select classname from DB_Class where classid=" + cid + "";
        DataTable dt=access.GreatDs(s).Tables[0];
        if (dt.Rows.Count > 0)
        { 
           classname=dt.Rows[0]["classname"].ToString();
        }


        //绑定左侧类别，从DB_class得到父栏目和子栏目
        string type = "select classid,classname,parentid from DB_Class where parentid=" + cid + "";
        DataTable mydsType = access.GreatDs(type).Tables[0];
        if (mydsType.Rows.Count > 0)
        {
            foreach (DataRow row in mydsType.Rows)
            {
                // Each link carries the parent id as cid and the child id as cidd, so a click
                // reloads this page with the same menu and shows the child's content.
                leftmenu += "<tr><td height='28' align='center' bgcolor='#E9EDEC'><a href=content.aspx?cid=" + row["parentid"].ToString() + "&cidd=" + row["classid"].ToString() + " class=menu02>" + row["classname"].ToString() + "</a></td></tr>";
                leftmenu += "<tr><td height='1' bgcolor='#C1CECB'></td></tr>";
            }
        }
        if (Request.QueryString["cidd"] != null)
        {
            contents = fun.menuinfo("", Request.QueryString["cidd"].ToString(), "2", "1");
            classnames = fun.menuinfo("", Request.QueryString["cidd"].ToString(), "1", "1");
        }
        else
        {
           contents = fun.menuinfo("", Request.QueryString["cid"].ToString(), "2", "1");
           classnames = fun.menuinfo("", Request.QueryString["cid"].ToString(), "1", "1");

        }


   
    }
}

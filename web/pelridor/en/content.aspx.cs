/*
 * Builds a category page from the numeric cid query value. It reads the category's English name
 * from DB_Class, lists the child categories as a left-hand menu of links, and takes the body and
 * subtitle from fun.menuinfo. These come from the chosen child (cidd) when one is given, and from
 * the category itself otherwise. The public string fields start empty, Bind fills them, and the
 * markup prints them.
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
        if (!IsPostBack && Request.QueryString["cid"] != null)
        {
            Bind();
        }
    }
    private void Bind()
    {
        int cid;
        if (!int.TryParse(Request.QueryString["cid"], out cid))
        {
            return;
        }
        // cid has passed int.TryParse, so only an integer's digits and sign reach this query text.
        string sql = "select classnameen from DB_Class where classid=" + cid + "";
        DataTable dt = access.GreatDs(sql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            classname = dt.Rows[0]["classnameen"].ToString();
        }
        // Each child row becomes a link back to this page, with the parent as cid and the child as
        // cidd, followed by a one-pixel separator row. With no children, leftmenu stays empty.
        string sqll = "select classid,classnameen,parentid from DB_Class where parentid=" + cid + "";
        DataTable dtt = access.GreatDs(sqll).Tables[0];
        if (dtt.Rows.Count > 0)
        {
            foreach (DataRow dr in dtt.Rows)
            {
                leftmenu += "<tr><td height='28' align='center' bgcolor='#E9EDEC'><a href=content.aspx?cid=" + dr["parentid"].ToString() + "&cidd=" + dr["classid"].ToString() + " class=menu02>" + dr["classnameen"].ToString() + "</a></td></tr>";
                leftmenu += "<tr><td height='1' bgcolor='#C1CECB'></td></tr>";

            }
        }
        // When cidd is not numeric, Bind returns here. By then classname and leftmenu are already
        // set, but contents and classnames are not, so both stay empty.
        if (Request.QueryString["cidd"] != null)
        {
            int cidd;
            if (!int.TryParse(Request.QueryString["cidd"], out cidd))
            {
                return;
            }
            contents = fun.menuinfo("", cidd.ToString(), "2", "3");
            classnames = fun.menuinfo("", cidd.ToString(), "1", "3");
        }
        else
        {
            contents = fun.menuinfo("", cid.ToString(), "2", "3");
            classnames = fun.menuinfo("", cid.ToString(), "1", "3");
        }

    }
}

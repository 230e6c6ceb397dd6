/*
 * Renders a content page for the class given by cid. Bind looks up the class name and builds HTML
 * rows for the child classes as a left menu. It then fetches the body and title through
 * fun.menuinfo, taking cidd over cid when cidd is present. The public fields start empty for the
 * markup to output, and they stay empty when cid is missing or not an integer.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class web_02_cn_content : System.Web.UI.Page
{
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
    public string classname = "";
    public string leftmenu = "";
    public string contents = "";
    public string classnames = "";
    private void Bind()
    {
        int cid;
        // Only the parsed integer form of cid goes into the SQL. A non-numeric cid returns with
        // every field still empty.
        if (!int.TryParse(Request.QueryString["cid"], out cid))
        {
            return;
        }
        string strSqls = "select classnameother from DB_Class where classid=" + cid.ToString() + "";
        DataTable dts = new DataTable();
        dts = access.GreatDs(strSqls).Tables[0];
        if (dts.Rows.Count > 0)
        {
            classname = dts.Rows[0]["classnameother"].ToString();
        }
        string strSse = "select classid,classnameother,parentid from DB_Class where parentid=" + cid.ToString() + "";
        DataTable dtss = new DataTable();
        dtss = access.GreatDs(strSse).Tables[0];
        if (dtss.Rows.Count > 0)
        {
            foreach (DataRow dr in dtss.Rows)
            {
                // Each child link carries its parentid as cid, so the menu stays the parent's
                // while cidd selects the child. For example, parent 5 with child 12 gives
                // content.aspx?cid=5&cidd=12.
                leftmenu += "<tr><td align=left>&nbsp;&nbsp;&nbsp;&nbsp;<a href=content.aspx?cid=" + dr["parentid"].ToString() + "&cidd=" + dr["classid"].ToString() + " class=menu>" + dr["classnameother"].ToString() + "</a></td></tr>";
            }
        }
        // The call with "2" fills contents and the call with "1" fills classnames. The id passed
        // is cidd when present, otherwise cid.
        if (Request.QueryString["cidd"] != null)
        {
            contents = fun.menuinfo("", Request.QueryString["cidd"].ToString(), "2", "4");
            classnames = fun.menuinfo("", Request.QueryString["cidd"].ToString(), "1", "4");
        }
        else
        {
            contents = fun.menuinfo("", Request.QueryString["cid"].ToString(), "2", "4");
            classnames = fun.menuinfo("", Request.QueryString["cid"].ToString(), "1", "4");
        }
    }
}

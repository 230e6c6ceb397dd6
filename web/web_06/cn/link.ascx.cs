/*
 * Fills DropDownList1 with the visible DB_Link rows in linkorder, each showing linkname with
 * linkurl as its value. Choosing an entry opens that value in a new window.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class web_06_link : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        DropDownList1.Attributes["onchange"] = "javascript:window.open(this.options[this.selectedIndex].value);";

        if (!IsPostBack)
        {
            linkbind();
        }
    }
    private void linkbind()
    {
        string sql;
        DataTable rs;
         sql = "select * from DB_Link where visible=true order by linkorder";
        rs = new DataTable();
        rs = access.GreatDs(sql).Tables[0];
        // Items are added only on the first request, and with no visible links the list stays
        // empty.
        if (rs.Rows.Count > 0)
        {
            foreach (DataRow dr in rs.Rows)
            {
                DropDownList1.Items.Add(new ListItem(dr["linkname"].ToString(), dr["linkurl"].ToString()));
            }
        }
      
    }
}

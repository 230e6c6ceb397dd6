/*
 * Lists the visible, named DB_Class rows with parentid 2 in DataList1, querying only on the first
 * request. DataList_ItemDataBound then links every item whose HyperLink1 is empty to
 * services.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class web_06_left_services : System.Web.UI.UserControl
{
   
    protected void Page_Load(object sender, EventArgs e)
    {


        if (!IsPostBack)
        {
            Bind();
        }
    }
    private void Bind()
    {
        string sql = "select * from DB_Class where parentid=2 and classname<>'' and visible=true order by classorder";
        DataSet ds = access.GreatDs(sql);
        DataList1.DataSource = ds;
        DataList1.DataBind();
    }
    public void DataList_ItemDataBound(Object sender, DataListItemEventArgs e)
    {

        // Only data and alternating items are handled; header, footer and separator items pass
        // through unchanged.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {

            HyperLink HyperLink1 = (HyperLink)e.Item.FindControl("HyperLink1");
            Label classid = (Label)e.Item.FindControl("classid");
            // An existing NavigateUrl is kept. For a classid label of 8, an empty one becomes
            // services.aspx?sid=8.
            if (HyperLink1.NavigateUrl == "")
            {
                HyperLink1.NavigateUrl = "services.aspx?sid=" + classid.Text + "";
            }
        }
    }
}

/*
 * Lists the visible, named DB_Class rows with parentid 26 in DataList1, querying only on the first
 * request. DataList_ItemDataBound then links every item whose HyperLink1 is empty to
 * resources.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class web_06_left_resources : System.Web.UI.UserControl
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
        string sql = "select * from DB_Class where parentid=26 and classname<>'' and visible=true order by classorder";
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
            // A NavigateUrl already set on the item is kept. For a classid label of 27, an empty
            // one becomes resources.aspx?rid=27.
            if (HyperLink1.NavigateUrl.ToString() == "")
            {
                HyperLink1.NavigateUrl = "resources.aspx?rid=" + classid.Text + "";
            }
        }
    }
}

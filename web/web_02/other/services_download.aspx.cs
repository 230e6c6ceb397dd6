/*
 * Lists downloadable DB_Download rows in productsList when its page changes and builds each item's
 * link. Visitors with a Session username also see rows marked isuser, while others see only rows
 * with isuser=false.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CustomList;

public partial class web_02_cn_services_download : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
       

    }
    protected void PageChanged(object sender, DataGridPageChangedEventArgs e)
    {
        productsList.CurrentPageIndex = e.NewPageIndex;//新的定位
        string sql;
        if (Session["username"] != null)
        {
            sql = "SELECT * FROM DB_Download WHERE  visible=true and downloadnameother<>'' order by downloadorder";
        }
        else
        {
            sql = "SELECT * FROM DB_Download WHERE  visible=true and downloadnameother<>'' and isuser=false order by downloadorder";
        }
        DataTable dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];

        productsList.DataSource = dt.DefaultView;
        productsList.DataBind();
    }

    public void DataList_ItemDataBound(Object sender, DataListItemEventArgs e)
    {
        // Header, footer and separator items are skipped; the lookups below run only on data
        // items.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            HyperLink HyperLink1 = (HyperLink)e.Item.FindControl("HyperLink1");
            Label Labelfiles = (Label)e.Item.FindControl("Labelfiles");
            // An empty link URL falls back to the Labelfiles text as the target; otherwise the
            // stored value is taken as a file name under ../../uploadfile/download/, e.g. a.pdf
            // becomes ../../uploadfile/download/a.pdf.
            if (HyperLink1.NavigateUrl == "")
            {
                HyperLink1.NavigateUrl = Labelfiles.Text;
            }
            else
            {
                HyperLink1.NavigateUrl = "../../uploadfile/download/" + HyperLink1.NavigateUrl;
            }
        }
    }
}

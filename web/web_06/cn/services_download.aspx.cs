/*
 * Lists visible DB_Download entries with non-empty names in productsList, ordered by
 * downloadorder. Page_Load binds nothing, so the grid is filled only when PageChanged runs.
 * Visitors with Session username set see every such entry, and others see only rows with isuser
 * false. DataList_ItemDataBound turns each item's link into a usable address.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class web_06_services_download : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        
    }


    #region "设置属性"
    protected void PageChanged(Object sender, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
    {
        // The page index is set first so the rebind shows the requested page.
        productsList.CurrentPageIndex = e.NewPageIndex;
        string selectstr;
        // A set Session username is the same sign-in test users_ps.aspx uses.
        if (Session["username"] != null)
        {
            selectstr = "SELECT * FROM DB_Download WHERE  visible=true and downloadname<>'' order by downloadorder";
        }
        else
        {
            selectstr = "SELECT * FROM DB_Download WHERE  visible=true and downloadname<>'' and isuser=false order by downloadorder";
        }
        DataTable selectModel = new DataTable();
        selectModel = access.GreatDs(selectstr).Tables[0];
      
        productsList.DataSource = selectModel.DefaultView;
        productsList.DataBind();

       
    }

    public void DataList_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        // Only data items have these controls.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            HyperLink HyperLink1 = (HyperLink)e.Item.FindControl("HyperLink1");
            Label Labelfiles = (Label)e.Item.FindControl("Labelfiles");
            // An empty link takes Labelfiles's text as its address. Otherwise the value is a file
            // name under the upload folder, so "a.zip" becomes "../../uploadfile/download/a.zip".
            if (HyperLink1.NavigateUrl == "")
                HyperLink1.NavigateUrl = Labelfiles.Text;
            else
                HyperLink1.NavigateUrl = "../../uploadfile/download/" + HyperLink1.NavigateUrl + "";
        }

    }
    #endregion
}

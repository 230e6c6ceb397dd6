/*
 * Shows the visible DB_Job entries with non-empty names in productsList, ordered by joborder.
 * Page_Load binds nothing, so the grid is filled only when PageChanged handles a page change.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class web_06_resources_02 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        
    }

    #region "属性设置"
    protected void PageChanged(Object sender, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
    {
        // The new page index is set before binding so DataBind shows that page. The whole list is
        // queried again on every page change.
        productsList.CurrentPageIndex = e.NewPageIndex;

     

       

        string selectstr = "SELECT * FROM DB_Job WHERE  visible=true and jobname<>'' order by joborder";
        DataTable selectModel = new DataTable();
        selectModel = access.GreatDs(selectstr).Tables[0];
      
        productsList.DataSource = selectModel.DefaultView;
        productsList.DataBind();

       
    }
    #endregion
}

/*
 * Lists downloadable files eight per page. Users with a username in session see every visible
 * download, while others see only those with isuser=false. Paging uses labNowPage for the 1-based
 * current page and labCount for the page count, and each navigation handler updates labNowPage and
 * calls bind again. DataList_ItemDataBound turns each bound file name into a link under the upload
 * folder.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
public partial class pelridor_services_download : System.Web.UI.Page
{  
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            bind();
        }
    }
    private void bind()
    {
        int i = Convert.ToInt32(labNowPage.Text);
        string sql;
        PagedDataSource objPage = new PagedDataSource();
        // The session check alone decides whether member-only rows (isuser=true) are included.
        if (Session["username"] != null)
        {
            sql = "SELECT * FROM DB_Download WHERE  visible=true and downloadnameother<>'' order by downloadorder";
        }
        else {
            sql = "SELECT * FROM DB_Download WHERE  visible=true and downloadnameother<>'' and isuser=false order by downloadorder";
        }
        DataTable dt;
        dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];
        // The message is set, and the list then binds with no items.
        if (dt.Rows.Count == 0)
        {
            Label1.Text = "No Downloadfile.";
        }
        objPage.DataSource = dt.DefaultView;
        objPage.AllowPaging = true;
        objPage.PageSize = 8;
        // The label's page number is 1-based and the index is 0-based, so page 2 becomes index 1.
        objPage.CurrentPageIndex = i - 1;
        lnkbtnPrve.Enabled = true;
        lnkbtnTop.Enabled = true;
        lnkbtnNext.Enabled = true;
        lnkbtnLast.Enabled = true;
        DropDownList2.Items.Clear();
        for (int r = 1; r <= objPage.PageCount; r++)
        {
            ListItem item = new ListItem("" + r.ToString() + "", r.ToString());
            DropDownList2.Items.Add(item);
            if (r == i)
            {
                DropDownList2.SelectedValue = r.ToString();
            }
        }
        if (i == 1)
        {
            lnkbtnTop.Enabled = false;
            lnkbtnPrve.Enabled = false;
        }
        // When there is only one page, this and the check above together disable all four links.
        if (i == objPage.PageCount)
        {
            lnkbtnNext.Enabled = false;
            lnkbtnLast.Enabled = false;
        }
        labCount.Text = System.Convert.ToString(objPage.PageCount);
        DataList1.DataSource = objPage;
        DataList1.DataKeyField = "downloadid";
        DataList1.DataBind();
    }

    protected void lnkbtnTop_Click(object sender, EventArgs e)
    {
        labNowPage.Text = "1";
        bind();
    }
    protected void lnkbtnPrve_Click(object sender, EventArgs e)
    {
        labNowPage.Text = Convert.ToString(Convert.ToInt32(labNowPage.Text) - 1);
        bind();
    }
    protected void lnkbtnNext_Click(object sender, EventArgs e)
    {
        labNowPage.Text = Convert.ToString(Convert.ToInt32(labNowPage.Text) + 1);
        bind();
    }
    protected void lnkbtnLast_Click(object sender, EventArgs e)
    {
        // Jumps to the page count written by the last bind.
        labNowPage.Text = labCount.Text;
        bind();
    }
    protected void DropDownList2_SelectedIndexChanged(object sender, EventArgs e)
    {
        labNowPage.Text = DropDownList2.SelectedValue.ToString();
        bind();
    }


    public void DataList_ItemDataBound(Object sender, DataListItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {

            HyperLink h1 = (HyperLink)e.Item.FindControl("HyperLink1");
            Label lb = (Label)e.Item.FindControl("Labelfiles");
            // With no file name bound to the link, the Labelfiles text is used as the whole
            // address.
            if (h1.NavigateUrl == "")
            {
                h1.NavigateUrl = lb.Text;
            }
            else
            {
                // A bound name such as abc.zip becomes ../../uploadfile/download/abc.zip, relative
                // to this page.
                h1.NavigateUrl = "../../uploadfile/download/" + h1.NavigateUrl;
            }
        }
    }
}

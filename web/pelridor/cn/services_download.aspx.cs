/*
 * Shows a paged list of visible downloads, eight per page, with first, previous, next and last
 * links and a page drop-down. The current page lives in the labNowPage label and the page total in
 * labCount, so each navigation handler writes labNowPage and calls bind. bind then rebuilds the
 * list, the drop-down and the link states. Users with Session "username" also see entries whose
 * isuser is true.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Web.Mail;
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
        // labNowPage must hold an integer; it is the 1-based page, turned into the 0-based
        // CurrentPageIndex below.
        int pg = Convert.ToInt32(labNowPage.Text);

        PagedDataSource objPds = new PagedDataSource();
        string sql;

        if (Session["username"] != null)
        {
            sql = "SELECT * FROM DB_Download WHERE  visible=true and downloadname<>'' order by downloadorder";
        }
        else
        {
            sql = "SELECT * FROM DB_Download WHERE  visible=true and downloadname<>'' and isuser=false order by downloadorder";
        }
        DataTable Dt = new DataTable();
        Dt = access.GreatDs(sql).Tables[0];
        if (Dt.Rows.Count == 0)
        {
            Label1.Text = "暂时未发布下载信息。";
        }
        objPds.DataSource = Dt.DefaultView;

        objPds.AllowPaging = true;
        objPds.PageSize = 8;
        objPds.CurrentPageIndex = pg - 1;

        lnkbtnPrve.Enabled = true;
        lnkbtnTop.Enabled = true;
        lnkbtnNext.Enabled = true;
        lnkbtnLast.Enabled = true;
        DropDownList2.Items.Clear();

        // The drop-down is cleared and refilled on every call with one "第n页" entry valued n per
        // page, and the entry for the current page is selected.
        for (int i = 1; i <= objPds.PageCount; i++)
        {
            ListItem l = new ListItem("第" + i.ToString() + "页", i.ToString());
            DropDownList2.Items.Add(l);
            if (i == pg)
            {
                DropDownList2.SelectedValue = i.ToString();
            }
        }

        if (pg == 1)
        {
            lnkbtnTop.Enabled = false;
            lnkbtnPrve.Enabled = false;
        }

        // With a single page both checks match, so all four links end up disabled.
        if (pg == objPds.PageCount)
        {
            lnkbtnNext.Enabled = false;
            lnkbtnLast.Enabled = false;
        }

        labCount.Text = Convert.ToString(objPds.PageCount);

        DataList1.DataSource = objPds;
        this.DataList1.DataKeyField = "downloadid";
        DataList1.DataBind();
    }
    protected void lnkbtnTop_Click(object sender, EventArgs e)
    {
        labNowPage.Text = "1";
        bind();
    }
    protected void lnkbtnPrve_Click(object sender, EventArgs e)
    {
        // The previous and next handlers do no range check of their own and rely on bind having
        // disabled the links at either end.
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

        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            HyperLink hp = (HyperLink)e.Item.FindControl("HyperLink1");
            Label la = (Label)e.Item.FindControl("Labelfiles");

            // An empty stored link falls back to the text of Labelfiles; any other value is
            // treated as a file name under ../../uploadfile/download/.
            if (hp.NavigateUrl == "")
            {
                hp.NavigateUrl = la.Text;
            }
            else
            {
                hp.NavigateUrl = "../../uploadfile/download/" + hp.NavigateUrl;
            }


        }
    }

}

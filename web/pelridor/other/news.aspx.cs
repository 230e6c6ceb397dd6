/*
 * Lists visible news items eight per page, filtered by the news types derived from the Nid request
 * value, with first, previous, next and last links and a page drop-down. The current 1-based page
 * number is kept in labNowPage's text and the page count in labCount. Each navigation handler
 * changes labNowPage and calls bind again, which re-queries DB_News and rebuilds the list.
 * DataList_ItemDataBound points item links at news_01.aspx unless they already contain
 * re.model("").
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

public partial class pelridor_news : System.Web.UI.Page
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
        string newstype;
        int nid;
        // Request searches the query string, form, cookies and server variables; if Nid is absent,
        // non-numeric or 0, the page uses type "0" and the plain breadcrumb.
        if (Request["Nid"] != null && int.TryParse(Request["Nid"].ToString(), out nid))
        {
            if (nid != 0)
            {
                // This result is spliced unquoted into the IN list below, so it must be SQL list
                // text.
                newstype = re.returnnewstype("0", nid.ToString());
                Labeltitle.Text = "&nbsp;&nbsp;位置：Home » ニュース »  " + fun.newsclass("", nid.ToString(), "1", "4");
                Labela.Text = " " + fun.newsclass("", nid.ToString(), "1", "4");
            }
            else
            {
                newstype = re.returnnewstype("0", "0");
                Labeltitle.Text = "&nbsp;&nbsp;位置：Home » ニュース ";
                Labela.Text = "ニュース";
            }
        }
        else
        {
            newstype = re.returnnewstype("0", "0");
            Labeltitle.Text = "&nbsp;&nbsp;位置：Home » ニュース ";
            Labela.Text = "ニュース";
        }

        // Convert.ToInt32 throws if the label does not hold a number.
        int i = Convert.ToInt32(labNowPage.Text);
        string sql;
        PagedDataSource objPage = new PagedDataSource();
        sql ="SELECT * FROM DB_News WHERE typeid in(" + newstype + ") and visible=true and newsnameother<>'' order by newsorder,updatetime desc";
        DataTable dt;
        dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];
        // The message is set but paging still runs, so the list simply binds empty.
        if (dt.Rows.Count == 0)
        {
            Label1.Text = "No News.";
        }
        objPage.DataSource = dt.DefaultView;
        objPage.AllowPaging = true;
        objPage.PageSize = 8;
        // PagedDataSource counts pages from zero, so page 3 becomes index 2.
        objPage.CurrentPageIndex = i - 1;
        lnkbtnPrve.Enabled = true;
        lnkbtnTop.Enabled = true;
        lnkbtnNext.Enabled = true;
        lnkbtnLast.Enabled = true;
        DropDownList1.Items.Clear();
        // Rebuilds one drop-down item per page: 20 rows at 8 per page gives PageCount 3 and items
        // 1, 2, 3, with the current page selected.
        for (int r = 1; r <= objPage.PageCount; r++)
        {
            ListItem item = new ListItem("" + r.ToString() + "", r.ToString());
            DropDownList1.Items.Add(item);
            if (r == i)
            {
                DropDownList1.SelectedValue = r.ToString();
            }
        }
        if (i == 1)
        {
            lnkbtnTop.Enabled = false;
            lnkbtnPrve.Enabled = false;
        }
        // With a single page both checks hold, disabling all four links.
        if (i == objPage.PageCount)
        {
            lnkbtnNext.Enabled = false;
            lnkbtnLast.Enabled = false;
        }
        labCount.Text = System.Convert.ToString(objPage.PageCount);
        DataList1.DataSource = objPage;
        DataList1.DataKeyField = "newsid";
        DataList1.DataBind();
    }

    protected void lnkbtnTop_Click(object sender, EventArgs e)
    {
        labNowPage.Text = "1";
        bind();
    }
    protected void lnkbtnPrve_Click(object sender, EventArgs e)
    {
        // No lower bound is checked here; the disabled links at page 1 keep this from being
        // reached there.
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
        // labCount holds the page count written by the last bind.
        labNowPage.Text = labCount.Text;
        bind();
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        labNowPage.Text = DropDownList1.SelectedValue.ToString();
        bind();
    }

    public void DataList_ItemDataBound(Object sender, DataListItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            HyperLink h1 = (HyperLink)e.Item.FindControl("HyperLink1");
            Label tp = (Label)e.Item.FindControl("typeid");
            Label lid = (Label)e.Item.FindControl("newsid");
            // Empty links and links without the re.model("") text are rewritten; others are left
            // as bound.
            if (h1.NavigateUrl == "" || h1.NavigateUrl.IndexOf(re.model("")) == -1)
            {
                // Built from the typeid and newsid labels in the item template.
                h1.NavigateUrl = "news_01.aspx?Nid=" + tp.Text + "&id=" + lid.Text;
            }
        }
    }
}

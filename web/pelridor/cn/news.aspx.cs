/*
 * Lists the news items of one category, or of the root category, eight to a page, with first,
 * previous, next and last links and a page drop-down. The current 1-based page number is kept in
 * the labNowPage label. Each navigation handler rewrites that label and calls bind again, which
 * queries DB_News afresh, rebuilds the pager controls and rebinds DataList1. The category comes
 * from the Nid request value, which re.returnnewstype turns into the type id list the query
 * filters on.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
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
        string typeid;
        // A missing Nid and a Nid of "0" both use re.returnnewstype("0", "0") and the root
        // breadcrumb; any other value also appends fun.newsclass output for that id to both
        // labels.
        if(Request["Nid"]!=null)
        {
            if (Request["Nid"].ToString()!="0")
            {
                // The returned text goes inside IN ( ) in the query, so it must be a single id or
                // a comma-separated list of ids.
                typeid = re.returnnewstype("0", Request["Nid"].ToString());
                Labeltitle.Text = "&nbsp;&nbsp;所在位置：首页 » 新闻中心 »  " + fun.newsclass("", Request.QueryString["Nid"].ToString(), "1", "1");
                Labela.Text = " " + fun.newsclass("", Request.QueryString["Nid"].ToString(), "1", "1");
            }
            else
            {
                typeid = re.returnnewstype("0", "0");
                Labeltitle.Text = "&nbsp;&nbsp;所在位置：首页 » 新闻中心 ";
                Labela.Text = "新闻中心";
            }
        }
        else
        {
            typeid = re.returnnewstype("0", "0");
            Labeltitle.Text = "&nbsp;&nbsp;所在位置：首页 » 新闻中心 ";
            Labela.Text = "新闻中心";
        }
        int pageno;
        // Convert.ToInt32 throws if labNowPage does not hold a number.
        pageno = Convert.ToInt32(labNowPage.Text);
        PagedDataSource objPds = new PagedDataSource();

        // Hidden rows and rows with an empty newsname are left out. Rows are sorted by newsorder
        // first, and the newest updatetime comes first among rows with equal newsorder.
        string str = "SELECT * FROM DB_News WHERE typeid in(" + typeid + ") and visible=true and newsname<>'' order by newsorder,updatetime desc";
        DataTable dtable = new DataTable();
        dtable = access.GreatDs(str).Tables[0];
        // An empty result only sets the notice text; the pager and the list below still bind.
        if (dtable.Rows.Count == 0)
        {
            Label1.Text = "本类暂时未发布新闻。";
        }
        objPds.DataSource = dtable.DefaultView;
        objPds.AllowPaging = true;
        // With 20 matching rows, PageCount is 3, holding 8, 8 and 4 items.
        objPds.PageSize = 8;
        // CurrentPageIndex is zero-based, so page 1 maps to index 0.
        objPds.CurrentPageIndex = pageno - 1;
        ////首页按钮
        lnkbtnPrve.Enabled = true;
        lnkbtnTop.Enabled = true;
        //尾页按钮
        lnkbtnNext.Enabled = true;
        lnkbtnLast.Enabled = true;

        DropDownList1.Items.Clear();
        // The drop-down is cleared and rebuilt on every bind, with one item per page whose value
        // is the page number, and the current page is selected.
        for (int i = 1; i <= objPds.PageCount; i++)
        {
            ListItem item = new ListItem("第" + i.ToString() + "页", i.ToString());
            DropDownList1.Items.Add(item);
            if (i == pageno)
            {
                DropDownList1.SelectedValue = i.ToString();
            }
        }
        // These two checks are independent, so when there is only one page, all four navigation
        // links end up disabled.
        if (pageno == 1)
        {
            lnkbtnTop.Enabled = false;
            lnkbtnPrve.Enabled = false;
        }
        if (pageno == objPds.PageCount)
        {
            lnkbtnNext.Enabled = false;
            lnkbtnLast.Enabled = false;
        }
        // labCount stores the page count so that lnkbtnLast_Click can jump to it.
        labCount.Text = Convert.ToString(objPds.PageCount);
        DataList1.DataSource = objPds;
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
        // Disabling the previous link on page 1 is what keeps this decrement from going below 1.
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
        // Uses the page count that the last bind wrote into labCount.
        labNowPage.Text = labCount.Text;
        bind();
    }

    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The item value is the page number itself, so it can be copied into labNowPage as it is.
        labNowPage.Text = DropDownList1.SelectedValue.ToString();
        bind();
    }

    public void DataList_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            HyperLink hLink1 = (HyperLink)e.Item.FindControl("HyperLink1");
            Label id1 = (Label)e.Item.FindControl("typeid");
            Label id2 = (Label)e.Item.FindControl("newsid");
            // A link that already holds a URL containing re.model("") is kept; an empty or other
            // URL is replaced with a news_01.aspx link built from the row's typeid and newsid
            // labels.
            if (hLink1.NavigateUrl == "" || hLink1.NavigateUrl.IndexOf(re.model("")) == -1)
            {
                hLink1.NavigateUrl = "news_01.aspx?Nid=" + id1.Text + "&id=" + id2.Text ;
            }
        }
    }
        
}

/*
 * News listing page. bind sets the heading from Nid, PageChanged rebuilds the news grid for the
 * requested page, and DataList_ItemDataBound points each item's link at news_01.aspx. A missing
 * Nid or a Nid of "0" gets the default heading and re.returnnewstype("0","0"). Any other Nid gets
 * the heading and type list for that value.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class web_02_cn_news : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Only the heading is set here. In this class productsList is bound only in
            // PageChanged.
            bind();
        }
    }
    private void bind()
    {
        if (Request["Nid"] != null)
        {
            // Request["Nid"] also searches form, cookie and server variables, but the heading
            // lookup reads only the query string.
            if (Request["Nid"].ToString() != "0")
            {
                Labeltitle.Text = fun.newsclass("", Request.QueryString["Nid"].ToString(), "1", "4");
            }
            else
            {
                Labeltitle.Text = "ニュース";
            }
        }
        else
        {
            Labeltitle.Text = "ニュース";
        }
    }
    protected void PageChanged(object sender, DataGridPageChangedEventArgs e)
    {
        // The new page index must be set before DataBind, so the grid shows that slice of the full
        // result.
        productsList.CurrentPageIndex = e.NewPageIndex;
        string str, b;
        if (Request["Nid"] != null)
        {
            if (Request["Nid"].ToString() != "0")
            {
                b = re.returnnewstype("0", Request["Nid"].ToString());
            }
            else
            {
                b = re.returnnewstype("0", "0");
            }
        }
        else
        {
            b = re.returnnewstype("0", "0");
        }
        // b is placed inside IN(...) as returned, so the value from re.returnnewstype forms the
        // list of type ids. Only visible items with a non-empty newsnameother are selected,
        // ordered by newsorder and then by newest update.
        str = "SELECT * FROM DB_News WHERE typeid in(" + b + ") and visible=true and newsnameother<>'' order by newsorder,updatetime desc";
        DataTable dt = new DataTable();
        dt = access.GreatDs(str).Tables[0];
        productsList.DataSource = dt.DefaultView;
        productsList.DataBind();
    }
    public void DataList_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            HyperLink img = (HyperLink)e.Item.FindControl("HyperLink1");
            Label lbtypeid = (Label)e.Item.FindControl("typeid");
            Label lbid = (Label)e.Item.FindControl("newsid");
            // Same rule as the product list. An existing link containing re.model("") is kept;
            // otherwise a news_01.aspx link is built from the item's type and news ids.
            if (img.NavigateUrl == "" || img.NavigateUrl.IndexOf(re.model("")) == -1)
            {
                img.NavigateUrl = "news_01.aspx?Nid=" + lbtypeid.Text + "&id=" + lbid.Text;
            }
        }
    }
}

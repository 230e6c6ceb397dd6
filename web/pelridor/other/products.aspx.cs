/*
 * Lists visible products twelve per page, narrowed by a typeid request value and optionally by a
 * keyname search term. bind sets the breadcrumb labels and the type list, then builds the
 * DB_Product query and binds a PagedDataSource to DataList1. Paging follows the same pattern as
 * the other list pages: labNowPage holds the 1-based current page, labCount the page count, and
 * each navigation handler updates labNowPage and calls bind again. DataList_ItemDataBound points
 * both item links at products_01.aspx.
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

public partial class pelridor_products : System.Web.UI.Page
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
        string ctype, type;
        int typeid;
        // An absent, non-numeric or zero typeid falls back to type "0" and the generic breadcrumb.
        if (Request["typeid"] != null && int.TryParse(Request["typeid"].ToString(), out typeid))
        {
            if (typeid != 0)
            {
                // The "2" variant of productclass fills Labeltype, while the "1" variant below
                // fills the breadcrumb.
                type = "" + fun.productclass("", typeid.ToString(), "2", "4");
                ctype = re.returntype("0", typeid.ToString());

                Labeltitle.Text = "&nbsp;&nbsp;位置：Home » プロダ » " + fun.productclass("", typeid.ToString(), "1", "4");
                Labela.Text = " " + fun.productclass("", typeid.ToString(), "1", "4");
                Labeltype.Text = type;
                // Label1 stays hidden for the rest of the request, so the "No Products." text set
                // later is not shown for such a type.
                if (type.ToString() != "")
                {
                    Label1.Visible = false;
                }
            }
            else
            {
                ctype = re.returntype("0", "0");
                Labeltitle.Text = "&nbsp;&nbsp;位置：Home » プロダ  ";
                Labela.Text = "プロダ";
            }
        }
        else
        {
            ctype = re.returntype("0", "0");
            Labeltitle.Text = "&nbsp;&nbsp;位置：Home » プロダ ";
            Labela.Text = "プロダ";
        }
        // Any keyname value, even an empty one, replaces the breadcrumb with the search label.
        if (Request["keyname"] != null)
        {

            Labeltitle.Text = "&nbsp;&nbsp;位置：Home » 調査";
            Labela.Text = "調査";
        }

        int i = Convert.ToInt32(labNowPage.Text);
        PagedDataSource objPage = new PagedDataSource();
        // ctype is spliced unquoted into the IN list, so it must be SQL list text.
        string sql = "SELECT * FROM DB_Product WHERE typeid in (" + ctype +") and productnameother<>''";
        if (Request["keyname"] != null)
        {
            // The term is added only when re.replace leaves it non-empty, and it matches a
            // substring of either productnameother or productcode.
            if (re.replace(Request["keyname"].ToString()) != "")
            {
                sql = sql + " and (productnameother like '%" + re.replace(Request["keyname"].ToString()) + "%' or productcode like '%" + re.replace(Request["keyname"].ToString()) + "%')";
            }
        }
        // Appended after the optional search clause, so the visibility filter and ordering apply
        // in both cases.
        sql = sql + " and visible=true order by productorder,updatetime desc";
        DataTable dt;
        dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];
        // Both branches do the same thing: show the message when no rows come back.
        if (Request["keyname"] != null)
        {
            if (dt.Rows.Count == 0)
            {
                Label1.Text = "No Products.";
            }
        }
        else
        {
            if (dt.Rows.Count == 0)
            {
                Label1.Text = "No Products.";
            }
        }
        objPage.DataSource = dt.DefaultView;
        objPage.AllowPaging = true;
        // For example, 30 products give 3 pages, and the last page shows 6 items.
        objPage.PageSize = 12;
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
        // On the first page Top and Previous are disabled; on the last page Next and Last are
        // disabled below.
        if (i == 1)
        {
            lnkbtnTop.Enabled = false;
            lnkbtnPrve.Enabled = false;
        }
        if (i == objPage.PageCount)
        {
            lnkbtnNext.Enabled = false;
            lnkbtnLast.Enabled = false;
        }
        labCount.Text = System.Convert.ToString(objPage.PageCount);
        DataList1.DataSource = objPage;
        DataList1.DataKeyField = "productid";
        DataList1.DataBind();
    }

    protected void lnkbtnTop_Click(object sender, EventArgs e)
    {
        labNowPage.Text = "1";
        bind();
    }
    protected void lnkbtnPrve_Click(object sender, EventArgs e)
    {
        // Only the disabled links keep this from going below 1 or past the page count.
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
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            HyperLink h1 = (HyperLink)e.Item.FindControl("HyperLink1");
            HyperLink h2 = (HyperLink)e.Item.FindControl("HyperLink2");
            Label tp = (Label)e.Item.FindControl("typeid");
            Label lid = (Label)e.Item.FindControl("productid");
            // Both links get the same detail address, built from the item's typeid and productid
            // labels.
            if (h1.NavigateUrl == "" || h1.NavigateUrl.IndexOf(re.model("")) == -1)
            {
                h1.NavigateUrl = "products_01.aspx?typeid=" + tp.Text + "&pid=" + lid.Text;
            }
            if (h2.NavigateUrl == "" || h2.NavigateUrl.IndexOf(re.model("")) == -1)
            {
                h2.NavigateUrl = "products_01.aspx?typeid=" + tp.Text + "&pid=" + lid.Text;
            }
        }
    }
}

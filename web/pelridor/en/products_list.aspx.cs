/*
 * Lists products in pages of 8, either for a category from the typeid request value or all visible
 * products. The current one-based page lives in labNowPage and the count in labCount, so both
 * survive postbacks. Each navigation handler updates labNowPage and calls bind. bind queries
 * again, fills the dropdown with pages 1 to PageCount and enables or disables the four links from
 * that page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.OleDb;
using System.Web.Management;
using System.DirectoryServices;
using System.Data.SqlClient;

public partial class pelridor_products_list : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            bind();

        }
    }
    void bind()
    {
        int p = Convert.ToInt32(labNowPage.Text);
        PagedDataSource pds = new PagedDataSource();
        string sql;
        // With typeid, the rows are limited to the types from re.returnproducttype and to products
        // with an English name. Without typeid, every visible product is listed, including those
        // with an empty English name.
        if (Request["typeid"] != null)
        {
            string where;
            if (Request["typeid"].ToString() != "0")
            {
                where = re.returnproducttype("0", Request["typeid"].ToString());
                Labeltitle.Text = "&nbsp;&nbsp;Location：Home » Products »  " + fun.productclass("", Request.QueryString["typeid"].ToString(), "1", "3");
                Labela.Text = fun.productclass("", Request.QueryString["typeid"].ToString(), "1", "3");
            }
            else
            {
                where = re.returnproducttype("0", "0");
                Labeltitle.Text = "&nbsp;&nbsp;Location：Home » Products ";
                Labela.Text = "Products";
            }
            // The where text goes into IN(...) unchanged, so it must be a comma-separated id list.
            sql = "SELECT * FROM DB_Product WHERE typeid in("+where+") and visible=true and productnameen<>'' order by productorder ,updatetime desc";
        }
        else
        {
            Labeltitle.Text = "&nbsp;&nbsp;Location：Home » Products ";
            Labela.Text = "Products";
            sql = "SELECT * FROM DB_Product WHERE  visible=true order by productorder ,updatetime desc";
        }
        DataTable dt;
        dt = access.GreatDs(sql).Tables[0];
        if (dt.Rows.Count == 0)
        {
            Label1.Text = "No Products.";
        }
        pds.DataSource = dt.DefaultView;
        pds.AllowPaging = true;
        pds.PageSize = 8;
        // For 17 rows at 8 per page, PageCount is 3 and p = 3 shows only row 17.
        pds.CurrentPageIndex = p - 1;
        lnkbtnPrve.Enabled = true;
        lnkbtnTop.Enabled = true;
        lnkbtnNext.Enabled = true;
        lnkbtnLast.Enabled = true;
        DropDownList1.Items.Clear();
        for (int i = 1; i <= pds.PageCount; i++)
        {
            ListItem item = new ListItem("" + i.ToString() + "", i.ToString());
            DropDownList1.Items.Add(item);
            if (i == p)
            {
                DropDownList1.SelectedValue = i.ToString();
            }
        }
        // On page 1 the first and previous links are disabled, and on the last page next and last
        // are. One page disables all four.
        if (p == 1)
        {
            lnkbtnTop.Enabled = false;
            lnkbtnPrve.Enabled = false;

        }
        if (p == pds.PageCount)
        {
            lnkbtnNext.Enabled = false;
            lnkbtnLast.Enabled = false;
        }
        labCount.Text = Convert.ToString(pds.PageCount);
        DataList1.DataSource = pds;
        // Setting DataKeyField makes DataList1.DataKeys hold each row's product id.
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
        // Stepping back or forward relies on the disabled links to keep the page within 1 to
        // labCount.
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
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        labNowPage.Text = DropDownList1.SelectedValue.ToString();
        bind();
    }
    public void DataList_ItemDataBound(object sender, DataListItemEventArgs e)
    {

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            HyperLink HyperLink1 = (HyperLink)e.Item.FindControl("HyperLink1");
            Label typeid = (Label)e.Item.FindControl("typeid");
            Label productid = (Label)e.Item.FindControl("productid");
            // A link is kept only if it contains the re.model("") text. Otherwise it becomes
            // products_01.aspx with the row's typeid and productid.
            if (HyperLink1.NavigateUrl == "" || HyperLink1.NavigateUrl.IndexOf(re.model("")) == -1)
            {
                HyperLink1.NavigateUrl = "products_01.aspx?typeid=" + typeid.Text + "&pid=" + productid.Text + "";
            }
        }

    }
}

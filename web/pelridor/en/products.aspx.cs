/*
 * Lists visible products twelve per page, filtered by product type and an optional keyword. bind
 * works out the type id list, sets the breadcrumb labels, queries DB_Product, and binds one page
 * of rows to DataList1 through a PagedDataSource. labNowPage holds the one-based current page
 * across postbacks, and labCount holds the page total. Each navigation handler rewrites labNowPage
 * and calls bind, so the query runs again on every page change.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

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
        String typeid;
        String strtype;

        int typeno;
        // A numeric, non-zero typeid takes its labels from fun.productclass and its id list from
        // re.returntype. Zero, a missing value or a non-numeric value falls back to
        // re.returntype("0", "0") and a plain Products title.
        if (Request["typeid"]!=null && int.TryParse(Request["typeid"].ToString(), out typeno))
        {
            if (typeno != 0)
            {
                strtype =""+fun.productclass("", typeno.ToString(), "2", "3")+"";
                typeid = re.returntype("0", typeno.ToString());
                Labeltitle.Text = "&nbsp;&nbsp;Location：Home » Products » " + fun.productclass("", typeno.ToString(), "1", "3") + "";
                Labela.Text = "" + fun.productclass("", typeno.ToString(), "1", "3") + "";
                Labeltype.Text = strtype.ToString();
                // Label1 is hidden when the type has description text, so that type's "No
                // Products." message set later is not shown.
                if (strtype.ToString() != "")
                {
                    Label1.Visible = false;}
            }
            else
            {
                typeid = re.returntype("0", "0");
                Labeltitle.Text = "&nbsp;&nbsp;Location：Home » Products  ";
                Labela.Text = "Products";
            }
        }
        else
        {
            typeid = re.returntype("0", "0");
            Labeltitle.Text = "&nbsp;&nbsp;Location：Home » Products ";
            Labela.Text = "Products";
        }

        // A keyname in the request replaces the titles with Search, whatever typeid chose.
        if (Request["keyname"] != null)
        {
            Labeltitle.Text = "&nbsp;&nbsp;Location：Home » Search";
            Labela.Text = "Search";
        }


        // labNowPage must hold an integer here, or Convert.ToInt32 throws.
        int pageno = Convert.ToInt32(labNowPage.Text); //目前指标页码
        PagedDataSource pds = new PagedDataSource();   //实作一个datasource控件pds
        String sql;
        // The text from re.returntype goes inside IN ( ). productnameen<>'' drops products that
        // have no English name.
        sql = "SELECT * FROM DB_Product WHERE typeid in (" +typeid+ ") and productnameen<>''";  //取得指标之资料

        //建立一个datatable，将sql所得之结果集存入此datatable内

        if (Request["keyname"] != null)
        {
           
            // The keyword, after re.replace, is matched anywhere in the English name or the
            // product code. An empty result adds no filter.
            if (re.replace(Request["keyname"].ToString()) != "")
            {
                sql += " and (productnameen like '%" + re.replace(Request["keyname"].ToString()) + "%' or productcode like '%" + re.replace(Request["keyname"].ToString()) + "%')";
            } 
        }
        // The visibility check and the ordering go last so they follow any keyword filter.
        sql += " and visible=true order by productorder,updatetime desc";

        DataTable dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];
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
                Label1.Text = "No Products.";}
            
        }
        //将此datatable存入pds内，透过pds实作分页功能
        pds.DataSource = dt.DefaultView;  //将将pds的datasource指定为dt
        pds.AllowPaging = true;            //pds允许分页
        pds.PageSize = 12;     //每页显示12笔资讯
        // PagedDataSource counts pages from zero, while labNowPage counts from one. For example,
        // page 3 becomes index 2 and shows rows 24 to 35.
        pds.CurrentPageIndex = pageno - 1; //将当页指标页码设定为永远比畫面上看到的少1页
        lnkbtnPrve.Enabled = true;
        lnkbtnTop.Enabled = true;
        lnkbtnNext.Enabled = true;
        lnkbtnLast.Enabled = true;
        DropDownList2.Items.Clear();
        // The drop-down is rebuilt on every bind, with one entry per page from 1 to PageCount and
        // the current page selected.
        for (int d = 1; d <= pds.PageCount; d++)
        {
            ListItem item = new ListItem((""+d.ToString()+""), d.ToString());  
            DropDownList2.Items.Add(item);
            if (d == pageno)
            {
                DropDownList2.SelectedValue = d.ToString();
            }
        }


        // Top and Previous are turned off on page 1, and Next and Last on the final page. When
        // there is a single page, all four are off, which keeps the plus-one and minus-one
        // handlers within range.
        if (pageno == 1)
        {
            lnkbtnTop.Enabled = false;
            lnkbtnPrve.Enabled = false;
        }
        if (pageno == pds.PageCount)
        {
            lnkbtnNext.Enabled = false;
            lnkbtnLast.Enabled = false;
        }

        // labCount keeps the total so lnkbtnLast can jump to it on the next postback.
        labCount.Text = Convert.ToString(pds.PageCount);
        DataList1.DataSource = pds; ;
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
        // Uses the page total that the previous bind left in labCount.
        labNowPage.Text = labCount.Text;
        bind();
    }
    protected void DropDownList2_SelectedIndexChanged(object sender, EventArgs e)
    {
        labNowPage.Text = DropDownList2.SelectedValue.ToString();
        bind();
    }

    /// <summary>
    /// Acts only on data and alternating items; header, footer and separator rows are skipped. Each
    /// link that is empty, or whose URL does not contain re.model(""), is pointed at the detail
    /// page using the item's hidden labels. For example, typeid 5 and productid 42 give
    /// products_01.aspx?typeid=5&amp;pid=42.
    /// </summary>
    public void DataList_ItemDataBound(object sender, DataListItemEventArgs e)  
    {
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            HyperLink hlk = (HyperLink)e.Item.FindControl("HyperLink1");
            HyperLink hlk2 = (HyperLink)e.Item.FindControl("HyperLink2");
            Label typeid = (Label)e.Item.FindControl("typeid");
            Label productid = (Label)e.Item.FindControl("productid");

            if (hlk.NavigateUrl == "" || hlk.NavigateUrl.IndexOf(re.model("")) == -1)
            {
                hlk.NavigateUrl = "products_01.aspx?typeid=" + typeid.Text + "&pid=" + productid.Text;
            }
            if (hlk2.NavigateUrl == "" || hlk2.NavigateUrl.IndexOf(re.model("")) == -1)
            {
                hlk2.NavigateUrl = "products_01.aspx?typeid=" + typeid.Text + "&pid=" + productid.Text;
            }
        }

    }
    
}

/*
 * Lists visible products twelve per page, narrowed by the typeid category and optionally by a
 * keyname match on name or code. bind works out the category list and breadcrumb, runs the query,
 * writes an empty-result message and pages the rows with a PagedDataSource. The current page is
 * kept only in labNowPage and the page total in labCount. Each pager handler changes labNowPage
 * and calls bind again, which rereads the request and reruns the query.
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
        //得到栏目ID
        string ctype;
        string strtype;
        if (Request["typeid"] != null)
        {
            // A typeid of "0" is handled like a missing typeid: re.returntype gets "0" twice and
            // the breadcrumb shows only the product section.
            if (Request["typeid"].ToString() != "0")
            {

                strtype = "" + fun.productclass("", Request.QueryString["typeid"].ToString(),"2", "1") + "";//所有下级类别 
                ctype = re.returntype("0", Request["typeid"].ToString());
                Labeltitle.Text = "&nbsp;&nbsp;所在位置：首页 » 产品展示 » " + fun.productclass("", Request.QueryString["typeid"].ToString(), "1", "1");
                Labela.Text = " " + fun.productclass("", Request.QueryString["typeid"].ToString(), "1", "1");
                Labeltype.Text = strtype;
                // A non-empty strtype hides Label1, so an empty-result message written later in
                // this method is not shown for that category.
                if (strtype.ToString() != "")
                {
                    Label1.Visible = false;
                }
            }
            else
            {
                ctype = re.returntype("0", "0");
                Labeltitle.Text = "&nbsp;&nbsp;所在位置：首页 » 产品展示  ";
                Labela.Text = "产品展示";
            }
        }
        else
        {
            ctype = re.returntype("0", "0");
            Labeltitle.Text = "&nbsp;&nbsp;所在位置：首页 » 产品展示 ";
            Labela.Text = "产品展示";
        }
        // Any keyname, even an empty one, overrides the breadcrumb and heading set above.
        if (Request["keyname"] != null)
        {


            Labeltitle.Text = "&nbsp;&nbsp;所在位置：首页 » 产品搜索";
            Labela.Text = "产品搜索";
        }

        // labNowPage must hold an integer; its first value comes from the markup.
        int CurrentPage = Convert.ToInt32(labNowPage.Text);
        PagedDataSource PDS = new PagedDataSource();
        // ctype is placed inside IN ( ), so it has to be a comma-separated list of ids.
        string mysql = "SELECT * FROM DB_Product WHERE typeid in (" + ctype + ") and productname<>''";
        // A term that is empty after re.replace adds no filter, though the page is still labelled
        // as a search.
        if (Request["keyname"] != null && re.replace(Request["keyname"].ToString()) != "")
        {
            mysql = mysql + " and (productname like '%" + re.replace(Request["keyname"].ToString()) + "%' or productcode like '%" + re.replace(Request["keyname"].ToString()) + "%')";
        }

        mysql +=   " and visible=true order by productorder,updatetime desc";

        DataTable myds = new DataTable();
        myds = access.GreatDs(mysql).Tables[0];

        if (Request["keyname"] != null)
        {
            if (myds.Rows.Count == 0)
            {
                Label1.Text = "没有你要找的产品。";
            }
        }
        else
        {
            if (myds.Rows.Count == 0)
            {
                Label1.Text = "本类暂时未发布产品。";
            }
        }

        PDS.DataSource = myds.DefaultView;
        PDS.AllowPaging = true;
        PDS.PageSize = 12;
        // PagedDataSource takes a zero-based index, so a labNowPage of 3 shows rows 25 to 36.
        PDS.CurrentPageIndex = CurrentPage - 1;

        lnkbtnPrve.Enabled = true;
        lnkbtnTop.Enabled = true;
        lnkbtnNext.Enabled = true;
        lnkbtnLast.Enabled = true;

        DropDownList2.Items.Clear();
        // The drop-down is rebuilt on every bind with one item per page, valued by page number,
        // and the current page selected.
        for (int i = 1; i <= PDS.PageCount; i++)
        {
            ListItem l1 = new ListItem("第" + (i.ToString() + "页"), i.ToString());
            DropDownList2.Items.Add(l1);
            if (i == CurrentPage)
            {
                DropDownList2.SelectedValue = i.ToString();
            }
        }


        //这里只是控制是否显示链接
        if (CurrentPage == 1)
        {
            lnkbtnTop.Enabled = false;
            lnkbtnPrve.Enabled = false;
        }

        // With a single page both checks hold and all four links end up disabled; 10 rows give a
        // PageCount of 1.
        if (CurrentPage == PDS.PageCount)
        {
            lnkbtnNext.Enabled = false;
            lnkbtnLast.Enabled = false;
        }
        //控制结束
        labCount.Text = Convert.ToString(PDS.PageCount);
        DataList1.DataSource = PDS;
        // DataKeyField is set before DataBind, so each item's key is its productid.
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
        // labCount was set from PageCount on the previous bind, so this jumps to the last page as
        // counted by that run.
        labNowPage.Text = labCount.Text;
        bind();
    }

    protected void DropDownList2_SelectedIndexChanged(object sender, EventArgs e)
    {
        labNowPage.Text = DropDownList2.SelectedValue.ToString();
        bind();
    }

    /// <summary>
    /// Checks HyperLink1 and HyperLink2 each on its own against re.model(""); typeid 5 and
    /// productid 40 give products_01.aspx?typeid=5&amp;pid=40.
    /// </summary>
    public void DataList_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {

            HyperLink h = (HyperLink)e.Item.FindControl("HyperLink1");
            HyperLink h1 = (HyperLink)e.Item.FindControl("HyperLink2");
            Label l = (Label)e.Item.FindControl("typeid");//栏目
            Label l2 = (Label)e.Item.FindControl("productid");

            if (h.NavigateUrl == "" || (h.NavigateUrl.IndexOf(re.model("")) == -1))
            {
                h.NavigateUrl = "products_01.aspx?typeid=" + l.Text + "&pid=" + l2.Text;
            }
            if (h1.NavigateUrl == "" || (h1.NavigateUrl.IndexOf(re.model("")) == -1))
            {
                h1.NavigateUrl = "products_01.aspx?typeid=" + l.Text + "&pid=" + l2.Text;
            }
        }
    }



}

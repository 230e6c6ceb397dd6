/*
 * Shows the product categories whose parent is the typeid request value, with 0 meaning the top
 * level. Each category row has a nested DataList2 that lists its direct children. For every
 * category and subcategory, a query checks whether it has children of its own: if it does, its
 * links lead back to product.aspx to go one level deeper, and if not, they lead to products.aspx.
 * The breadcrumb and heading labels are built by fun.productclass.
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
public partial class pelridor_product : System.Web.UI.Page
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
        if (Request["typeid"] != null)
        {
            if (Request["typeid"].ToString() != "0")
            {
                int typeNumber;
                // Input that is not an integer becomes "0", so the listing falls back to the top
                // level; for example, "abc" gives "0". The labels below still use the raw query
                // string value.
                typeid = int.TryParse(Request.QueryString["typeid"], out typeNumber) ? typeNumber.ToString() : "0";
                Labeltitle.Text = "&nbsp;&nbsp;所在位置：首页 » 产品展示 » " + fun.productclass("", Request.QueryString["typeid"].ToString(), "1", "1");
                Labela.Text = fun.productclass("", Request.QueryString["typeid"].ToString(), "1", "1");
                // Labeltype is only filled in this branch, from the call with the "2" argument.
                string s=fun.productclass("", Request.QueryString["typeid"].ToString(), "2", "1");
                Labeltype.Text=""+s+"";
            }

            else
            {
                typeid = "0";
                Labeltitle.Text = "&nbsp;&nbsp;所在位置：首页 »产品展示";
                Labela.Text ="产品展示";
            }
        }
        else
        {
            typeid = "0";
            Labeltitle.Text = "&nbsp;&nbsp;所在位置：首页 »产品展示";
            Labela.Text = "产品展示";
        }
        // Only visible categories with a non-empty classname are returned, sorted by classorder.
        string str = "SELECT * FROM DB_Productclass WHERE parentid=" + typeid + " and classname<>'' and visible=true order by classorder";
        DataSet ds = access.GreatDs(str);
        DataList1.DataSource = ds;
        DataList1.DataKeyField = "classid";
        DataList1.DataBind();
    }
    /// <summary>
    /// Runs once for each outer row, and each run issues its own queries for that row's children.
    /// </summary>
    public void DataList_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            string sql;
            HyperLink hLink1 = (HyperLink)e.Item.FindControl("HyperLink1");
            HyperLink hLink2 = (HyperLink)e.Item.FindControl("HyperLink2");
            Label id = (Label)e.Item.FindControl("Labeltypeid");
            DataList dlist2 = (DataList)e.Item.FindControl("DataList2");
            //////判断是否有二级栏目，有则进行二级栏目头的生成
            sql = "SELECT * FROM DB_Productclass WHERE parentid=" + id.Text + " and classname<>'' and visible=true order by classorder";
            DataSet ds = access.GreatDs(sql);
            DataTable dtable = new DataTable();
            // The same query runs again here to get the child count used below.
            dtable = access.GreatDs(sql).Tables[0];
            dlist2.DataSource = ds;
            dlist2.DataKeyField = "classid";
            dlist2.DataBind();
            //判断是否有子栏目
            if (dtable.Rows.Count > 0)
            {
                hLink1.NavigateUrl = "product.aspx?typeid=" + id.Text + "";
                hLink2.NavigateUrl = "product.aspx?typeid=" + id.Text + "";
            }
            else
            {
                hLink1.NavigateUrl = "products.aspx?typeid=" + id.Text + "";
                hLink2.NavigateUrl = "products.aspx?typeid=" + id.Text + "";
            }
        }
    }

    /// <summary>
    /// Applies the same drill-down or leaf rule one level down. Deeper levels are not nested here;
    /// they are reached by following the product.aspx link.
    /// </summary>
    public void DataList2_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            string sqll;
            Label id1 = (Label)e.Item.FindControl("Labeltypeidd");
            HyperLink hLink3 = (HyperLink)e.Item.FindControl("HyperLink3");
            sqll = "SELECT * FROM DB_Productclass WHERE parentid=" + id1.Text + " and classname<>'' and visible=true order by classorder";
            DataTable dtable = new DataTable();
            dtable = access.GreatDs(sqll).Tables[0];
            //判断是否有子栏目
            if (dtable.Rows.Count > 0)
            {
                hLink3.NavigateUrl = "product.aspx?typeid=" + id1.Text + "";
            }
            else
            {
                hLink3.NavigateUrl = "products.aspx?typeid=" + id1.Text + "";
            }
        }
    }


}

/*
 * Lists a two-level tree of product categories under the category given by the typeid query value,
 * or the parentid 0 level when typeid is absent, "0" or not a number. bind fills DataList1 with
 * the direct children, and DataList_ItemDataBound queries each row's own children into that row's
 * nested DataList2. DataList2_ItemDataBound makes the same link choice for the items it receives,
 * but binds no further list. A category with children of its own links back to product.aspx, and a
 * category without children links to products.aspx, so a visitor drills down until a leaf category
 * is reached.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class web_06_product : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        // Binding runs only on the first request, not on postback.
        if (!IsPostBack)
        {
            bind();
        }
    }
    private void bind()
    {
        string tid, strSql;
        // If typeid is present but not a number, TryParse leaves typeid at 0, so "abc" lists the
        // parentid 0 level while the labels still receive the raw text.
        if (Request["typeid"] != null)
        {
            if (Request["typeid"].ToString() != "0")
            {
                int typeid;
                int.TryParse(Request.QueryString["typeid"], out typeid);
                tid = typeid.ToString();

                // The raw query value, not the parsed tid, goes to fun.productclass. Labeltitle
                // and Labela get the same call with third argument "1".
                Labeltitle.Text = "" + fun.productclass("", Request.QueryString["typeid"].ToString(), "1", "1");
                Labela.Text = fun.productclass("", Request.QueryString["typeid"].ToString(), "1", "1");
                string strtype;
                
                // The same call with third argument "2" fills Labeltype.
                strtype = fun.productclass("", Request.QueryString["typeid"].ToString(), "2", "1");
                Labeltype.Text = strtype;
            }
            else
            {
                tid = "0";
            }
        }
        else
        {
            tid = "0";
        }

        // tid always holds an integer's text here. Only visible rows with a non-empty classname
        // are listed, in classorder order.
        strSql = "SELECT * FROM DB_Productclass WHERE parentid=" + tid + " and classname<>'' and visible=true order by classorder";
        DataSet ds = access.GreatDs(strSql);
        DataList1.DataSource = ds;
        // classid becomes the key in DataList1.DataKeys for each bound row.
        DataList1.DataKeyField = "classid";
        DataList1.DataBind();
    }
    public void DataList_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        // Header, footer and separator items lack these controls, so only data rows are handled.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            string strSql;
            HyperLink HyperLink1 = (HyperLink)e.Item.FindControl("HyperLink1");
            HyperLink HyperLink2 = (HyperLink)e.Item.FindControl("HyperLink2");
            Label Labeltypeid = (Label)e.Item.FindControl("Labeltypeid");
            // The parent id for the nested query is the category id shown in the row's
            // Labeltypeid.
            strSql = "SELECT * FROM DB_Productclass WHERE parentid=" + Labeltypeid.Text + " and classname<>'' and visible=true order by classorder";
            DataSet ds = access.GreatDs(strSql);
            DataList List1 = (DataList)e.Item.FindControl("DataList2");
            List1.DataSource = ds;
            List1.DataKeyField = "classid";
            List1.DataBind();
            // The same query runs a second time to count children. A count above zero means the
            // category has subcategories.
            DataTable selectModel = new DataTable();
            selectModel = access.GreatDs(strSql).Tables[0];
            if (selectModel.Rows.Count > 0)
            {
                // For example, category 12 with children links to product.aspx?typeid=12, and
                // without children to products.aspx?typeid=12.
                HyperLink1.NavigateUrl = "product.aspx?typeid=" + Labeltypeid.Text + "";
                HyperLink2.NavigateUrl = "product.aspx?typeid=" + Labeltypeid.Text + "";
            }
            else
            {
                HyperLink1.NavigateUrl = "products.aspx?typeid=" + Labeltypeid.Text + "";
                HyperLink2.NavigateUrl = "products.aspx?typeid=" + Labeltypeid.Text + "";
            }
        }
    }
    public void DataList2_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            string strSql;
            // Nested items read their id from Labeltypeidd. Only the child count is needed to pick
            // the link target.
            Label Labeltypeid = (Label)e.Item.FindControl("Labeltypeidd");
            HyperLink HyperLink3 = (HyperLink)e.Item.FindControl("HyperLink3");
            strSql = "SELECT * FROM DB_Productclass WHERE parentid=" + Labeltypeid.Text + " and classname<>'' and visible=true order by classorder";

            DataTable selectModel = new DataTable();
            selectModel = access.GreatDs(strSql).Tables[0];
            if (selectModel.Rows.Count > 0)
            {
                HyperLink3.NavigateUrl = "product.aspx?typeid=" + Labeltypeid.Text + "";
            }
            else
            {
                HyperLink3.NavigateUrl = "products.aspx?typeid=" + Labeltypeid.Text + "";
            }

        }
    }
}

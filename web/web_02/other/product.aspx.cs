/*
 * Category browser for products. bind lists the subcategories of typeid in DataList1. For each
 * DataList1 row, DataList_ItemDataBound queries that row's children, binds them into the nested
 * DataList2, and picks the link target. DataList2_ItemDataBound does the same child check one
 * level down. A category with children links back to product.aspx to drill further; a leaf links
 * to products.aspx. Each bound row runs its own queries, two for each DataList1 row and one for
 * each nested row.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


public partial class web_02_cn_product : System.Web.UI.Page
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
        string a;
        if (Request["typeid"] != null)
        {
            if (Request["typeid"].ToString() != "0")
            {
                int typeid;
                // The parsed typeid becomes a in the SQL, and a non-numeric value falls back to
                // "0". The title and type lookups still receive the raw query string.
                a = int.TryParse(Request.QueryString["typeid"], out typeid) ? typeid.ToString() : "0";
                Labeltitle.Text = fun.productclass("", Request.QueryString["typeid"].ToString(), "1", "4");
                string b = "" + fun.productclass("", Request.QueryString["typeid"].ToString(), "2", "4");
                Labeltype.Text = b;
            }
            else
            {
                a = "0";
                Labeltitle.Text = "プロダクト";
            }
        }
        else
        {
            a = "0";
            Labeltitle.Text = "プロダクト";
        }
        // parentid 0 lists top-level categories. Only visible categories with a non-empty
        // classnameother are shown, in classorder.
        string str = "SELECT * FROM DB_Productclass WHERE parentid=" + a + " and classnameother<>'' and visible=true order by classorder";
        DataSet ds = access.GreatDs(str);
        DataList1.DataSource = ds;
        // DataKeyField makes DataList1.DataKeys hold each row's classid.
        DataList1.DataKeyField = "classid";
        DataList1.DataBind();
    }

    public void DataList_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            string str;
            HyperLink img = (HyperLink)e.Item.FindControl("HyperLink1");
            HyperLink hyp = (HyperLink)e.Item.FindControl("HyperLink2");
            Label lbtypeid = (Label)e.Item.FindControl("Labeltypeid");
            DataList dlistt = (DataList)e.Item.FindControl("DataList2");
            // The row's own classid, read from its label, becomes the parent filter for its
            // children.
            str = "SELECT * FROM DB_Productclass WHERE parentid=" + lbtypeid.Text + " and classnameother<>'' and visible=true order by classorder";
            DataSet ds = access.GreatDs(str);
            DataTable dt = new DataTable();
            // The same query runs a second time: ds feeds the nested list and dt is used only for
            // the row count.
            dt = access.GreatDs(str).Tables[0];
            dlistt.DataSource = ds;
            dlistt.DataKeyField = "classid";
            dlistt.DataBind();
            // Example: category 3 with two children links to product.aspx?typeid=3. With none it
            // links to products.aspx?typeid=3.
            if (dt.Rows.Count > 0)
            {
                img.NavigateUrl = "product.aspx?typeid=" + lbtypeid.Text + "";
                hyp.NavigateUrl = "product.aspx?typeid=" + lbtypeid.Text + "";
            }
            else
            {
                img.NavigateUrl = "products.aspx?typeid=" + lbtypeid.Text + "";
                hyp.NavigateUrl = "products.aspx?typeid=" + lbtypeid.Text + "";
            }
        }
    }

    public void DataList2_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            string str;
            Label lbtypeid = (Label)e.Item.FindControl("Labeltypeidd");
            HyperLink hyp = (HyperLink)e.Item.FindControl("HyperLink3");
            // Nested items repeat the child test, so a second-level category with its own children
            // still leads back to product.aspx.
            str = "SELECT * FROM DB_Productclass WHERE parentid=" + lbtypeid.Text + " and classnameother<>'' and visible=true order by classorder";
            DataTable dt = new DataTable();
            dt = access.GreatDs(str).Tables[0];
            if (dt.Rows.Count > 0)
            {
                hyp.NavigateUrl = "product.aspx?typeid=" + lbtypeid.Text + "";
            }
            else
            {
                hyp.NavigateUrl = "products.aspx?typeid=" + lbtypeid.Text + "";
            }
        }
    }
}

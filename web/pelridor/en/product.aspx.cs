/*
 * Builds a two-level product category tree. bind chooses a parent id from the typeid query value,
 * sets the breadcrumb labels, and binds DataList1 to that parent's visible child classes that have
 * an English name. For each row, DataList_ItemDataBound queries that class's children and binds
 * them to the nested DataList2. The row links to product.aspx when children exist and to
 * products.aspx when there are none. DataList2_ItemDataBound applies the same link rule to each
 * nested row, so every bound row runs extra database queries.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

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
        string id;
        // An absent typeid and a typeid of "0" both give id "0" and the plain Products breadcrumb.
        if (Request["typeid"] != null)
        {
            if (Request["typeid"].ToString() != "0")
            {
                int typeid;
                // A non-numeric typeid falls back to 0, so "abc" lists the top-level classes, but
                // the label lookups below still receive the raw string.
                id = int.TryParse(Request.QueryString["typeid"], out typeid) ? typeid.ToString() : "0";
                Labeltitle.Text = "&nbsp;&nbsp;Location：Home » Products » " + fun.productclass("", Request.QueryString["typeid"].ToString(), "1", "3");
                Labela.Text = fun.productclass("", Request.QueryString["typeid"].ToString(), "1", "3");
                string s;
                s =""+fun.productclass("", Request.QueryString["typeid"].ToString(), "2", "3");
                Labeltype.Text = s;
            }
            else
            {
                id = "0";
                Labeltitle.Text = "&nbsp;&nbsp;Location：Home »Products" ;
                Labela.Text = "Products";
            }
        }
        else
        {
            id = "0";
            Labeltitle.Text = "&nbsp;&nbsp;Location：Home »Products";
            Labela.Text = "Products";
        }
        string sql;
        // classnameen<>'' hides classes with no English name, and classorder sets the display
        // order.
        sql = "SELECT * FROM DB_Productclass WHERE parentid=" + id + " and classnameen<>'' and visible=true order by classorder";
        DataSet DS;
        DS = access.GreatDs(sql);
        DataList1.DataSource = DS;
        DataList1.DataKeyField = "classid";
        DataList1.DataBind();
    }
    public void DataList_ItemDataBound(Object sender, DataListItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            HyperLink Hyperlink1 = (HyperLink)e.Item.FindControl("HyperLink1");
            HyperLink Hyperlink2 = (HyperLink)e.Item.FindControl("HyperLink2");
            Label Labeltypeid = (Label)e.Item.FindControl("Labeltypeid");
            DataList DataList2 = (DataList)e.Item.FindControl("DataList2");

            string sql;
            // The child lookup uses Labeltypeid's text as the parentid.
            sql = "SELECT * FROM DB_Productclass WHERE parentid=" + Labeltypeid.Text + " and classnameen<>'' and visible=true order by classorder";
            DataSet DS = access.GreatDs(sql);
            DataTable dd = new DataTable();
            // dd repeats the query only to count the children for the link choice below.
            dd = access.GreatDs(sql).Tables[0];

            DataList2.DataSource = DS;
            DataList2.DataKeyField = "classid";
            DataList2.DataBind();
            // With children, the link reopens this page one level down (typeid=12 lists class 12's
            // children); with none, it points to products.aspx instead.
            if (dd.Rows.Count > 0)
            {

                Hyperlink1.NavigateUrl = "product.aspx?typeid=" + Labeltypeid.Text + "";
                Hyperlink2.NavigateUrl = "product.aspx?typeid=" + Labeltypeid.Text + "";
            }
            else
            {
                Hyperlink1.NavigateUrl = "products.aspx?typeid=" + Labeltypeid.Text + "";
                Hyperlink2.NavigateUrl = "products.aspx?typeid=" + Labeltypeid.Text + "";
            }
        }
    }

    /// <summary>
    /// Runs for each DataList2 row. The tree stops at this depth: grandchildren are not listed and
    /// only decide Hyperlink3's target.
    /// </summary>
    public void DataList2_ItemDataBound(Object sender, DataListItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            Label Labeltypeidd = (Label)e.Item.FindControl("Labeltypeidd");
            HyperLink Hyperlink3 = (HyperLink)e.Item.FindControl("HyperLink3");
            string sql;
            sql = "SELECT * FROM DB_Productclass WHERE parentid=" + Labeltypeidd.Text + " and classnameen<>'' and visible=true order by classorder";
            DataTable dd = new DataTable();
            dd = access.GreatDs(sql).Tables[0];
            if (dd.Rows.Count > 0)
            {
                Hyperlink3.NavigateUrl = "product.aspx?typeid=" + Labeltypeidd.Text + "";
            }
            else
            {
                Hyperlink3.NavigateUrl = "products.aspx?typeid=" + Labeltypeidd.Text + "";
            }
        }
    }
}

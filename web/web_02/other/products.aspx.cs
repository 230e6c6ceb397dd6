/*
 * Drives a product listing page. On first load it sets the title and type labels from the typeid
 * query value. On each page change it rebuilds a product query from typeid and keyname and rebinds
 * the productsList grid. Each bound item gets detail links to products_01.aspx carrying its typeid
 * and product id, unless a link is non-empty and already contains the re.model("") text.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class web_02_cn_products : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {               
        // Only the first request calls bind; postbacks such as paging do not set the labels again.
        if (!IsPostBack)
        {
            bind();
        }
    }
    private void bind()
    {
        if(Request["typeid"]!=null)
        {
	         // A typeid of "0" and a missing typeid both fall back to the fixed title, and
	         // Labeltype is left unset in both cases.
	         if(Request["typeid"].ToString()!="0")
	         {
	            // fun.productclass is called with "2" for the type label and "1" for the title;
	            // prefixing "" turns a null result into an empty string.
	            string strtype=""+fun.productclass("",Request.QueryString["typeid"].ToString(),"2","4");
	            Labeltitle.Text = fun.productclass("", Request.QueryString["typeid"].ToString(),"1", "4");
	            Labeltype.Text = strtype;	            
	         }
	         else
	         {
	         	Labeltitle.Text = "プロダクト";
	         }
        }
        else
        {
        	Labeltitle.Text = "プロダクト";
        } 
    }
    protected void PageChanged(object sender, DataGridPageChangedEventArgs e)
    {
    	// The new page index must be set before DataBind so the grid shows the requested page of
    	// the rebuilt table.
    	productsList.CurrentPageIndex = e.NewPageIndex;
    	string sql,classid;
    	// A missing typeid and a typeid of "0" both pass "0" to re.returntype. Its result goes
    	// unquoted inside IN (...), so it has to be a comma-separated list of ids.
    	if(Request["typeid"]!=null)
    	{
    		if(Request["typeid"].ToString()!="0")
    		{    	classid=re.returntype("0", Request["typeid"].ToString());}
    		else
    		{   classid=re.returntype("0", "0");}
    	}
    	else
    	{    classid=re.returntype("0", "0");   }
    	sql="SELECT * FROM DB_Product WHERE typeid in (" + classid + ") and productnameother<>''";
    	// The keyword filter is added only when keyname is present and non-empty after re.replace.
    	// The same value is matched against both the name and the code.
    	if ( Request["keyname"]!=null &&re.replace(Request["keyname"].ToString())!="")
        {
            sql += " and (productnameother like '%" + re.replace(Request["keyname"].ToString()) + "%' or productcode like '%" + re.replace(Request["keyname"].ToString()) + "%')";
        }
        // Rows sort by productorder; ties put the newest updatetime first.
        sql += " and visible=true order by productorder,updatetime desc";

        DataTable dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];

        productsList.DataSource = dt.DefaultView;
        productsList.DataBind();
    }
    public void DataList_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            HyperLink HyperLink1 = (HyperLink)e.Item.FindControl("HyperLink1");
            HyperLink HyperLink2 = (HyperLink)e.Item.FindControl("HyperLink2");
            Label typeid = (Label)e.Item.FindControl("typeid");
            Label productid = (Label)e.Item.FindControl("productid");
			// An existing link is kept only when it is non-empty and contains re.model("").
			// Otherwise it is rewritten: for example, typeid 3 and productid 17 give
			// products_01.aspx?typeid=3&pid=17.
			if (HyperLink1.NavigateUrl == "" || HyperLink1.NavigateUrl.IndexOf(re.model("")) == -1)
            {
                HyperLink1.NavigateUrl = "products_01.aspx?typeid=" + typeid.Text + "&pid=" + productid.Text;
            }
            if (HyperLink2.NavigateUrl == "" || HyperLink2.NavigateUrl.IndexOf(re.model("")) == -1)
            {
                HyperLink2.NavigateUrl = "products_01.aspx?typeid=" + typeid.Text + "&pid=" + productid.Text;
            }
        }                       
    }
}

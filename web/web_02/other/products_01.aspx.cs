/*
 * Renders one product's detail page from the pid query value. It resolves the product's type,
 * lists other products of that type in DataList1, builds an HTML table of name, number, model and
 * price into Label1, and wires the image, picture links, cart link and home-page script. Button2
 * stores a review for the id held in the productid label. Related-product items get detail links
 * by the same rule as the listing page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class web_02_cn_products_01 : System.Web.UI.Page
{
    /// <summary>
    /// Filled by bind with the class name and the product name; it stays empty when no
    /// DB_Productclass row matches the product's typeid.
    /// </summary>
    public string titles = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Without pid nothing is bound, and the page shows only its markup.
            if (Request["pid"] != null)
            {
                bind();
            }
        }
    }
    /// <summary>
    /// Parses the text as a long and prints it back, so " 42 " and "042" both become "42".
    /// Non-integer text throws FormatException, and values beyond long's range throw
    /// OverflowException.
    /// </summary>
    private static string ToId(string value)
    {
        return long.Parse(value.Trim()).ToString();
    }
    private void bind()
    {
        string typeid;
        string pid = ToId(Request["pid"].ToString());
        // When typeid is absent it is read from the product row. Response.Redirect(string) ends
        // the request, so an unknown pid never reaches the Rows[0] read.
        if (Request["typeid"] == null)
        {
            string sql1 = "select top 1 * from DB_Product where productid=" + pid + "";
            DataTable dt = new DataTable();
            dt = access.GreatDs(sql1).Tables[0];
            if (dt.Rows.Count == 0)
                Response.Redirect("products.aspx");
            typeid = dt.Rows[0]["typeid"].ToString();
        }
        else
        {
            typeid = ToId(Request["typeid"].ToString());
        }

        // The related list excludes the current product and products with an empty
        // productnameother.
        string sql0 = "select * from DB_Product where productnameother<>'' and productid<>" + pid + " and typeid=" + typeid + "";
        DataSet ds0 = new DataSet();
        ds0 = access.GreatDs(sql0);
        // A DataSet is bound without a DataMember, so DataList1 uses its first table.
        DataList1.DataSource = ds0;
        DataList1.DataBind();

        string sql = "select top 1 * from DB_Product where productid=" + pid + "";
        DataTable dt2 = new DataTable();
        dt2 = access.GreatDs(sql).Tables[0];
        // The same redirect guards the Rows[0] reads below when typeid came from the query string.
        if (dt2.Rows.Count == 0)
            Response.Redirect("products.aspx");
        // Label1 is appended to rather than assigned, so any text already in it stays in front of
        // the table.
        Label1.Text = Label1.Text.ToString() + "<table width=85% border=0 cellspacing=1 cellpadding=0 height=100>";
        Label1.Text = Label1.Text.ToString() + "<tr><td height=25 align=left>&nbsp;&nbsp;&nbsp;<b>名前</b>：" + dt2.Rows[0]["productnameother"].ToString() + "</td></tr>";
        // The number and model rows appear only when non-empty. The price row is skipped when the
        // price is empty or exactly "0.0000".
        if (dt2.Rows[0]["productno"].ToString() != "")
        { Label1.Text = Label1.Text.ToString() + "<tr><td height=25 align=left>&nbsp;&nbsp;&nbsp;<b>いいえ。</b>：" + dt2.Rows[0]["productno"].ToString() + "</td></tr>"; }
        if (dt2.Rows[0]["productcode"].ToString() != "")
        { Label1.Text = Label1.Text.ToString() + "<tr><td height=25 align=left>&nbsp;&nbsp;&nbsp;<b>モデル</b>：" + dt2.Rows[0]["productcode"].ToString() + "</td></tr>"; }
        if (dt2.Rows[0]["price"].ToString() != "" && dt2.Rows[0]["price"].ToString() != "0.0000")
        { Label1.Text = Label1.Text.ToString() + "<tr><td height=25 align=left>&nbsp;&nbsp;&nbsp;<b>価格</b>：<span class=text11_red02>￥" + dt2.Rows[0]["price"].ToString() + "</span></td></tr>"; }
        Label1.Text = Label1.Text.ToString() + "</table>";

        
        // Label renders its Text without encoding, so the stored content is output as markup.
        Label5.Text = dt2.Rows[0]["productcontentother"].ToString();

        // The id is kept in a label so Button2_Click can read it on postback, when bind does not
        // run.
        productid.Text = dt2.Rows[0]["productid"].ToString();

        string sql11 = "select * from DB_Productclass where classid=" + dt2.Rows[0]["typeid"].ToString() + "";
        DataTable dt11 = new DataTable();
        dt11 = access.GreatDs(sql11).Tables[0];
        if (dt11.Rows.Count > 0)
        {
            titles = dt11.Rows[0]["classnameother"].ToString() + " " + dt2.Rows[0]["productnameother"].ToString();
        }
        // Uses the same productclass call with "1" that the listing page uses for its title.
        Labeltitle.Text = fun.productclass("", dt2.Rows[0]["typeid"].ToString(), "1", "4");
        // With a big picture, both links open it; otherwise they open the small picture. Image1
        // shows smallpic either way.
        if (dt2.Rows[0]["bigpic"].ToString() != "")
        {
            Image1.ImageUrl = "../../uploadfile/product/" + dt2.Rows[0]["smallpic"].ToString(); ;
            HyperLink2.NavigateUrl = "../../uploadfile/product/" + dt2.Rows[0]["bigpic"].ToString();
            HyperLink1.NavigateUrl = "../../uploadfile/product/" + dt2.Rows[0]["bigpic"].ToString();
        }
        else
        {
            Image1.ImageUrl = "../../uploadfile/product/" + dt2.Rows[0]["smallpic"].ToString(); ;
            HyperLink2.NavigateUrl = "../../uploadfile/product/" + dt2.Rows[0]["smallpic"].ToString();
            HyperLink1.NavigateUrl = "../../uploadfile/product/" + dt2.Rows[0]["smallpic"].ToString();
        }
        // Size comes from fun.prosize codes "5" and "6". Convert.ToInt16 throws unless the text is
        // a number within -32768..32767.
        Image1.Width = Convert.ToInt16(fun.prosize("", "5"));
        Image1.Height = Convert.ToInt16(fun.prosize("", "6"));
        // The cart page adds this pid on its first load.
        HyperLink3.NavigateUrl = "products_cart.aspx?pid=" + dt2.Rows[0]["productid"].ToString();
        // Joins the weburl value with a detail path; for example, typeid 3 and pid 17 append
        // products_01.aspx?typeid=3&pid=17.
        links.Attributes["onclick"] = "this.style.behavior='url(#default#homepage)';this.setHomePage('" + re.webinfo("", "weburl") + "products_01.aspx?typeid=" + dt2.Rows[0]["typeid"].ToString() + "&pid=" + dt2.Rows[0]["productid"].ToString() + "');";
        
        
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        // A review needs a name and a product id plus at least a title or content; anything less
        // falls through to the Sorry alert.
        if(re.replace(cname.Text)!="" && re.replace(productid.Text)!="")
        {if (re.replace(title.Text) != "" || re.replace(content.Text) != "")
            {
        	// The time is inserted as DateTime.Now's default text, which follows the server's
        	// current culture.
        	string sql="insert into DB_Productpj (productid,cname,title,content,updatetime) values (" + re.replace(productid.Text) + ",'" + re.replace(cname.Text) + "','" + re.replace(title.Text) + "','" + re.replace(content.Text) + "','" + DateTime.Now + "')";    	
        	access.DoSql(sql);
        	// history.go(-1) returns the browser to the detail page. Response.End stops the
        	// request, and the return keeps the Sorry script from being written too.
        	Response.Write("<script language='javascript'>alert('Succeed!');window.history.go(-1);</script>");
	        Response.End();
	        return;
	    	}
		}
		
		Response.Write("<script language='javascript'>alert('Sorry!');window.history.go(-1);</script>");
		Response.End();
    }
    public void DataList_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            HyperLink HyperLink1 = (HyperLink)e.Item.FindControl("HyperLink1");
            Label typeid = (Label)e.Item.FindControl("typeid");
            Label productid = (Label)e.Item.FindControl("productid");
			// Applies the same link rule as the listing page to the related-product items.
			if (HyperLink1.NavigateUrl == "" || HyperLink1.NavigateUrl.IndexOf(re.model("")) == -1)
            {
                HyperLink1.NavigateUrl = "products_01.aspx?typeid=" + typeid.Text + "&pid=" + productid.Text;
            }
        }                       
    }
}

/*
 * Renders one product's detail page from a numeric pid, along with a list of other products in the
 * same category, and accepts reviews for that product. On the first load, bind works out the
 * category, fills DataList1 with sibling products, and builds an HTML table of the product fields
 * in Label1. It also sets the breadcrumb, the images and the cart link. The product id is kept in
 * the productid label, which Button2_Click later reads to attach a review. DataList_ItemDataBound
 * rewrites the sibling links to point back to this page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class pelridor_products_01 : System.Web.UI.Page 
{
    public string titles = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request["pid"] != null)
            bind();
        }
    }
    private void bind()
    {
        //==============================================
        //显示类别
        //==============================================
        int pid;
        // A non-numeric pid leaves the page empty instead of running any query.
        if (!int.TryParse(Request["pid"], out pid))
            return;
        string sql, sql1, typeid,sqla;
        // With no typeid in the request, the category is looked up from the product itself. An
        // explicit typeid must parse as an int, otherwise bind stops.
        if (Request["typeid"] == null)
        {
            sqla = "select top 1 * from DB_Product where productid=" + pid + "";
            DataTable dt = new DataTable();
            dt = access.GreatDs(sqla).Tables[0];
            // Response.Redirect ends the request by default, so the Rows[0] access below only runs
            // when a row exists.
            if (dt.Rows.Count == 0)
                Response.Redirect("products.aspx");
            typeid = dt.Rows[0]["typeid"].ToString();
        }
        else
        {
            int tid;
            if (!int.TryParse(Request["typeid"], out tid))
                return;
            typeid = tid.ToString();
        }
        //==============================================
        //显示相关产品
        //==============================================
        String str;
        // Excludes the current product and any product with an empty name, so the list shows only
        // named siblings in the same category.
        str = "select * from DB_Product where productname<>'' and productid<>" + pid + " and typeid=" + re.replace(typeid.ToString()) + "";
        DataSet dsb = new DataSet();
        dsb = access.GreatDs(str);
        DataList1.DataSource = dsb;
        DataList1.DataBind();

        //=============================================
        //显示产品内容
        //=============================================
        sql = "select top 1 * from DB_Product where productid=" + pid + "";
        DataTable dt1 = new DataTable();
        dt1 = access.GreatDs(sql).Tables[0];
        if (dt1.Rows.Count == 0)
            Response.Redirect("products.aspx");
        Label1.Text += "<table width=95% border=0 cellspacing=0 cellpadding=0 height=100>";
        Label1.Text += "<tr><td width=20% height=25 align=left>&nbsp;&nbsp;&nbsp;&nbsp;<b>产品名称</b>：</td><td width=80% align=left>"+dt1.Rows[0]["productname"].ToString()+"</td></tr>";
        if (dt1.Rows[0]["productno"].ToString() != "")
            Label1.Text += "<tr><td height=25 align=left>&nbsp;&nbsp;&nbsp;&nbsp;<b>编　　号</b>：</td><td align=left>" + dt1.Rows[0]["productno"].ToString() + "</td></tr>";
        if (dt1.Rows[0]["productcode"].ToString() != "")
            Label1.Text += "<tr><td height=25 align=left>&nbsp;&nbsp;&nbsp;&nbsp;<b>型　　号</b>：</td><td align=left>" + dt1.Rows[0]["productcode"].ToString() + "</td></tr>";
        // A zero price, which arrives formatted as "0.0000", is treated like an empty price, so
        // its row is hidden.
        if (dt1.Rows[0]["price"].ToString() != "" && dt1.Rows[0]["price"].ToString() != "0.0000")
            Label1.Text += "<tr><td height=25 align=left >&nbsp;&nbsp;&nbsp;&nbsp;<b>价　　格</b>：</td><td align=left class=text11_red02>￥" + dt1.Rows[0]["price"].ToString() + "</td></tr>";
        Label1.Text += "</table>";
        Label5.Text = dt1.Rows[0]["productcontent"].ToString();
        productid.Text = dt1.Rows[0]["productid"].ToString();

        //=============================================
        //产品栏目名称
        //=============================================
        sql1 = "select * from DB_Productclass where classid="+dt1.Rows[0]["typeid"].ToString()+"";
        DataTable dt2 = new DataTable();
        dt2 = access.GreatDs(sql1).Tables[0];
        if (dt2.Rows.Count > 0)
        {
            titles=dt2.Rows[0]["classname"].ToString()+" "+dt1.Rows[0]["productname"].ToString();
        }
        Labeltitle.Text = "&nbsp;&nbsp;&nbsp;所在位置：首页 » 产品展示 » " + fun.productclass("", dt1.Rows[0]["typeid"].ToString(), "1", "1");
        Labela.Text = fun.productclass("", dt1.Rows[0]["typeid"].ToString(), "1", "1");
        //=============================================
        //显示产品图片
        //=============================================
        if (dt1.Rows[0]["bigpic"].ToString() != "")
        {
            Image1.ImageUrl = "../../uploadfile/product/" + dt1.Rows[0]["smallpic"].ToString() + "";
            HyperLink2.NavigateUrl = "../../uploadfile/product/" + dt1.Rows[0]["bigpic"].ToString() + "";
            HyperLink1.NavigateUrl = "../../uploadfile/product/" + dt1.Rows[0]["bigpic"].ToString() + "";
        }
        else
        {
            Image1.ImageUrl = "../../uploadfile/product/" + dt1.Rows[0]["smallpic"].ToString() + "";
            HyperLink2.NavigateUrl = "../../uploadfile/product/" + dt1.Rows[0]["smallpic"].ToString() + "";
            HyperLink1.NavigateUrl = "../../uploadfile/product/" + dt1.Rows[0]["smallpic"].ToString() + "";
        }
        // The values returned by fun.prosize must parse as Int16, or Convert.ToInt16 throws.
        Image1.Width = Convert.ToInt16(fun.prosize("", "5"));
        Image1.Height = Convert.ToInt16(fun.prosize("", "6"));
        HyperLink3.NavigateUrl = "products_cart.aspx?pid=" + dt1.Rows[0]["productid"].ToString() + "";
        // The onclick sets this product's full URL as the browser home page, built from
        // re.webinfo("", "weburl") plus the typeid and pid query.
        links.Attributes["onclick"] = "this.style.behavior='url(#default#homepage)';this.setHomePage('" + re.webinfo("", "weburl") + "products_01.aspx?typeid=" + dt1.Rows[0]["typeid"].ToString() + "&pid=" + dt1.Rows[0]["productid"].ToString() + "');";
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        int pid;
        // A review needs a name and the product id that bind stored in the productid label. It
        // also needs at least a title or some content.
        if (re.replace(cname.Text) != "" && int.TryParse(productid.Text, out pid))
        {
            if (re.replace(title.Text) != "" || re.replace(content.Text) != "")
            {
                //添加该产品评论
                String str;
                str = "insert into DB_Productpj (productid,cname,title,content,updatetime) values (" + pid + ",'" + re.replace(cname.Text) + "','" + re.replace(title.Text) + "','" + re.replace(content.Text) + "','" + DateTime.Now + "')";
                access.DoSql(str);
                Response.Write("<script language='javascript'>alert('提交成功');window.history.go(-1);</script>");
                Response.End();
                // The return keeps the failure alert below from being written after a successful
                // insert.
                return;
            }
        }
        Response.Write("<script language='javascript'>alert('提交失败');window.history.go(-1);</script>");
        Response.End();
    }
    //===================================================
    //绑定数据
    //===================================================
    public void DataList_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            HyperLink HyperLink1 = (HyperLink)e.Item.FindControl("HyperLink1");
            Label typeid=(Label)e.Item.FindControl("typeid");
            Label productid=(Label)e.Item.FindControl("productid");
            // A link that is empty, or that lacks the string returned by re.model(""), is replaced
            // with this page's URL for that row's typeid and pid. Any other link is left
            // unchanged.
            if (HyperLink1.NavigateUrl == "" || HyperLink1.NavigateUrl.IndexOf(re.model("")) == -1)
            {
                HyperLink1.NavigateUrl = "products_01.aspx?typeid=" + typeid.Text + "&pid=" + productid.Text + "";
            }
        }
    }
}

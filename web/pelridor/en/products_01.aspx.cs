/*
 * Shows the detail page of the product named by the pid request value: its fields, images and
 * category breadcrumb, plus the other products in the same category. The page also takes a review
 * form. bind runs only on a first load that has a pid, and every number spliced into its SQL from
 * the request goes through ToId. bind writes the product id into the productid label, and
 * Button2_Click reads it back on the postback to attach the review.
 */
using System;
using System.Data;
using System.Linq;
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
using System.Net.Mail;

public partial class pelridor_products_01 : System.Web.UI.Page
{
    /// <summary>
    /// Public so the page markup can read it. It stays empty when no category row is found.
    /// </summary>
    public string titles = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack && Request["pid"] != null)
        {
            bind();

        }
    }

    /// <summary>
    /// Gives the parsed integer as text, or "0" for anything int.TryParse rejects. So "12" gives
    /// "12", " 7" gives "7" and "12a" gives "0".
    /// </summary>
    private static string ToId(string value)
    {
        int id;
        return int.TryParse(value, out id) ? id.ToString() : "0";
    }

    void bind()
    {
        string sql1;
        string typeid;
        // Without typeid, the category comes from the product's own row. An unknown pid redirects
        // to products.aspx, and Response.Redirect ends the response there.
        if (Request["typeid"] == null)
        {
            sql1 = "select top 1 * from DB_Product where productid=" + ToId(re.replace(Request["pid"].ToString())) + "";
            DataTable dt1 = new DataTable();
            dt1 = access.GreatDs(sql1).Tables[0];
            if (dt1.Rows.Count == 0)
                Response.Redirect("products.aspx");
            typeid = dt1.Rows[0]["typeid"].ToString();

        }
        else
        {
            typeid = Request["typeid"].ToString();
        }

        string sql;
        // Lists the other products of the category that have an English name. This query has no
        // visible filter.
        sql = "select * from DB_Product where productnameen<>'' and productid<>" + ToId(re.replace(Request["pid"].ToString())) + " and typeid=" + ToId(re.replace(typeid)) + "";
        DataSet da;
        da = access.GreatDs(sql);
        DataList1.DataSource = da;
        DataList1.DataBind();
        string sqlview;
        sqlview = "select top 1 * from DB_Product where productid=" + ToId(re.replace(Request["pid"].ToString())) + "";
        DataTable dt;
        dt = new DataTable();
        dt = access.GreatDs(sqlview).Tables[0];
        // This check guards the detail lookup in the typeid branch, where no row has been checked
        // yet.
        if (dt.Rows.Count == 0)
            Response.Redirect("products.aspx");
        Label1.Text += "<table width=95% border=0 cellspacing=0 cellpadding=0 height=100>";
        Label1.Text += "<tr><td width=20% height=25 align=left>&nbsp;&nbsp;&nbsp;&nbsp;<b>Name</b>：</td><td width=80% align=left>" + dt.Rows[0]["productnameen"].ToString() + "</td></tr>";
        if (dt.Rows[0]["productno"].ToString() != "")
        {
            Label1.Text += "<tr><td height=25 align=left>&nbsp;&nbsp;&nbsp;&nbsp;<b>No.</b>：</td><td align=left>" + dt.Rows[0]["productno"].ToString() + "</td></tr>";

        }
        if (dt.Rows[0]["productcode"].ToString() != "")
        {
            Label1.Text += "<tr><td height=25 align=left>&nbsp;&nbsp;&nbsp;&nbsp;<b>Model</b>：</td><td align=left>" + dt.Rows[0]["productcode"].ToString() + "</td></tr>";

        }
        // The price row is left out when the price text is empty or exactly "0.0000".
        if (dt.Rows[0]["price"].ToString() != "" && dt.Rows[0]["price"].ToString() != "0.0000")
        {
            Label1.Text += "<tr><td height=25 align=left >&nbsp;&nbsp;&nbsp;&nbsp;<b>Prices</b>：</td><td align=left class=text11_red02>￥" + dt.Rows[0]["price"].ToString() + "</td></tr>";

        }
        Label1.Text += "</table>";
        Label5.Text = dt.Rows[0]["productcontenten"].ToString();
        productid.Text = dt.Rows[0]["productid"].ToString();
        string sqlp;
        // The category is read from the product row itself, not from the request.
        sqlp = "select * from DB_Productclass where classid=" + dt.Rows[0]["typeid"].ToString() + "";
        DataTable dtp;
        dtp = access.GreatDs(sqlp).Tables[0];
        if (dtp.Rows.Count > 0)
        {
            titles = dtp.Rows[0]["classnameen"].ToString() + " " + dt.Rows[0]["productnameen"].ToString();
        }
        Labeltitle.Text = "&nbsp;&nbsp;&nbsp;Location：Home » Products » " + fun.productclass("", dt.Rows[0]["typeid"].ToString(), "1", "3");
        Labela.Text = fun.productclass("", dt.Rows[0]["typeid"].ToString(), "1", "3");
        // With a bigpic both links open the large image, and otherwise the small one. Image1 shows
        // smallpic in both cases.
        if (dt.Rows[0]["bigpic"].ToString() != "")
        {
            Image1.ImageUrl = "../../uploadfile/product/" + dt.Rows[0]["smallpic"].ToString();
            HyperLink2.NavigateUrl = "../../uploadfile/product/" + dt.Rows[0]["bigpic"].ToString();
            HyperLink1.NavigateUrl = "../../uploadfile/product/" + dt.Rows[0]["bigpic"].ToString();
        }
        else
        {
            Image1.ImageUrl = "../../uploadfile/product/" + dt.Rows[0]["smallpic"].ToString();
            HyperLink2.NavigateUrl = "../../uploadfile/product/" + dt.Rows[0]["smallpic"].ToString();
            HyperLink1.NavigateUrl = "../../uploadfile/product/" + dt.Rows[0]["smallpic"].ToString();
        }
        // Convert.ToInt16 throws unless fun.prosize returns a whole number within Int16 range.
        Image1.Width = Convert.ToInt16(fun.prosize("", "5"));
        Image1.Height = Convert.ToInt16(fun.prosize("", "6")); ;
        HyperLink3.NavigateUrl = "products_cart.aspx?pid=" + dt.Rows[0]["productid"].ToString() + "";
        // The onclick joins re.webinfo("", "weburl") with this product's detail path, so weburl
        // must end with the folder holding products_01.aspx.
        links.Attributes["onclick"] = "this.style.behavior='url(#default#homepage)';this.setHomePage('" + re.webinfo("", "weburl") + "products_01.aspx?typeid=" + dt.Rows[0]["typeid"].ToString() + "&pid=" + dt.Rows[0]["productid"].ToString() + "');";
    }

    protected void Button2_Click(object sender, EventArgs e)
    {
        // Saving needs a name and the product id, plus a title or content. Anything else falls
        // through to the "Sorry!" script.
        if (re.replace(cname.Text) != "" && re.replace(productid.Text) != "")
        {
            if (re.replace(title.Text) != "" || re.replace(content.Text) != "")
            {
                {

                    string sql;
                    // DateTime.Now is written as text in the server culture's format.
                    sql = "insert into DB_Productpj (productid,cname,title,content,updatetime) values (" + ToId(re.replace(productid.Text)) + ",'" + re.replace(cname.Text) + "','" + re.replace(title.Text) + "','" + re.replace(content.Text) + "','" + DateTime.Now + "')";
                    access.DoSql(sql);
                    Response.Write("<script language='javascript'>alert('Succeed!');window.history.go(-1);</script>");
                    // Response.End ends the request, so the "Sorry!" script below only runs on the
                    // rejected paths.
                    Response.End();
                    return;

                }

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
            // A link is kept only if it contains the re.model("") text. Otherwise it becomes
            // products_01.aspx with the row's typeid and productid.
            if (HyperLink1.NavigateUrl == "" || HyperLink1.NavigateUrl.IndexOf(re.model("")) == -1)
            {
                HyperLink1.NavigateUrl = "products_01.aspx?typeid=" + typeid.Text + "&pid=" + productid.Text + "";
            }


        }

    }
}

/*
 * Shows one product, selected by the pid query value, beside the other products of its category,
 * and records visitor comments on it. Page_Load calls bind only on the first request and only when
 * pid is present. bind finds the category from typeid, or from the product row when typeid is
 * missing, and binds the sibling products. It then writes the detail table, title text, images,
 * inquiry link and a home-page onclick. The product id is kept in the productid label so
 * Button2_Click can insert a DB_Productpj row for it on postback.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class web_06_products_01 : System.Web.UI.Page
{
    /// <summary>
    /// Stays empty when the product's category row is not found.
    /// </summary>
    public string titles = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        
        if(!IsPostBack  && Request["pid"] != null)
        {
            bind();
        }
    }
    private void bind()
    {
        string strSql, strSql1, tid,selectstr1;
        DataTable selectModel;
        int pid;
        // A pid that is not a number becomes 0.
        int.TryParse(Request["pid"].ToString(), out pid);

     
        // Without typeid the category comes from the product row itself. If no product matches,
        // Response.Redirect ends the request before Rows[0] is read.
        if (Request["typeid"] == null)
        {
            selectstr1 = "select top 1 * from DB_Product where productid=" + pid + "";
            selectModel = new DataTable();
            selectModel = access.GreatDs(selectstr1).Tables[0];
            if (selectModel.Rows.Count == 0) Response.Redirect("products.aspx");
            tid = selectModel.Rows[0]["typeid"].ToString();
            
        }
        else
        {
            int typeid;
            // A typeid that is not a number gives tid "0".
            int.TryParse(Request["typeid"].ToString(), out typeid);
            tid = typeid.ToString();
            

        }

        // Lists the category's other products with non-empty names and leaves out the one being
        // shown.
        strSql1 = "select * from DB_Product where productname<>'' and productid<>" + pid + " and typeid=" + re.replace(tid.ToString()) + "";
        DataSet selectModels = access.GreatDs(strSql1);
        DataList1.DataSource = selectModels;
        DataList1.DataBind();

        // The product row is read here again because the typeid branch never looked it up.
        strSql = "select top 1 * from DB_Product where productid=" + pid + "";
        DataTable selectModel2 = new DataTable();
        selectModel2 = access.GreatDs(strSql).Tables[0];
        // Redirect ends the request, so everything below can read Rows[0].
        if (selectModel2.Rows.Count == 0) Response.Redirect("products.aspx");


                // Label1 is appended to. Number, model and price rows are added only when their
                // fields have text.
                Label1.Text += "<table width=98% border=0 cellspacing=0 cellpadding=0 height=100>";
                Label1.Text += "<tr><td width=15% height=25 align=left>&nbsp;&nbsp;<b>产品名称</b>：</td><td width=85% align=left>" + selectModel2.Rows[0]["productname"].ToString() + "</td></tr>"; 
                if (selectModel2.Rows[0]["productno"].ToString() != "")
                    Label1.Text += "<tr  bgcolor='#E7F4FA'><td height=25 align=left>&nbsp;&nbsp;<b>编　　号</b>：</td><td align=left>" + selectModel2.Rows[0]["productno"].ToString() + "</td></tr>"; 
                if (selectModel2.Rows[0]["productcode"].ToString() != "")
                    Label1.Text += "<tr><td height=25 align=left>&nbsp;&nbsp;<b>型　　号</b>：</td><td align=left>" + selectModel2.Rows[0]["productcode"].ToString() + "</td></tr>"; 
                // Price is hidden when it is empty or reads "0.0000". A value such as "12.5000" is
                // shown after the currency sign.
                if (selectModel2.Rows[0]["price"].ToString() != "" && selectModel2.Rows[0]["price"].ToString() != "0.0000")
                    Label1.Text += "<tr  bgcolor='#E7F4FA'><td height=25 align=left >&nbsp;&nbsp;<b>价　　格</b>：</td><td align=left class=text11_red02>￥" + selectModel2.Rows[0]["price"].ToString() + "</td></tr>"; 

                Label1.Text += "</table>";
                Label5.Text = selectModel2.Rows[0]["productcontent"].ToString();
                // This label carries the id to Button2_Click on postback.
                productid.Text = selectModel2.Rows[0]["productid"].ToString();

     
        string selectstr2;
        DataTable selectModel1 = new DataTable();
        selectstr2 = "select * from DB_Productclass where classid=" + selectModel2.Rows[0]["typeid"].ToString() + "";
        selectModel1 = access.GreatDs(selectstr2).Tables[0];
        if (selectModel1.Rows.Count > 0)
        {
            // For example, classname "Pumps" and productname "P-100" give "Pumps P-100".
            titles = selectModel1.Rows[0]["classname"].ToString() +" "+ selectModel2.Rows[0]["productname"].ToString();
        }
        // The category id comes from the product row, not from the typeid query value.
        Labeltitle.Text = "" + fun.productclass("", selectModel2.Rows[0]["typeid"].ToString(), "1", "1");
        Labela.Text = fun.productclass("", selectModel2.Rows[0]["typeid"].ToString(), "1", "1");
       
        // Image1 always shows smallpic. Both links open bigpic when it is set and otherwise fall
        // back to smallpic.
        if (selectModel2.Rows[0]["bigpic"].ToString() != "")
        {
            Image1.ImageUrl = "../../uploadfile/product/" + selectModel2.Rows[0]["smallpic"].ToString();
            HyperLink2.NavigateUrl = "../../uploadfile/product/" + selectModel2.Rows[0]["bigpic"].ToString();
             HyperLink1.NavigateUrl = "../../uploadfile/product/" + selectModel2.Rows[0]["bigpic"].ToString();
        }
        else
        {
            Image1.ImageUrl = "../../uploadfile/product/" + selectModel2.Rows[0]["smallpic"].ToString();
            HyperLink2.NavigateUrl = "../../uploadfile/product/" + selectModel2.Rows[0]["smallpic"].ToString();
        HyperLink1.NavigateUrl = "../../uploadfile/product/" + selectModel2.Rows[0]["smallpic"].ToString();
        }
        // Convert.ToInt16 throws if fun.prosize returns text that is not a whole number within
        // Int16 range.
        Image1.Width = Convert.ToInt16(fun.prosize("", "5"));
        Image1.Height = Convert.ToInt16(fun.prosize("", "6"));

        //询盘车
        HyperLink3.NavigateUrl = "products_cart.aspx?pid=" + selectModel2.Rows[0]["productid"].ToString();
       
        // The home-page address joins the weburl setting with this page's typeid and pid values.
        links.Attributes["onclick"] = "this.style.behavior='url(#default#homepage)';this.setHomePage('" + re.webinfo("", "weburl") + "products_01.aspx?typeid=" + selectModel2.Rows[0]["typeid"].ToString() + "&pid=" + selectModel2.Rows[0]["productid"].ToString() + "');";
       
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        int pid;
        // The comment needs a name, a numeric product id, and at least one of title or content.
        if (re.replace(cname.Text) != "" && re.replace(productid.Text) != "" && int.TryParse(re.replace(productid.Text), out pid) && (re.replace(title.Text) != "" || re.replace(content.Text) != ""))
        {
            string strSql;
            // updatetime receives DateTime.Now as text in the server's culture format.
            strSql = "insert into DB_Productpj (productid,cname,title,content,updatetime) values (" + pid + ",'" + re.replace(cname.Text) + "','" + re.replace(title.Text) + "','" + re.replace(content.Text) + "','" + DateTime.Now + "')";
            access.DoSql(strSql);
            // Response.End stops the page after the alert script, which sends the browser back one
            // step.
            Response.Write("<script language='javascript'>alert('提交成功');window.history.go(-1);</script>");
            Response.End();
        }
        else
        {
            // On failure the same kind of script is written, with a failure alert.
            Response.Write("<script language='javascript'>alert('提交失败');window.history.go(-1);</script>");
            Response.End();
        }
    }
}

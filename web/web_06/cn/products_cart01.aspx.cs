/*
 * Lists the visitor's not-yet-ordered cart rows joined with product details in a grid, and turns
 * them into one order when the button is clicked. Bind chooses the cart rows from the session:
 * memberid with flag true, otherwise tempid with flag false, otherwise memberid 0. Button1_Click,
 * holding access.Lock, takes the next order id from the highest existing one, inserts the order
 * row, marks each cart row in the grid with that id, and then redirects to products_cart02.aspx.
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
using System.Data.SqlClient;

public class web_06_products_cart01 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected UserControl head_1;
    protected UserControl banner_1;
    protected UserControl left_aboutus1;
    protected UserControl search_1;
    protected UserControl link2;
    protected GridView GridView1;
    protected HtmlInputText asktime;
    protected HtmlSelect select2;
    protected TextBox TextBox2;
    protected Button Button1;
    protected UserControl bottom2;
    protected HtmlForm form1;

    //显示部分
    protected void Page_Load(object sender, System.EventArgs e)
    {
        // Binding only on the first request keeps the grid rows and their DataKeys in view state,
        // and Button1_Click walks those rows on postback.
        if (!IsPostBack)
        {
            Bind();            
        }
    }
    private void Bind()
    {
        string sql;        
        // memberid takes precedence over tempid; flag true marks a member's rows and flag false a
        // temporary visitor's. Only rows with state false, not yet ordered, are listed.
        if (Session["memberid"] != null)
        {
            sql = "select DB_Car.carid,DB_Car.pronum,DB_Product.*  from DB_Car inner join DB_Product on DB_Car.productid=DB_Product.productid where DB_Car.state=false and DB_Car.memberid="+Session["memberid"]+" and DB_Car.flag=true";
        }
        else if (Session["tempid"] != null)
         {
             sql = "select DB_Car.carid,DB_Car.pronum,DB_Product.*  from DB_Car inner join DB_Product on DB_Car.productid=DB_Product.productid where DB_Car.state=false and DB_Car.memberid="+Session["tempid"]+" and DB_Car.flag=false";
         }
         else
         {
             // With neither session id, rows stored under memberid 0 are listed.
             sql = "select DB_Car.carid,DB_Car.pronum,DB_Product.*  from DB_Car inner join DB_Product on DB_Car.productid=DB_Product.productid where DB_Car.state=false and DB_Car.memberid=0 and DB_Car.flag=false";
         }
        this.GridView1.DataSource = access.GreatDs(sql);
        this.GridView1.DataBind();
    }

    //操作部分:
    protected void Button1_Click(object sender, EventArgs e)
    {
        
        if (Session["memberid"] != null || Session["tempid"] != null)
        {
            string sql;
            sql = "select * from DB_Order order by orderid desc";

            string code;
            int orderid;
            // Reading the last order id, inserting the order and updating the cart rows all happen
            // under one lock, so two clicks handled in this process cannot both read the same
            // highest orderid.
            lock (access.Lock)
            {
                DataTable dt = new DataTable();
                dt = access.GreatDs(sql).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    // Rows come sorted by orderid descending, so row 0 holds the largest. For
                    // example, a last id of 41 gives 42, and an empty table gives 1.
                    orderid = (int)dt.Rows[0]["orderid"] + 1;
                }
                else
                {
                    orderid = 1;
                }
                DateTime nowtime = System.DateTime.Now;
                // The code is the server culture's short date with dashes removed, followed by the
                // id, so its shape depends on that culture's date format.
                code = nowtime.ToShortDateString().Replace("-", "") + orderid;
                if (Session["memberid"] != null)
                {
                    sql = "insert into DB_Order (orderid,ordercode,memberid,updatetime,flag,asktime,askdate,content) values (" + orderid + ",'" + code + "'," + Session["memberid"].ToString() + ",'" + System.DateTime.Now + "',true,'" + re.replace(asktime.Value) + "','" + re.replace(select2.Value) + "','" + re.replace(TextBox2.Text) + "')";
                }
                else if (Session["tempid"] != null)
                {
                    sql = "insert into DB_Order (orderid,ordercode,memberid,updatetime,flag,asktime,askdate,content) values (" + orderid + ",'" + code + "'," + Session["tempid"].ToString() + ",'" + System.DateTime.Now + "',false,'" + re.replace(asktime.Value) + "','" + re.replace(select2.Value) + "','" + re.replace(TextBox2.Text) + "')";
                }
                access.DoSql(sql);

                int i;
                // Each row's DataKey is read as its carid. Setting state true drops the row from
                // Bind's query and ties it to the new order.
                for (i = 0; i <=GridView1.Rows.Count-1; i++)
                {
                    string sql1 = "update DB_Car set state=true,orderid="+orderid+"  where carid=" + this.GridView1.DataKeys[i].Value + "";
                    access.DoSql(sql1);
                }
            }
            // Response.End stops the page once the script that redirects to the confirmation page
            // with this orderid has been written.
            Response.Write("<script>window.location.href='products_cart02.aspx?orderid=" + orderid + "';</script>");
            Response.End();
        }
        else
        {
            // Without either session id, no order is written; the script alerts and goes back one
            // page.
            Response.Write("<script>alert('对不起，操作失败！');window.history.go(-1);</script>");
            Response.End();  
        }  
    }
}

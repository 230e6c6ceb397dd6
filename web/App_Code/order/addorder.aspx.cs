/*
 * Shows one order's details to a logged-in admin and lets them change the order's state. The order
 * id comes from the "oid" query string. On the first load, bind fills the grid with the order's
 * product lines, and upbind copies the order's own fields into labels and the state text box.
 * ImageButton1 writes the edited state back and returns the browser to order.aspx. Each of these
 * methods parses "oid" again and returns without doing anything when it is not an integer.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class addorder : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            // Ending the response here stops the page, so no order data is loaded or rendered for
            // a request without the admin session value.
            Response.End();
        }
        if (!IsPostBack)
        {
            // Without an oid the page renders with an empty grid and empty labels.
            if (Request.QueryString["oid"] != null)
            {
                bind();
                upbind();
            }
        }
    }

    private void bind()
    {
        int oid;
        // A value like "12a" fails to parse, which leaves the grid unbound instead of building a
        // query from it.
        if (!int.TryParse(Request.QueryString["oid"], out oid))
        {
            return;
        }
        // Gives one row per DB_Car line, with the order's columns repeated on each row. Cart lines
        // whose productid has no DB_Product row drop out of the join.
        String sql = @"select DB_Order.*,DB_Car.productid,DB_Car.carid,DB_Car.orderid,DB_Car.pronum,DB_Product.productcode,DB_Product.productname,DB_Product.productnameen,DB_Product.productnameother from DB_Order,DB_Car,DB_Product where  DB_Car.productid=DB_Product.productid and DB_Order.orderid=DB_Car.orderid and DB_Car.orderid=" + oid + "";
        GridView1.DataSource = access.GreatDs(sql);
        GridView1.DataBind();
    }


    //在线订单
    private void upbind()
    {
        int oid;
        if (!int.TryParse(Request.QueryString["oid"], out oid))
        {
            return;
        }
        //1.2更新订单内容(订单状态)
        string sql1 = "select top 1 * from DB_Order where orderid=" + oid;
        DataTable mydata1 = new DataTable();
        mydata1 = access.GreatDs(sql1).Tables[0];
        if (mydata1.Rows.Count > 0)
        {
            // flag is read as a bool. True means the order belongs to a member, whose name is
            // looked up by the order's memberid.
            if ((bool)mydata1.Rows[0]["flag"])   //判断是否是会员,若是并显示会员名
            {
                string sql_mb = "select top 1 * from DB_Member where memberid=" + mydata1.Rows[0]["memberid"].ToString();
                DataTable t_mb = new DataTable();
                t_mb = access.GreatDs(sql_mb).Tables[0];
                if (t_mb.Rows.Count > 0)
                {
                    cname.Text = t_mb.Rows[0]["membername"].ToString();
                    // The link is only set when the member row exists. Otherwise it keeps whatever
                    // NavigateUrl the markup gives it.
                    HyperLink1.NavigateUrl = "../member/addmember.aspx?mid="+mydata1.Rows[0]["memberid"].ToString()+"";
                }
                else
                {
                    cname.Text = "游客";
                }
            }
            else
            {
                cname.Text = "游客";
            
            }
            
            asktime.Text = mydata1.Rows[0]["asktime"].ToString();
            askdate.Text = mydata1.Rows[0]["askdate"].ToString();
            content.Text = mydata1.Rows[0]["content"].ToString();
            updatetime.Text = mydata1.Rows[0]["updatetime"].ToString();
            // The state is the only editable field. ImageButton1_Click saves whatever is left in
            // this box.
            TextBox1.Text = mydata1.Rows[0]["state"].ToString();
            Label1.Text = mydata1.Rows[0]["sex"].ToString()+" " +mydata1.Rows[0]["cname"].ToString();             //1.1订单基本资料
            Label2.Text = mydata1.Rows[0]["company"].ToString();            //公司
            Label3.Text = mydata1.Rows[0]["email"].ToString();              //邮箱
            // Address, post, city and area are joined by single spaces, so an empty part leaves
            // two spaces in a row.
            Label4.Text = mydata1.Rows[0]["address"].ToString() + " " + mydata1.Rows[0]["post"].ToString() + " " + mydata1.Rows[0]["city"].ToString() + " " + mydata1.Rows[0]["area"].ToString();                //地址
            Label5.Text = mydata1.Rows[0]["country"].ToString();
            Label6.Text = mydata1.Rows[0]["jobname"].ToString();
            Label7.Text = mydata1.Rows[0]["tel"].ToString();
            Label8.Text = mydata1.Rows[0]["fax"].ToString();
            Label9.Text = mydata1.Rows[0]["companyurl"].ToString();
            Label10.Text = mydata1.Rows[0]["companydate"].ToString();
            Label11.Text = mydata1.Rows[0]["business"].ToString();
            Label12.Text = mydata1.Rows[0]["totals"].ToString();
            Label13.Text = mydata1.Rows[0]["remart"].ToString();
       }

    }

    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        int oid;
        if (!int.TryParse(Request.QueryString["oid"], out oid))
        {
            return;
        }
        // The order to update is taken from the query string, not from the page controls, so the
        // URL decides which row changes.
        string sql = "update DB_Order set state='" + re.replace(TextBox1.Text) + "'  where orderid=" + oid;
        access.DoSql(sql);
        // Redirects to the order list after the alert instead of rebinding this page.
        Response.Write("<script language='javascript'>;alert('更新成功');window.location.href='order.aspx';</script>");
    }
}

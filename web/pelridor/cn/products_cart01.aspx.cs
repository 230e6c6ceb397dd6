/*
 * Lists the cart rows the current visitor has not yet ordered and, on submit, turns them into one
 * new DB_Order row. The visitor is keyed by Session "memberid" with flag true when logged in, or
 * by Session "tempid" with flag false otherwise, and both go into DB_Car.memberid. Submitting
 * computes the next order id from the highest existing one, inserts the order, then sets state
 * true and that order id on each listed cart entry before redirecting to products_cart02.aspx.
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
using System.Web.Mail;
public partial class pelridor_products_cart01 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Bind();
        }
    }
    private void Bind()
    {
        string sql;
        // memberid is checked before tempid, so a visitor holding both sees only the member cart.
        if (Session["memberid"] != null)
        {
            sql = "select DB_Car.carid,DB_Car.pronum,DB_Product.*  from DB_Car inner join DB_Product on DB_Car.productid=DB_Product.productid where DB_Car.state=false and DB_Car.memberid=" + Session["memberid"].ToString() + " and DB_Car.flag=true";
        }
        else if (Session["tempid"] != null)
        {
            sql = "select DB_Car.carid,DB_Car.pronum,DB_Product.*  from DB_Car inner join DB_Product on DB_Car.productid=DB_Product.productid where DB_Car.state=false and DB_Car.memberid=" + Session["tempid"].ToString() + " and DB_Car.flag=false";
        }
        else//既未登录又无临时ID：询盘为空
        {
            // With neither session key the query filters on memberid 0 with flag false, so the
            // grid shows only rows stored under that id.
            sql = "select DB_Car.carid,DB_Car.pronum,DB_Product.*  from DB_Car inner join DB_Product on DB_Car.productid=DB_Product.productid where DB_Car.state=false and DB_Car.memberid=0 and DB_Car.flag=false";
        }
        GridView1.DataSource = access.GreatDs(sql);
        GridView1.DataBind();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (Session["memberid"] != null || Session["tempid"] != null)
        {
            string sql = "select * from DB_Order order by orderid desc";
            string ordercode;
            int orderid;
            // Holding access.Lock from reading the highest orderid through the cart updates stops
            // two submissions that lock the same object from computing the same new id.
            lock (access.Lock)
            {
                DataTable dt1 = new DataTable();
                dt1 = access.GreatDs(sql).Tables[0];
                if (dt1.Rows.Count > 0)
                {
                    orderid = Convert.ToInt32(dt1.Rows[0]["orderid"]) + 1;
                }
                else
                {
                    orderid = 1;
                }
                // The order code is the short date with any dashes removed, followed by the new
                // id; a culture whose short date uses other separators keeps them in the code.
                ordercode = DateTime.Now.ToShortDateString().Replace("-", "") + orderid;
                if (Session["memberid"] != null)
                {
                    sql = "insert into DB_Order (orderid,ordercode,memberid,updatetime,flag,asktime,askdate,content) values (" + orderid + ",'" + ordercode + "'," + Session["memberid"].ToString() + ",'" + DateTime.Now + "',true,'" + re.replace(asktime.Value) + "','" + re.replace(select2.Value) + "','" + re.replace(this.TextBox2.Text) + "')";
                }
                else if (Session["tempid"] != null)
                {
                    sql = "insert into DB_Order (orderid,ordercode,memberid,updatetime,flag,asktime,askdate,content) values (" + orderid + ",'" + ordercode + "'," + Session["tempid"].ToString() + ",'" + DateTime.Now + "',false,'" + re.replace(asktime.Value) + "','" + re.replace(select2.Value) + "','" + re.replace(this.TextBox2.Text) + "')";
                }

                access.DoSql(sql);
                // Each grid row's data key is used as the carid, so the entries bound in Bind are
                // the ones moved into this order.
                for (int i = 0; i <= GridView1.Rows.Count - 1; i++)
                {
                    string sql1;
                    sql1 = "update DB_Car set state=true,orderid=" + orderid + "  where carid=" + GridView1.DataKeys[i].Value + "";
                    access.DoSql(sql1);
                }
            }
            Response.Write("<script>window.location.href='products_cart02.aspx?orderid=" + orderid + "';</script>");
            Response.End();
        }
        else
        {
            Response.Write("<script>alert('对不起，操作失败！');window.history.go(-1);</script>");
            Response.End();
        }
    }
}

/*
 * Maintains an inquiry cart in DB_Car for either a logged-in member or an anonymous visitor. Rows
 * with flag=true carry a member id, and rows with flag=false carry a temporary id from
 * Session["tempid"]. Both kinds share the memberid column, and state=false marks open items. A GET
 * with pid adds that product through Cart1 or Cart2, each of which redirects back here. Every
 * first load then lists the open items through Bind. The handlers update quantities, delete rows,
 * and move on to products_cart01.aspx only when the cart has items.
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
public partial class pelridor_products_cart : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        //=================================
        //调用验证代码
        //=================================
        Button1.Attributes["onclick"] = "return CheckSelect(true,'update');";
        if (!IsPostBack)
        {
            if (Request["pid"] != null)
            {
                if (Session["memberid"] != null)//已登陆状态
                {
                    Cart1();
                }
                else//未登录采用产品ID及临时ID联系
                {
                    Cart2();
                }
            }
            // Bind only runs when neither cart method has already ended the request with a
            // redirect, for example on a plain GET without pid.
            Bind();
        }
    }
    //==================================
    //绑定GridView数据
    //==================================
    private void Bind()
    {
        string sql;
        if (Session["memberid"] != null)
        {
            // The same memberid column holds member ids and temporary ids, so the flag value is
            // what keeps one member's cart apart from an anonymous cart with the same number.
            sql = "select DB_Car.carid,DB_Car.pronum,DB_Product.*  from DB_Car inner join DB_Product on DB_Car.productid=DB_Product.productid where DB_Car.state=false and DB_Car.memberid=" + Session["memberid"].ToString() + " and DB_Car.flag=true";
        }
        else if (Session["tempid"] != null)
        {
            sql = "select DB_Car.carid,DB_Car.pronum,DB_Product.*  from DB_Car inner join DB_Product on DB_Car.productid=DB_Product.productid where DB_Car.state=false and DB_Car.memberid=" + Session["tempid"].ToString() + " and DB_Car.flag=false";
        }
        else//既未登录又无临时ID：询盘为空
        {
            // No session identity exists, so this shows only rows stored under memberid 0.
            sql = "select DB_Car.carid,DB_Car.pronum,DB_Product.*  from DB_Car inner join DB_Product on DB_Car.productid=DB_Product.productid where DB_Car.state=false and DB_Car.memberid=0 and DB_Car.flag=false";
        }
        GridView1.DataSource = access.GreatDs(sql);
        GridView1.DataBind();
    }
    private void Cart1()
    {
        int pid;
        if (!int.TryParse(Request["pid"], out pid))
            return;
        string sql, SqlA;
        DataTable dt;
        sql = "select * from DB_Car where state=false and flag=true and memberid=" + Session["memberid"].ToString() + " and productid=" + pid + "";
        dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];
        // Adding a product twice is refused with an alert instead of raising the quantity of the
        // existing row.
        if (dt.Rows.Count > 0)
        {
            Response.Write("<script>alert('询盘中已有些产品！');window.location.href='products_cart.aspx';</script>");
            Response.End();
        }
        else
        {
            // A new item starts with quantity 1. The insert goes through access.GreatDs, not
            // DoSql.
            SqlA = "insert into DB_Car (productid,memberid,pronum,state,flag) values (" + pid + "," + Session["memberid"].ToString() + ",1,false,true)";
            access.GreatDs(SqlA);
            Response.Redirect("products_cart.aspx");
            Response.End();
        }
    }
    private void Cart2()
    {
        int pid;
        if (!int.TryParse(Request["pid"], out pid))
            return;
        string sql,str,str1,SqlA;
        DataTable dt,dt1;
        // A visitor who already holds a temporary id only needs the duplicate check. Otherwise a
        // new id is taken from the counter in DB_Temp.
        if (Session["tempid"] != null)
        {
            sql = "select * from DB_Car where state=false and flag=false and memberid=" + Session["tempid"].ToString() + " and productid=" + pid + "";
            dt = new DataTable();
            dt = access.GreatDs(sql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                Response.Write("<script>alert('询盘中已有些产品！');window.location.href='products_cart.aspx';</script>");
                Response.End();
            }
        }
        else
        {
            // The read-then-increment of the counter is held under access.Lock, so two requests in
            // this process cannot read the same value. For example, a stored 41 gives this session
            // 42 and leaves 42 in the table.
            lock (access.Lock)
            {
                sql = "select * from DB_Temp";
                dt1 = new DataTable();
                dt1 = access.GreatDs(sql).Tables[0];
                if (dt1.Rows.Count > 0)
                {
                    // The cast needs the tempid column to come back as a boxed int.
                    Session["tempid"] = (int)dt1.Rows[0]["tempid"] + 1;
                    str = "update DB_Temp set tempid=tempid+1";
                    access.GreatDs(str);
                }
                else
                {
                    // An empty DB_Temp starts the sequence at 1 and creates its single row.
                    Session["tempid"] = 1;
                    str1 = "insert into DB_Temp (tempid) values (1)";
                    access.GreatDs(str1);
                }
            }
        }
        SqlA = "insert into DB_Car (productid,memberid,pronum,state,flag) values (" + pid + "," + Session["tempid"].ToString() + ",1,false,false)";
        access.GreatDs(SqlA);
        Response.Redirect("products_cart.aspx");
        Response.End();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        for (int i = 0; i <= GridView1.Rows.Count - 1; i++)
        {
            //判断按钮是否被选中
            CheckBox objCheckBox = ((CheckBox)GridView1.Rows[i].FindControl("CheckBox1"));
            //取得数量
            TextBox num = ((TextBox)GridView1.Rows[i].FindControl("TextBox1"));
                //如果被选中，则更改数量
                int pronum;
                // Only ticked rows with a whole-number quantity are updated, and other rows are
                // skipped silently. The row index matches GridView1.DataKeys, which holds each
                // row's carid.
                if (objCheckBox.Checked && int.TryParse(num.Text, out pronum))
                {
                    string sql = "update DB_Car set pronum=" + pronum + "  where carid=" + GridView1.DataKeys[i].Value + "";
                    access.DoSql(sql);
                }
        }
        Response.Write("<script language=javascript>alert('更新成功!');window.location.href='products_cart.aspx';</script>");
        Response.End();
    }
    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // The data key must unbox as int, which relies on carid being an integer column.
        int carid = (int)GridView1.DataKeys[e.RowIndex].Value;
        string sql;
        sql = "DELETE FROM DB_Car where carid=" + carid + "";
        access.DoSql(sql);
        // The grid is rebound so the deleted row disappears from this postback.
        Bind();
    }
    //=====================================================================
    //全选所有
    //=====================================================================
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Only the header checkbox gets the SelectAll script, so data rows return early.
        if (e.Row.RowType == DataControlRowType.Header || e.Row.RowType == DataControlRowType.DataRow)
        {
            CheckBox ckAll = new CheckBox();
            ckAll = (CheckBox)(e.Row.FindControl("CheckBox1"));
            if (ckAll != null)
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    //当前处于某一行
                    return;
                }
                if (e.Row.RowType == DataControlRowType.Header)
                {
                    //当前处于标题处
                    ckAll.Attributes.Add("onclick", "SelectAll(this.checked)");
                }
            }
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        string sql;
        if (Session["memberid"] != null)
        {
            sql = "select * from DB_Car where state=false and memberid=" + Session["memberid"].ToString() + " and flag=true";
        }
        else if (Session["tempid"] != null)
        {
            sql = "select * from DB_Car where state=false and memberid=" + Session["tempid"].ToString() + " and flag=false";
        }
        else//既未登录又无临时ID：询盘为空
        {
            // Unlike Bind, this fallback query does not filter on flag.
            sql = "select * from DB_Car where state=false and memberid=0";
        }
        DataTable dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            // The next step is reached only when at least one open item matches the current
            // identity.
            Response.Redirect("products_cart01.aspx");
            Response.End();
        }
        else
        {
            Response.Write("<script>alert('对不起，没有你要询盘的产品！');window.location.href='product.aspx';</script>");
            Response.End();
        }
    }
}

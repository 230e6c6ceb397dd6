/*
 * Keeps an inquiry list in DB_Car. A logged-in member's rows use the Session memberid with
 * flag=true. A guest gets a numeric tempid from the single counter row in DB_Temp, and the guest's
 * rows use flag=false. A valid pid in the query adds that product once and then redirects, so the
 * list is shown by Bind on the clean request. The grid lets users update the quantities of checked
 * rows and delete rows. Button2 goes on to products_cart01.aspx only when pending rows exist.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
public partial class web_06_products_cart : System.Web.UI.Page 
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The client-side CheckSelect result decides whether the update postback happens at all.
        Button1.Attributes["onclick"] = "return CheckSelect(true,'update');";
        if (!IsPostBack)
        {
            int pid;
            // Cart1 and Cart2 always finish with Response.End, so the Bind call below runs only
            // when no valid pid was given.
            if (Request["pid"] != null && int.TryParse(Request["pid"], out pid))
            {
                if (Session["memberid"] != null)
                {
                    Cart1();
                }
                else
                {
                    Cart2();
                }
            }
         
            Bind();
        }
    }
    private void Bind()
    {
        string c_sql;
        // The member's rows are checked first, then the guest's tempid rows. With neither session
        // value, the query looks for memberid=0 rows with flag=false.
        if (Session["memberid"] != null)
        {
            c_sql = "select DB_Car.carid,DB_Car.pronum,DB_Product.*  from DB_Car inner join DB_Product on DB_Car.productid=DB_Product.productid where DB_Car.state=false and DB_Car.memberid=" + Session["memberid"].ToString() + " and DB_Car.flag=true";
        }
        else if (Session["tempid"] != null)
        {
            c_sql = "select DB_Car.carid,DB_Car.pronum,DB_Product.*  from DB_Car inner join DB_Product on DB_Car.productid=DB_Product.productid where DB_Car.state=false and DB_Car.memberid=" + Session["tempid"].ToString() + " and DB_Car.flag=false";
        }
        else
        {
            c_sql = "select DB_Car.carid,DB_Car.pronum,DB_Product.*  from DB_Car inner join DB_Product on DB_Car.productid=DB_Product.productid where DB_Car.state=false and DB_Car.memberid=0 and DB_Car.flag=false";
        }
        GridView1.DataSource = access.GreatDs(c_sql);
        GridView1.DataBind();
    }
    private void Cart1()
    {
        string s,sql;
         DataTable mydt;
        // This looks for the same product already pending in this member's list before inserting.
        s = "select * from DB_Car where state=false and flag=true and memberid=" + Session["memberid"].ToString() + " and productid=" + re.replace(Request["pid"]) + "";
        mydt = new DataTable();
            mydt = access.GreatDs(s).Tables[0];
            // Response.End stops the request here, so a product already in the list is never
            // inserted twice.
            if (mydt.Rows.Count > 0)
            {
                Response.Write("<script>alert('询盘中已有些产品！');window.location.href='products_cart.aspx';</script>");
                Response.End();
            }
        sql = "insert into DB_Car (productid,memberid,pronum,state,flag) values (" + re.replace(Request["pid"].ToString()) + "," + Session["memberid"].ToString() + ",1,false,true)";
        access.GreatDs(sql);
        // Redirecting without pid means a browser refresh does not add the product again.
        Response.Redirect("products_cart.aspx"); Response.End();
    }
    private void Cart2()
    {
        string s,b_sql;
        DataTable mydt,mydt1;
        string sql;
        // A guest who already has a tempid gets the same duplicate check as a member. Otherwise a
        // new id is allocated below.
        if (Session["tempid"] != null)
        {
            s = "select * from DB_Car where state=false and flag=false and memberid=" + Session["tempid"].ToString() + " and productid=" + re.replace(Request["pid"]) + "";
            mydt = new DataTable();
            mydt = access.GreatDs(s).Tables[0];
            if (mydt.Rows.Count > 0)
            {
                Response.Write("<script>alert('询盘中已有些产品！');window.location.href='products_cart.aspx';</script>");
                Response.End();
            }
        }
        else
        {
            // The read of the counter and its increment both happen under access.Lock, so two
            // requests that take the lock cannot read the same value. For example, a stored value
            // of 7 gives this session 8, and the table then holds 8.
            lock (access.Lock)
            {
                b_sql = "select * from DB_Temp";
                mydt1 = new DataTable();
                mydt1 = access.GreatDs(b_sql).Tables[0];
                if (mydt1.Rows.Count > 0)
                {
                    Session["tempid"] = Convert.ToInt32(mydt1.Rows[0]["tempid"]) + 1;
                    string a = "update DB_Temp set tempid=tempid+1"; 
                    access.GreatDs(a);
                }
                else
                {
                    // With an empty DB_Temp table, the first guest gets id 1 and that row seeds
                    // the counter.
                    Session["tempid"] = 1;
                    string a = "insert into DB_Temp (tempid) values (1)"; 
                    access.GreatDs(a);
                }
            }
        }
        // The row starts with a quantity of 1, and flag=false marks it as a guest row under the
        // session's tempid.
        sql = "insert into DB_Car (productid,memberid,pronum,state,flag) values (" + re.replace(Request["pid"].ToString()) + "," + Session["tempid"].ToString() + ",1,false,false)";
        access.GreatDs(sql);
        Response.Redirect("products_cart.aspx");
        Response.End();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // DataKeys[i] lines up with grid row i and is used as the carid. A row that is unchecked,
        // or whose quantity is not an integer, is skipped without notice, and the success alert
        // shows either way.
        for (int i = 0; i <= GridView1.Rows.Count - 1; i++)
        {
            CheckBox check = (CheckBox)GridView1.Rows[i].FindControl("CheckBox1");
            TextBox txt = (TextBox)GridView1.Rows[i].FindControl("TextBox1");
            int pronum;
            if (check.Checked && int.TryParse(txt.Text, out pronum))
            {
                string C_sql;
                C_sql = "update DB_Car set pronum=" + pronum + "  where carid=" + this.GridView1.DataKeys[i].Value + "";
                access.DoSql(C_sql);
            }
        }
        Response.Write("<script language=javascript>alert('更新成功!');window.location.href='products_cart.aspx';</script>");
        Response.End();
    }
    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int i;
        // The key is cast to int and used as the carid to delete. Bind then reloads the grid so
        // the removed row disappears.
        i = (int)GridView1.DataKeys[e.RowIndex].Value;
        string C_sql = "DELETE FROM DB_Car where carid=" + i;
        access.DoSql(C_sql);
        Bind();
    }
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Only the header row's CheckBox1 gets the SelectAll handler. A data row returns with its
        // checkbox unchanged.
        if (e.Row.RowType == DataControlRowType.DataRow || e.Row.RowType == DataControlRowType.Header)
        {
            CheckBox cb = new CheckBox();
            cb = (CheckBox)e.Row.FindControl("CheckBox1");

            if (cb != null)
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    return;
                }
                else
                {
                    cb.Attributes.Add("onclick", "SelectAll(this.checked)");
                }
            }
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        string c_sql;
        // The same member, then guest, order as Bind is used here, but the last fallback matches
        // memberid=0 without filtering on flag.
        if (Session["memberid"] != null)
        {
            c_sql = "select * from DB_Car where state=false and memberid=" + Session["memberid"].ToString() + " and flag=true";
        }
        else if (Session["tempid"] != null)
        {
            c_sql = "select * from DB_Car where state=false and memberid=" + Session["tempid"].ToString() + " and flag=false";
        }
        else {
            c_sql = "select * from DB_Car where state=false and memberid=0";
        }
        DataTable mydt = new DataTable();
        mydt = access.GreatDs(c_sql).Tables[0];
        // Only a list with at least one pending row moves on to products_cart01.aspx. An empty
        // list alerts and sends the user to product.aspx.
        if (mydt.Rows.Count > 0)
        { Response.Redirect("products_cart01.aspx");Response.End(); }
        else
        { Response.Write("<script>alert('对不起，没有你要询盘的产品！');window.location.href='product.aspx';</script>"); Response.End();}
    }
}

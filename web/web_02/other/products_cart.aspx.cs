/*
 * Keeps an inquiry cart as DB_Car rows keyed by memberid and flag. Flag true marks a logged-in
 * member's row, and flag false a guest row whose memberid is the session tempid. A first load with
 * pid adds that product once, then redirects back without pid. Loads without pid bind the open
 * rows (state false) to GridView1. The buttons update checked quantities, delete rows, or move on
 * to products_cart01.aspx when the cart has rows.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class web_02_cn_products_cart : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Button1 posts back only when the browser-side CheckSelect returns true.
        Button1.Attributes["onclick"] = "return CheckSelect(true,'update');";
        if (!IsPostBack)
        {
            // Cart1 and Cart2 end every path with a redirect or Response.End, so Bind below runs
            // only on loads without pid.
            if (Request["pid"] != null)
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
    /// <summary>
    /// Same parsing as on the detail page: " 42 " becomes "42", and a non-numeric pid throws.
    /// </summary>
    private static string ToId(string value)
    {
        return long.Parse(value.Trim()).ToString();
    }
    private void Bind()
    {
    	string sql;
    	// The flag separates members from guests, so a member id and a guest tempid with the same
    	// number never share rows.
    	if (Session["memberid"] != null)
        {
        	sql="select DB_Car.carid,DB_Car.pronum,DB_Product.*  from DB_Car inner join DB_Product on DB_Car.productid=DB_Product.productid where DB_Car.state=false and DB_Car.memberid=" + Session["memberid"].ToString() + " and DB_Car.flag=true";
        }
        else
        {
        	if(Session["tempid"]!=null)
        	{
        		sql="select DB_Car.carid,DB_Car.pronum,DB_Product.*  from DB_Car inner join DB_Product on DB_Car.productid=DB_Product.productid where DB_Car.state=false and DB_Car.memberid=" + Session["tempid"].ToString() + " and DB_Car.flag=false";
        	}
        	else
        	{
        		// a visitor without a guest id has no cart yet: no guest is 0
        		sql="select DB_Car.carid,DB_Car.pronum,DB_Product.*  from DB_Car inner join DB_Product on DB_Car.productid=DB_Product.productid where DB_Car.state=false and DB_Car.memberid=0 and DB_Car.flag=false";
        	}
        }
        GridView1.DataSource = access.GreatDs(sql);
        GridView1.DataBind();
    }
    /// <summary>
    /// Adds pid to the member's open cart at quantity 1. If the product is already there, an alert
    /// sends the browser back to the cart.
    /// </summary>
    private void Cart1()
    {
		string sql="select * from DB_Car where state=false and flag=true and memberid=" + Session["memberid"].ToString() + " and productid=" + ToId(Request["pid"]) + "";
        DataTable dt=new DataTable();
	    dt=access.GreatDs(sql).Tables[0];

        if (dt.Rows.Count > 0)
        {
        	Response.Write("<script>alert('询盘中已有些产品！');window.location.href='products_cart.aspx';</script>");
        	Response.End();
        }
        else
        {
    		string sql2 = "insert into DB_Car (productid,memberid,pronum,state,flag) values (" + ToId(Request["pid"].ToString()) + "," + Session["memberid"].ToString() + ",1,false,true)";
    		access.GreatDs(sql2);
    		// Redirecting drops pid from the URL, so reloading the cart does not add the product
    		// again.
    		Response.Redirect("products_cart.aspx");
    		Response.End();
        }
    }
    /// <summary>
    /// A guest with a tempid is first checked for a duplicate. A guest without one takes the next
    /// DB_Temp counter value; for example, a stored 41 gives this session tempid 42 and the table
    /// becomes 42. An empty table starts the counter at 1.
    /// </summary>
    private void Cart2()
    {
    	string sql;
    	DataTable dt;
    	if(Session["tempid"]!=null)
    	{
    		sql="select * from DB_Car where state=false and flag=false and memberid=" + Session["tempid"].ToString() + " and productid=" + ToId(Request["pid"]) + "";
	        dt=new DataTable();
		    dt=access.GreatDs(sql).Tables[0];
	
	        if (dt.Rows.Count > 0)
	        {
	        	Response.Write("<script>alert('询盘中已有些产品！');window.location.href='products_cart.aspx';</script>");
	        	Response.End();
	        }
    	}
    	else
    	{
    		// The lock stops two requests in this process from reading the same counter value
    		// between the select and the update.
    		lock (access.Lock)
    		{
    			sql="select * from DB_Temp";
    			dt=new DataTable();
    			dt=access.GreatDs(sql).Tables[0];
    			if(dt.Rows.Count>0)
    			{
    				// Only the first row is read, but the update has no WHERE, so every DB_Temp
    				// row goes up by one.
    				Session["tempid"]=Convert.ToInt32(dt.Rows[0]["tempid"])+1;
    				sql="update DB_Temp set tempid=tempid+1";
    				access.GreatDs(sql);
    			}
    			else
    			{
    				Session["tempid"]=1;
    				sql="insert into DB_Temp (tempid) values (1)";
    				access.GreatDs(sql);
    			}
    		}
    	}
    	    		// Reached only when the duplicate check found nothing or a tempid was just
    	    		// assigned, so Session["tempid"] is set here.
    	    		string sql2 = "insert into DB_Car (productid,memberid,pronum,state,flag) values (" + ToId(Request["pid"].ToString()) + "," + Session["tempid"].ToString() + ",1,false,false)";
    		access.GreatDs(sql2);
    		Response.Redirect("products_cart.aspx");
    		Response.End();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // DataKeys[i] matches row i because both come from the same bind.
        for (int i = 0; i <= GridView1.Rows.Count - 1; i++)
        {
            CheckBox chk = (CheckBox)GridView1.Rows[i].FindControl("CheckBox1");
            TextBox pronum = (TextBox)GridView1.Rows[i].FindControl("TextBox1");
            long num;
            // Only checked rows whose box parses as a long are updated; for example, "3 " becomes
            // 3, while "abc" leaves the row unchanged.
            if(chk.Checked==true && long.TryParse(pronum.Text.Trim(), out num))
            {
	            string sql="update DB_Car set pronum=" + num + "  where carid=" + GridView1.DataKeys[i].Value + "";
	            access.DoSql(sql);
            }
        }
        Response.Write("<script language=javascript>alert('Succeed!!');window.location.href='products_cart.aspx';</script>");
		Response.End();
    }
    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // The cast requires carid to come back as an int; any other key type throws
        // InvalidCastException.
        int carid = (int)GridView1.DataKeys[e.RowIndex].Value;
        string sql = "DELETE FROM DB_Car where carid=" + carid + "";  
        access.DoSql(sql);     
        // Rebinding shows the list without the deleted row.
        Bind();
    }
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.Header || e.Row.RowType == DataControlRowType.DataRow)
        {            
            CheckBox cb = new CheckBox();
            cb = (CheckBox)e.Row.FindControl("CheckBox1");                        
            if (cb != null)
            {
                // Only the header checkbox gets the SelectAll script; row checkboxes keep whatever
                // the markup gives them.
                if (e.Row.RowType == DataControlRowType.Header)
                {
                    cb.Attributes.Add("onclick", "SelectAll(this.checked)");
                }
            }            
        }        
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
    	string sql;
    	// Selects the same cart as Bind without the product join. A cart with rows goes on to
    	// products_cart01.aspx; an empty one alerts and returns to the product list.
    	if (Session["memberid"] != null)
        {
        	sql="select * from DB_Car where state=false and memberid=" + Session["memberid"].ToString() + " and flag=true";
        }
        else
        {
        	if(Session["tempid"]!=null)
        	{
        		sql="select * from DB_Car where state=false and memberid=" + Session["tempid"].ToString() + " and flag=false";
        	}
        	else
        	{
        		sql="select * from DB_Car where state=false and memberid=0 and flag=false";
        	}
        }
        DataTable dt=new DataTable();
        dt=access.GreatDs(sql).Tables[0];
        if(dt.Rows.Count>0)
        {
	        Response.Redirect("products_cart01.aspx");
			Response.End();
		}
		else
		{
			Response.Write("<script>alert('Sorry!');window.location.href='products.aspx';</script>");
			Response.End();
		}
    }
}

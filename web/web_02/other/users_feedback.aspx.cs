/*
 * Lets a logged-in member view and edit request details for one order. Page_Load requires a
 * session username and an oid. Bind lists the order's cart lines and loads content, asktime and
 * askdate. Button1_Click writes those fields back. OrderId turns oid into a number string, and
 * every query is limited to Session["memberid"] and flag=true.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class web_02_cn_users_feedback : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without a login or an oid, the alert script is written and Response.End ends the
        // request, so Bind never runs.
        if (Session["username"] == null || Request["oid"] == null)
        {
            Response.Write("<script>alert('Sorry,please login!');window.location.href='users.aspx';</script>");
            Response.End();
        }
        else if (!IsPostBack)
        {
            Bind();
        }
    }

    private void Bind()
    {
        string strSql;

        // Assumes Session["memberid"] is set along with username; ToString on a null value would
        // throw. Only cart rows with state and flag set for this order and member are listed.
        strSql = "select DB_Car.carid,DB_Car.pronum,DB_Product.*  from DB_Car inner join DB_Product on DB_Car.productid=DB_Product.productid where DB_Car.state=true and DB_Car.orderid=" + OrderId() + " and DB_Car.memberid=" + Session["memberid"].ToString() + " and DB_Car.flag=true";
        GridView1.DataSource = access.GreatDs(strSql);
        GridView1.DataBind();
        strSql = "select top 1 * from DB_Order where orderid=" + OrderId() + " and memberid=@p0 and flag=true";
        DataTable dt = new DataTable();
        // The extra argument is bound to @p0, limiting the order row to the session's member.
        dt = access.GreatDs(strSql, Session["memberid"]).Tables[0];
        if (dt.Rows.Count == 0)
            Response.Redirect("users_list.aspx");
        content.Text = dt.Rows[0]["content"].ToString();
        asktime.Text = dt.Rows[0]["asktime"].ToString();
        select2.Value = dt.Rows[0]["askdate"].ToString();
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        if (re.replace(asktime.Text) != "" && re.replace(content.Text) != "")
        {
            string strSql;
            // The member and flag filter is the same as in Bind, so the update changes nothing
            // unless this member owns the order.
            strSql = "update DB_Order set asktime='" + re.replace(asktime.Text) + "',askdate='" + re.replace(select2.Value) + "',content='" + re.replace(content.Text) + "' where orderid=" + OrderId() + " and memberid=@p0 and flag=true";
            access.DoSql(strSql, Session["memberid"]);
            Response.Write("<script language='javascript'>;alert('Succeed!');window.location.href='users_feedback.aspx?oid=" + OrderId() + "';</script>");
        }
        else
        {
            Response.Write("<script language='javascript'>;alert('Sorry!');window.location.href='users_feedback.aspx?oid=" + OrderId() + "';</script>");
            Response.End();
        }
    }

    private string OrderId()
    {
        int oid;
        // Example: oid "42" gives "42", and "abc" gives "0".
        return int.TryParse(Request["oid"], out oid) ? oid.ToString() : "0";
    }
}

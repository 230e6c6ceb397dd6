/*
 * Lets a logged-in member view and edit the follow-up fields (content, asktime and askdate) of one
 * of their own orders, and shows that order's cart lines with their product details. Page_Load
 * ends any request that has no username in the session or no oid. Bind fills the grid and the form
 * from the database, and Button1_Click writes the edited fields back to the same order row.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
public partial class pelridor_users_feedback : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Response.End stops processing, so Bind is never reached without both values.
        if (Session["username"] == null || Request["oid"] == null)
        {
            Response.Write("<script>alert('对不起，您还没有登录！');window.location.href='users.aspx';</script>");
            Response.End();
        }
        if (!IsPostBack)
        {
            Bind();
        }
    }

    /// <summary>
    /// Returns "0" when oid is not an integer; for example, "12x" gives "0", so only a number
    /// reaches the queries.
    /// </summary>
    private string OrderId()
    {
        int oid;
        int.TryParse(Request["oid"], out oid);
        return oid.ToString();
    }

    private void Bind()
    {
        string SQLMember;
        // Only cart lines with state=true and flag=true that belong to this order and this member
        // are included.
        SQLMember = "select DB_Car.carid,DB_Car.pronum,DB_Product.*  from DB_Car inner join DB_Product on DB_Car.productid=DB_Product.productid where DB_Car.state=true and DB_Car.orderid=" + OrderId()+" and DB_Car.memberid=" + Session["memberid"].ToString() + " and DB_Car.flag=true";
        GridView1.DataSource = access.GreatDs(SQLMember);
        GridView1.DataBind();
        string SQLOrder;
        SQLOrder = "select top 1 * from DB_Order where orderid=" + OrderId() + " and memberid=@p0 and flag=true";
        DataTable dtableMember;
        dtableMember = new DataTable();
        dtableMember = access.GreatDs(SQLOrder, Session["memberid"]).Tables[0];
        // Redirects when no matching order is found, before Rows[0] is read below.
        if (dtableMember.Rows.Count == 0)
            Response.Redirect("users_list.aspx");
        content.Text = dtableMember.Rows[0]["content"].ToString();
        asktime.Text = dtableMember.Rows[0]["asktime"].ToString();
        select2.Value = dtableMember.Rows[0]["askdate"].ToString();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Both asktime and content must be non-empty after passing through re.replace.
        if (re.replace(asktime.Text) != "" && re.replace(content.Text) != "")
        {
            string SQL;
            SQL = "update DB_Order set asktime='" + re.replace(asktime.Text) + "',askdate='" + re.replace(select2.Value) + "',content='" + re.replace(content.Text) + "' where orderid=" + OrderId() + " and memberid=@p0 and flag=true";
            access.DoSql(SQL, Session["memberid"]);
            // Unlike the failure branch, this branch does not call Response.End, so page
            // processing continues after the script is written.
            Response.Write("<script language='javascript'>;alert('更新成功！');window.location.href='users_feedback.aspx?oid=" + re.replace(Request["oid"].ToString()) + "';</script>");
        }
        else
        {
            Response.Write("<script language='javascript'>;alert('资料填写不全！');window.location.href='users_feedback.aspx?oid=" + re.replace(Request["oid"].ToString()) + "';</script>");
            Response.End();
        }
    }
}

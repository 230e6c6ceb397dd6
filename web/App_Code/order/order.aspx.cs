/*
 * Lists all orders to a logged-in admin, newest updatetime first, with a keyword search, paging,
 * and single or bulk delete. Deleting an order removes its DB_Order row and then the DB_Car rows
 * with the same orderid. Both kinds of delete read order ids from GridView1.DataKeys.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class order : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {           //判断是否登陆
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }

        // Set on every request, before the postback check. The browser runs CheckSelect(true) and
        // cancels the postback when it returns false.
        Button1.Attributes["onclick"] = "return CheckSelect(true);";
        if (!IsPostBack)
        {
            bind();
        }
    }

    private void bind()
    {
        string sql = "select * from DB_Order order by updatetime desc";
        GridView1.DataSource = access.GreatDs(sql);
        GridView1.DataBind();
    }

    //单条删除在线订单
    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // The data key is cast to int, so it must hold the integer orderid.
        int orderid = (int)GridView1.DataKeys[e.RowIndex].Value;
        string sql = "DELETE FROM DB_Order where orderid=" + orderid + "";
        access.DoSql(sql);
        // Cart lines with this orderid are removed after the order row, so no DB_Car rows remain
        // for the deleted order.
        string sqlcar = "DELETE FROM DB_Car where orderid=" + orderid + "";
        access.DoSql(sqlcar);
        // Rebinds the full list, so any keyword filter shown before the delete is dropped.
        bind();
    }


    //翻页重新加载数据
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new index has to be set before the search rebinds, so DataBind shows the requested
        // page.
        GridView1.PageIndex = e.NewPageIndex;
        Button3_Click(sender, e);   //the search's rows, all of them when no keyword is given
    }

    //复选框的全选功能
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.Header || e.Row.RowType == DataControlRowType.DataRow)
        {
            CheckBox chkall = new CheckBox();               //获得表格中的所有复选框ID
            // FindControl returns null for rows without a CheckBox1, and those rows are skipped.
            chkall = (CheckBox)e.Row.FindControl("CheckBox1");
            if (chkall != null)                       //获得表格头的全选（复选框）
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    // Captures the row's background colour at bind time so that mouseout restores
                    // it after the hover colour.
                    e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=\"" + e.Row.Style["BACKGROUND-COLOR"] + "\"");        //复选框
                    e.Row.Attributes.Add("onmouseover", "this.style.backgroundColor=\"#efefef\"");
                }
                else if (e.Row.RowType == DataControlRowType.Header)
                {
                    chkall.Attributes.Add("onclick", "SelectAll(this.checked)");
                }
            }
        }
    }

    //批量删除订单
    protected void Button1_Click(object sender, EventArgs e)
    {
        int i;
        // Rows holds only the displayed page, so only checked orders on that page are deleted.
        // Index i lines up with DataKeys[i].
        for (i = 0; i <= this.GridView1.Rows.Count - 1; i++)
        {
            CheckBox cb = (CheckBox)GridView1.Rows[i].FindControl("CheckBox1");
            if (cb.Checked)
            {
                String sql = "DELETE FROM DB_Order where orderid=" + GridView1.DataKeys[i].Value + "";
                access.DoSql(sql);
                string sqlcar = "DELETE FROM DB_Car where orderid=" + GridView1.DataKeys[i].Value + "";
                access.DoSql(sqlcar);
            }
        }
        // Reloads order.aspx instead of rebinding, and Response.End stops any further output.
        Response.Write("<script language=javascript>alert('删除成功!');window.location.href='order.aspx';</script>");
        Response.End();
    }


    //搜索框查找
    protected void Button3_Click(object sender, EventArgs e)
    {
        string sql = "select * from DB_Order where 1=1";
        // When the keyword is empty after re.replace, the where clause stays 1=1 and every order
        // is returned.
        if (re.replace(keyname.Text) != "")
        {
            // The keyword is matched as a substring against seven columns joined by OR. For
            // example, "138" matches any order with 138 in its tel, phone or qq.
            sql += " and (cname like '%" + re.replace(keyname.Text) + "%' or ordercode like '%" + re.replace(keyname.Text) + "%' or sex like '%" + re.replace(keyname.Text) + "%' or tel like '%" + re.replace(keyname.Text) + "%' or phone like '%" + re.replace(keyname.Text) + "%' or email like '%" + re.replace(keyname.Text) + "%' or qq like '%" + re.replace(keyname.Text) + "%')";
        }

        sql += " order by updatetime desc";
        GridView1.DataSource = access.GreatDs(sql);
        GridView1.DataBind();
    }
}

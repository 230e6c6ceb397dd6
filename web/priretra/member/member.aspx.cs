/*
 * Lists members for a signed-in admin, newest updatetime first, in a grid. A row can be deleted on
 * its own, or checked rows can be deleted in bulk. A keyword search filters on login or on name.
 * Paging reruns the search. Each handler finds a row's memberid through the grid's DataKeys and
 * reads the selection from each row's CheckBox1.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class member : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        // If the client script returns false, the browser cancels the submit and Button1_Click
        // never runs.
        Button1.Attributes["onclick"] = "return CheckSelect(true);";
        if (!IsPostBack)
        {
            bind();
        }
    }

    private void bind()
    {
        string sql = "select * from DB_Member order by updatetime desc";
        GridView1.DataSource = access.GreatDs(sql);
        GridView1.DataBind();
    }

    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // The row's data key is cast to int and used as the memberid.
        int id = (int)GridView1.DataKeys[e.RowIndex].Value;
        string sql = "DELETE FROM DB_Member where memberid=" + id + "";
        access.DoSql(sql);
        // This rebinds the full list, so any active search filter is dropped after a delete.
        bind();
    }

    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The index is set before the grid is rebound so that DataBind renders the requested page.
        GridView1.PageIndex = e.NewPageIndex;
        Button3_Click(sender, e);   //the search's rows, all of them when no keyword is given
    }

    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.Header || e.Row.RowType == DataControlRowType.DataRow)
        {
            CheckBox CheckAll = new CheckBox();
            CheckAll = (CheckBox)e.Row.FindControl("CheckBox1");

            // Rows without a CheckBox1 get no handlers.
            if (CheckAll != null)
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    // The row's own background colour is captured at bind time so that mouseout
                    // restores it.
                    e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=\"" + e.Row.Style["BACKGROUND-COLOR"] + "\"");
                    e.Row.Attributes.Add("onmouseover", "this.style.backgroundColor=\"#efefef\"");
                }
                else if (e.Row.RowType == DataControlRowType.Header)
                {
                    CheckAll.Attributes.Add("onclick", "SelectAll(this.checked)");
                }
            }
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        // Only rows on the current page are visited, and DataKeys[i] belongs to row i.
        for (int i = 0; i <= GridView1.Rows.Count - 1; i++)
        {
            CheckBox cb = (CheckBox)GridView1.Rows[i].FindControl("CheckBox1");
            if (cb.Checked == true)//如果该行被选中  
            {
                string sql = "DELETE FROM DB_Member where memberid=" + GridView1.DataKeys[i].Value + "";
                access.DoSql(sql);
            }
        }
        Response.Write("<script language=javascript>alert('删除成功!');window.location.href='member.aspx';</script>");
        Response.End();
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        // With 1=1 in place, each filter can simply begin with " and".
        String sql = "select * from DB_Member where 1=1";
        // Filtering needs a non-empty keyword and a dropdown value other than "0". With value "2"
        // and the keyword li, the query ends "and (membername like '%li%') order by updatetime
        // desc".
        if (re.replace(keyname.Text) != "" && DropDownList1.SelectedItem.Value.ToString() != "0")
        {
            if (DropDownList1.SelectedItem.Value.ToString() == "1")
            {
                sql = sql + " and (memberlogin like '%" + re.replace(keyname.Text) + "%')";
            }
            else
                sql = sql + " and (membername like '%" + re.replace(keyname.Text) + "%')";
        }
        sql += " order by updatetime desc";
        GridView1.DataSource = access.GreatDs(sql);
        GridView1.DataBind();
    }
}

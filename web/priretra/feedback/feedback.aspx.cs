/*
 * Lists feedback records for a logged-in admin, newest updatetime first, with paging, single-row
 * and checked-row deletion and a keyword search. The grid is filled either by bind, with all rows,
 * or by Button3_Click, with filtered rows. Paging chooses between the two by whether the keyword
 * box is empty, so a search stays applied across pages. Deletes treat the grid's DataKeys as
 * feedbackid values.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.SqlClient;
using System.Web.SessionState;

public class feedback : System.Web.UI.Page,IRequiresSessionState
{
    protected TextBox keyname;
    protected Button Button3;
    protected GridView GridView1;
    protected Button Button1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }

        // Set on every load so the browser can cancel the delete postback when CheckSelect returns
        // false.
        Button1.Attributes["onclick"] = "return CheckSelect(true);";
        if(!IsPostBack)
        {
            bind();
        }
    }
    private void bind()
    {
        string sql = "select * from DB_Feedback order by updatetime desc";
        GridView1.DataSource = access.GreatDs(sql);
        GridView1.DataBind();
    }
    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // The cast assumes an int key. RowIndex is the row's position on the current page, which
        // is also how DataKeys is indexed.
        int id = (int)GridView1.DataKeys[e.RowIndex].Value;       
        string sql = "DELETE FROM DB_Feedback where feedbackid=" + id + "";
        access.DoSql(sql);
        // Rebinding shows the list without the deleted row. Because bind has no filter, any
        // keyword search is no longer applied afterwards.
        this.bind();
    }
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView1.PageIndex = e.NewPageIndex;
        // PageIndex only takes effect on the next DataBind. A non-empty keyword reruns the search,
        // so the new page shows filtered rows. The paging arguments can be passed on because
        // GridViewPageEventArgs derives from EventArgs.
        if (keyname.Text != "") Button3_Click(sender, e); else this.bind();
    }
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Only rows that contain a CheckBox1 control get hover highlighting (data rows) or the
        // select-all handler (header row).
        if (e.Row.RowType == DataControlRowType.DataRow || e.Row.RowType == DataControlRowType.Header)
        {
            CheckBox CheckBox1 = new CheckBox();
            CheckBox1 = ((CheckBox)e.Row.FindControl("CheckBox1"));
            if (CheckBox1 != null)
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    // Mouse-out restores the row's own inline background colour, which is empty
                    // unless a style was set.
                    e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=\"" + e.Row.Style["BACKGROUND-COLOR"] + "\"");
                    e.Row.Attributes.Add("onmouseover", "this.style.backgroundColor=\"#efefef\"");
                }
                else if (e.Row.RowType == DataControlRowType.Header)
                {
                    CheckBox1.Attributes.Add("onclick", "SelectAll(this.checked)");
                }
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Only rows on the current grid page are walked, and i indexes both Rows and DataKeys.
        // Checked boxes on other pages are never seen here.
        for (int i = 0; i <= GridView1.Rows.Count - 1; i++)
        {
            CheckBox CheckBox1 = (CheckBox)GridView1.Rows[i].FindControl("CheckBox1");
            if (CheckBox1.Checked)
            {
                string sql = "DELETE FROM DB_Feedback where feedbackid=" + GridView1.DataKeys[i].Value + "";
                access.DoSql(sql);
            }
        }
        // The alert is followed by a reload of the list, and Response.End stops the rest of the
        // page from rendering after the script.
        Response.Write("<script language=javascript>alert('删除成功!');window.location.href='feedback.aspx';</script>");
        Response.End();
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        // The 1=1 base lets the keyword condition be appended with a leading "and".
        string sql = "select * from DB_Feedback where 1=1";
        // When re.replace of the keyword is empty, every row is returned. Otherwise the same value
        // is matched as a substring of six columns joined by OR.
        if (re.replace(keyname.Text) != "")
        {
            sql += " and (cname like '%" + re.replace(keyname.Text) + "%' or tel like '%" + re.replace(keyname.Text) + "%' or email like '%" + re.replace(keyname.Text) + "%' or company like '%" + re.replace(keyname.Text) + "%' or title like '%" + re.replace(keyname.Text) + "%' or address like '%" + re.replace(keyname.Text) + "%')";
        }
        sql += " order by updatetime desc";
        GridView1.DataSource = access.GreatDs(sql);
        GridView1.DataBind();
    }
}

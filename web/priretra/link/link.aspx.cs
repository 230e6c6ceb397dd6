/*
 * Admin list page for DB_Link rows, shown in GridView1 ordered by linkorder. It offers a name
 * search, paging, single-row delete, and bulk delete or reorder of rows ticked in a CheckBox1
 * column. Each grid data key is read as the row's linkid by the delete and update handlers. Both
 * bulk actions finish with a script that alerts and reloads link.aspx, then end the response.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class priretra_link : System.Web.UI.Page
{
    protected TextBox keyname;
    protected Button Button3;
    protected GridView GridView1;
    protected Button Button2;
    protected Button Button1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        // The value returned by CheckSelect decides the postback: returning false from onclick
        // cancels the click.
        Button1.Attributes["onclick"] = "return CheckSelect(true,'del');";
        Button2.Attributes["onclick"] = "return CheckSelect(true,'update');";
        if (!IsPostBack)
        {
            bind();
        }
    }
    private void bind()
    { 
       string sql="select * from DB_Link order by linkorder";
       GridView1.DataSource = access.GreatDs(sql);
       GridView1.DataBind(); 
    }
    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // RowIndex is relative to the page shown, matching that page's DataKeys. Rebinding
        // afterwards reloads the full list and drops any search filter.
        int id = (int)GridView1.DataKeys[e.RowIndex].Value;
        string sql = "DELETE FROM DB_Link where linkid=" + id;
        access.DoSql(sql);
        bind();
    }
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView1.PageIndex = e.NewPageIndex;
        // PageIndex is set before rebinding so the new binding shows the requested page. A
        // non-empty search box reruns the search, keeping paging inside the filtered results.
        if (keyname.Text != "") Button3_Click(sender, e); else bind();
    }
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.Header || e.Row.RowType == DataControlRowType.DataRow)
        {
            CheckBox ch = new CheckBox();
            ch = (CheckBox)e.Row.FindControl("CheckBox1");

            // The null check limits the hooks to rows that hold CheckBox1: data rows get hover
            // highlighting, and the header box gets the select-all handler.
            if (ch != null)
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    // The row's own inline color is restored on mouseout; with none set, the empty
                    // value lets the stylesheet color apply again.
                    e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=\"" + e.Row.Style["BACKGROUND-COLOR"] + "\"");
                    e.Row.Attributes.Add("onmouseover", "this.style.backgroundColor=\"#efefef\"");
                }
                else
                {
                    if (e.Row.RowType == DataControlRowType.Header)
                    {
                        ch.Attributes.Add("onclick", "SelectAll(this.checked)");
                    }
                }
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Only rows of the page currently shown are visited, and Rows[i] pairs with DataKeys[i],
        // so ticks on other pages are not applied.
        for (int i = 0; i <= GridView1.Rows.Count - 1; i++)
        {
            CheckBox ch = (CheckBox)GridView1.Rows[i].FindControl("CheckBox1");
            if (ch.Checked)
            {
                string sql = "DELETE FROM DB_Link where linkid=" + GridView1.DataKeys[i].Value+"";
                access.DoSql(sql);
            }
        }
        Response.Write("<script language=javascript>alert('删除成功!');window.location.href='link.aspx';</script>");
        Response.End();
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        for (int i = 0; i <= GridView1.Rows.Count - 1; i++)
        {
            CheckBox ch = (CheckBox)GridView1.Rows[i].FindControl("CheckBox1");
            TextBox txt = (TextBox)GridView1.Rows[i].FindControl("TextBox1");
            if (ch.Checked)
            {
                // Each ticked row takes its new order from its own TextBox1, and edits in unticked
                // rows are ignored. The text must parse as an integer.
                string sql = "update DB_Link set linkorder=" + Convert.ToInt32(re.replace(txt.Text)) + "  where linkid=" + GridView1.DataKeys[i].Value + "";
                access.DoSql(sql);
            }
        }
        Response.Write("<script language=javascript>alert('更新成功!');window.location.href='link.aspx';</script>");
        Response.End();
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        // The always-true "1=1" lets the optional name filter be appended with "and"; an empty
        // filter returns every row.
        string sql = "select * from DB_Link where 1=1";
        if(re.replace(keyname.Text)!="")
        {
        sql+=" and linkname like '%"+re.replace(keyname.Text)+"%' ";
        }
        sql+=" order by linkorder";
       GridView1.DataSource = access.GreatDs(sql);
       GridView1.DataBind();
    }
}

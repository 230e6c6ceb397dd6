/*
 * Admin list of DB_Download rows with single-row delete, batch delete, batch order update and
 * keyword search, all through one GridView. Page_Load redirects when there is no Adminlogin
 * session, wires the two batch buttons to a client check, and binds on first load. bind and
 * Button3_Click both fill the grid; paging reruns the search whenever keyname has text, so a page
 * change keeps the filter. The batch handlers walk the rows of the current page and match each row
 * to its key by the same index.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class priretra_user_downloadlist : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        // Returning false from onclick stops the browser from submitting, so the server handlers
        // only run when CheckSelect returns true.
        Button1.Attributes["onclick"] = "return CheckSelect(true,'del');";
        Button2.Attributes["onclick"] = "return CheckSelect(true,'update');";
        // Binding only on first load keeps the posted checkbox and textbox values in the rows;
        // rebinding before a click handler would reset them.
        if (!IsPostBack)
        {
            bind();
        }
    }

    void bind()
    {
        string sqlstr = "select * from DB_Download order by downloadorder";
        DataSet ds = new DataSet();
        ds = access.GreatDs(sqlstr);
        GridView1.DataSource = ds;
        GridView1.DataBind();
    }

    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // The cast assumes the grid's key field is an integer column; rebinding afterwards shows
        // the list without the deleted row.
        int id = (int)GridView1.DataKeys[e.RowIndex].Value;
        string sqlstr = "DELETE FROM DB_Download where downloadid=" + id;
        access.DoSql(sqlstr);
        bind();
    }
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView1.PageIndex = e.NewPageIndex;
        // Both paths rebind, which is what makes the new PageIndex take effect.
        if (keyname.Text != "") Button3_Click(sender, e); else bind();
    }
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.Header || e.Row.RowType == DataControlRowType.DataRow)
        {
            // Cells 1 to 3 are hidden according to the codes in access.languages("0"), with cell 1
            // only when both 1 and 2 are present; header and data rows get the same treatment so
            // the columns stay aligned.
            if (access.languages("0").IndexOf("1") != -1 && access.languages("0").IndexOf("2") != -1)
            {
                e.Row.Cells[1].Visible = false;
            }
            if (access.languages("0").IndexOf("3") != -1)
            {
                e.Row.Cells[2].Visible = false;
            }
            if (access.languages("0").IndexOf("4") != -1)
            {
                e.Row.Cells[3].Visible = false;
            }

            // The new CheckBox is discarded; FindControl returns null for rows whose template has
            // no CheckBox1, and those rows are skipped.
            CheckBox cb = new CheckBox();
            cb = (CheckBox)e.Row.FindControl("CheckBox1");
            if (cb != null)
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    // The row's background colour is captured at bind time so mouseout restores
                    // it; it is an empty string when no colour was set.
                    e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=\"" + e.Row.Style["BACKGROUND-COLOR"] + "\"");//移走时恢复为原有颜色
                    e.Row.Attributes.Add("onmouseover", "this.style.backgroundColor=\"#efefef\"");//当鼠标停留时更改背景色
                }
                else if (e.Row.RowType == DataControlRowType.Header)
                {
                    cb.Attributes.Add("onclick", "SelectAll(this.checked)");
                }

            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Rows and DataKeys share indexes within the current page, so only rows shown on that page
        // are deleted.
        for (int i = 0; i <= (GridView1.Rows.Count - 1); i++)
        {
            CheckBox cb = (CheckBox)this.GridView1.Rows[i].FindControl("CheckBox1");
            if (cb.Checked == true)
            {
                string sqlstr = "DELETE FROM DB_Download where downloadid=" + this.GridView1.DataKeys[i].Value + "";
                access.DoSql(sqlstr);
            }
        }
        Response.Write("<script language=javascript>alert('删除成功!');window.location.href='downloadlist.aspx';</script>");
        Response.End();
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        for (int i = 0; i <= (GridView1.Rows.Count - 1); i++)
        {
            CheckBox cb = (CheckBox)this.GridView1.Rows[i].FindControl("CheckBox1");
            TextBox tb = (TextBox)this.GridView1.Rows[i].FindControl("TextBox1");
            if (cb.Checked == true)
            {
                // A checked row with an empty or non-numeric order box throws here, after earlier
                // checked rows have already been updated.
                string sqlstr = "update DB_Download set downloadorder=" + Convert.ToInt32(tb.Text) + "  where downloadid=" + this.GridView1.DataKeys[i].Value + "";
                access.DoSql(sqlstr);
            }
        }
        Response.Write("<script language=javascript>alert('更新成功!');window.location.href='downloadlist.aspx';</script>");
        Response.End();
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        string sqlstr = "select * from DB_Download where 1=1";
        // The where 1=1 lets the keyword clause start with "and"; the filter is added only when
        // re.replace(keyname.Text) is not empty.
        if (re.replace(keyname.Text)!="")
        {
            sqlstr += " and (downloaddesc like '%"+re.replace(keyname.Text)+"%' or downloadname like '%"+re.replace(keyname.Text)+"%' or downloadnameen like '%"+re.replace(keyname.Text)+"%' or downloadnameother like '%"+re.replace(keyname.Text)+"%' or downloaddeschr like '%"+re.replace(keyname.Text)+"%' or downloaddescen like '%"+re.replace(keyname.Text)+"%' or downloaddescother like '%"+re.replace(keyname.Text)+"%')";
        }
        // The ordering matches bind, so switching between the full list and search results keeps
        // the same order.
        sqlstr += " order by downloadorder";
        DataSet ds = new DataSet();
        ds = access.GreatDs(sqlstr);
        GridView1.DataSource = ds;
        GridView1.DataBind();
    }
}

/*
 * Lists every DB_Hr record in a GridView, newest updatetime first, for a logged-in admin. The
 * admin can delete one row, delete all checked rows on the current page, or filter by keyword.
 * bind loads the full list and Button3_Click loads the filtered list, and paging calls whichever
 * one matches the keyword box. RowDataBound adds the hover highlight to each row and the
 * select-all hook to the header.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class Hrlist : System.Web.UI.Page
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
        // A false result from the client function cancels the postback, so Button1_Click runs only
        // when the script allows it.
        Button1.Attributes["onclick"] = "return CheckSelect(true);";

        if (!IsPostBack)
        {
            // Later requests rely on the GridView's view state, so checked boxes survive until the
            // button handlers read them.
            bind();
        }
    }
    private void bind()
    {
        string sqlstr = "select * from DB_Hr order by updatetime desc";
        GridView1.DataSource = access.GreatDs(sqlstr);
        GridView1.DataBind();
    }
    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // The row's data key is used as hrid, and the cast throws if the key is not an int.
        int i = (int)GridView1.DataKeys[e.RowIndex].Value;
        string sqlstr = "DELETE FROM DB_Hr where hrid=" + i;
        access.DoSql(sqlstr);
        // Rebinding reloads the unfiltered list, so any keyword filter is dropped after a
        // single-row delete.
        bind();
    }
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView1.PageIndex = e.NewPageIndex;
        // PageIndex is set before the rebind so the new page is shown. A non-empty keyword box
        // re-runs the search so paging stays within the filtered results.
        if (keyname.Text != "") Button3_Click(sender, e); else bind();
    }
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.Header || e.Row.RowType == DataControlRowType.DataRow) //列头没有数据（RowDataBound时e.row.datarow出错）
        {
            CheckBox ckb = new CheckBox();
            // FindControl returns null in rows without a CheckBox1, such as the footer, so only
            // rows with the checkbox get the handlers below.
            ckb = (CheckBox)e.Row.FindControl("CheckBox1");
            if (ckb != null)
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    // On mouse-out, the row goes back to the background color it had at render
                    // time. If no color was set, the value is empty and the color is cleared.
                    e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=\"" + e.Row.Style["BACKGROUND-COLOR"] + "\"");
                    e.Row.Attributes.Add("onmouseover", "this.style.backgroundColor=\"#efefef\"");
                }
                else if (e.Row.RowType == DataControlRowType.Header)
                {
                    ckb.Attributes.Add("onclick", "SelectAll(this.checked)");//在GridView的列头添加全选事件
                }
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Only rows on the current page are checked. DataKeys[i] and Rows[i] share an index, so
        // each checked box deletes its own record.
        for (int i = 0; i <= GridView1.Rows.Count - 1; i++)
        {
            CheckBox ckb = (CheckBox)GridView1.Rows[i].FindControl("CheckBox1");
            if (ckb.Checked)
            {
                string sqlstr = "DELETE FROM DB_Hr where hrid=" + GridView1.DataKeys[i].Value + "";
                access.DoSql(sqlstr);
            }
        }
        // The script reloads the page, which shows the list again without any filter.
        Response.Write("<script language=javascript>alert('删除成功!');window.location.href='hrlist.aspx';</script>");
        Response.End();
    }
    protected void Button3_Click(object sender, EventArgs e)
    {

        // "where 1=1" lets the optional keyword clause be added with a plain " and".
        string sqlstr = "select * from DB_Hr where 1=1";
        if (re.replace(keyname.Text) != "")
        {
            // The keyword is matched as a substring against seven columns, from cname to qq.
            sqlstr = sqlstr + " and (cname like '%" + re.replace(keyname.Text) + "%' or jobname like '%" + re.replace(keyname.Text) + "%' or degree like '%" + re.replace(keyname.Text) + "%' or tel like '%" + re.replace(keyname.Text) + "%' or phone like '%" + re.replace(keyname.Text) + "%' or email like '%" + re.replace(keyname.Text) + "%' or qq like '%" + re.replace(keyname.Text) + "%')";
        }
        sqlstr = sqlstr + " order by updatetime desc";
        GridView1.DataSource = access.GreatDs(sqlstr);
        GridView1.DataBind();
    }
}

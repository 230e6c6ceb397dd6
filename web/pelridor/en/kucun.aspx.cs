/*
 * Lists DB_ku rows in a sortable GridView, filtered by the "parts" query value when one is given,
 * and drives its own pager. GridViewBind runs the query and binds the grid. It then sets the pager
 * labels, the four LinkButtons' CommandName values and the page dropdown from the grid's PageIndex
 * and PageCount. The pager handlers change PageIndex and rebind. Sorting builds a complete SQL
 * string and hands it to GridViewBind.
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
using System.Web.Management;
using System.DirectoryServices;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Drawing.Imaging;

public partial class pelridor_kucun : System.Web.UI.Page
{ 
    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!IsPostBack)
        {
            GridViewBind("");
        }
    }
    /// <summary>
    /// An empty Sqlsort builds the default filtered query. A non-empty one replaces it entirely, so
    /// it must already carry its own filter and order.
    /// </summary>
    private void GridViewBind(string Sqlsort)
    {
        string sql = "select * from DB_ku ";
        if (Request.QueryString["parts"] != null && Request.QueryString["parts"].ToString() != "")
        {
            sql = sql + " where parts like '%" + re.replace(Request.QueryString["parts"]) + "%'";
        }
        sql = sql + " order by kuorder,parts";
        if (Sqlsort != "")
            sql = Sqlsort;
        DataTable da = new DataTable();
        da = access.GreatDs(sql).Tables[0];
        GridView1.DataSource = da.DefaultView;
        GridView1.DataBind();
        // The labels show one-based page numbers; PageIndex is zero-based.
        LblCurrentIndex.Text = "page " + (GridView1.PageIndex + 1) + " ";
        LblPageCount.Text = "of " + GridView1.PageCount + " ";
        LblRecordCount.Text = "  " + da.Rows.Count.ToString() + "templates found";
        // With no rows the whole pager is hidden. With a single page only the four buttons are
        // hidden and the labels stay.
        if (da.Rows.Count == 0)
        {
            btnFirst.Visible = false;
            btnPrev.Visible = false;
            btnNext.Visible = false;
            btnLast.Visible = false;
            LblCurrentIndex.Visible = false;
            LblPageCount.Visible = false;
            LblRecordCount.Visible = false;
        }
        else if (GridView1.PageCount == 1)
        {
            btnFirst.Visible = false;
            btnPrev.Visible = false;
            btnNext.Visible = false;
            btnLast.Visible = false;
        }
        btnFirst.CommandName = "1";
        // Each CommandName holds a one-based target page, which PagerButtonClick turns back into
        // an index. For PageIndex 2 of 5 the buttons get First "1", Prev "2", Next "4" and Last
        // "5".
        btnPrev.CommandName = (GridView1.PageIndex == 0 ? "1" : GridView1.PageIndex.ToString());
        btnNext.CommandName = (GridView1.PageCount == 1 ? GridView1.PageCount.ToString() : (GridView1.PageIndex + 2).ToString());
        btnLast.CommandName = GridView1.PageCount.ToString();
        ddlCurrentPage.Items.Clear();
        if (GridView1.PageCount > 0)
        {
            for (int i = 1; i <= GridView1.PageCount; i++)
            {
                ddlCurrentPage.Items.Add(i.ToString());
            }
            // The items run from 1 to PageCount in order, so the item position equals the
            // zero-based PageIndex.
            ddlCurrentPage.SelectedIndex = GridView1.PageIndex;
        }
    }

    protected void PagerButtonClick(object sender, EventArgs e)
    {
        GridView1.PageIndex = Convert.ToInt32(((LinkButton)sender).CommandName) - 1;
        GridViewBind("");
    }
    protected void GridView1_Sorting(object sender, GridViewSortEventArgs e)
    {
        string sql = "select * from DB_ku";
        if (Request.QueryString["parts"] != null && Request.QueryString["parts"].ToString() != "")
        {
            sql = sql + " where parts like '%" + re.replace(Request.QueryString["parts"]) + "%'";
        }
        // The sort column is put in brackets with any ] doubled, so the name stays one identifier.
        // kuorder and parts break ties.
        sql = sql + " order by [" + e.SortExpression.Replace("]", "]]") + "],kuorder,parts";
        GridViewBind(sql);
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // This index matches PageIndex because the dropdown's first item is page 1.
        GridView1.PageIndex = ddlCurrentPage.SelectedIndex;
        GridViewBind("");
    }
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.Header || e.Row.RowType == DataControlRowType.DataRow)
        {
            CheckBox chk = new CheckBox();

            chk = (CheckBox)e.Row.FindControl("CheckBox1");
            HyperLink HyperLink1 = (HyperLink)e.Row.FindControl("HyperLink1");
            // Rows without a CheckBox1 get neither hover colours nor the select-all script.
            if (chk != null)
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {


                    // On mouse out the row goes back to its own inline background colour, read
                    // when the row is bound.
                    e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=\"" + e.Row.Style["BACKGROUND-COLOR"] + "\"");
                    e.Row.Attributes.Add("onmouseover", "this.style.backgroundColor=\"#efefef\"");
                }
                else if (e.Row.RowType == DataControlRowType.Header)
                {
                    chk.Attributes.Add("onclick", "SelectAll(this.checked)");
                }
            }
        }
    }
}

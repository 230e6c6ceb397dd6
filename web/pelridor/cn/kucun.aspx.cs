/*
 * Lists DB_ku rows in GridView1, with an optional substring filter on parts from the query string,
 * a custom pager and column sorting. GridViewBind builds the default query, or runs a full query
 * passed in by the sort handler. It then refreshes the page labels, hides the pager for empty or
 * single-page results, and stores target page numbers in each pager button's CommandName.
 * PagerButtonClick and the drop-down set GridView1.PageIndex before rebinding with an empty
 * argument, so the next bind uses the default order.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class pelridor_kucun : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
       
        if (!IsPostBack)
        {
            GridViewBind("");
        }
    }


    private void GridViewBind(string Sqlsort)
    {
        string strSql = "select * from DB_ku ";
        if (Request.QueryString["parts"] != null && Request.QueryString["parts"].ToString() !="")
        {
            strSql = strSql + " where parts like '%" + re.replace(Request.QueryString["parts"]) + "%'";
        }

        strSql += " order by kuorder,parts";
        // A non-empty Sqlsort replaces the whole query built above, so the sort handler has to
        // repeat the parts filter itself.
        if (Sqlsort != "")
            strSql = Sqlsort;

        DataTable dt = new DataTable();
       
        dt = access.GreatDs(strSql).Tables[0];

        GridView1.DataSource = dt.DefaultView;
        GridView1.DataBind();
        // PageIndex and PageCount are read after DataBind, so they match the new data; 45 rows at
        // a page size of 20 give 3 pages.
        LblCurrentIndex.Text = "当前第 " + (GridView1.PageIndex + 1).ToString() + "页";
        LblPageCount.Text = "共 " + GridView1.PageCount.ToString() + "页";
        LblRecordCount.Text = "总计 " + dt.Rows.Count.ToString() + "个记录";

        if (dt.Rows.Count == 0)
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
        // CommandName holds a one-based page number, and PagerButtonClick subtracts 1 to get the
        // zero-based index. On page index 2, Prev gets "2" and Next gets "4"; on the first page
        // Prev stays "1".
        btnPrev.CommandName = (GridView1.PageIndex == 0) ? "1" : GridView1.PageIndex.ToString();
        btnNext.CommandName = (GridView1.PageCount == 1) ? GridView1.PageCount.ToString() : (GridView1.PageIndex + 2).ToString();
        btnLast.CommandName = GridView1.PageCount.ToString();

        ddlCurrentPage.Items.Clear();

        if (GridView1.PageCount > 0)
        {
            for (int i = 1; i <= GridView1.PageCount; i++)
            {
                ddlCurrentPage.Items.Add(i.ToString());
            }

            // SelectedIndex lines up with the zero-based PageIndex because the items are added in
            // page order, starting at 1.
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
        string strSql = "select * from DB_ku";
        if (Request.QueryString["parts"] != null && Request.QueryString["parts"].ToString() != "")
        {
            strSql = strSql + " where parts like '%" + re.replace(Request.QueryString["parts"]) + "%'";
        }

        // The clicked column is bracketed with any ] doubled, so it stays one identifier; kuorder
        // and parts remain as tie-breakers, and the grid's sort direction is not read.
        strSql += " order by [" + e.SortExpression.Replace("]", "]]") + "],kuorder,parts";

        GridViewBind(strSql);
    }

    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {

        // The list index is zero-based like PageIndex, so index 0 is page 1.
        GridView1.PageIndex = ddlCurrentPage.SelectedIndex;
        GridViewBind("");
    }

    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Rows are changed only if they have a CheckBox1. The header's box calls the client
        // SelectAll function, and each data row gets a hover color that mouseout swaps back to the
        // row's own inline background color.
        if (e.Row.RowType == DataControlRowType.Header || e.Row.RowType == DataControlRowType.DataRow)
        {
            CheckBox cb = new CheckBox();
            cb = (CheckBox)e.Row.FindControl("CheckBox1");
            HyperLink h = (HyperLink)e.Row.FindControl("HyperLink1");
            if (cb != null)
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=\"" + e.Row.Style["BACKGROUND-COLOR"] + "\"");
                    e.Row.Attributes.Add("onmouseover", "this.style.backgroundColor=\"#efefef\"");
                }
                else if (e.Row.RowType == DataControlRowType.Header)
                {
                    cb.Attributes.Add("onclick", "SelectAll(this.checked)");
                }
            }
        }
    }
}

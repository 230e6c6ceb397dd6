/*
 * Lists DB_ku rows in a paged GridView, optionally filtered by the parts query value, with first,
 * previous, next and last link buttons and a page drop-down. Each handler sets GridView1.PageIndex
 * and then calls GridViewBind. GridViewBind rebinds the grid and recomputes every pager control
 * from the resulting PageIndex and PageCount. The buttons carry one-based target pages in
 * CommandName, which PagerButtonClick turns back into a zero-based index.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


public partial class web_02_cn_kucun : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            GridViewBind("");
        }
    }

    /// <summary>
    /// 数据绑定，接受一个Sql语句作为参数
    /// </summary>
    /// <param name="Sqlsort">传递过来的Sql语句</param>
    private void GridViewBind(string Sqlsort)
    {
        // The query is rebuilt from the request on every call, so the parts filter applies to each
        // bind as long as the query string carries it.
        string strsql = "select * from DB_ku ";
        if (Request.QueryString["parts"] != null && Request.QueryString["parts"].ToString() != "")
        {
                // This is a substring match, because the value is wrapped in % on both sides of
                // the like pattern.
                strsql = strsql + " where parts like '%" + re.replace(Request.QueryString["parts"]) + "%'";
        }
       
        strsql += " order by kuorder,parts";

        DataTable dt = new DataTable();
        dt = access.GreatDs(strsql).Tables[0];
        this.GridView1.DataSource = dt.DefaultView;
        this.GridView1.DataBind();

        // The labels show a one-based page, e.g. PageIndex 0 with 3 pages reads "page 1 of 3".
        LblCurrentIndex.Text = "page " + (GridView1.PageIndex + 1).ToString() + " ";
        LblPageCount.Text = "of " + GridView1.PageCount.ToString() + " ";
        LblRecordCount.Text = "  " + dt.Rows.Count.ToString() + "templates found";

        //有无记录，总页数等于0   
        if (dt.Rows.Count == 0)
        {
            // With no rows there is nothing to page, so all four buttons and all three labels are
            // hidden.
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
            // A single page keeps the labels but hides the buttons, since each would target page
            // 1.
            btnFirst.Visible = false;
            btnPrev.Visible = false;
            btnNext.Visible = false;
            btnLast.Visible = false;
        }

        //分页标签数   
        btnFirst.CommandName = "1";
        // PageIndex is zero-based, so the one-based previous page equals PageIndex itself, e.g.
        // PageIndex 2 (page 3) gives "2"; on the first page it is clamped to "1".
        btnPrev.CommandName = GridView1.PageIndex == 0 ? "1" : GridView1.PageIndex.ToString();
        // Next is PageIndex + 2 in one-based terms, e.g. PageIndex 2 gives "4"; with a single page
        // it is "1".
        btnNext.CommandName = GridView1.PageCount == 1 ? GridView1.PageCount.ToString() : (GridView1.PageIndex + 2).ToString();
        btnLast.CommandName = GridView1.PageCount.ToString();

        //下拉框的记录（显示有多少页）   
        this.ddlCurrentPage.Items.Clear();
        // Item i, counting from 1, stands for page i, so SelectedIndex equals the zero-based
        // PageIndex; with PageCount 0 the list stays empty.
        if (GridView1.PageCount > 0)
        {
            for (int i = 1; i <= GridView1.PageCount; i++)
            {
                this.ddlCurrentPage.Items.Add(i.ToString());
            }
            this.ddlCurrentPage.SelectedIndex = GridView1.PageIndex;
        }
    }



    /// <summary>
    /// 按钮的单击事件
    /// </summary>
    /// <param name="sender">对象</param>
    /// <param name="e">事件</param>
    protected void PagerButtonClick(object sender, EventArgs e)
    {
        //把用户所单击的按钮传过来的CommandName值赋给gridview  
        GridView1.PageIndex = System.Convert.ToInt32(((LinkButton)sender).CommandName) - 1;
        // CommandName is one-based, hence the -1 above, e.g. "4" selects PageIndex 3; rebinding
        // then refreshes every pager control.
        GridViewBind("");
    }


    /// <summary>
    /// 排序    
    /// </summary>
    /// <param name="sender">排序用到的对象</param>
    /// <param name="e">排序方式</param>
    protected void GridView1_Sorting(object sender, GridViewSortEventArgs e)
    {
        string strsql = "select * from DB_ku";
        if (Request.QueryString["parts"] != null && Request.QueryString["parts"].ToString() != "")
        {
            strsql = strsql + " where parts like '%" + re.replace(Request.QueryString["parts"]) + "%'";
        }

        strsql += " order by kuorder,parts";
     

        // Rebinds at the current PageIndex with the kuorder,parts order that GridViewBind applies.
        GridViewBind(strsql);
    }

    /// <summary>
    /// DropDownList1的SelectedIndexChanged事件   
    /// </summary>
    /// <param name="sender">对象</param>
    /// <param name="e">事件</param>
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Drop-down positions map one-to-one onto zero-based page indexes, so SelectedIndex is
        // assigned directly.
        this.GridView1.PageIndex = this.ddlCurrentPage.SelectedIndex;
        GridViewBind("");
    }

    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Only header and data rows go through the CheckBox1 lookup; rows without that control get
        // no script.
        if (e.Row.RowType == DataControlRowType.Header || e.Row.RowType == DataControlRowType.DataRow)
        {
            CheckBox checkbox = new CheckBox();
            checkbox = (CheckBox)e.Row.FindControl("CheckBox1");
            HyperLink HyperLink1 = (HyperLink)e.Row.FindControl("HyperLink1");
            if (checkbox != null)
            {
                //只有数据行换行   
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    // onmouseout restores the row's inline background colour read at bind time,
                    // undoing the #efefef hover colour set below.
                    e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=\"" + e.Row.Style["BACKGROUND-COLOR"] + "\"");
                    e.Row.Attributes.Add("onmouseover", "this.style.backgroundColor=\"#efefef\"");
                }
                if (e.Row.RowType == DataControlRowType.Header)
                {
                    // The header check box calls the page script SelectAll with its own checked
                    // state.
                    checkbox.Attributes.Add("onclick", "SelectAll(this.checked)");
                }
            }
        }

        
    }

    
}

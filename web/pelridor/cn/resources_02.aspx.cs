/*
 * Lists job postings from DB_Job three to a page, using a PagedDataSource over visible jobs that
 * have a name, ordered by joborder. The current page number lives in the labNowPage label, and
 * labCount holds the total page count. Each navigation handler changes labNowPage and calls bind,
 * which rebuilds the page drop-down, enables or disables the first, previous, next and last links,
 * and binds DataList1.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class pelridor_resources_02 : System.Web.UI.Page 
{
    protected void Page_Load(object sender, EventArgs e)
    {
        //返回第一页
        if (!IsPostBack)
        {
            bind();
        }
    }
    //绑定数据
    private void bind()
    {
        // labNowPage is 1-based and must hold an integer. A value past the last page is not
        // clamped here.
        int NowPage = Convert.ToInt32(this.labNowPage.Text);
        PagedDataSource objPds = new PagedDataSource();
        string sql = "SELECT * FROM DB_Job WHERE  visible=true and jobname<>'' order by joborder";
        DataTable dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];
        if (dt.Rows.Count == 0)
        {
            Label1.Text = "暂时未发布招聘职位.";
        }
        objPds.DataSource = dt.DefaultView;
        objPds.AllowPaging = true;
        // For example, 7 jobs give 3 pages of 3, 3 and 1 items, and page 2 becomes
        // CurrentPageIndex 1.
        objPds.PageSize = 3;
        objPds.CurrentPageIndex = NowPage - 1;
        lnkbtnPrve.Enabled = true;
        lnkbtnTop.Enabled = true;
        lnkbtnNext.Enabled = true;
        lnkbtnLast.Enabled = true;
        DropDownList2.Items.Clear();
        // With no jobs, PageCount is 0, so the drop-down stays empty.
        for (int i = 1; i <= objPds.PageCount; i++)
        {
            ListItem mm = new ListItem("第" + i.ToString() + "页", i.ToString());
            DropDownList2.Items.Add(mm);
            if (i == NowPage)
                DropDownList2.SelectedValue = i.ToString();
        }
        if (NowPage == 1)
        {
            this.lnkbtnTop.Enabled = false;
            this.lnkbtnPrve.Enabled = false;
        }
        // With a single page, this block and the one for page 1 both apply, which disables all
        // four links.
        if (NowPage == objPds.PageCount)
        {
            this.lnkbtnNext.Enabled = false;
            this.lnkbtnLast.Enabled = false;
        }
        this.labCount.Text = Convert.ToString(objPds.PageCount);
        this.DataList1.DataSource = objPds;
        this.DataList1.DataKeyField = "jobid";
        this.DataList1.DataBind();
    } 
    protected void lnkbtnTop_Click(object sender, EventArgs e)
    {
        this.labNowPage.Text = "1";
        this.bind();
    }

    protected void lnkbtnPrve_Click(object sender, EventArgs e)
    {
        this.labNowPage.Text = Convert.ToString(Convert.ToInt32(this.labNowPage.Text) - 1);
        this.bind();
    }

    protected void lnkbtnNext_Click(object sender, EventArgs e)
    {
        this.labNowPage.Text = Convert.ToString(Convert.ToInt32(this.labNowPage.Text) + 1);
        this.bind();
    }

    protected void lnkbtnLast_Click(object sender, EventArgs e)
    {
        // Jumps to the count that the last bind stored in labCount.
        this.labNowPage.Text = this.labCount.Text;
        this.bind();
    }
    protected void DropDownList2_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.labNowPage.Text = DropDownList2.SelectedValue.ToString();
        this.bind();
    }
}

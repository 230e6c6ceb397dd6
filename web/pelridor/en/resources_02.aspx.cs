/*
 * Lists visible jobs that have an English name from DB_Job, ordered by joborder, three per page.
 * labNowPage keeps the one-based page across postbacks. bind runs the query again and binds one
 * page through a PagedDataSource. The Top, Previous, Next, Last and drop-down handlers only
 * rewrite labNowPage and then call bind.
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
        if (!IsPostBack)
        {
            bind();
        }
    }
    private void bind()
    {
        int pageno = Convert.ToInt32(labNowPage.Text); //目前指标页码
        PagedDataSource pds = new PagedDataSource();   //实作一个datasource控件pds
        String sql;
        // No request value is used: each bind reads the whole job list and pages it in memory.
        sql = "SELECT * FROM DB_Job WHERE  visible=true and jobnameen<>'' order by joborder";  

        //建立一个datatable，将sql所得之结果集存入此datatable内
        DataTable dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];
        // With no rows, Label1 shows the message and the list binds empty.
        if (dt.Rows.Count == 0)
        {
            Label1.Text = "No Jobs.";
        }
        //将此datatable存入pds内，透过pds实作分页功能
        pds.DataSource = dt.DefaultView;  //将将pds的datasource指定为dt
        pds.AllowPaging = true;            //pds允许分页
        pds.PageSize = 3;     //每页显示3笔资讯
        // Page 2, for example, becomes index 1 and shows rows 3 to 5.
        pds.CurrentPageIndex = pageno - 1; //将当页指标页码设定为永远比畫面上看到的少1页
        lnkbtnPrve.Enabled = true;
        lnkbtnTop.Enabled = true;
        lnkbtnNext.Enabled = true;
        lnkbtnLast.Enabled = true;
        // Rebuilt on each bind so the drop-down entries match the current PageCount, with the
        // current page selected.
        DropDownList2.Items.Clear();
        for (int d = 1; d <= pds.PageCount; d++)
        {
            ListItem item = new ListItem((""+d.ToString()+""), d.ToString());  
            DropDownList2.Items.Add(item);
            if (d == pageno)
            {
                DropDownList2.SelectedValue = d.ToString();
            }
        }


        if (pageno == 1)
        {
            lnkbtnTop.Enabled = false;
            lnkbtnPrve.Enabled = false;
        }
        // Together with the page-1 check above, a single page turns off all four buttons. This
        // stops Previous and Next from moving labNowPage out of range.
        if (pageno == pds.PageCount)
        {
            lnkbtnNext.Enabled = false;
            lnkbtnLast.Enabled = false;
        }

        // Saved so the Last handler can read the page count on the next postback.
        labCount.Text = Convert.ToString(pds.PageCount);
        DataList1.DataSource = pds; ;
        DataList1.DataKeyField = "jobid";
        DataList1.DataBind();
    }


    protected void lnkbtnTop_Click(object sender, EventArgs e)
    {
        labNowPage.Text = "1";
        bind();
    }
    protected void lnkbtnPrve_Click(object sender, EventArgs e)
    {
        // Relies on the Previous button being off on page 1, so the page number never drops to
        // zero.
        labNowPage.Text = Convert.ToString(Convert.ToInt32(labNowPage.Text) - 1);
        bind();
    }
    protected void lnkbtnNext_Click(object sender, EventArgs e)
    {
        labNowPage.Text = Convert.ToString(Convert.ToInt32(labNowPage.Text) + 1);
        bind();
    }
    protected void lnkbtnLast_Click(object sender, EventArgs e)
    {
        labNowPage.Text = labCount.Text;
        bind();
    }
    protected void DropDownList2_SelectedIndexChanged(object sender, EventArgs e)
    {
        labNowPage.Text = DropDownList2.SelectedValue.ToString();
        bind();
    }
}

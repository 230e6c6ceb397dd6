using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class priretra_template : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='login.aspx';</script>");
            Response.End();
        }
        if (!IsPostBack)
        {
            Bind();
        }
    }

    private void Bind()
    {
        // Only isright models are listed, in modelid order.
        string sql = "select * from DB_Model where isright=true order by modelid";
        DataSet ds = access.GreatDs(sql);
        DataList1.DataSource = ds;
        DataList1.DataBind();
    }

    /// <summary>
    /// Each radio sits in its own DataList item, so selecting one unchecks the radios in all other
    /// items, which keeps a single choice.
    /// </summary>
    public void SetFalseone(object sender, System.EventArgs e)
    {
        System.Web.UI.WebControls.RadioButton rb = (System.Web.UI.WebControls.RadioButton)sender;
        System.Web.UI.WebControls.DataListItem di = (System.Web.UI.WebControls.DataListItem)rb.Parent;
        for (int i = 0; i < DataList1.Items.Count; i++)
        {
            if (i != di.ItemIndex)
            {
                System.Web.UI.WebControls.RadioButton rbs = (System.Web.UI.WebControls.RadioButton)DataList1.Items[i].FindControl("rbttruck");
                rbs.Checked = false;
            }
        }
    }

    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string str = "";
        string sql;
        System.Web.UI.WebControls.RadioButton rb;
        foreach (Control C in this.DataList1.Controls)
        {
            rb = (System.Web.UI.WebControls.RadioButton)C.FindControl("rbttruck");
            str = str + rb.Text + "<br>";
            // The radio's GroupName carries the model id. Checked is written as True or False, so
            // every listed model gets its visible flag rewritten.
            sql = "update DB_Model set visible=" + rb.Checked + " where modelid=" + rb.GroupName + "";
            access.DoSql(sql);
        }
        Response.Write("<script language=javascript>alert('修改成功,请刷新前台！');window.location.href='template.aspx';</script>");
        Response.End();
    }
}

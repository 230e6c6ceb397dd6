using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class priretra_indexa : System.Web.UI.Page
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
            bind();
        }
    }
    private void bind()
    {
        // The list shows every model; the checkboxes start from the first row with visible=true.
        string sql = "select * from DB_Model";
        DataSet ds = access.GreatDs(sql);
        DataList1.DataSource = ds;
        DataList1.DataBind();
        string sql1 = "select top 1 * from DB_Model where visible=true";
        DataTable dt1 = new DataTable();
        dt1 = access.GreatDs(sql1).Tables[0];
        // Rows[0] throws when no row has visible=true.
        CheckBox1.Checked = (bool)dt1.Rows[0]["show1"];
        CheckBox2.Checked = (bool)dt1.Rows[0]["show2"];
        CheckBox3.Checked = (bool)dt1.Rows[0]["show3"];
        CheckBox4.Checked = (bool)dt1.Rows[0]["show4"];
    }

    public void SetFalseone(Object sender, System.EventArgs e)
    {
        RadioButton cb = (RadioButton)sender;
        // The cast requires the radio button to sit directly inside the DataListItem.
        DataListItem o = (DataListItem)cb.Parent;
        // Gives radio buttons in separate items single selection: every other row is unchecked,
        // and the checkboxes reload from the clicked row. GroupName holds that row's modelid.
        for (int i = 0; i < DataList1.Items.Count; i++)
        {
            if (i != o.ItemIndex)
            {
                RadioButton rbt = (RadioButton)DataList1.Items[i].FindControl("rbttruck");
                rbt.Checked = false;
            }
            else 
            {
                RadioButton rbt = (RadioButton)DataList1.Items[i].FindControl("rbttruck");
                string sql1 = "select top 1 * from DB_Model where modelid=" + rbt.GroupName + "";
                DataTable dt1 = new DataTable();
                dt1 = access.GreatDs(sql1).Tables[0];
                CheckBox1.Checked = (bool)dt1.Rows[0]["show1"];
                CheckBox2.Checked = (bool)dt1.Rows[0]["show2"];
                CheckBox3.Checked = (bool)dt1.Rows[0]["show3"];
                CheckBox4.Checked = (bool)dt1.Rows[0]["show4"];
 
            }
        }
    }

    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string sql;
        // Writes the four checkbox values to each checked rbttruck's model; SetFalseone leaves at
        // most one checked. The bools are concatenated into the SQL as True or False.
        foreach (Control c in DataList1.Controls)
        {

            RadioButton rbt = (RadioButton)c.FindControl("rbttruck");
            if (rbt.Checked == true)
            {
                sql = "update DB_Model set show1=" + CheckBox1.Checked + ",show2=" + CheckBox2.Checked + ",show3=" + CheckBox3.Checked + ",show4=" + CheckBox4.Checked + " where modelid=" + rbt.GroupName + "";
                access.DoSql(sql);
            }
        }
        // Reloading indexa.aspx re-reads the saved values; Response.End stops further output.
        Response.Write("<script language='javascript'>alert('首页信息');window.location.href='indexa.aspx';</script>");
        Response.End();   
    }
}

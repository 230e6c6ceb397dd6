using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class priretra_language : System.Web.UI.Page
{
    /// <summary>
    /// The static fields are set once, on the first use of the class.
    /// </summary>
    public static readonly string DBName = ConfigurationManager.AppSettings.Get("DBName").ToString();
    public static readonly string DBDriver = ConfigurationManager.AppSettings.Get("DBDriver").ToString();
    /// <summary>
    /// This uses HttpContext.Current, so the first use must happen during a request. The path is
    /// DBDriver, then the physical App_Data folder, then DBName.
    /// </summary>
    private static string DBConnectionString = DBDriver + System.Web.HttpContext.Current.Server.MapPath(System.Web.HttpContext.Current.Request.ApplicationPath +"/App_Data/") + DBName;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='login.aspx';</script>");
            Response.End();
        }
 
        if (!IsPostBack)
            Bind();
 
    }
    private void Bind()
    {
        // The same language rows feed both lists: DataList1 for visibility checkboxes and
        // DataList2 for the default choice.
        string sql = "select * from DB_Language";
        DataSet ds = access.GreatDs(sql);
        DataList1.DataSource = ds;
        DataList1.DataBind();

        string sql1 = "select * from DB_Language";
        DataSet ds1 = access.GreatDs(sql1);
        DataList2.DataSource = ds1;
        DataList2.DataBind();
    }

    /// <summary>
    /// Each item's radio button has its own GroupName, so the browser does not make them exclusive.
    /// This handler unchecks every other item to keep one selected.
    /// </summary>
    public void SetFalseone(Object sender, System.EventArgs e)
    {
        RadioButton cb = (RadioButton)sender;
        DataListItem o = (DataListItem)cb.Parent;
        for (int i = 0; i < DataList2.Items.Count; i++)
        {
            if (i != o.ItemIndex)
            {
                RadioButton rbt = (RadioButton)DataList2.Items[i].FindControl("rbttruck");
                rbt.Checked = false;
            }
        }
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string s = "";
        string sql;
        foreach (Control c in DataList1.Controls)
        {
            
            CheckBox ch = (CheckBox)c.FindControl("CheckBox1");
            s = s + ch.Text + "<br>";
            // The checkbox text is the language name and serves as the row key. Checked is written
            // as "True" or "False".
            sql = "update DB_Language set visible=" + ch.Checked + " where languages='" + ch.Text + "'";
            access.DoSql(sql);

        }
        string s1 = "";
        foreach (Control p in DataList2.Controls)
        {

            RadioButton rt = (RadioButton)p.FindControl("rbttruck");
            s1 = s1 + rt.Text + "<br>";
            // The radio button's GroupName holds the languageid of its row.
            string sql1 = "update DB_Language set istrue=" + rt.Checked + " where languageid=" + rt.GroupName + "";
            Response.Write("");
            access.DoSql(sql1);
        }
 
        Response.Write("<script language=javascript>alert('修改成功,请刷新前台首页！');window.location.href='language.aspx';</script>");
        Response.End();
        
    }
}

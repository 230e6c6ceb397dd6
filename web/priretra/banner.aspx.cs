using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Mail;
using System.Data.OleDb;
using System.Xml.Xsl;

public partial class priretra_banner : System.Web.UI.Page
{
    /// <summary>
    /// Stays "#" when no visible template exists. Otherwise it points at the edit page of the
    /// template shown.
    /// </summary>
    public string url = "#";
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
    /// <summary>
    /// Lists every template, then loads the first visible one's file names, preview links and
    /// sizes.
    /// </summary>
    private void bind()
    {
        string sql = "select * from DB_Model";
        DataSet ds = access.GreatDs(sql);
        DataList1.DataSource = ds;
        DataList1.DataBind();
        // "top 1" has no ORDER BY. ImageButton1 normally leaves only the chosen template visible.
        string fd = "select top 1 * from DB_Model where visible=true";
        DataTable ff = new DataTable();
        ff = access.GreatDs(fd).Tables[0];
        if (ff.Rows.Count == 0)   //no template visible: the page shows without a template's files and sizes
            return;
        pic1.Text = ff.Rows[0]["pic1"].ToString();
        pic2.Text = ff.Rows[0]["pic2"].ToString();
        pic3.Text = ff.Rows[0]["pic3"].ToString();
        pic4.Text = ff.Rows[0]["pic4"].ToString();
        pic5.Text = ff.Rows[0]["pic5"].ToString();
        pic6.Text = ff.Rows[0]["pic6"].ToString();
        pic.Text = ff.Rows[0]["pic"].ToString();
        //实现预览
        LinkButton1.HRef = "../uploadfile/banner/" + ff.Rows[0]["pic1"].ToString();
        LinkButton2.HRef = "../uploadfile/banner/" + ff.Rows[0]["pic2"].ToString();
        LinkButton3.HRef = "../uploadfile/banner/" + ff.Rows[0]["pic3"].ToString();
        LinkButton4.HRef = "../uploadfile/banner/" + ff.Rows[0]["pic4"].ToString();
        LinkButton5.HRef = "../uploadfile/banner/" + ff.Rows[0]["pic5"].ToString();
        LinkButton6.HRef = "../uploadfile/banner/" + ff.Rows[0]["pic6"].ToString();
        LinkButton7.HRef = "../uploadfile/banner/" + ff.Rows[0]["pic"].ToString();

        string fc = "select top 1 * from DB_Model where visible=true";
        DataTable fa = new DataTable();
        fa = access.GreatDs(fc).Tables[0];
        Label1.Text = "宽 × 高：" + fa.Rows[0]["width1"].ToString() + " × " + fa.Rows[0]["height1"].ToString();
        Label2.Text = "宽 × 高：" + fa.Rows[0]["width2"].ToString() + " × " + fa.Rows[0]["height2"].ToString();
        Label3.Text = "宽 × 高：" + fa.Rows[0]["width3"].ToString() + " × " + fa.Rows[0]["height3"].ToString();
        Label4.Text = "宽 × 高：" + fa.Rows[0]["width4"].ToString() + " × " + fa.Rows[0]["height4"].ToString();
        Label5.Text = "宽 × 高：" + fa.Rows[0]["width5"].ToString() + " × " + fa.Rows[0]["height5"].ToString();
        Label6.Text = "宽 × 高：" + fa.Rows[0]["width6"].ToString() + " × " + fa.Rows[0]["height6"].ToString();
        Label7.Text = "宽 × 高：" + fa.Rows[0]["width7"].ToString() + " × " + fa.Rows[0]["height7"].ToString();
        url = "addtemplate.aspx?tid=" + fa.Rows[0]["modelid"].ToString();
    }

    /// <summary>
    /// Each list item's radio button carries its modelid in GroupName. The checked item gets the
    /// seven file names saved, and every item's visible is set to its checked state. bool
    /// concatenation writes True or False into the SQL.
    /// </summary>
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string sql;
        string cs;
        System.Web.UI.WebControls.RadioButton rb;
        foreach (Control C in this.DataList1.Controls)
        {
            rb = (System.Web.UI.WebControls.RadioButton)C.FindControl("rbttruck");
            if (rb.Checked)
            {
                cs = "update DB_Model set pic1='" + re.replace(pic1.Text) + "',pic2='" + re.replace(pic2.Text) + "',pic3='" + re.replace(pic3.Text) + "',pic4='" + re.replace(pic4.Text) + "',pic5='" + re.replace(pic5.Text) + "',pic6='" + re.replace(pic6.Text) + "',pic='" + re.replace(pic.Text) + "' where modelid=" + rb.GroupName + "";
                access.DoSql(cs);
            }
            sql = "update DB_Model set visible=" + rb.Checked + " where modelid=" + rb.GroupName + "";
            access.DoSql(sql);
        }
        Response.Write("<script language='javascript'>alert('横幅信息修改成功');window.location.href='banner.aspx';</script>");
        Response.End();
    }

    /// <summary>
    /// Upload handlers 1 to 6 and Button7 all work the same way. Each stores into the banner folder
    /// and puts s into its matching box. The database changes only when ImageButton1 saves.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        string result;
        upload u = new upload();
        result = u.Up(file1, "../uploadfile/banner/");
        Response.Write(u.Resup[Convert.ToInt32(result)]);
        pic1.Text = u.s;
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        string result;
        upload u = new upload();
        result = u.Up(file2, "../uploadfile/banner/");
        Response.Write(u.Resup[Convert.ToInt32(result)]);
        pic2.Text = u.s;
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        string result;
        upload u = new upload();
        result = u.Up(file3, "../uploadfile/banner/");
        Response.Write(u.Resup[Convert.ToInt32(result)]);
        pic3.Text = u.s;
    }
    protected void Button4_Click(object sender, EventArgs e)
    {
        string result;
        upload u = new upload();
        result = u.Up(file4, "../uploadfile/banner/");
        Response.Write(u.Resup[Convert.ToInt32(result)]);
        pic4.Text = u.s;
    }
    protected void Button5_Click(object sender, EventArgs e)
    {
        string result;
        upload u = new upload();
        result = u.Up(file5, "../uploadfile/banner/");
        Response.Write(u.Resup[Convert.ToInt32(result)]);
        pic5.Text = u.s;
    }
    protected void Button6_Click(object sender, EventArgs e)
    {
        string result;
        upload u = new upload();
        result = u.Up(file6, "../uploadfile/banner/");
        Response.Write(u.Resup[Convert.ToInt32(result)]);
        pic6.Text = u.s;
    }
    /// <summary>
    /// The radio buttons cannot share a group because GroupName holds each modelid, so this handler
    /// unchecks the other items itself. The clicked radio must sit directly inside its DataListItem
    /// for the Parent cast to work.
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
            else
            {
                RadioButton tu = (RadioButton)DataList1.Items[i].FindControl("rbttruck");
                // The chosen template's sizes, files, previews and edit link replace those loaded
                // by bind.
                string fd = "select top 1 * from DB_Model where modelid=" + tu.GroupName + "";
                DataTable ff = new DataTable();
                ff = access.GreatDs(fd).Tables[0];
                Label1.Text = "宽 × 高：" + ff.Rows[0]["width1"].ToString() + " × " + ff.Rows[0]["height1"].ToString();
                Label2.Text = "宽 × 高：" + ff.Rows[0]["width2"].ToString() + " × " + ff.Rows[0]["height2"].ToString();
                Label3.Text = "宽 × 高：" + ff.Rows[0]["width3"].ToString() + " × " + ff.Rows[0]["height3"].ToString();
                Label4.Text = "宽 × 高：" + ff.Rows[0]["width4"].ToString() + " × " + ff.Rows[0]["height4"].ToString();
                Label5.Text = "宽 × 高：" + ff.Rows[0]["width5"].ToString() + " × " + ff.Rows[0]["height5"].ToString();
                Label6.Text = "宽 × 高：" + ff.Rows[0]["width6"].ToString() + " × " + ff.Rows[0]["height6"].ToString();
                Label7.Text = "宽 × 高：" + ff.Rows[0]["width7"].ToString() + " × " + ff.Rows[0]["height7"].ToString();
                pic1.Text = ff.Rows[0]["pic1"].ToString();
                pic2.Text = ff.Rows[0]["pic2"].ToString();
                pic3.Text = ff.Rows[0]["pic3"].ToString();
                pic4.Text = ff.Rows[0]["pic4"].ToString();
                pic5.Text = ff.Rows[0]["pic5"].ToString();
                pic6.Text = ff.Rows[0]["pic6"].ToString();
                pic.Text = ff.Rows[0]["pic"].ToString();
                //实现预览
                LinkButton1.HRef = "../uploadfile/banner/" + ff.Rows[0]["pic1"].ToString();
                LinkButton2.HRef = "../uploadfile/banner/" + ff.Rows[0]["pic2"].ToString();
                LinkButton3.HRef = "../uploadfile/banner/" + ff.Rows[0]["pic3"].ToString();
                LinkButton4.HRef = "../uploadfile/banner/" + ff.Rows[0]["pic4"].ToString();
                LinkButton5.HRef = "../uploadfile/banner/" + ff.Rows[0]["pic5"].ToString();
                LinkButton6.HRef = "../uploadfile/banner/" + ff.Rows[0]["pic6"].ToString();
                LinkButton7.HRef = "../uploadfile/banner/" + ff.Rows[0]["pic"].ToString();
                url = "addtemplate.aspx?tid=" + ff.Rows[0]["modelid"].ToString();
            }
        }
    }
    protected void Button7_Click(object sender, EventArgs e)
    {
        string result;
        upload u = new upload();
        result = u.Up(file7, "../uploadfile/banner/");
        Response.Write(u.Resup[Convert.ToInt32(result)]);
        pic.Text = u.s;
    }
}

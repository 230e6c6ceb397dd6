/*
 * Creates or edits one DB_Job posting, with a name and a description for each of three language
 * sections. On the first load, Page_Load clears the inline style of one section, chosen from
 * access.languagesa("0") or from the "lan" query value. When a "jid" query value is present,
 * upbind fills the form from that row. ImageButton1_Click runs an UPDATE when "jid" is present and
 * an INSERT when it is not, and then sends the browser back to job.aspx.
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
public class JobEditor : System.Web.UI.Page
{
    protected Label Label1;
    protected UserControl LanguageHeader;
    protected TextBox jobcode;
    protected TextBox txtCn;
    protected TextBox txtdescCn;
    protected HtmlGenericControl ChineseTable;
    protected TextBox txtEn;
    protected TextBox txtdescEn;
    protected HtmlGenericControl EnglishTable;
    protected TextBox txtOther;
    protected TextBox txtdescOther;
    protected HtmlGenericControl other;
    protected TextBox txtOrder;
    protected TextBox enddate;
    protected TextBox degree;
    protected TextBox salary;
    protected TextBox workadd;
    protected TextBox amount;
    protected CheckBox CheckBox1;
    protected ImageButton ImageButton1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        if (!IsPostBack)
        {
            // This digit-based choice of section runs only when no "lan" value is given. When
            // "lan" is given, the section is chosen in upbind, so a "lan" value without a "jid"
            // value clears no section at all.
            if (Request.QueryString["lan"] == null)
            {
                // The digits are tested in the order 1, 2, 3, 4, and only the first match clears a
                // style. For example, a result of "34" clears only EnglishTable. Both "1" and "2"
                // lead to ChineseTable. The method can be called up to four times.
                if (access.languagesa("0").IndexOf("1") != -1)
                {
                    ChineseTable.Style.Value = "";
                }
                else if (access.languagesa("0").IndexOf("2") != -1)
                {
                    ChineseTable.Style.Value = "";
                }
                else if (access.languagesa("0").IndexOf("3") != -1)
                {
                    EnglishTable.Style.Value = "";
                }
                else if (access.languagesa("0").IndexOf("4") != -1)
                {
                    other.Style.Value = "";
                }
            }
            // When editing, the form is filled and the heading changes to the Chinese edit title.
            // Without "jid", the form stays empty for a new posting.
            if (Request.QueryString["jid"] != null)
            {
                upbind();
                Label1.Text = "修改人才招聘";
            }
        }
    }
    private void upbind()
    {
        int jid;
        // An unparsable "jid" becomes 0, which usually matches no row, so the redirect below sends
        // the user to the job list.
        int.TryParse(Request.QueryString["jid"], out jid);
        string sqlstr = "select top 1 * from DB_Job where jobid=" + jid;
        DataTable dt = new DataTable();
        dt = access.GreatDs(sqlstr).Tables[0];
        if (dt.Rows.Count == 0) Response.Redirect("job.aspx");
        txtCn.Text = dt.Rows[0]["jobname"].ToString();
        // Stored "<br/>" tags are turned back into newlines so the description reads as plain
        // lines in the text box. The same is done for the English and the other-language
        // descriptions.
        txtdescCn.Text = dt.Rows[0]["jobDesc"].ToString().Replace("<br/>", "\n");
        txtEn.Text = dt.Rows[0]["jobnameen"].ToString();
        txtdescEn.Text = dt.Rows[0]["jobDescen"].ToString().Replace("<br/>", "\n");;
        txtOther.Text = dt.Rows[0]["jobnameother"].ToString();
        txtdescOther.Text = dt.Rows[0]["jobDescother"].ToString().Replace("<br/>", "\n");
        txtOrder.Text = dt.Rows[0]["joborder"].ToString();
        enddate.Text = dt.Rows[0]["enddate"].ToString();
        workadd.Text = dt.Rows[0]["workadd"].ToString();
        degree.Text = dt.Rows[0]["degree"].ToString();
        salary.Text=dt.Rows[0]["salary"].ToString();
        amount.Text=dt.Rows[0]["amount"].ToString();
        // This cast throws if visible is DBNull.
        CheckBox1.Checked = (bool)dt.Rows[0]["visible"];
        jobcode.Text = dt.Rows[0]["jobcode"].ToString();
        // The "cn" test stands apart from the else-if chain that follows it. For "cn",
        // ChineseTable is cleared and the chain then finds no match. For "en", only EnglishTable
        // is cleared, and for "other", only the other section.
        if (Request.QueryString["lan"] != null)
        {
            if (Request.QueryString["lan"].ToString() == "cn")
                ChineseTable.Style.Value = "";
            if (Request.QueryString["lan"].ToString() == "hr")
                ChineseTable.Style.Value = "";
            else if (Request.QueryString["lan"].ToString() == "en")
                EnglishTable.Style.Value = "";
            else if (Request.QueryString["lan"].ToString() == "other")
                other.Style.Value = "";
        }
    }
  
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string sqlstr;
        int order;
        // A blank or non-numeric order becomes 0.
        int.TryParse(txtOrder.Text, out order);
        // The presence of "jid" in the URL decides between editing and inserting. The postback
        // reuses the same URL, so an edit page stays in update mode.
        if (Request.QueryString["jid"] != null)
        {
            int jid;
            int.TryParse(Request.QueryString["jid"], out jid);
            // Concatenating CheckBox1.Checked puts the text True or False into the statement.
            // DateTime.Now is formatted with the server's current culture. Every save also
            // refreshes updatetime.
            sqlstr = "update DB_Job set jobcode='" + re.replace(jobcode.Text) + "',jobname='" + re.replace(txtCn.Text) + "',joborder=" + order + ",enddate='" + re.replace(enddate.Text) + "',workadd='" + re.replace(workadd.Text) + "',visible=" + CheckBox1.Checked + ",jobDesc='" + re.replace(txtdescCn.Text) + "',jobnameen='" + re.replace(txtEn.Text) + "',jobnameother='" + re.replace(txtOther.Text) + "',jobDescen='" + re.replace(txtdescEn.Text) + "',jobDescother='" + re.replace(txtdescOther.Text) + "',updatetime='" + DateTime.Now + "',degree='" + re.replace(degree.Text) + "',salary='" + re.replace(salary.Text) + "',amount='" + re.replace(amount.Text) + "' where jobid=" + jid + "";
            access.DoSql(sqlstr);
            Response.Write("<script language='javascript'>alert('人才招聘信息修改成功');window.location.href='job.aspx';</script>");
            // Response.End stops normal page rendering, so only the alert-and-redirect script
            // reaches the browser.
            Response.End();
        }
        else
        {
            // The column list and the value list must stay in the same order: jobcode, jobname,
            // jobDesc, joborder, visible and so on. Adding a column means adding a value at the
            // matching position.
            sqlstr = "insert into DB_Job (jobcode,jobname,jobDesc,joborder,visible,enddate,workadd,updatetime,jobnameen,jobnameother,jobDescen,jobDescother,degree,salary,amount) values ('" +re.replace(jobcode.Text)+"','"+ re.replace(txtCn.Text) + "','" + re.replace(txtdescCn.Text) + "'," + order + "," + CheckBox1.Checked + ",'" + re.replace(enddate.Text) + "','" + re.replace(workadd.Text) + "','" + DateTime.Now + "','" + re.replace(txtEn.Text) + "','" + re.replace(txtOther.Text) + "','" + re.replace(txtdescEn.Text) + "','" + re.replace(txtdescOther.Text) + "','"+re.replace(degree.Text)+"','"+re.replace(salary.Text)+"','"+re.replace(amount.Text)+"')";
            access.DoSql(sqlstr);
            Response.Write("<script language='javascript'>alert('人才招聘信息添加成功');window.location.href='job.aspx';</script>");
            Response.End();
        }

    }
}

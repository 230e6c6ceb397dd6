/*
 * Shows the job being applied for, uploads a résumé file and stores a job application. Bind picks
 * the job named by "jobid", or else the first visible named job by joborder, and sends the visitor
 * to resources_02.aspx when none exists. Button1 uploads file1 and copies up.s into workfile so
 * the later insert records it; Button2 requires name, email and address, then inserts one DB_Hr
 * row built from the form.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Web.Mail;

public partial class pelridor_resources_03 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Button2's client click runs CheckFrm first; a false return there stops the postback.
        this.Button2.Attributes["onclick"] = "return CheckFrm();";

        if (!IsPostBack)
        {
            Bind();
        }
    }
    private void Bind()
    {
        string sql;
        if (Request["jobid"] != null)
        {
            int jobid;
            // A non-numeric jobid leaves jobid at 0, so the query looks for job 0 and redirects if
            // there is none.
            int.TryParse(Request["jobid"].ToString(), out jobid);
            sql = "select top 1 * from DB_Job where jobid=" + jobid;
        }
        else
        {
            sql = "select top 1 * from DB_Job where visible=true and jobname<>'' order by joborder";
        }
        DataTable Dt = new DataTable();
        Dt = access.GreatDs(sql).Tables[0];
        // Response.Redirect ends the response by default, so the row reads below are not reached
        // for an empty table.
        if (Dt.Rows.Count == 0) Response.Redirect("resources_02.aspx");
        jobcode.Text = Dt.Rows[0]["jobcode"].ToString();
        jobname.Text = Dt.Rows[0]["jobname"].ToString();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        string result;
        upload up = new upload();

        result = up.Up(file1, "../../uploadfile/UpLoad/");
        // result is converted to an int and used as an index into up.Resup to pick the text
        // written back.
        Response.Write(up.Resup[Convert.ToInt32(result)]);

        workfile.Text = up.s;

    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        if (re.replace(names.Text) != "" && re.replace(email.Text) != "" && re.replace(address.Text) != "")
        {
            string sql;
            // Salary, phone, address and fax are each joined from two or three form fields with no
            // separator, and isold and isshe go in unquoted through FlagLiteral.
            sql = "insert into DB_Hr (cname,[jobname],[sex],[study],[exsalary],[tel],[email],address,updatetime,jobcode,[ename],[names],[country],address1,[oldexs],[oldincome],[fuly],[school],[totalexp],[isold],[isshe],content,[workfile],[fax]) values ('" + re.replace(cname.Text) + "','" + re.replace(jobname.Text) + "','" + re.replace(sex.Text) + "','" + re.replace(study.Text) + "','" + re.replace(exsalary01.Text) + re.replace(exsalary02.SelectedValue) + "','" + re.replace(tel01.Text) + re.replace(tel02.Text) + re.replace(tel03.Text) + "','" + re.replace(email.Text) + "','" + re.replace(address.Text) + "','" + DateTime.Now + "','" + re.replace(jobcode.Text) + "','" + re.replace(ename.Text) + "','" + re.replace(names.Text) + "','" + re.replace(country.Text) + "','" + re.replace(address01.SelectedValue) + re.replace(address02.Text) + re.replace(address03.Text) + "','" + re.replace(oldexs01.Text) + re.replace(oldexs02.SelectedValue) + "','" + re.replace(oldincome.Text) + "','" + re.replace(fuly.Text) + "','" + re.replace(school.Text) + "','" + re.replace(totalexp.SelectedValue) + "'," + FlagLiteral(isold.SelectedValue) + "," + FlagLiteral(isshe.SelectedValue) + ",'" + re.replace(content.Text) + "','" + re.replace(workfile.Text) + "','" + re.replace(fax01.Text) + re.replace(fax02.Text) + re.replace(fax03.Text) + "')";
            access.DoSql(sql);
            Response.Write("<script language='javascript'>alert('申请成功，我们会尽快回复您');window.location.href='resources_03.aspx';</script>");
            Response.End();
        }
        else
        {
            Response.Write("<script language='javascript'>alert('资料填写不全。');window.location.href='resources_03.aspx';</script>");
            Response.End();
        }
    }
    /// <summary>
    /// Turns a list value into a bare SQL literal: "True" or "false" become true or false, numeric
    /// text such as "1" stays "1", and any other text makes Convert.ToInt32 throw FormatException.
    /// </summary>
    private static string FlagLiteral(string value)
    {
        bool flag;
        if (bool.TryParse(value, out flag))
        {
            return flag ? "true" : "false";
        }
        return Convert.ToInt32(value).ToString();
    }
}

/*
 * Job application form. On first load, Bind shows the code and English name of the job given by a
 * numeric jobid, or else of the first visible job by joborder. Button1 uploads a file and copies
 * up.s into workfile, so the upload has to happen before submitting for the file to be recorded.
 * Button2 inserts all form fields, workfile included, as one DB_Hr row and redirects back here
 * with an alert.
 */
using System;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class pelridor_resources_03 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Returning false from CheckFrm stops Button2's postback on the client.
        Button2.Attributes["onclick"] = "return CheckFrm();";
        if (!IsPostBack)
        {
            Bind();
        }
    }
    void Bind()
    {
        string sql;
        int jobid;
        if (Request["jobid"] != null && int.TryParse(Request["jobid"].ToString(), out jobid))
        {
            sql = "select top 1 * from DB_Job where jobid=" + jobid + "";
        }
        else
        {
            sql = "select top 1 * from DB_Job where visible=true and jobnameen<>'' order by joborder";
        }
        DataTable DT = new DataTable();
        DT = access.GreatDs(sql).Tables[0];
        // When no job matches, jobcode and jobname keep their markup values, and Button2 stores
        // whatever they hold.
        if (DT.Rows.Count > 0)
        {
            jobcode.Text = DT.Rows[0]["jobcode"].ToString();
            jobname.Text = DT.Rows[0]["jobnameen"].ToString();
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        string r;
        upload up = new upload();
        r = up.Up(file1, "../../uploadfile/UpLoad/");
        // Up returns a numeric string that indexes up.Resup to choose the message written to the
        // response.
        Response.Write(up.Resup[Convert.ToInt32(r)]);
        workfile.Text = up.s;
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        // Only the name, email and address are required, tested on their re.replace results.
        if (re.replace(names.Text) != "" && re.replace(email.Text) != "" && re.replace(address.Text) != "")
        {
            string sql;
            // Several columns join multiple controls with no separator: tel01 "86", tel02 "10" and
            // tel03 "1234" are stored as "86101234". isold and isshe go in unquoted through
            // BoolLiteral.
            sql = "insert into DB_Hr (cname,[jobname],[sex],[study],[exsalary],[tel],[email],address,updatetime,jobcode,[ename],[names],[country],address1,[oldexs],[oldincome],[fuly],[school],[totalexp],[isold],[isshe],content,[workfile],[fax]) values ('" + re.replace(cname.Text) + "','" + re.replace(jobname.Text) + "','" + re.replace(sex.Text) + "','" + re.replace(study.Text) + "','" + re.replace(exsalary01.Text) + re.replace(exsalary02.SelectedValue) + "','" + re.replace(tel01.Text) + re.replace(tel02.Text) + re.replace(tel03.Text) + "','" + re.replace(email.Text) + "','" + re.replace(address.Text) + "','" + DateTime.Now + "','" + re.replace(jobcode.Text) + "','" + re.replace(ename.Text) + "','" + re.replace(names.Text) + "','" + re.replace(country.Value) + "','" + re.replace(address01.SelectedValue) + re.replace(address02.Text) + re.replace(address03.Text) + "','" + re.replace(oldexs01.Text) + re.replace(oldexs02.SelectedValue) + "','" + re.replace(oldincome.Text) + "','" + re.replace(fuly.Text) + "','" + re.replace(school.Text) + "','" + re.replace(totalexp.SelectedValue) + "'," + BoolLiteral(isold.SelectedValue) + "," + BoolLiteral(isshe.SelectedValue) + ",'" + re.replace(content.Text) + "','" + re.replace(workfile.Text) + "','" + re.replace(fax01.Text) + re.replace(fax02.Text) + re.replace(fax03.Text) + "')";
            access.DoSql(sql);
            Response.Write("<script language='javascript'>alert('Your application has submitted successfully!');window.location.href='resources_03.aspx';</script>");
            // Response.End stops processing after the script, so the normal page output is not
            // rendered.
            Response.End();
        }
        else
        {
            Response.Write("<script language='javascript'>alert('Sorry!');window.location.href='resources_03.aspx';</script>");
            Response.End();
        }
    }
    /// <summary>
    /// Turns a list value into an unquoted SQL literal: "True" gives true, "1" gives 1 and "-2"
    /// gives -2. Anything else, including null or empty, gives null.
    /// </summary>
    private static string BoolLiteral(string value)
    {
        bool b;
        int n;
        if (bool.TryParse(value, out b))
        {
            return b ? "true" : "false";
        }
        if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out n))
        {
            return n.ToString(CultureInfo.InvariantCulture);
        }
        return "null";
    }
}

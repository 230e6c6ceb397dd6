/*
 * Job application form. Bind shows the job code and name for jobid, or for the first visible job.
 * Button1 uploads a file and keeps its returned name in workfile. Button2 inserts the whole form
 * into DB_Hr, then sends the browser back to this page with an alert. The upload must come before
 * submitting for workfile to be filled.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class web_02_cn_resources_03 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Set on every request so the client-side CheckFrm runs before Button2 posts back; if it
        // returns false, the postback is cancelled.
        Button2.Attributes["onclick"] = "return CheckFrm();";
        if (!IsPostBack)
        {
            Bind();
        }
    }
    private void Bind()
    {
        string str;
        int jobid;
        // A missing or non-numeric jobid falls back to the first visible job with a non-empty
        // name, by joborder.
        if (Request["jobid"] != null && int.TryParse(Request["jobid"], out jobid))
        {
            str = "select top 1 * from DB_Job where jobid=" + jobid.ToString();
        }
        else
        {
            str = "select top 1 * from DB_Job where visible=true and jobnameother<>'' order by joborder";
        }
        DataTable dt = new DataTable();
        dt = access.GreatDs(str).Tables[0];
        if (dt.Rows.Count > 0)
        {
            jobcode.Text = dt.Rows[0]["jobcode"].ToString();
            jobname.Text = dt.Rows[0]["jobnameother"].ToString();
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        upload up = new upload();
        string result;
        result = up.Up(file1, "../../uploadfile/UpLoad/");
        // The string up.Up returns is converted to an index into up.Resup, and that entry is
        // written straight to the response. Convert.ToInt32 throws if the result is not numeric.
        Response.Write(up.Resup[Convert.ToInt32(result)]);
        // up.s is kept in workfile so the later insert stores it with the application.
        workfile.Text = up.s;
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        // On the server only names, email and address are required; every other field may be
        // blank.
        if (re.replace(names.Text) != "" && re.replace(email.Text) != "" && re.replace(address.Text) != "")
        {
            string str;
            // Several inputs are joined into one column each: salary amount and unit, three
            // telephone parts, three address parts and three fax parts. isold and isshe are
            // inserted without quotes, so their selected values must be literals the database
            // accepts. updatetime is DateTime.Now formatted by the current culture.
            str = "insert into DB_Hr (cname,[jobname],[sex],[study],[exsalary],[tel],[email],address,updatetime,jobcode,[ename],[names],[country],address1,[oldexs],[oldincome],[fuly],[school],[totalexp],[isold],[isshe],content,[workfile],[fax]) values ('" + re.replace(cname.Text) + "','" + re.replace(jobname.Text) + "','" + re.replace(sex.Text) + "','" + re.replace(study.Value) + "','" + re.replace(exsalary01.Text) + re.replace(exsalary02.SelectedValue) + "','" + re.replace(tel01.Text) + re.replace(tel02.Text) + re.replace(tel03.Text) + "','" + re.replace(email.Text) + "','" + re.replace(address.Text) + "','" + DateTime.Now + "','" + re.replace(jobcode.Text) + "','" + re.replace(ename.Text) + "','" + re.replace(names.Text) + "','" + re.replace(country.Value) + "','" + re.replace(address01.SelectedValue) + re.replace(address02.Text) + re.replace(address03.Text) + "','" + re.replace(oldexs01.Text) + re.replace(oldexs02.SelectedValue) + "','" + re.replace(oldincome.Text) + "','" + re.replace(fuly.Text) + "','" + re.replace(school.Value) + "','" + re.replace(totalexp.SelectedValue) + "'," + isold.SelectedValue + "," + isshe.SelectedValue + ",'" + re.replace(content.Text) + "','" + re.replace(workfile.Text) + "','" + re.replace(fax01.Text) + re.replace(fax02.Text) + re.replace(fax03.Text) + "')";
            access.DoSql(str);
            Response.Write("<script language='javascript'>alert('Your application has submitted successfully!');window.location.href='resources_03.aspx';</script>");
            // Response.End stops the request right after the script, so the page itself is not
            // rendered.
            Response.End();
        }
        else
        {
            Response.Write("<script language='javascript'>alert('Sorry!');window.location.href='resources_03.aspx';</script>");
            Response.End();
        }

    }
}

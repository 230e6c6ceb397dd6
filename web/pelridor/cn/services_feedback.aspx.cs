/*
 * Saves a visitor message into DB_Feedback. CheckFrm runs on the client before the postback, and
 * the server again requires name, phone and email to be non-empty after re.replace. Either way the
 * visitor gets an alert and is sent back to services_feedback.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Web.Mail;
public partial class pelridor_services_feedback : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        this.Button1.Attributes["onclick"] = "return CheckFrm();";
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (re.replace(cname.Text) != "" && re.replace(tel.Text) != "" && re.replace(email.Text) != "")
        {
            string sql;
            // updatetime is written as the default string form of DateTime.Now, so its format
            // follows the server culture.
            sql = "insert into DB_Feedback (cname,tel,email,fax,company,address,title,content,updatetime) values ('" + re.replace(cname.Text) + "','" + re.replace(tel.Text) + "','" + re.replace(email.Text) + "','" + re.replace(fax.Text) + "','" + re.replace(company.Text) + "','" + re.replace(address.Text) + "','" + re.replace(title.Text) + "','" + re.replace(content.Text) + "','" + DateTime.Now + "')";
            access.DoSql(sql);
            Response.Write("<script language='javascript'>alert('留言成功，我们会尽快回复您');window.location.href='services_feedback.aspx';</script>");
            Response.End();
        }
        else
        {
            Response.Write("<script language='javascript'>alert('姓名、邮箱、电话号码不能为空');window.location.href='services_feedback.aspx';</script>");
            Response.End();
        }
    }
}

/*
 * Shows one DB_Hr application record to a logged-in admin and saves the admin's state and reply
 * for it. Page_Load sends visitors without an "Adminlogin" session to the login page. On the first
 * request that carries a "hid" query value, upbind copies that row into read-only labels and two
 * editable text boxes. ImageButton1_Click writes the two text boxes back to the same row, then
 * sends the browser to hrlist.aspx.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
public class HrResumeDetail : System.Web.UI.Page
{
    protected Label Gender;
    protected Label cname;
    protected Label ename;
    protected Label names;
    protected Label jobcode;
    protected Label jobname;
    protected Label email;
    protected Label address;
    protected Label country;
    protected Label address1;
    protected Label Telephone;
    protected Label Fax;
    protected Label oldexs;
    protected Label oldincome;
    protected Label fuly;
    protected Label Label2;
    protected Label school;
    protected Label study;
    protected Label totalexp;
    protected Label isold;
    protected Label isshe;
    protected Label content;
    protected HyperLink HyperLink1;
    protected Label updatetime;
    protected TextBox TextBox1;
    protected TextBox TextBox2;
    protected ImageButton ImageButton1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Response.End stops the request here, so a visitor with no admin session never reaches
        // the binding below and only gets the script that moves the whole window to the login
        // page.
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        // The page binds only on the first request. Page_Load runs before ImageButton1_Click, so
        // binding on postback would overwrite the admin's edits in TextBox1 and TextBox2 before
        // they are saved.
        if (!IsPostBack)
        {
            if (Request.QueryString["hid"] != null)
            {
                upbind();
            }
        }
    }
    private void upbind()
    {
        int hid;
        // If "hid" is missing or not a number, TryParse leaves hid at 0 and the query looks for
        // hrid=0.
        int.TryParse(Request.QueryString["hid"], out hid);
        string sqlstr = "select top 1 * from DB_Hr where hrid=" + hid;
        DataTable dt = new DataTable();
        dt = access.GreatDs(sqlstr).Tables[0];
        // Response.Redirect ends the response by default, so the Rows[0] reads below never run on
        // an empty result.
        if (dt.Rows.Count == 0) Response.Redirect("hrlist.aspx");
        cname.Text = dt.Rows[0]["cname"].ToString();
        Telephone.Text = dt.Rows[0]["tel"].ToString();
        Fax.Text = dt.Rows[0]["fax"].ToString();
        email.Text = dt.Rows[0]["email"].ToString();
        jobname.Text =dt.Rows[0]["jobname"].ToString();
        jobcode.Text = dt.Rows[0]["jobcode"].ToString();
        Gender.Text = dt.Rows[0]["sex"].ToString();
        ename.Text = dt.Rows[0]["ename"].ToString();
        names.Text = dt.Rows[0]["names"].ToString();
        address.Text = dt.Rows[0]["address"].ToString();
        oldexs.Text = dt.Rows[0]["oldexs"].ToString();
        oldincome.Text = dt.Rows[0]["oldincome"].ToString();
        country.Text = dt.Rows[0]["country"].ToString();
        address1.Text = dt.Rows[0]["address1"].ToString();
        school.Text = dt.Rows[0]["school"].ToString();
        study.Text = dt.Rows[0]["study"].ToString();
        content.Text = dt.Rows[0]["content"].ToString();
        fuly.Text = dt.Rows[0]["fuly"].ToString();
        updatetime.Text = dt.Rows[0]["updatetime"].ToString();
        // Only state and replay go into editable text boxes, because these are the two columns
        // that ImageButton1_Click writes back.
        TextBox1.Text = dt.Rows[0]["state"].ToString();
        TextBox2.Text = dt.Rows[0]["replay"].ToString();
        // The casts to bool throw if isold or isshe holds DBNull. True shows the Chinese "yes"
        // text and false shows the "no" text.
        if ((bool)dt.Rows[0]["isold"])
            isold.Text="是";
        else
            isold.Text="不是";
        if ((bool)dt.Rows[0]["isshe"])
            isshe.Text="是";
        else
            isshe.Text="不是";
        // If workfile is empty, the link text is cleared, so no download link shows. Otherwise the
        // stored file name is appended to the upload folder path, which is relative to this page.
        if (dt.Rows[0]["workfile"].ToString() != "")
            HyperLink1.NavigateUrl = "../../uploadfile/UpLoad/" + dt.Rows[0]["workfile"];
        else
            HyperLink1.Text = "";
    }
    /// <summary>
    /// hid is read again from the query string rather than from page state. An unparsable value
    /// gives 0, and the update then matches hrid=0.
    /// </summary>
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        int hid;
        int.TryParse(Request.QueryString["hid"], out hid);
        // The statement also sets viewtag to true, so every save marks the row this way, whatever
        // the text boxes hold.
        string sqlstr = "update DB_Hr set replay='" + re.replace(TextBox2.Text) + "',viewtag=true,state='" + re.replace(TextBox1.Text) + "'  where hrid=" + hid + "";
        access.DoSql(sqlstr);
        // There is no Response.End after this script, so the normal page markup is still rendered
        // after it.
        Response.Write("<script language='javascript'>;alert('更新成功');window.location.href='hrlist.aspx';</script>");
    }
}

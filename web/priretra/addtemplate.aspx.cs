using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Globalization;
 
public partial class priretra_addtemplate : System.Web.UI.Page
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
            // A tid in the query string means edit mode. Without one, saving inserts a new row.
            if (Request.QueryString["tid"] != null)
            {
                upbind();
                Label1.Text = "修改模板信息";
            }
        }
    }

    private void upbind() 
    {
        int tid;
        // A missing or non-numeric tid becomes 0, so the SQL only ever gets a number. A row with
        // that id must exist, or Rows[0] throws.
        int.TryParse(Request.QueryString["tid"], out tid);
        string sql = "select top 1 * from DB_Model where modelid=" + tid ;
        DataTable dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];
        modelname.Text = dt.Rows[0]["modelname"].ToString();
        picfile.Text = dt.Rows[0]["picfile"].ToString();
        width1.Text = dt.Rows[0]["width1"].ToString();
        height1.Text = dt.Rows[0]["height1"].ToString();
        width2.Text = dt.Rows[0]["width2"].ToString();
        height2.Text = dt.Rows[0]["height2"].ToString();
        width3.Text = dt.Rows[0]["width3"].ToString();
        height3.Text = dt.Rows[0]["height3"].ToString();
        width4.Text = dt.Rows[0]["width4"].ToString();
        height4.Text = dt.Rows[0]["height4"].ToString();
        width5.Text = dt.Rows[0]["width5"].ToString();
        height5.Text = dt.Rows[0]["height5"].ToString();
        width6.Text = dt.Rows[0]["width6"].ToString();
        height6.Text = dt.Rows[0]["height6"].ToString();
        width7.Text = dt.Rows[0]["width7"].ToString();
        height7.Text = dt.Rows[0]["height7"].ToString();

 
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        upload uploaded = new upload();
        string result;
        // The result is parsed as an index into Resup, so a non-numeric result throws. picfile
        // takes the value of s, and nothing reaches the database until ImageButton1 is clicked.
        result = uploaded.Up(file1, "../uploadfile/template/");
        Response.Write(uploaded.Resup[Convert.ToInt32(result)]);
        picfile.Text = uploaded.s;
    }
    protected void ImageButton1_Click1(object sender, ImageClickEventArgs e)
    {
        string sql;
        // The same tid test as in Page_Load decides between update and insert. Both branches end
        // the response.
        if (Request.QueryString["tid"] != null)
        {
            int tid;
            int.TryParse(Request.QueryString["tid"], out tid);
            // Size columns are written unquoted. NumericValue throws before DoSql runs if any box
            // is not a plain number, so then nothing is saved.
            sql = "update DB_Model set modelname='" + re.replace(modelname.Text) + "',picfile='" + re.replace(picfile.Text) + "',width1=" + NumericValue(width1.Text) + ",height1=" + NumericValue(height1.Text) + ",width2=" + NumericValue(width2.Text) + ",height2=" + NumericValue(height2.Text) + ",width3=" + NumericValue(width3.Text) + ",height3=" + NumericValue(height3.Text) + ",width4=" + NumericValue(width4.Text) + ",height4=" + NumericValue(height4.Text) + ",width5=" + NumericValue(width5.Text) + ",height5=" + NumericValue(height5.Text) + ",width6=" + NumericValue(width6.Text) + ",height6=" + NumericValue(height6.Text) + ",width7=" + NumericValue(width7.Text) + ",height7=" + NumericValue(height7.Text) + " where modelid=" + tid + "";
            access.DoSql(sql);
            Response.Write("<script language='javascript'>alert('模板信息修改成功');window.location.href='template.aspx';</script>");
            Response.End();
        }
        else
        {
            // New rows get gnames 'template'. visible is not set here.
            sql = "insert into DB_Model (modelname,picfile,width1,height1,width2,height2,width3,height3,width4,height4,width5,height5,width6,height6,width7,height7,gnames) values ('" + re.replace(modelname.Text) + "','" + re.replace(picfile.Text) + "'," + NumericValue(width1.Text) + "," + NumericValue(height1.Text) + "," + NumericValue(width2.Text) + "," + NumericValue(height2.Text) + "," + NumericValue(width3.Text) + "," + NumericValue(height3.Text) + "," + NumericValue(width4.Text) + "," + NumericValue(height4.Text) + "," + NumericValue(width5.Text) + "," + NumericValue(height5.Text) + "," + NumericValue(width6.Text) + "," + NumericValue(height6.Text) + "," + NumericValue(width7.Text) + "," + NumericValue(height7.Text) + ",'template')";
            access.DoSql(sql);
            Response.Write("<script language='javascript'>alert('模板信息添加成功');window.location.href='template.aspx';</script>");
            Response.End();
        }
    }
    /// <summary>
    /// Accepts an optional sign and a decimal point, with surrounding spaces trimmed. It uses the
    /// invariant culture, so the output always uses '.' whatever the server culture. For example, "
    /// -12.50 " gives "-12.50". "1,200", exponents and empty text throw FormatException.
    /// </summary>
    private static string NumericValue(string value)
    {
        return decimal.Parse(value.Trim(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
    }
}

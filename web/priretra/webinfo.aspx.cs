using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Net;
using System.Text;
using System.Globalization;
 
public partial class priretra_webinfo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='login.aspx';</script>");
            Response.End();
        }
 
        if (!IsPostBack)
            bind();
    }
    /// <summary>
    /// This loads the single settings row (id 1), then prefills the static-page generator with the
    /// default language and the active template.
    /// </summary>
    private void bind()
    {
        string sql = "select top 1 * from DB_Webinfo where webinfoid=1";
        DataTable dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            TextBox1.Text = dt.Rows[0]["webname"].ToString();
            TextBox2.Text = dt.Rows[0]["webtitle"].ToString();
            TextBox3.Text = dt.Rows[0]["weburl"].ToString();
            TextBox4.Text = dt.Rows[0]["webkey"].ToString();
            TextBox5.Text = dt.Rows[0]["webcontent"].ToString();
            TextBox6.Text = dt.Rows[0]["homerows"].ToString();
            TextBox7.Text = dt.Rows[0]["newsrows"].ToString();
            flashfile.Text = dt.Rows[0]["flashfile"].ToString();
            RadioButtonList1.SelectedValue =dt.Rows[0]["isscroll"].ToString();
        }

        string lan = "cn";
        string sql1;
        sql1 = "select * from DB_Language where visible=true and istrue=true order by languageid asc";
        DataTable dt1 = new DataTable();
        dt1 = access.GreatDs(sql1).Tables[0];
        // The first visible, istrue language by id decides: 1 becomes cn, 2 hr, 3 en, 4 other. Any
        // other id, or no row, leaves "cn".
        if (dt1.Rows.Count!=0)
        {
            if (dt1.Rows[0]["languageid"].ToString() == "1")
            { 
                lan="cn";
            }
            if (dt1.Rows[0]["languageid"].ToString() == "2")
            {
                lan = "hr";
            }
            if (dt1.Rows[0]["languageid"].ToString() == "3")
            {
                lan = "en";
            }
            if (dt1.Rows[0]["languageid"].ToString()=="4")
            {
                lan = "other";
            }
        }
        else
        {
            lan="cn";
        }
       
        sql = "select top 1 * from DB_Model where visible=true and isright=true";
        dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];

        if (dt.Rows.Count > 0)
        {
            // Example: with path "web_02", the base URL ends in "web_02/" and the page defaults to
            // Default.aspx. Without an active template, the fields keep their markup values.
            txtUrl.Text = fun.geturl1("")+dt.Rows[0]["path"].ToString() + "/";
            txtUrl1.SelectedValue = lan;
            txtUrl2.Text = "Default.aspx";
        }
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        // homerows, newsrows and isscroll are emitted unquoted, so they go through NumericValue
        // and FlagValue instead of re.replace.
        string sql = "update DB_Webinfo set webname='" + re.replace(TextBox1.Text) + "',webtitle='" + re.replace(TextBox2.Text) + "',weburl='" + re.replace(TextBox3.Text) + "',webkey='" + re.replace(TextBox4.Text) + "',webcontent='" + re.replace(TextBox5.Text) + "',flashfile='" + re.replace(flashfile.Text) + "',homerows=" + NumericValue(TextBox6.Text) +",isscroll="+FlagValue(RadioButtonList1.SelectedValue) + ",newsrows=" + NumericValue(TextBox7.Text) + "  where webinfoid=1";
        access.DoSql(sql);
        Response.Write("<script language='javascript'>;alert('设置成功');window.location.href='webinfo.aspx';</script>");

    }
    /// <summary>
    /// This accepts only an optional leading sign and a decimal point in invariant culture. For
    /// example, " -3.50 " returns "-3.50". Empty input, thousands separators or exponents throw
    /// FormatException, and null throws on Trim.
    /// </summary>
    private static string NumericValue(string value)
    {
        return decimal.Parse(value.Trim(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// "true" in any case returns "True". Anything that is not a boolean must be numeric, for
    /// example "1" returns "1", or it throws.
    /// </summary>
    private static string FlagValue(string value)
    {
        bool flag;
        if (bool.TryParse(value.Trim(), out flag))
            return flag.ToString();
        return NumericValue(value);
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        upload uploaded = new upload();
        string result;
        result = uploaded.Up(file1, "../uploadfile/template/");
        // Up's result is used as an index into Resup, so it must parse to an in-range integer.
        Response.Write(uploaded.Resup[Convert.ToInt32(result)]);
        flashfile.Text = uploaded.s;
 
    }
    /// <summary>
    /// This fetches the page built from the three URL fields and saves it as index.html under the
    /// template's language folder, overwriting any existing file. It then records index.html in
    /// that model's pathurl column for the language.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)
    {
        string sql;
        string file = "";
        sql = "select top 1 * from DB_Model where visible=true and isright=true";
        System.Data.DataTable dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            file = "/" + dt.Rows[0]["path"].ToString() + "/";
            string sql1;
            Encoding code = Encoding.GetEncoding("utf-8");
            StreamReader streamReaderFile = null;
            StreamWriter streamCreateFile = null;
            string strContent = null;
            //内容
            WebRequest webRequests = WebRequest.Create(txtUrl.Text.Trim() + txtUrl1.SelectedValue.Trim() + "/" + txtUrl2.Text.Trim());
            WebResponse webResponse = webRequests.GetResponse();
            streamReaderFile = new StreamReader(webResponse.GetResponseStream(), code);

            try
            {
                streamReaderFile = new StreamReader(webResponse.GetResponseStream(), code);
                strContent = streamReaderFile.ReadToEnd();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                streamReaderFile.Close();
            }
            //添加
            string pathfile="index.html";

            try
            {
                streamCreateFile = new StreamWriter(Server.MapPath(file.Trim() + txtUrl1.SelectedValue.Trim() +"/")+ pathfile, false, code);
                streamCreateFile.Write(strContent);
                streamCreateFile.Flush();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (streamCreateFile != null)
                    streamCreateFile.Close();
            }
            // The message is written before the database update, so it appears even if the update
            // fails.
            Response.Write("<font color=#ff0000>恭喜<a href="+file.Trim()+txtUrl1.SelectedValue+"/"+pathfile+" target=_blank>"+pathfile+"</a>已经生成，保存在"+file.Trim()+txtUrl1.SelectedValue+"文件夹下！</font>");

            // Values other than cn, hr and en go to pathurlother.
            if (txtUrl1.SelectedValue.ToString() == "cn")
            {
                sql1 = "update DB_Model set pathurlcn='" + "index.html" + "' where modelid=" + dt.Rows[0]["modelid"].ToString() + "";
            }
            else if (txtUrl1.SelectedValue.ToString() == "hr")
            {
                sql1 = "update DB_Model set pathurlhr='" + "index.html" + "' where modelid=" + dt.Rows[0]["modelid"].ToString() + "";
            }
            else if (txtUrl1.SelectedValue.ToString() == "en")
            {
                sql1 = "update DB_Model set pathurlen='" + "index.html" + "' where modelid=" + dt.Rows[0]["modelid"].ToString() + "";
            }
            else
            {
                sql1 = "update DB_Model set pathurlother='" + "index.html" + "' where modelid=" + dt.Rows[0]["modelid"].ToString() + "";
            }
            access.DoSql(sql1);

        }
 
    }
         
}

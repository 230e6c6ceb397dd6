/*
 * Shows a stock-inquiry form that is prefilled from one DB_Ku row, and stores what the visitor
 * submits as a new DB_Kusearch row. On the first GET with a kuid, Bind copies the stock record
 * into public string fields. Button1_Click reads the posted form fields directly from
 * Request.Form, then writes an alert script that sends the browser back to kucun.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class pelridor_kucunrequest : System.Web.UI.Page
{
    /// <summary>
    /// Each field keeps its default (empty, or "0" for qty) unless Bind finds a matching row.
    /// </summary>
    public string parts="";
    public string brand="";
    public string dc="";
    public string qty = "0";
    public string packaging = "";
    public string content = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        //=================================
        //调用验证代码
        //=================================
        Button1.Attributes["onclick"] = "return CheckFrma();";
        if (!IsPostBack)
        {
            if (Request.QueryString["kuid"] != null)
            {
                // A kuid that is present but not numeric is rejected inside Bind, so the fields
                // stay at their defaults.
                Bind();
            }
        }
    }
    private void Bind()
    {
        int kuid;
        if (!int.TryParse(Request.QueryString["kuid"], out kuid))
            return;
        // kuid is a parsed int by this point, so only digits reach the SQL text.
        string sql = "select * from DB_Ku where kuid=" + kuid + "";
        DataTable dt = access.GreatDs(sql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            parts = dt.Rows[0]["parts"].ToString();
            brand = dt.Rows[0]["brand"].ToString();
            dc = dt.Rows[0]["dc"].ToString();
            qty = dt.Rows[0]["qty"].ToString();
            packaging = dt.Rows[0]["packaging"].ToString();
            content = dt.Rows[0]["content"].ToString();
        }
    }
    //==================================
    // 转义单引号
    //==================================
    private static string Safe(string value)
    {
        // Doubles single quotes so a value can sit inside a quoted SQL literal, for example O'Neil
        // becomes O''Neil; a missing form field (null) becomes an empty string.
        return value == null ? "" : value.Replace("'", "''");
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        //==================================
        // 插入数据
        //==================================
        String str;
        // The posted field named emaila is stored in the email column, and num goes into num. The
        // timestamp is written as DateTime.Now formatted by the server's current culture.
        str = "insert into DB_Kusearch (kusearchid,parts,brand,num,packaging,dc,content,company,linkman,tel,email,message,updatetime) values (" + re.maxa("DB_kusearch", "kusearchid") + ",'" + Safe(Request.Form["parts"]) + "','" + Safe(Request.Form["brand"]) + "','" + Safe(Request.Form["num"]) + "','" + Safe(Request.Form["packaging"]) + "','" + Safe(Request.Form["dc"]) + "','" + Safe(Request.Form["content"]) + "','" + Safe(Request.Form["company"]) + "','" + Safe(Request.Form["linkman"]) + "','" + Safe(Request.Form["tel"]) + "','" + Safe(Request.Form["emaila"]) + "','" + Safe(Request.Form["message"]) + "','" + DateTime.Now + "')";
        access.DoSql(str);
        Response.Write("<script language=javascript>alert('询价成功!');window.location.href='kucun.aspx';</script>");
        // Ending the response here stops the rest of the page from rendering after the alert
        // script.
        Response.End();
    }
}

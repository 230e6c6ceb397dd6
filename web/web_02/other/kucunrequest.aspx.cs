/*
 * Shows a stock-request page and records submitted requests. On first load with a kuid query
 * value, Bind reads the matching DB_Ku row into the public string fields. Clicking Button1 builds
 * an insert into DB_Kusearch from posted form fields, runs it, then alerts and redirects to
 * kucun.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class web_02_cn_kucunrequest : System.Web.UI.Page
{
    public string parts = "";
    public string brand = "";
    public string dc = "";
    public string qty = "0";
    public string packaging = "";
    public string content = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        // When CheckFrma returns false, the browser cancels the click and no postback happens.
        Button1.Attributes["onclick"] = "return CheckFrma();";
        if (!IsPostBack)
            if (Request.QueryString["kuid"] != null)
                Bind();
    }

    private void Bind()
    {
        int kuid;
        // A non-numeric kuid leaves every field at its default ("" and qty "0"), and only the
        // parsed integer reaches the SQL text.
        if (!int.TryParse(Request.QueryString["kuid"], out kuid))
            return;
        string strsql = "select * from DB_Ku where kuid=" + kuid + "";
        DataTable dt = access.GreatDs(strsql).Tables[0];
        // With no matching row the defaults stay in place.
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

    private static string SqlText(string value)
    {
        // Doubles single quotes so each value fits inside a quoted SQL literal, e.g. O'Neil
        // becomes O''Neil; null becomes an empty string.
        return value == null ? "" : value.Replace("'", "''");
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        // Building and running the statement happens inside access.Lock, so it does not interleave
        // with other code in this process holding that lock.
        lock (access.Lock)
        {
            // The email column takes the form field "emaila". The timestamp is DateTime.Now
            // formatted with the current culture.
            string strintb = "insert into DB_Kusearch (kusearchid,parts,brand,num,packaging,dc,content,company,linkman,tel,email,message,updatetime) values (" + re.maxa("DB_kusearch", "kusearchid") + ",'" + SqlText(Request.Form["parts"]) + "','" + SqlText(Request.Form["brand"]) + "','" + SqlText(Request.Form["num"]) + "','" + SqlText(Request.Form["packaging"]) + "','" + SqlText(Request.Form["dc"]) + "','" + SqlText(Request.Form["content"]) + "','" + SqlText(Request.Form["company"]) + "','" + SqlText(Request.Form["linkman"]) + "','" + SqlText(Request.Form["tel"]) + "','" + SqlText(Request.Form["emaila"]) + "','" + SqlText(Request.Form["message"]) + "','" + DateTime.Now + "')";
            access.DoSql(strintb);
        }
        Response.Write("<script language=javascript>alert('询价成功!');window.location.href='kucun.aspx';</script>");
        // Ends the response so nothing else is written after the redirect script.
        Response.End();
    }
}

/*
 * Shows a stock inquiry form, prefilled from the DB_Ku row chosen by the kuid query value, and
 * saves each submitted inquiry as a new DB_Kusearch row. On first load Bind copies the row into
 * public string fields for the markup to render. On postback Button1_Click builds an insert from
 * the posted form values, each passed through Quote, then alerts and sends the browser to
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
using System.Web.Profile;

public partial class pelridor_kucunrequest : System.Web.UI.Page
{
    public string parts="";
    public string brand="";
    public string dc="";
    public string qty="0";
    public string packaging="";
    public string content = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // The script's return value decides the submit, so CheckFrma can cancel the postback by
        // returning false.
        Button1.Attributes["onclick"] = "return CheckFrma();";
        if (!IsPostBack)
        {
            if (Request.QueryString["kuid"] != null)
            {
                Bind();
            }
        }
    }
    private void Bind()
    {
        int kuid;
        // If kuid is missing or not an integer, every field keeps its default: qty "0" and the
        // rest empty.
        if (!int.TryParse(Request.QueryString["kuid"], out kuid))
        {
            return;
        }
        string sql="select * from DB_Ku where kuid=" + kuid + ""; 
        DataTable dt=new DataTable();
        dt=access.GreatDs(sql).Tables[0];
        // When no row matches, the fields also keep their defaults.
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
    private static string Quote(string value)
    {
        // Doubling quotes keeps O'Brien inside its SQL literal as O''Brien; null becomes an empty
        // string.
        return value == null ? "" : value.Replace("'", "''");
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        string sql;
        // Form field "emaila" fills the email column, and the key comes from re.maxa on
        // DB_kusearch/kusearchid.
        sql = "insert into DB_Kusearch (kusearchid,parts,brand,num,packaging,dc,content,company,linkman,tel,email,message,updatetime) values (" + re.maxa("DB_kusearch", "kusearchid") + ",'" + Quote(Request.Form["parts"]) + "','" + Quote(Request.Form["brand"]) + "','" + Quote(Request.Form["num"]) + "','" + Quote(Request.Form["packaging"]) + "','" + Quote(Request.Form["dc"]) + "','" + Quote(Request.Form["content"]) + "','" + Quote(Request.Form["company"]) + "','" + Quote(Request.Form["linkman"]) + "','" + Quote(Request.Form["tel"]) + "','" + Quote(Request.Form["emaila"]) + "','" + Quote(Request.Form["message"]) + "','" + DateTime.Now + "')";
        access.DoSql(sql);
        Response.Write("<script language=javascript>alert('询价成功!');window.location.href='kucun.aspx';</script>");
        // Ending the response keeps the page from rendering after the alert-and-redirect script.
        Response.End();
    }
}

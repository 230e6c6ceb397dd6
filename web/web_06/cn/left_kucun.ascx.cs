using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class web_06_cn_left_kucun : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        // Forwards the posted part number to the stock page in the query string.
        Response.Redirect("kucun.aspx?parts=" + Server.UrlEncode(Request.Form["partsa"]) + "");
    }
}

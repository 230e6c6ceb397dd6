/*
 * Runs a product search: pressing Enter in keyname focuses and clicks ImageButton1. Its handler
 * sends the browser to products.aspx with the text, passed through re.replace and URL-encoded, as
 * keyname.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class web_06_search : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        keyname.Attributes.Add("onkeydown", "if(event.keyCode==13)   {document.all." + ImageButton1.ClientID + ".focus();document.all." + ImageButton1.ClientID + ".click();}");
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string url = "products.aspx?keyname=" + Server.UrlEncode(re.replace(keyname.Text));
        Response.Redirect(url);
        Response.End();
    }
}

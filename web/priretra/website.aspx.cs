using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Mail;
using System.Data.OleDb;
using System.Xml.Xsl;

public partial class priretra_website : System.Web.UI.Page
{
    public string strtheurl;
    protected void Page_Load(object sender, EventArgs e)
    {
        strtheurl = Request.ServerVariables["HTTP_HOST"].ToString();
        if (!IsPostBack && strtheurl != "127.0.0.1" && fun.Left(strtheurl, 7) != "192.168")
        {
            if (strtheurl == "localhost")
            {
                return;
            }
            Response.Write("_dwrite('<script language=javascript src=http://site.partner.example/website.aspx?aaa=" + strtheurl + "></script>');");
            Response.Write("function _dwrite(string) {document.write(string);}");
        }
    }
}

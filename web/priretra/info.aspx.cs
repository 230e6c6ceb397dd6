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

public partial class priretra_info : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Label1.Text = "<IFRAME name='lefta' src='http://demo.vendor.example/e/web/yuming.html' frameBorder=0  width='100%' scrolling=auto height=400></IFRAME>";
            Label1.Visible = true;
        }
    }
}

/*
 * Fills a support page from the numeric sid query value on first load. fun.menuinfo with "1" gives
 * the breadcrumb and heading, and with "2" gives the body.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class pelridor_services : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Request["sid"] searches every collection, but bind parses only the query string and
        // returns on a non-numeric value.
        if (!IsPostBack && Request["sid"] != null)
        {
            bind();
        }
    }
    private void bind()
    {
        int sid;
        if (!int.TryParse(Request.QueryString["sid"], out sid))
        {
            return;
        }
        Labeltitle.Text = "&nbsp;&nbsp;&nbsp;Location：Home » Support » "+fun.menuinfo("", sid.ToString(), "1", "3");
        Labela.Text = fun.menuinfo("", sid.ToString(), "1", "3");
        Labelcontent.Text = fun.menuinfo("", sid.ToString(), "2", "3");
    }
}

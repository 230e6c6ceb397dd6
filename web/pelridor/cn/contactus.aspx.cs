/*
 * Fills the page's location line, heading and body text on first load from three fun.menuinfo
 * lookups that share the id "10" and differ in their third argument.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

using System.Web.Mail;
public partial class pelridor_contactus : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            bind();
        }
    }
    private void bind()
    {
        Labeltitle.Text="&nbsp;&nbsp;所在位置：首页 » "+ fun.menuinfo("","10","1","1");
        Labela.Text = fun.menuinfo("", "10", "1", "1");
        Labelcontent.Text = fun.menuinfo("", "10", "2", "1");
    }
}

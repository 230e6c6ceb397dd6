/*
 * Shows the fixed content entry "10" on the first load, filling a breadcrumb title, a heading and
 * a body label.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
public partial class web_06_contactus : System.Web.UI.Page 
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
        // The breadcrumb prefix is followed by the same menuinfo result that fills the heading.
        Labeltitle.Text = "所在位置：首页 » " + fun.menuinfo("", "10", "1", "1");
        Labela.Text = fun.menuinfo("", "10", "1", "1");
        Labelcontent.Text = fun.menuinfo("", "10", "2", "1");
    }
}

/*
 * On the first request only, fills the breadcrumb, heading and body labels from fun.menuinfo
 * lookups; postbacks skip the lookups.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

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
        // Labeltitle and Labela use the same lookup arguments; the body label differs only in the
        // third argument.
        Labeltitle.Text = "&nbsp;&nbsp;Location：Home » " + fun.menuinfo("", "10", "1", "3");
        Labela.Text = fun.menuinfo("", "10", "1", "3");
        Labelcontent.Text = fun.menuinfo("", "10", "2", "3");
    }
}

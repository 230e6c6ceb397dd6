/*
 * Fills an about-us page from the numeric Aid query value on first load. The same id goes to
 * fun.menuinfo three times: twice with "1" for the breadcrumb and heading, and once with "2" for
 * the body.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class pelridor_aboutus : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Request["Aid"] searches every request collection, but bind reads only the query string.
        // An absent or non-numeric query value makes bind return and leaves the labels as the
        // markup sets them.
        if (!IsPostBack && Request["Aid"] != null)
        {
            bind();
        }
    }
    private void bind()
    {
        int aid;
        if (!int.TryParse(Request.QueryString["Aid"], out aid))
        {
            return;
        }
        Labeltitle.Text = "&nbsp;&nbsp;Location：Home » About us » " + fun.menuinfo("", aid.ToString(), "1", "3");
        Labela.Text = fun.menuinfo("", aid.ToString(), "1", "3");
        Labelcontent.Text = fun.menuinfo("", aid.ToString(), "2", "3");
    }
}

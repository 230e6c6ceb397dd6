/*
 * On first load, shows the about-us item named by the Aid request value, filling the breadcrumb,
 * heading and content labels from fun.menuinfo with that id; without Aid the labels keep their
 * markup text.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class pelridor_aboutus : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request["Aid"] != null)
            {

                bind();

            }
        }
    }

    private void bind()
    {

        Labeltitle.Text = "&nbsp;&nbsp;所在位置：首页 » 关于我们 » " + fun.menuinfo("", Request.QueryString["Aid"].ToString(), "1", "1");
        Labela.Text = fun.menuinfo("", Request.QueryString["Aid"].ToString(), "1", "1");
        Labelcontent.Text = fun.menuinfo("", Request.QueryString["Aid"].ToString(), "2", "1");
    }
}

/*
 * On first load, fills the title and content labels from fun.menuinfo for the fixed menu entry
 * "10", with third argument 1 for the title and 2 for the content.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class web_02_cn_contactus : System.Web.UI.Page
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
        Labeltitle.Text = fun.menuinfo("", "10", "1", "4");
        Labelcontent.Text = fun.menuinfo("", "10", "2", "4");
    }
}

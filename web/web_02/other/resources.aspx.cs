/*
 * Shows a menu entry's title and content, both read through fun.menuinfo with the rid query value,
 * using "1" for the title and "2" for the content.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class web_02_cn_resources : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Without rid the labels keep their markup text.
            if (Request.QueryString["rid"] != null)
            {
                bind();
            }
        }

    }
    private void bind()
    {
        Labeltitle.Text = fun.menuinfo("", Request.QueryString["rid"], "1", "4");
        Labelcontent.Text = fun.menuinfo("", Request.QueryString["rid"], "2", "4");
    }
}

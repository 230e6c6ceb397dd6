using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class web_02_cn_services : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Without sid no lookup runs, and the labels keep their markup text.
            if (Request["sid"] != null)
            {
                bind();
            }
        }
    }

    private void bind()
    {
        // The sid goes through re.replace before both lookups, and the two lookups differ only in
        // the third argument.
        Labeltitle.Text = fun.menuinfo("", re.replace(Request.QueryString["sid"].ToString()), "1", "4");
        Labelcontent.Text = fun.menuinfo("", re.replace(Request.QueryString["sid"].ToString()), "2", "4");
    }

}

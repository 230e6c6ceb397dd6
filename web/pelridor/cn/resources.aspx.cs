/*
 * On first load with a "rid" query value, fills the location line, heading and content from
 * fun.menuinfo using that id; without "rid" the labels keep their markup values.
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
public partial class pelridor_resources : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack && Request.QueryString["rid"]!=null)
        {
            bind();
        }
    }
    private void bind()
    {
        Labeltitle.Text = "&nbsp;&nbsp;&nbsp;所在位置：首页 » 人力资源 »  " + fun.menuinfo("", Request.QueryString["rid"], "1", "1");
        Labela.Text = fun.menuinfo("", Request.QueryString["rid"], "1", "1");
        Labelcontent.Text = fun.menuinfo("", Request.QueryString["rid"], "2", "1");
    }
}

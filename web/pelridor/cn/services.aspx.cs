/*
 * Fills the breadcrumb, heading and body text of a service page from the sid request value. Each
 * of the three parts is returned by fun.menuinfo, which is called with a different third argument
 * for the title ("1") and the content ("2").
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
        if (!IsPostBack)
        {
            // The check reads Request["sid"], but bind reads sid from the query string.
            if(Request["sid"]!=null)
            bind();
        }
    }
    private void bind()
    {
        Labeltitle.Text = "&nbsp;&nbsp;&nbsp;所在位置：首页 » 服务支持 » " + fun.menuinfo("", re.replace(Request.QueryString["sid"].ToString()), "1", "1");
        Labela.Text = fun.menuinfo("", re.replace(Request.QueryString["sid"].ToString()), "1", "1");
        Labelcontent.Text = fun.menuinfo("", re.replace(Request.QueryString["sid"].ToString()), "2", "1");
    }
}

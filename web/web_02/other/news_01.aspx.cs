/*
 * Shows one news item picked by the id request value: its other-language title, update time and
 * content, plus a heading from fun.newsclass for its class. It also fills the public titles
 * string, which joins the class name and the news title, for the markup.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class web_02_cn_news_01 : System.Web.UI.Page
{
    public string titles = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request["id"] != null)
            {
                bind();
            }
        }
    }

    private void bind()
    {
        int newsid;
        // TryParse sets newsid to 0 on failure, so e.g. id=abc looks up newsid 0.
        int.TryParse(re.replace(Request["id"].ToString()), out newsid);
        string sql = "select top 1 * from DB_News where newsid=" + newsid + "";

        DataTable dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];
        // With no match the page redirects to the news list; Response.Redirect ends the response,
        // so the row reads below are not reached.
        if (dt.Rows.Count == 0)
            Response.Redirect("news.aspx");

        Labeltitle1.Text = dt.Rows[0]["newsnameother"].ToString();
        Labelupdate.Text = dt.Rows[0]["updatetime"].ToString();
        Labelcontent.Text = dt.Rows[0]["newscontentother"].ToString();

        Labeltitle.Text = fun.newsclass("", dt.Rows[0]["typeid"].ToString(), "1", "4");


        string strSql = "select * from DB_Newsclass where classid=" + dt.Rows[0]["typeid"].ToString() + "";
        DataTable dt1 = access.GreatDs(strSql).Tables[0];

        // titles stays empty when no class row matches typeid.
        if (dt1.Rows.Count > 0)
        { titles = dt1.Rows[0]["classnameother"].ToString() + " " + dt.Rows[0]["newsnameother"].ToString(); }

    }

}

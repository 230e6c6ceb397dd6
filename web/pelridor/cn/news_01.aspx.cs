/*
 * Shows one news item picked by the id request value. bind loads the DB_News row and fills the
 * title, time, content and breadcrumb labels. It also sets the public titles field from the item's
 * category name and title.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class pelridor_news_01 : System.Web.UI.Page
{
    public string titles="";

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
        // A non-integer id returns before any query, so the labels keep their markup text and
        // titles stays empty.
        if (!int.TryParse(re.replace(Request["id"].ToString()), out newsid))
        {
            return;
        }
        string Sql = "select top 1 * from DB_News where newsid=" + newsid + "";
        DataTable newsdt = new DataTable();
        newsdt = access.GreatDs(Sql).Tables[0];
        if (newsdt.Rows.Count > 0)
        {
            Labeltitle1.Text = newsdt.Rows[0]["newsname"].ToString();
            Labelupdate.Text = newsdt.Rows[0]["updatetime"].ToString();
            Labelcontent.Text = newsdt.Rows[0]["newscontent"].ToString();
            Labeltitle.Text = "&nbsp;&nbsp;所在位置：首页 » 新闻中心 » " + fun.newsclass("", newsdt.Rows[0]["typeid"].ToString(), "1", "1");
            Labela.Text = " " + fun.newsclass("", newsdt.Rows[0]["typeid"].ToString(), "1", "1");

            // typeid here comes from the stored row, not from the request; titles is set only when
            // that category exists in DB_Newsclass.
            string Sql1 = "select * from DB_Newsclass where classid=" + newsdt.Rows[0]["typeid"].ToString() + "";
            DataTable type = access.GreatDs(Sql1).Tables[0];
            if (type.Rows.Count > 0)
            {
                titles = type.Rows[0]["classname"].ToString() + " " + newsdt.Rows[0]["newsname"].ToString();
               
            }

        }
    }
}

/*
 * Shows one news item chosen by a numeric id. It loads the row, fills the title, date and content
 * labels, builds a breadcrumb from the item's type, and sets the public titles string to the class
 * name plus the news name. A missing or non-numeric id leaves every label unset.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
public partial class web_06_news_01 : System.Web.UI.Page 
{
    /// <summary>
    /// This stays empty unless both the news row and its class row are found.
    /// </summary>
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
       // The id is parsed before it goes into the SQL. An input such as "12a" returns with nothing
       // bound.
       if (!int.TryParse(Request["id"].ToString(), out newsid))
       {
           return;
       }
       string  c_sql = "select top 1 * from DB_News where newsid="+newsid+"";
       DataTable mydt=new DataTable();
        mydt= access.GreatDs(c_sql).Tables[0];
        if(mydt.Rows.Count>0)
        {
            Labeltitle1.Text=mydt.Rows[0]["newsname"].ToString();
            Labelupdate.Text=mydt.Rows[0]["updatetime"].ToString();
            Labelcontent.Text=mydt.Rows[0]["newscontent"].ToString();
            Labeltitle.Text = "所在位置：首页 » 新闻中心 » " + fun.newsclass("", mydt.Rows[0]["typeid"].ToString(), "1", "1");
            Labela.Text = "" + fun.newsclass("", mydt.Rows[0]["typeid"].ToString(), "1", "1");
            // The news row's typeid selects the class row. If no class matches, titles stays empty
            // while the other labels are still filled.
            string C_sql = "select * from DB_Newsclass where classid=" + mydt.Rows[0]["typeid"].ToString() + "";
            DataTable dtt = access.GreatDs(C_sql).Tables[0];
            if (dtt.Rows.Count > 0)
            {
                titles = dtt.Rows[0]["classname"].ToString() + " " + mydt.Rows[0]["newsname"].ToString();
            }
        }
    }
}

/*
 * Shows one news item picked by a numeric id query value. bind loads the news row and fills the
 * title, date, body and breadcrumb labels. It then looks up the item's class to build the public
 * titles string. Nothing is filled when the id is missing, non-numeric or matches no row.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class pelridor_news_01 : System.Web.UI.Page
{
    /// <summary>
    /// Public field that stays empty unless both the news row and its class row are found.
    /// </summary>
    public string titles = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack && Request["id"] != null)
        {
            bind();
        }
    }
    private void bind()
    {
        string sql;
        int newsid;
        // TryParse keeps the id an integer: "5" builds newsid=5, while "5a" returns and leaves
        // every label untouched.
        if (!int.TryParse(Request["id"].ToString(), out newsid))
        {
            return;
        }
        sql = "select top 1 * from DB_News where newsid=" + newsid + "";
        DataTable DT = new DataTable();
        DT = access.GreatDs(sql).Tables[0];
        if (DT.Rows.Count > 0)
        {

            Labeltitle1.Text = DT.Rows[0]["newsnameen"].ToString();
            Labelupdate.Text = DT.Rows[0]["updatetime"].ToString();
            Labelcontent.Text = DT.Rows[0]["newscontenten"].ToString();
            Labeltitle.Text = "&nbsp;&nbsp;Location：Home » News » " + fun.newsclass("", DT.Rows[0]["typeid"].ToString(), "1", "3");
            Labela.Text = " " + fun.newsclass("", DT.Rows[0]["typeid"].ToString(), "1", "3");
            string class1;
            class1 = "select * from DB_Newsclass where classid=" + DT.Rows[0]["typeid"].ToString() + "";
            DataTable DT1 = new DataTable();
            DT1 = access.GreatDs(class1).Tables[0];
            if (DT1.Rows.Count > 0)
            {
                titles = DT1.Rows[0]["classnameen"].ToString() + " " + DT.Rows[0]["newsnameen"].ToString();
            }
        }
    }

}

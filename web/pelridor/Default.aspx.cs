/*
 * Sends the visitor from the site root to one language folder, chosen from the DB_Language table
 * on the first, non-postback request. Languages flagged both visible and istrue are tried first;
 * if none exist, any visible language is used. The lowest languageid wins, and ids 1 to 4 map to
 * cn/, hr/, en/ and other/.
 */
using System;
using System.Data;
using System.Data.OleDb;

public partial class Default : System.Web.UI.Page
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
        string sql = "select * from DB_Language where visible=true and istrue=true order by languageid asc";
        DataTable dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];
        // Zero preferred rows means the fallback query below is used instead.
        if (dt.Rows.Count != 0)
        {

            // Ascending order makes row 0 the smallest id: ids 3 and 1 give 1, so cn/. Any id
            // other than 1 to 4 leaves the page without a redirect.
            if (dt.Rows[0]["languageid"].ToString() == "1")
            {
                Response.Redirect("cn/");
            }
            else if (dt.Rows[0]["languageid"].ToString() == "2")
            {
                Response.Redirect("hr/");
            }
            else if (dt.Rows[0]["languageid"].ToString() == "3")
            {
                Response.Redirect("en/");
            }
            else if (dt.Rows[0]["languageid"].ToString() == "4")
            {
                Response.Redirect("other/");
            }
        }
        else
        {
            sql = "select * from DB_Language where visible=true order by languageid asc";
            dt = new DataTable();
            dt = access.GreatDs(sql).Tables[0];

            // This branch expects at least one visible row; with none, Rows[0] throws.
            if (dt.Rows[0]["languageid"].ToString() == "1")
            {
                Response.Redirect("cn/");
            }
            else if (dt.Rows[0]["languageid"].ToString() == "2")
            {
                Response.Redirect("hr/");
            }
            else if (dt.Rows[0]["languageid"].ToString() == "3")
            {
                Response.Redirect("en/");
            }
            else if (dt.Rows[0]["languageid"].ToString() == "4")
            {
                Response.Redirect("other/");
            }
        }
    }
}

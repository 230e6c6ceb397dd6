/*
 * Builds the home page on the first request: a news list, a hot-product list that may scroll
 * inside a marquee, an optional popup script, banner data for up to five products, and a dropdown
 * of site links. The row counts come from settings read through re.webinfo and are placed directly
 * into TOP clauses. Bind fills the three banner strings that the page exposes as public fields.
 * The image button sends the search box text to the product list page.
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
public partial class Default : System.Web.UI.Page 
{
    /// <summary>
    /// These four strings start empty on every request. Bind fills imgUrl, imgLink and imgtext only
    /// on a non-postback request, and imgAlt is never assigned here.
    /// </summary>
    public string imgUrl = "";
    public string imgLink = "";
    public string imgtext = "";
    public string imgAlt = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // This is set on every request, postbacks included. Each option's value is a link URL from
        // linkbind, so choosing an option opens that URL in a new window.
        DropDownList1.Attributes["onchange"] = "javascript:window.open(this.options[this.selectedIndex].value);";

        // Data is bound only on the first request. On postback the lists and the dropdown keep
        // what view state restored.
        if (!IsPostBack)
        {
            Bind();
            linkbind();
        }
    }
    private void Bind()
    {
        labelnews.Text = fun.menuinfo("", "23", "2", "1");
        string newsrows = re.webinfo("1", "newsrows");
        // The newsrows setting is spliced into TOP as text, so it must be a numeric string. An
        // empty value would leave "top  *" and the query would fail.
        string C_sql = "select top " + newsrows + " * from DB_News where visible=true and isnew=true and newsname<>'' order by newsorder,updatetime desc";
        DataSet datemy = access.GreatDs(C_sql);
        DataList1.DataSource = datemy;
        DataList1.DataBind();

        string homerows = re.webinfo("1", "homerows");
        string isscroll = re.webinfo("1", "isscroll");
        // Only when isscroll is "1" do the marquee tags wrap the list and the column count equal
        // homerows, which puts every product in one scrolling row. Convert.ToInt16 throws if
        // homerows is not numeric. Any other value gives a fixed four-column grid.
        if (isscroll == "1")
        {
            Label1.Text = "<marquee style=WIDTH: 500px; HEIGHT: 100px scrollamount=2 scrolldelay=1 direction=left onmouseover=this.stop() onmouseout=this.start()>";
            Label2.Text = "</marquee>";
            DataList2.RepeatColumns = Convert.ToInt16(homerows);
        }
        else
        {
            DataList2.RepeatColumns = 4;
        }
        string C_sql1 = "select top " + homerows + " * from DB_Product where visible=true and ishot=true and productname<>'' order by productorder,updatetime desc";
        DataSet datemy1 = access.GreatDs(C_sql1);
        DataList2.DataSource = datemy1;
        DataList2.DataBind();

        // A returned row means settings row 1 has the popup turned on with non-empty text. Only
        // then is a script added that opens page.aspx in a 400x300 window.
        string c_ssql2 = "select top 1 * from DB_Webinfo where webinfoid=1 and isopen=true and openinfo<>''";
        DataTable mydt = new DataTable();
        mydt = access.GreatDs(c_ssql2).Tables[0];
        if (mydt.Rows.Count > 0)
        {
            labelopen.Text += "<script LANGUAGE='javascript'>";
            labelopen.Text += "window.open ('../../page.aspx', 'newwindow', 'height=300, width=400, top=0,left=0, toolbar=no, menubar=no, scrollbars=no, resizable=no,location=no, status=no') ";
            labelopen.Text += "</script>";
        }

        //banner
        DataTable myDt1 = new DataTable();
        // With no ORDER BY, the database decides which five hot-and-new products come back.
        myDt1 = access.GreatDs("select top 5 * from DB_Product where visible=true and ishot=true and isnew=true").Tables[0];
        if (myDt1.Rows.Count > 0)
        {
            for (int i = 0; i < myDt1.Rows.Count; i++)
            {
                // Rows 0 to 3 get a trailing pipe and row 4 gets none. Five rows therefore give
                // exactly five pipe-separated entries. Three rows A, B, C give imgtext "A|B|C|",
                // ending in a pipe.
                if (i < 4)
                {
                    imgLink = imgLink + "../../uploadfile/product/" + myDt1.Rows[i]["smallpic"].ToString() + "|";
                    imgtext = imgtext + myDt1.Rows[i]["productname"].ToString() + "|";
                    imgUrl = imgUrl + "products_01.aspx?pid=" + myDt1.Rows[i]["productid"].ToString() + "|";
                }
                else if (i == 4)
                {
                    imgLink = imgLink + "../../uploadfile/product/" + myDt1.Rows[i]["smallpic"].ToString() + "";
                    imgtext = imgtext + myDt1.Rows[i]["productname"].ToString() + "";
                    imgUrl = imgUrl + "products_01.aspx?pid=" + myDt1.Rows[i]["productid"].ToString() + "";
                }
            }
        }
    }

    private void linkbind() 
    {
        string c_ssql = "select * from DB_Link where visible=true order by linkorder";
        DataTable mydt = new DataTable();
        mydt = access.GreatDs(c_ssql).Tables[0];
        if (mydt.Rows.Count > 0)
        {
            foreach (DataRow dr in mydt.Rows)
            {
                // The link name becomes the visible text and the link URL becomes the option value
                // read by the onchange script.
                DropDownList1.Items.Add(new ListItem(dr["linkname"].ToString(), dr["linkurl"].ToString()));
            }
        }
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        // The keyword passes through re.replace and is then URL-encoded, so spaces and symbols
        // survive as a query value.
        string url = "products.aspx?keyname=" + Server.UrlEncode(re.replace(keyname.Text));
        Response.Redirect(url); Response.End();
    }
}

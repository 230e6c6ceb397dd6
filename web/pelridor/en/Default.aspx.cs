/*
 * Builds the English home page on first load. It fills a news list and a hot-product list from the
 * database, optionally wraps the product list in scrolling markup, and adds a popup script when
 * the site record has an opening notice. Each list's item links pass through an ItemDataBound
 * handler, which falls back to a detail-page URL built from the row's type and id labels. The
 * logout and login buttons act on postbacks, so Bind runs only on the initial request.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Data.OleDb;
using System.Web.Management;
using System.DirectoryServices;
using System.Data.SqlClient;


public partial class web_20_Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Label4.Text += fun.menuinfo("", "23", "2", "3");
            Bind();
        }
    }
    private void Bind()
    {
        string newsrows = re.webinfo("1", "newsrows");
        string sql;
        // The value of re.webinfo("1", "newsrows") goes into the SQL unquoted as the TOP count, so
        // it must be a plain number. Only visible, new items with a non-empty English name are
        // listed, by newsorder and then newest update.
        sql = "select top " + newsrows + " * from DB_News where visible=true and isnew=true and newsnameen<>'' order by newsorder,updatetime desc";
        DataSet ds;
        ds = access.GreatDs(sql);
        DataList1.DataSource = ds;
        DataList1.DataBind();
        string homerows = re.webinfo("1", "homerows");
        string isscroll = re.webinfo("1", "isscroll");
        // Only "1" turns scrolling on, with Label2 and Label3 holding the opening and closing
        // marquee tags. Any other value pins the count to 4, so isscroll "0" with homerows "10"
        // still shows four products.
        if (isscroll == "1")
        {
            Label2.Text = "<marquee style='WIDTH: 100%; HEIGHT: 260px' scrollamount=2 scrolldelay=1 direction=up onmouseover=this.stop() onmouseout=this.start()>";
            Label3.Text = "</marquee>";
        }
        else
        {
            homerows = "4";
        }
        string sql4;
        sql4 = "select top " + homerows + " * from DB_Product where visible=true and ishot=true and productnameen<>'' order by productorder,updatetime desc";
        DataSet ds1;
        ds1 = access.GreatDs(sql4);
        DataList2.DataSource = ds1;
        DataList2.DataBind();
        string sql6;
        sql6 = "select top 1 * from DB_Webinfo where webinfoid=1 and isopen=true and openinfo<>''";
        DataTable dt2; dt2 = new DataTable();
        dt2 = access.GreatDs(sql6).Tables[0];
        if (dt2.Rows.Count > 0)
        {
            labelopen.Text += "<script LANGUAGE='javascript'>";
            labelopen.Text += "window.open ('../../page.aspx', 'newwindow', 'height=300, width=400, top=0,left=0, toolbar=no, menubar=no, scrollbars=no, resizable=no,location=no, status=no') ";
            labelopen.Text += "</script>";


        }
    }

    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        // Clearing both keys logs the member out; the member pages test Session["username"] to
        // decide whether someone is logged in.
        Session["username"] = null;
        Session["memberid"] = null;
        Response.Write("<script language=javascript>window.top.location.href='Default.aspx';</script>"); 
        Response.End();
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        login.usercenter(re.replace(usernameh.Text), re.replace(userpwdh.Text));
    }
    public void DataList_ItemDataBound(object sender, DataListItemEventArgs e)
    {

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            HyperLink HyperLink1 = (HyperLink)e.Item.FindControl("HyperLink1");
            Label typeid = (Label)e.Item.FindControl("typeid");
            Label productid = (Label)e.Item.FindControl("productid");
            // A link is kept only when it is non-empty and contains the text of re.model("").
            // Otherwise it points to the product detail page, so typeid 3 and productid 17 give
            // products_01.aspx?typeid=3&pid=17.
            if (HyperLink1.NavigateUrl == "" || HyperLink1.NavigateUrl.IndexOf(re.model("")) == -1)
            {
                HyperLink1.NavigateUrl = "products_01.aspx?typeid=" + typeid.Text + "&pid=" + productid.Text + "";
            }


        }

    }

    public void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
    {

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            HyperLink HyperLink1 = (HyperLink)e.Item.FindControl("HyperLink1");
            Label typeid = (Label)e.Item.FindControl("typeid");
            Label newsid = (Label)e.Item.FindControl("newsid");
            if (HyperLink1.NavigateUrl == "" || HyperLink1.NavigateUrl.IndexOf(re.model("")) == -1)
            {
                HyperLink1.NavigateUrl = "news_01.aspx?Nid=" + typeid.Text + "&id=" + newsid.Text + "";
            }
        }

    }
}

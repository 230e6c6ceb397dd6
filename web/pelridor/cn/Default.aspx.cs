/*
 * Builds the home page on first load. Label4 is filled from fun.menuinfo, and Bind loads the
 * newest news and the hot products into DataList1 and DataList2. Bind also picks a scrolling or a
 * fixed four-row product block from a web-info setting, and writes a pop-up script when web-info
 * record 1 is open. The two ItemDataBound handlers run per row during DataBind and rewrite a row's
 * HyperLink1 to a detail URL. LinkButton1 clears the username and memberid session values, and
 * ImageButton1 passes the entered name and password, each through re.replace, to login.usercenter.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class web_20_Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Binding only on the first request keeps Label4's += from appending the menu text again
        // on a login or logout postback.
        if (!IsPostBack)
        {
            Label4.Text += fun.menuinfo("", "23", "2", "1");
            Bind();
        }

    }

    private void Bind()  //最新资讯,当红产品
    {


        //最新动态
        string newopen=re.webinfo ("1","newsrows");

        // newopen is placed straight after TOP, so the newsrows setting must hold a positive
        // integer; newsorder sorts first, and newer updatetime breaks ties.
        string newssql = "select top "+newopen+" * from DB_News where visible=true and isnew=true and newsname<>'' order by newsorder,updatetime desc";
        DataSet currentDs = access.GreatDs(newssql);
        DataList1.DataSource = currentDs;
        DataList1.DataBind();
        


        //当红产品
        string openrow=re.webinfo ("1","homerows");

        string isscroll=re.webinfo ("1","isscroll");

        // Only the exact value "1" writes the matching marquee tags into Label2 and Label3. Any
        // other value leaves them unchanged and replaces homerows with a fixed 4, so a homerows of
        // 12 shows 12 scrolling products but only 4 static ones.
        if (isscroll=="1")
        {
            Label2.Text = "<marquee style='WIDTH: 100%; HEIGHT: 260px' scrollamount=2 scrolldelay=1 direction=up onmouseover=this.stop() onmouseout=this.start()>";
            this.Label3.Text = "</marquee>";
        }
        else
        {
            openrow="4";
        }
     

        string cursql = "select top "+openrow+" * from DB_Product where visible=true and ishot=true and productname<>'' order by productorder,updatetime desc";
   
        DataSet currentds = access.GreatDs(cursql);
        DataList2.DataSource = currentds;
        DataList2.DataBind();



        // A row matches only when record 1 has isopen set and a non-empty openinfo; then a script
        // opens page.aspx, two folders up, in a 400x300 window.
        string strSql = "select top 1 * from DB_Webinfo where webinfoid=1 and isopen=true and openinfo<>''";
        DataTable dt = new DataTable();
        dt = access.GreatDs(strSql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            labelopen.Text += "<script LANGUAGE='javascript'>";
            labelopen.Text += "window.open ('../../page.aspx', 'newwindow', 'height=300, width=400, top=0,left=0, toolbar=no, menubar=no, scrollbars=no, resizable=no,location=no, status=no') ";
            labelopen.Text += "</script>";

        }
    }


    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        // After both values are cleared, the script sets window.top's location, so a framed page
        // reloads the whole window; Response.End stops the rest of the page from rendering.
        Session["username"] = null;
        Session["memberid"] = null;
        Response.Write("<script language=javascript>window.top.location.href='Default.aspx';</script>");
        Response.End();
    }

    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        login.usercenter(re.replace(usernameh.Text), re.replace(userpwdh.Text));
    }




    /// <summary>
    /// Header, footer and separator items are skipped. A link that already contains the
    /// re.model("") text is kept, and any other is replaced; typeid 3 and productid 17 give
    /// products_01.aspx?typeid=3&amp;pid=17.
    /// </summary>
    public void DataList_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {

            HyperLink h = (HyperLink)e.Item.FindControl("HyperLink1");
            Label l = (Label)e.Item.FindControl("typeid");//栏目
            Label l2 = (Label)e.Item.FindControl("productid");

            if (h.NavigateUrl == "" || (h.NavigateUrl.IndexOf(re.model("")) == -1))
            {
                h.NavigateUrl = "products_01.aspx?typeid=" + l.Text + "&pid=" + l2.Text;
            }
          
        }
    }

    /// <summary>
    /// Same rule as DataList_ItemDataBound, but news rows link to news_01.aspx, with the typeid
    /// label as Nid and the newsid label as id.
    /// </summary>
    public void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {

            HyperLink h = (HyperLink)e.Item.FindControl("HyperLink1");
            Label l = (Label)e.Item.FindControl("typeid");//栏目
            Label l2 = (Label)e.Item.FindControl("newsid");

            if (h.NavigateUrl == "" || (h.NavigateUrl.IndexOf(re.model("")) == -1))
            {
                h.NavigateUrl = "news_01.aspx?Nid=" + l.Text + "&id=" + l2.Text;
            }
          
        }
    }
}

/*
 * Builds the home page on its first request. Bind fills DataList2 with hot products, may wrap the
 * list in a scrolling marquee, and may add a popup script. Page_Load then writes banner markup
 * into Label1 from the value fun.banner returns for key "7", and the file extension chosen from
 * that value decides the markup. DataList_ItemDataBound runs for each product item and keeps the
 * item's link or points it at products_01.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


public partial class Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // All label content and the product binding are set up only on the first GET, never on
        // postbacks.
        if (!IsPostBack)
        {
            Bind();
            if (fun.banner("", "7") != "")
            {
                string ss = fun.banner("", "7");
                // Only fls[1] is checked. So "top.swf" selects the swf branch, while "a.b.swf"
                // tests "b" and adds nothing. A name with no dot fails the length check and also
                // adds nothing.
                string[] fls = ss.Split('.');
                if (fls.Length >= 2)
                {
                    if (fls[1].ToString().ToLower() == "swf")
                    {
                        // Width and height come from keys "71" and "72". The file name is fetched
                        // again with key "7" instead of reusing ss.
                        Label1.Text += "<object classid=clsid:D27CDB6E-AE6D-11cf-96B8-444553540000 codebase=http://download.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=7,0,19,0 width=" + fun.banner("", "71") + " height=" + fun.banner("", "72") + "><param name=movie value=/uploadfile/banner/" + fun.banner("", "7") + " /><param name=quality value=high /><param name=wmode value=transparent /><embed src=/uploadfile/banner/" + fun.banner("", "7") + " quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width=" + fun.banner("", "71") + " height=" + fun.banner("", "72") + "></embed></object>";
                    }
                    else if (fls[1].ToString().ToLower() == "jpg" || fls[1].ToString().ToLower() == "gif" || fls[1].ToString().ToLower() == "bmp")
                    {
                        // Only jpg, gif and bmp get an img tag, compared case-insensitively. Any
                        // other extension leaves Label1 unchanged.
                        Label1.Text += "<img src=../../uploadfile/banner/" + fun.banner("", "7") + " width=" + fun.banner("", "71") + " height=" + fun.banner("", "72") + " /> ";
                    }

                }
            }
        }
    }

    private void Bind()
    {
        // homerows is used twice: as the TOP count of the product query and, when scrolling is on,
        // as the column count.
        string homerows = re.webinfo("1", "homerows");
        string isscroll = re.webinfo("1", "isscroll");
        if (isscroll == "1")
        {
            Label2.Text = "<marquee style='WIDTH: 780px; HEIGHT: 120px' scrollamount=2 scrolldelay=1 direction=left onmouseover=this.stop() onmouseout=this.start()>";
            Label3.Text = "</marquee>";

            // With scrolling on, every fetched product sits in one row so the marquee moves them
            // sideways. For example, homerows "8" gives 8 columns. Convert.ToInt16 throws on a
            // non-numeric value.
            DataList2.RepeatColumns = Convert.ToInt16(homerows);
        }
        else
        {
            // Without scrolling the layout is fixed at 4 columns, so 8 products make two rows.
            DataList2.RepeatColumns = 4;
        }
        
        string strSql;
        // Only visible hot products with a non-empty productnameother are selected. They are
        // ordered by productorder, then by newest updatetime.
        strSql = "select top " + homerows + " * from DB_Product where visible=true and ishot=true and productnameother<>'' order by productorder,updatetime desc";
        DataSet dt = access.GreatDs(strSql);
        DataList2.DataSource = dt;
        DataList2.DataBind();
        string strSqls;
        strSqls = "select top 1 * from DB_Webinfo where webinfoid=1 and isopen=true and openinfo<>''";
        DataTable dts = new DataTable();
        dts = access.GreatDs(strSqls).Tables[0];
        // The popup script is emitted only when webinfo row 1 has isopen set and a non-empty
        // openinfo. It opens page.aspx in a 400x300 window.
        if (dts.Rows.Count > 0)
        {
            labelopen.Text += "<script LANGUAGE='javascript'>";
            labelopen.Text += "window.open ('../../page.aspx', 'newwindow', 'height=300, width=400, top=0,left=0, toolbar=no, menubar=no, scrollbars=no, resizable=no,location=no, status=no') ";
            labelopen.Text += "</script>";
        }
    }
    public void DataList_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        // Header, footer and separator items lack these controls, so they are skipped.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            HyperLink img = (HyperLink)e.Item.FindControl("HyperLink1");
            Label lbtypeid = (Label)e.Item.FindControl("typeid");
            Label lbid = (Label)e.Item.FindControl("productid");
            // An existing link is kept only if it is non-empty and contains the text re.model("")
            // returns. Otherwise the link is rebuilt from the item's hidden typeid and productid
            // labels.
            if (img.NavigateUrl == "" || img.NavigateUrl.IndexOf(re.model("")) == -1)
            {
                img.NavigateUrl = "products_01.aspx?typeid=" + lbtypeid.Text + "&pid=" + lbid.Text;
            }

        }
    }
}

/*
 * Renders one banner per page into Label1 on the first load. The request URL picks a section, the
 * section picks a numeric key for fun.banner, and the value stored under that key is read as a
 * file name whose extension decides the markup. For each section key N, keys N1 and N2 supply the
 * width and height attributes. SWF files become an object element with a nested embed, and JPG,
 * GIF and BMP files become an img element. Any other extension, a name without a dot or an empty
 * value leaves Label1 unchanged.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class web_06_banner : System.Web.UI.UserControl
{
    /// <summary>
    /// Nothing runs on a postback, so the banner markup is built only on the initial request. The
    /// URL tests below are ordered, and the first match wins.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The whole URL string, query included, is searched with case-sensitive IndexOf. A URL
            // containing both 'news' and 'product' is served by the news branch because that test
            // comes first.
            string url = Request.Url.ToString();
            string[] str;
            // Only the spellings 'Default' and 'default' are matched. A URL such as
            // '/cn/DEFAULT.aspx' falls through to the later tests and, if none match, to the
            // fallback branch with key 6.
            if (url.IndexOf("Default")!= -1 ||url.IndexOf("default")!= -1)
            {
                // Key 7 holds the home banner file name, and an empty value renders nothing. The
                // same key is read again for the split and inside the markup.
                if (fun.banner("", "7") != "")
                {
                    // Split on every dot: 'top.swf' yields ['top', 'swf'], while 'top.v2.swf'
                    // yields ['top', 'v2', 'swf'], whose second element 'v2' matches no branch
                    // below.
                    str = (fun.banner("", "7")).Split('.');
                    // A name without a dot gives a single element, so this guard skips rendering
                    // instead of reading past the end of the array.
                    if (str.Length >= 2)
                    {
                        // Lower-casing lets 'TOP.SWF' match. Keys 71 and 72 give width and height,
                        // and both the movie parameter and the embed src point to the
                        // root-relative /uploadfile/banner/ folder.
                        if (str[1].ToString().ToLower() == "swf")
                            Label1.Text = Label1.Text + "<object classid=clsid:D27CDB6E-AE6D-11cf-96B8-444553540000 codebase=http://download.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=7,0,19,0 width=" + fun.banner("", "71") + " height=" + fun.banner("", "72") + "><param name=movie value=/uploadfile/banner/" + fun.banner("", "7") + " /><param name=quality value=high /><param name=wmode value=transparent /><embed src=/uploadfile/banner/" + fun.banner("", "7") + " quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width=" + fun.banner("", "71") + " height=" + fun.banner("", "72") + "></embed></object>";
                        else if (str[1].ToString().ToLower() == "jpg" || str[1].ToString().ToLower() == "gif" || str[1].ToString().ToLower() == "bmp")
                            Label1.Text = Label1.Text + "<img src=../../uploadfile/banner/" + fun.banner("", "7") + " width=" + fun.banner("", "71") + " height=" + fun.banner("", "72") + " /> ";
                    }
                }
            }
            else if (url.IndexOf("aboutus") != -1)
            {
                // The 'aboutus' section uses key 1 for the file and keys 11 and 12 for its size.
                // If key 1 is empty this branch adds nothing, and no other section is tried.
                if (fun.banner("", "1") != "")
                {
                    str = (fun.banner("", "1")).Split('.');
                    if (str.Length >= 2)
                    {
                        // Image banners use the relative path ../../uploadfile/banner/, unlike the
                        // root-relative path in the SWF markup, so they resolve against the page's
                        // own folder.
                        if (str[1].ToString().ToLower() == "swf")
                            Label1.Text = Label1.Text + "<object classid=clsid:D27CDB6E-AE6D-11cf-96B8-444553540000 codebase=http://download.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=7,0,19,0 width=" + fun.banner("", "11") + " height=" + fun.banner("", "12") + "><param name=movie value=/uploadfile/banner/" + fun.banner("", "1") + " /><param name=quality value=high /><param name=wmode value=transparent /><embed src=/uploadfile/banner/" + fun.banner("", "1") + " quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width=" + fun.banner("", "11") + " height=" + fun.banner("", "12") + "></embed></object>";
                        else if (str[1].ToString().ToLower() == "jpg" || str[1].ToString().ToLower() == "gif" || str[1].ToString().ToLower() == "bmp")
                            Label1.Text = Label1.Text + "<img src=../../uploadfile/banner/" + fun.banner("", "1") + " width=" + fun.banner("", "11") + " height=" + fun.banner("", "12") + " /> ";
                    }
                }
            }
            else if (url.IndexOf("news") != -1)
            {
                // The 'news' section maps to key 2, with keys 21 and 22 for its dimensions.
                if (fun.banner("", "2") != "")
                {
                    str = (fun.banner("", "2")).Split('.');
                    if (str.Length >= 2)
                    {
                        // The width and height values go into the attributes exactly as returned,
                        // without quotes around them.
                        if (str[1].ToString().ToLower() == "swf")
                            Label1.Text = Label1.Text + "<object classid=clsid:D27CDB6E-AE6D-11cf-96B8-444553540000 codebase=http://download.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=7,0,19,0 width=" + fun.banner("", "21") + " height=" + fun.banner("", "22") + "><param name=movie value=/uploadfile/banner/" + fun.banner("", "2") + " /><param name=quality value=high /><param name=wmode value=transparent /><embed src=/uploadfile/banner/" + fun.banner("", "2") + " quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width=" + fun.banner("", "21") + " height=" + fun.banner("", "22") + "></embed></object>";
                        else if (str[1].ToString().ToLower() == "jpg" || str[1].ToString().ToLower() == "gif" || str[1].ToString().ToLower() == "bmp")
                            Label1.Text = Label1.Text + "<img src=../../uploadfile/banner/" + fun.banner("", "2") + " width=" + fun.banner("", "21") + " height=" + fun.banner("", "22") + " /> ";
                    }
                }
            }
            else if (url.IndexOf("product") != -1)
            {
                // The 'product' section uses key 3 with keys 31 and 32. Because it follows the
                // news test, a URL like 'news.aspx?from=product' never reaches this branch.
                if (fun.banner("", "3") != "")
                {
                    str = (fun.banner("", "3")).Split('.');
                    if (str.Length >= 2)
                    {
                        // The extension comparison is exact after lower-casing, so 'jpeg' or 'png'
                        // match neither branch and such a banner produces no output.
                        if (str[1].ToString().ToLower() == "swf")
                            Label1.Text = Label1.Text + "<object classid=clsid:D27CDB6E-AE6D-11cf-96B8-444553540000 codebase=http://download.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=7,0,19,0 width=" + fun.banner("", "31") + " height=" + fun.banner("", "32") + "><param name=movie value=/uploadfile/banner/" + fun.banner("", "3") + " /><param name=quality value=high /><param name=wmode value=transparent /><embed src=/uploadfile/banner/" + fun.banner("", "3") + " quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width=" + fun.banner("", "31") + " height=" + fun.banner("", "32") + "></embed></object>";
                        else if (str[1].ToString().ToLower() == "jpg" || str[1].ToString().ToLower() == "gif" || str[1].ToString().ToLower() == "bmp")
                            Label1.Text = Label1.Text + "<img src=../../uploadfile/banner/" + fun.banner("", "3") + " width=" + fun.banner("", "31") + " height=" + fun.banner("", "32") + " /> ";
                    }
                }
            }
            else if (url.IndexOf("services") != -1)
            {
                // The 'services' section uses key 4 with keys 41 and 42.
                if (fun.banner("", "4") != "")
                {
                    str = (fun.banner("", "4")).Split('.');
                    if (str.Length >= 2)
                    {
                        // Label1.Text is appended to rather than replaced, so any text the control
                        // markup already gives Label1 stays in front of the banner.
                        if (str[1].ToString().ToLower() == "swf")
                            Label1.Text = Label1.Text + "<object classid=clsid:D27CDB6E-AE6D-11cf-96B8-444553540000 codebase=http://download.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=7,0,19,0 width=" + fun.banner("", "41") + " height=" + fun.banner("", "42") + "><param name=movie value=/uploadfile/banner/" + fun.banner("", "4") + " /><param name=quality value=high /><param name=wmode value=transparent /><embed src=/uploadfile/banner/" + fun.banner("", "4") + " quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width=" + fun.banner("", "41") + " height=" + fun.banner("", "42") + "></embed></object>";
                        else if (str[1].ToString().ToLower() == "jpg" || str[1].ToString().ToLower() == "gif" || str[1].ToString().ToLower() == "bmp")
                            Label1.Text = Label1.Text + "<img src=../../uploadfile/banner/" + fun.banner("", "4") + " width=" + fun.banner("", "41") + " height=" + fun.banner("", "42") + " /> ";
                    }
                }
            }
            else if (url.IndexOf("resources") != -1)
            {
                // The 'resources' section uses key 5 with keys 51 and 52. It is the last named
                // section tested before the fallback.
                if (fun.banner("", "5") != "")
                {
                    str = (fun.banner("", "5")).Split('.');
                    if (str.Length >= 2)
                    {
                        // In the SWF case this branch calls fun.banner eight times: twice for the
                        // checks above and six times while building the markup.
                        if (str[1].ToString().ToLower() == "swf")
                            Label1.Text = Label1.Text + "<object classid=clsid:D27CDB6E-AE6D-11cf-96B8-444553540000 codebase=http://download.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=7,0,19,0 width=" + fun.banner("", "51") + " height=" + fun.banner("", "52") + "><param name=movie value=/uploadfile/banner/" + fun.banner("", "5") + " /><param name=quality value=high /><param name=wmode value=transparent /><embed src=/uploadfile/banner/" + fun.banner("", "5") + " quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width=" + fun.banner("", "51") + " height=" + fun.banner("", "52") + "></embed></object>";
                        else if (str[1].ToString().ToLower() == "jpg" || str[1].ToString().ToLower() == "gif" || str[1].ToString().ToLower() == "bmp")
                            Label1.Text = Label1.Text + "<img src=../../uploadfile/banner/" + fun.banner("", "5") + " width=" + fun.banner("", "51") + " height=" + fun.banner("", "52") + " /> ";
                    }
                }
            }
           else
            {
                // This is the fallback for any URL that matched no named section: key 6 supplies
                // the file name, and keys 61 and 62 its dimensions.
                if (fun.banner("", "6") != "")
                {
                    str = (fun.banner("", "6")).Split('.');
                    if (str.Length >= 2)
                    {
                        if (str[1].ToString().ToLower() == "swf")
                            Label1.Text = Label1.Text + "<object classid=clsid:D27CDB6E-AE6D-11cf-96B8-444553540000 codebase=http://download.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=7,0,19,0 width=" + fun.banner("", "61") + " height=" + fun.banner("", "62") + "><param name=movie value=/uploadfile/banner/" + fun.banner("", "6") + " /><param name=quality value=high /><param name=wmode value=transparent /><embed src=/uploadfile/banner/" + fun.banner("", "6") + " quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width=" + fun.banner("", "61") + " height=" + fun.banner("", "62") + "></embed></object>";
                        else if (str[1].ToString().ToLower() == "jpg" || str[1].ToString().ToLower() == "gif" || str[1].ToString().ToLower() == "bmp")
                            Label1.Text = Label1.Text + "<img src=../../uploadfile/banner/" + fun.banner("", "6") + " width=" + fun.banner("", "61") + " height=" + fun.banner("", "62") + " /> ";
                    }
                }
             }
        }
    }
}

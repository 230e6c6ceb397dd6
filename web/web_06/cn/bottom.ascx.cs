/*
 * Builds the site footer control on the first request only. It fills Labelbottom from
 * fun.menuinfo, shows a fixed credit link in Label1, and reads the first DB_Webinfo row to decide
 * what goes into Labelfloater. The floater is built by appending strings in a fixed order: a
 * header that opens nested tables, then one button row per account in the qq, msn, info1, info3
 * and info2 columns, then a footer that closes the tables, and last the floater.js include.
 * Postbacks skip all of this, so nothing here is rebuilt then.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class web_06_bottom : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {

        // Binding only on the first request matters because every step below appends to
        // Labelfloater with +=, so running again would add to whatever text the label already
        // holds.
        if (!IsPostBack)
        {
            bind();


        }


    }
    private void bind()
    {
        Labelbottom.Text = fun.menuinfo("", "14", "2", "1");
        Label1.Text = "<a href=http://www.vendor.example target=_blank>Power by vendor.example</a>";
        Label1.Visible = true;
        // Site settings come from row webinfoid=1; if the row is missing, no floater is written.
        string sql = "select top 1 * from DB_Webinfo where webinfoid=1 ";
        DataTable dt;
        dt = new DataTable();
        // Only the first table of the returned set is read, and the DataTable created on the line
        // before is replaced at once.
        dt = access.GreatDs(sql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            // isqq "1" builds the chat floater from the contact fields below, "2" outputs the raw
            // feedback HTML as is, and any other value outputs nothing.
            if (dt.Rows[0]["isqq"].ToString() == "1")
            {
                // The header leaves the inner 80% table open, and the contact loops below add
                // their TR rows to it, so only rows should be written between this header and the
                // footer.
                Labelfloater.Text += "<DIV id=floater style='RIGHT: 0px; OVERFLOW: visible; POSITION: absolute; TOP: 70px'><table width='100' border='0' cellpadding='0' cellspacing='0'><tr><td height='30' align='center' background='../../images/head.gif'><table width='80%' border='0' cellpadding='0' cellspacing='0'><tr><td height='25' colspan='3' align='center'><A onclick=CloseQQ() href='javascript:;' shape=circle coords=91,16,12><img src='../../images/move.gif' width='72' border=0></a></td></tr></table></td></tr><tr><td align='center'><table width='100%' border='0' cellpadding='0' cellspacing='0' bgcolor=#ffffff><tr><td width='4' background='../../images/leftborder.gif'></td><td align='center'><table width='80%' border='0' cellpadding='0' cellspacing='0'><tr><td height='2' colspan='3'></td></tr><tr><td height='19' width='3'><img src='../../images/groupleft.gif' width='3' height='19'></td><td width='104' align='center' background='../../images/groupcenter.gif'>在线咨询</td><td width='3'><img src='../../images/groupright.gif' width='3' height='19'></td></tr></table><table width='80%' border='0' cellpadding='0' cellspacing='0'><tr><td height=3></td></tr>";

                if (dt.Rows[0]["qq"].ToString() != "")
                {

                    // Each contact field may hold several accounts separated by '|', and each
                    // account gets its own button row. "a|b" gives two rows.
                    string[] strqq = (dt.Rows[0]["qq"].ToString()).Split('|');
                    // An empty column skips its section entirely, but a value such as "a||b" still
                    // splits into three entries, and the empty middle one gets a row with a blank
                    // id.
                    for (int i = 0; i < strqq.Length;i++)
                    {
                        // Each id is used twice, once in the chat link and once in the status
                        // image source, so both always name the same account.
                        Labelfloater.Text += "<TR><TD height=25 align=center><A class=b href='http://wpa.qq.com/msgrd?V=1&amp;Uin=" + strqq[i] + "&amp;Menu=no' target=blank><img border='0' SRC=http://wpa.qq.com/pa?p=1:" + strqq[i] + ":7 alt='点击这里给我发消息'></A></TD></TR>";
                    }
                }
                // Sections are always written in the order qq, msn, info1, info3, info2, whichever
                // columns are filled, and the buttons stack top to bottom in that order.
                if (dt.Rows[0]["msn"].ToString() != "")
                {

                    string[] strmsn = (dt.Rows[0]["msn"].ToString()).Split('|');
                    for (int i = 0; i < strmsn.Length; i++)
                    {
                        Labelfloater.Text += "<TR><TD height=25 align=center><A class=b href='msnim:chat?contact=" + strmsn[i] + "' target=_blank><IMG src='../../images/msnunknown.gif' width=18  border=0> MSN交谈</A></TD></TR>";
                    }
                }
                if (dt.Rows[0]["info1"].ToString() != "")
                {
                    string[] strali = (dt.Rows[0]["info1"].ToString()).Split('|');
                    for (int i = 0; i < strali.Length; i++)
                    {
                        Labelfloater.Text += "<TR><TD height=25 align=center><a target='_blank' href='http://web.im.alisoft.com/msg.aw?v=2&uid=" + strali[i] + "&site=cnalichn&s=4' ><img border='0' src='http://web.im.alisoft.com/online.aw?v=2&uid=" + strali[i] + "&site=cnalichn&s=4' alt='点击这里给我发消息' /></a></TD></TR>";
                    }
                }
                if (dt.Rows[0]["info3"].ToString() != "")
                {
                    string[] strtaobao = (dt.Rows[0]["info3"].ToString()).Split('|');
                    for (int i = 0; i < strtaobao.Length; i++)
                    {
                        Labelfloater.Text += "<TR><TD height=25 align=center><a target='_blank' href='http://amos.im.alisoft.com/msg.aw?v=2&uid=" + strtaobao[i] + "&&site=cntaobao&s=1&charset=utf-8' ><img border='0' src='http://amos.im.alisoft.com/online.aw?v=2&uid=" + strtaobao[i] + "&site=cntaobao&s=1&charset=utf-8' alt='点击这里给我发消息' /></a></TD></TR>";
                    }
                }
                if (dt.Rows[0]["info2"].ToString() != "")
                {

                    // The Skype check script is written once, before the Skype button rows.
                    Labelfloater.Text += "<script type='text/javascript' src='http://download.skype.com/share/skypebuttons/js/skypeCheck.js'></script>";
                    string[] strskype = (dt.Rows[0]["info2"].ToString()).Split('|');
                    for (int i = 0; i < strskype.Length; i++)
                    {
                        // Unlike the other sections, this row opens an anchor around the status
                        // image without closing it before the cell ends.
                        Labelfloater.Text += "<TR><TD height=25 align=center><a href='skype:" + strskype[i] + "'><img src='http://mystatus.skype.com/balloon/" + strskype[i] + "' style='border: none;' width='90' alt='My status' /></TD></TR>";
                    }
                }
                // Closes the tables opened by the floater header, so the header and this footer
                // must change together.
                Labelfloater.Text += "</table></td><td width='4' align='right' background='../../images/rightborder.gif'></td></tr></table></td></tr><tr><td><img src='../../images/foot.gif' width='110' height='23'></td></tr><TR><TD><A href='#top'><IMG height=29 src='../../images/new_top.gif' width=36 border=0></A></TD></TR></TBODY></TABLE></DIV>";
                // The script include is written after the closing DIV, so the floater markup comes
                // before it in the page.
                Labelfloater.Text += "<SCRIPT language='javascript' src='../../js/floater.js'></SCRIPT>";

            }
            else if (dt.Rows[0]["isqq"].ToString() == "2")
            {
                // Mode 2 writes the feedback column alone, with no header, footer or floater
                // script added, so that HTML has to be complete by itself.
                Labelfloater.Text += dt.Rows[0]["feedback"].ToString();
            }

        }

    }
}

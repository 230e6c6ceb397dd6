/*
 * Fills the footer's two optional lines from settings read through re.webinfo. Label2 gets the
 * total2 text, and Label1 gets the visitor count from Application["counter"] drawn as one digit
 * image per character between a fixed lead-in and closing phrase. Each label is filled only when
 * its flag reads "True".
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class web_06_cn_bottoms : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        // The character count of the counter drives the digit loop below. Application["counter"]
        // must be set before this page loads, or the ToString call fails on null.
        long s = Application["counter"].ToString().Length;

        string istotal1 = re.webinfo("", "istotal1");
        string istotal2 = re.webinfo("", "istotal2");
        // total1 is converted here but not used afterwards; a value that is blank or not numeric
        // reads as 0.
        long total1;
        long.TryParse(re.webinfo("", "total1"), out total1);
        string total2 = re.webinfo("", "total2");
        // The flag must match "True" exactly, so "true" or an empty setting leaves the label
        // untouched.
        if (istotal2.ToString() == "True")
        {
            Label2.Text = total2;
        }

        if (istotal1.ToString() == "True")
        {

            Label1.Text = "您是第";
            for (int i = 0; i <= s - 1; i++)
            {
                long c;
                // Characters are read left to right and each must be a digit, or Convert.ToInt64
                // throws. For a counter of 305, the loop appends 3.gif, 0.gif and 5.gif in that
                // order.
                c = Convert.ToInt64(Application["counter"].ToString().Substring(i, 1));
                if (c == 0)
                    Label1.Text += "<img src=../../images/0.gif />";
                if (c == 1)
                    Label1.Text += "<img src=../../images/1.gif />";
                if (c == 2)
                    Label1.Text += "<img src=../../images/2.gif />";
                if (c == 3)
                    Label1.Text += "<img src=../../images/3.gif />";
                if (c == 4)
                    Label1.Text += "<img src=../../images/4.gif />";
                if (c == 5)
                    Label1.Text += "<img src=../../images/5.gif />";
                if (c == 6)
                    Label1.Text += "<img src=../../images/6.gif />";
                if (c == 7)
                    Label1.Text += "<img src=../../images/7.gif />";
                if (c == 8)
                    Label1.Text += "<img src=../../images/8.gif />";
                if (c == 9)
                    Label1.Text += "<img src=../../images/9.gif />";
            }
            Label1.Text += "位访问者！";
        }

    }

}

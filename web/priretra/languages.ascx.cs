using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class priretra_languages : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Bind();
        }
    }

    private void Bind()
    {
        // Each digit 1 to 4 found in languages("0") hides the matching radio button and label.
        if (access.languages("0").IndexOf("1") != -1)
        {
            Radio1.Visible = false;
            Label1.Visible = false;
        }
        if (access.languages("0").IndexOf("2") != -1)
        {
            Radio2.Visible = false;
            Label2.Visible = false;
        }
        if (access.languages("0").IndexOf("3") != -1)
        {
            Radio3.Visible = false;
            Label3.Visible = false;
        }
        if (access.languages("0").IndexOf("4") != -1)
        {
            Radio4.Visible = false;
            Label4.Visible = false;
        }
        // With no lan parameter, the first digit, checked in order 1 to 4, that is present in
        // languagesa("0") picks the default.
        if (Request.QueryString["lan"] == null)
        {
            if (access.languagesa("0").IndexOf("1") != -1)
                {
                    Radio1.Checked = true;
            }
            else if (access.languagesa("0").IndexOf("2") != -1)
                {
                
                    Radio2.Checked = true;
            }
            else if (access.languagesa("0").IndexOf("3") != -1)
                {
                
                    Radio3.Checked = true;
            }
            else if (access.languagesa("0").IndexOf("4") != -1)
            {
                
                Radio4.Checked = true;
            }

        }
        else
        {
            // Visibility is set above first, so when Radio1 is hidden, "cn" falls back to Radio2.
            if (Request.QueryString["lan"].ToString() == "cn")
            {
                Radio1.Checked = true;
                if (!Radio1.Visible)
                {
                    Radio2.Checked = true;
                }
            }
            else
            {
                // Any lan value other than cn, en or other leaves every radio button unchecked.
                if (Request.QueryString["lan"].ToString() == "en")
                {
                    Radio3.Checked = true;
                }
                else if (Request.QueryString["lan"].ToString() == "other")
                {
                    Radio4.Checked = true;
                }
            }
        }
    }
}

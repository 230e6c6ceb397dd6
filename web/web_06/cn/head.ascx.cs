/*
 * Builds the site header. Bind may redirect to the active template folder, and it renders the top
 * menu from database rows into Labelhead. The language selector is filled from access.languagesab,
 * and the member login and logout clicks are handled here. Bind runs before the language items are
 * added, so a redirect inside it ends the request first.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class web_06_head : System.Web.UI.UserControl
{    
    /// <summary>
    /// Set by Bind from the active model row's pathurlcn column; stays empty when no such row
    /// exists.
    /// </summary>
    public string pathurl = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // This is set on every request, so choosing an item opens its value, a relative URL, in a
        // new window.
        DropDownList1.Attributes["onchange"] = "javascript:window.open(this.options[this.selectedIndex].value);";
        if (!IsPostBack)
        {
            Bind();
            Image1.ImageUrl = "../../uploadfile/template/" + re.webinfo("", "flashfile");
            // Each language is added when the string from languagesab("0") contains its digit; for
            // example, '13' adds the first and third items.
            if (access.languagesab("0").IndexOf("1") != -1) 
            {
                DropDownList1.Items.Add(new ListItem("简体中文", "Default.aspx"));
            }
            if (access.languagesab("0").IndexOf("2") != -1)
            {
                DropDownList1.Items.Add(new ListItem("繁体中文", "../hr/"));
            }
            if (access.languagesab("0").IndexOf("3") != -1)
            {
                DropDownList1.Items.Add(new ListItem("English", "../en/"));
            }
            if (access.languagesab("0").IndexOf("4") != -1)
            {
                DropDownList1.Items.Add(new ListItem("日本語", "../other/"));
            }
        }
    }
    void Bind()
    {
        string url=Request.Url.ToString();
        // Takes the first visible row with isright set. If the current URL lacks that row's path,
        // the user is redirected to '/path/', which keeps header requests inside the active
        // template folder.
        string sql = "select top 1 * from DB_Model where visible=true and isright=true";
        DataTable dt = new DataTable();
        dt = access.GreatDs(sql).Tables[0];
        if (dt.Rows.Count > 0)
        {
           pathurl=dt.Rows[0]["pathurlcn"].ToString();
           if (url.IndexOf("" + dt.Rows[0]["path"].ToString() + "") == -1)
                Response.Redirect("/" + dt.Rows[0]["path"].ToString() + "/");
        }
        // Top-level classes placed at location 1, in classorder. Each becomes a link preceded by a
        // separator, the first one included.
        string sql2 = "select * from DB_Class where parentid=0 and visible=true and classname<>'' and location=1 order by classorder";
        DataTable dt1 = access.GreatDs(sql2).Tables[0];
        if (dt1.Rows.Count > 0)
        {
            foreach (DataRow dr in dt1.Rows)
            {
                // classlinkcn is used directly only when it is non-empty and contains
                // re.model(""). Otherwise the link comes from the product check, from classlink,
                // or from content.aspx with the class id.
                if (dr["classlinkcn"].ToString() == "" || dr["classlinkcn"].ToString().IndexOf(re.model("")) == -1)
                {
                  if (dr["classname"].ToString() == "产品展示")
                   {
                      string sql3 = "select  * from DB_Productclass where visible=true and classname<>'' and parentid=0 ";
                      DataTable dt2 = new DataTable();
                      dt2 = access.GreatDs(sql3).Tables[0];
                      // For the product class, classlink is used only if at least one visible
                      // top-level product category exists; otherwise the link falls back to
                      // products.aspx.
                      if (dt2.Rows.Count > 0)
                          Labelhead.Text = Labelhead.Text + "　│　<a href='" + dr["classlink"] + "' class='menu'>" + dr["classname"] + "</a>";
                      else
                         Labelhead.Text = Labelhead.Text + "　│　<a href='products.aspx' class='menu'>" + dr["classname"] + "</a>";
                   }
                   else if(dr["classlink"].ToString()!="")
                        Labelhead.Text = Labelhead.Text + "　│　<a href='" + dr["classlink"] + "' class='menu'>" + dr["classname"] + "</a>";
                   else
                        Labelhead.Text = Labelhead.Text + "　│　<a href='content.aspx?cid=" + dr["classid"] + "' class='menu'>" + dr["classname"] + "</a>";
                }
                else
                { 
                    Labelhead.Text = Labelhead.Text + "　│　<a href='" + dr["classlinkcn"] + "' class='menu'>" + dr["classname"] + "</a>"; ;
                }
            }
        }
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        // Both fields pass through re.replace before login.usercenter receives them.
        login.usercenter(re.replace(usernameh.Text), re.replace(userpwdh.Text));
    }
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        // Clearing both session keys logs the member out. The script then sends the top-level
        // window to Default.aspx, and Response.End stops any further output.
        Session["username"] = null;
        Session["memberid"] = null;
        Response.Write("<script language=javascript>window.top.location.href='Default.aspx';</script>");
        Response.End();
    }
}

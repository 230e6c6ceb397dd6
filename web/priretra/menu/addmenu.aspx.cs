/*
 * Admin form that adds or edits one row of the DB_Class category tree, with three name and content
 * pairs (classname, classnameen, classnameother) plus order, link, location and visible and system
 * flags. Page_Load sends sessions without Adminlogin to the login page. On first load it fills the
 * three parent dropdowns by recursive queries and shows the language sections chosen by
 * access.languagesa or the lan value. When mid is given, upbind loads that row. ImageButton1_Click
 * picks the parent from the visible section, keeps the parents' amount counters in step, and then
 * updates the mid row or inserts a new one before returning to menu.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using FredCK.FCKeditorV2;

public partial class priretra_addmenu : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            // Writing the redirect script and ending the response means the form is never built
            // for a session without Adminlogin.
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        if (!IsPostBack)
        {
            // With no lan value, the first digit found in the string from access.languagesa("0")
            // decides which section is shown, checked in the order 1, 2, 3, 4; 1 and 2 both show
            // the cn section. A section is shown by clearing its style, and the click handler
            // later tests that empty style to find the active section.
            if (Request.QueryString["lan"] == null)
            {
                if (access.languagesa("0").IndexOf("1") != -1)
                {
                    cn.Style.Value = "";
                    typecn.Style.Value = "";
                }
                else if (access.languagesa("0").IndexOf("2") != -1)
                {
                    cn.Style.Value = "";
                    typecn.Style.Value = "";
                }
                else if (access.languagesa("0").IndexOf("3") != -1)
                {
                    en.Style.Value = "";
                    typeen.Style.Value = "";
                }
                else if (access.languagesa("0").IndexOf("4") != -1)
                {
                    other.Style.Value = "";
                    typeother.Style.Value = "";
                }
            }
            // All three lists are filled on every first load, whatever section is visible, and
            // before upbind so that its SelectedValue assignments find matching items.
            Display("0", "|-");
            Displayen("0", "|-");
            Displayother("0", "|-");
            if (Request.QueryString["mid"] != null)
            {
                upbind();
                Label1.Text = "修改栏目";
            }
        }
    }
    /// <summary>
    /// A missing or non-numeric mid becomes "0", because TryParse leaves 0 in its out value on
    /// failure; for example "12abc" gives "0" and "12" gives "12".
    /// </summary>
    private string MenuId()
    {
        int id;
        int.TryParse(Request.QueryString["mid"], out id);
        return id.ToString();
    }
    /// <summary>
    /// Applies the same rule to any string, so the dropdown values and location always reach the
    /// SQL as plain integers.
    /// </summary>
    private static string ToId(string value)
    {
        int id;
        int.TryParse(value, out id);
        return id.ToString();
    }
    /// <summary>
    /// Loads the category given by mid into the form; a mid with no row goes back to the list.
    /// </summary>
    private void upbind()
    {
        string selectsql = "select top 1 * from DB_Class where classid=" + MenuId();
        DataTable getcn = new DataTable();
        getcn = access.GreatDs(selectsql).Tables[0];
        // Response.Redirect ends the request here, so the Rows[0] reads below run only when a row
        // was found.
        if (getcn.Rows.Count == 0) Response.Redirect("menu.aspx");
        typeid.SelectedValue = getcn.Rows[0]["parentid"].ToString();
        typeiden.SelectedValue = getcn.Rows[0]["parentid"].ToString();
        typeidother.SelectedValue = getcn.Rows[0]["parentid"].ToString();
        txtCn.Text = getcn.Rows[0]["classname"].ToString();
        FCKeditor1.Value = getcn.Rows[0]["classcontent"].ToString();
        txtEn.Text = getcn.Rows[0]["classnameen"].ToString();
        FCKeditor3.Value = getcn.Rows[0]["classcontenten"].ToString();
        txtOther.Text = getcn.Rows[0]["classnameother"].ToString();
        FCKeditor4.Value = getcn.Rows[0]["classcontentother"].ToString();
        classOrder.Text = getcn.Rows[0]["classorder"].ToString();
        classUrl.Text = getcn.Rows[0]["classlink"].ToString();
        // The visible and system columns are cast straight to bool, so a DBNull in either throws
        // InvalidCastException.
        CheckBox1.Checked = (bool)getcn.Rows[0]["visible"];
        CheckBox2.Checked = (bool)getcn.Rows[0]["system"];
        DropDownList1.SelectedValue = getcn.Rows[0]["location"].ToString();
        if ((bool)getcn.Rows[0]["system"])
        {
            // A system row keeps its flag checked and the box disabled, so the flag cannot be
            // unticked from this form.
            CheckBox2.Enabled = false;
        }
        // lan is read only here, so it affects the page only together with mid; hr shows the same
        // cn section as cn.
        if (Request.QueryString["lan"] != null)
        {
            if (Request.QueryString["lan"].ToString() == "cn")
            {
                cn.Style.Value = "";
                typecn.Style.Value = "";
            }
            else if (Request.QueryString["lan"].ToString() == "hr")
            {
                cn.Style.Value = "";
                typecn.Style.Value = "";
            }
            else if (Request.QueryString["lan"].ToString() == "en")
            {
                en.Style.Value = "";
                typeen.Style.Value = "";
            }
            else if (Request.QueryString["lan"].ToString() == "other")
            {
                other.Style.Value = "";
                typeother.Style.Value = "";
            }
        }
    }
    /// <summary>
    /// Adds categories depth-first to typeid, with each level ordered by classorder. Roots must
    /// have location=1, and every level needs a non-empty classname; a skipped row hides its whole
    /// subtree because its children are never queried. Each level adds "|--" in front of the
    /// prefix: roots show "|-", children "|--|-", grandchildren "|--|--|-". This runs one query per
    /// visited node.
    /// </summary>
    private void Display(string parentid, string space)
    {
        string sql;
        if (parentid.ToString() == "0")
        {
            sql = "Select * From DB_Class Where parentid =" + parentid + " and location=1 and classname<>'' Order By classorder";
        }
        else
        {
            sql = "Select * From DB_Class Where parentid =" + parentid + " and classname<>'' Order By classorder";
        }


        DataTable ds = new DataTable();
        ds = access.GreatDs(sql).Tables[0];
        if (ds.Rows.Count > 0)
        {
            foreach (DataRow dr in ds.Rows)
            {

                typeid.Items.Add(new ListItem(space + "" + dr["classname"].ToString() + "", "" + dr["classid"].ToString() + ""));
                // The recursion runs right after the item is added, so each child is listed
                // directly under its parent.
                Display(dr["classid"].ToString(), "|--" + space + "");
            }
        }
    }
    /// <summary>
    /// Does the same as Display, but tests classnameen and fills typeiden.
    /// </summary>
    private void Displayen(string parentid, string space)
    {
        string sql;
        if (parentid.ToString() == "0")
        {
            sql = "Select * From DB_Class Where parentid =" + parentid + " and location=1 and classnameen<>'' Order By classorder";
        }
        else
        {
            sql = "Select * From DB_Class Where parentid =" + parentid + " and classnameen<>'' Order By classorder";
        }


        DataTable ds = new DataTable();
        ds = access.GreatDs(sql).Tables[0];
        if (ds.Rows.Count > 0)
        {
            foreach (DataRow dr in ds.Rows)
            {

                typeiden.Items.Add(new ListItem(space + "" + dr["classnameen"].ToString() + "", "" + dr["classid"].ToString() + ""));
                Displayen(dr["classid"].ToString(), "|--" + space + "");
            }
        }
    }
    /// <summary>
    /// Does the same as Display, but tests classnameother and fills typeidother.
    /// </summary>
    private void Displayother(string parentid, string space)
    {
        string sql;
        if (parentid.ToString() == "0")
        {
            sql = "Select * From DB_Class Where parentid =" + parentid + " and location=1 and classnameother<>'' Order By classorder";
        }
        else
        {
            sql = "Select * From DB_Class Where parentid =" + parentid + " and classnameother<>'' Order By classorder";
        }


        DataTable ds = new DataTable();
        ds = access.GreatDs(sql).Tables[0];
        if (ds.Rows.Count > 0)
        {
            foreach (DataRow dr in ds.Rows)
            {
                typeidother.Items.Add(new ListItem(space + "" + dr["classnameother"].ToString() + "", "" + dr["classid"].ToString() + ""));
                Displayother(dr["classid"].ToString(), "|--" + space + "");
            }
        }
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string strsql, parentid;
        // The parent comes from the first section, checked in the order cn, en, other, whose type
        // row has an empty style and whose selection is not "0". If no section matches, the
        // category goes to the top level.
        if (typeid.SelectedItem.Value.ToString() != "0" && typecn.Attributes["style"] == "")
        {
            parentid = ToId(typeid.SelectedItem.Value.ToString());
        }
        else if (typeiden.SelectedItem.Value.ToString() != "0" && typeen.Attributes["style"] == "")
        {
            parentid = ToId(typeiden.SelectedItem.Value.ToString());
        }
        else if (typeidother.SelectedItem.Value.ToString() != "0" && typeother.Attributes["style"] == "")
        {
            parentid = ToId(typeidother.SelectedItem.Value.ToString());
        }
        else
        {
            parentid = "0";
        }
        // amount counts a row's children. An insert adds one to the new parent. An edit that
        // changes the parent moves the count: moving a row from parent 3 to parent 5 raises row 5
        // by one and lowers row 3 by one. An insert at top level changes no counter.
        if (parentid.ToString() != "0" || Request.QueryString["mid"] != null)
        {
            if (Request.QueryString["mid"] != null)
            {
                // The stored row is read before the update below, so its old parentid is still
                // available; the comparison is done on strings.
                string pridsql = "select top 1 * from DB_Class where classid=" + MenuId();
                DataTable pridds = new DataTable();
                pridds = access.GreatDs(pridsql).Tables[0];
                if (pridds.Rows[0]["parentid"].ToString() != parentid.ToString())
                {
                    strsql = "update DB_Class set amount=amount+1 where classid=" + parentid.ToString() + "";
                    access.DoSql(strsql);
                    strsql = "update DB_Class set amount=amount-1 where classid=" + pridds.Rows[0]["parentid"].ToString() + "";
                    access.DoSql(strsql);
                }
            }
            else
            {
                strsql = "update DB_Class set amount=amount+1 where classid=" + parentid.ToString() + "";
                access.DoSql(strsql);
            }

        }
        string url = re.replace(classUrl.Text);
        int order;
        // A classorder that does not parse is stored as 0.
        int.TryParse(classOrder.Text, out order);
        string location = ToId(DropDownList1.SelectedValue);
        if (Request.QueryString["mid"] != null)
        {
            // Only the isnew flags of the language section being edited are reset, and only on
            // this category's row: the where classid clause is appended to the statement below.
            if (cn.Attributes["style"] == "")
            {
                strsql = "update DB_Class set isnewcn=0,isnewhr=0";
            }
            else if (en.Attributes["style"] == "")
            {
                strsql = "update DB_Class set isnewen=0";
            }
            else
            {
                strsql = "update DB_Class set isnewother=0";
            }
            // CheckBox.Checked is joined in as the text True or False. The editor contents have
            // single quotes doubled so they stay inside their SQL string literals, while the name
            // fields and the link go through re.replace.
            strsql += ",parentid=" + parentid.ToString() + ",classname='" + re.replace(txtCn.Text) + "',classorder=" + order + ",visible=" + CheckBox1.Checked + ",classlink='" + url + "',system=" + CheckBox2.Checked + ",classcontent='" + FCKeditor1.Value.Replace("'", "''") + "',classnameen='" + re.replace(txtEn.Text) + "',classnameother='" + re.replace(txtOther.Text) + "',classcontenten='" + FCKeditor3.Value.Replace("'", "''") + "',classcontentother='" + FCKeditor4.Value.Replace("'", "''") + "',location=" + location + " where classid=" + MenuId() + "";
            access.DoSql(strsql);
            Response.Write("<script language='javascript'>alert('栏目修改成功');window.location.href='menu.aspx';</script>");
            // Ending the response after the script keeps the page markup out of the reply, so only
            // the alert and the redirect run.
            Response.End();
        }
        else
        {
            // The insert sets neither amount nor any isnew column; only the parent's amount was
            // raised above.
            strsql = "insert into DB_Class (parentid,classname,classorder,visible,classlink,system,classcontent,classnameen,classnameother,classcontenten,classcontentother,location) values (" + parentid.ToString() + ",'" + re.replace(txtCn.Text) + "'," + order + "," + CheckBox1.Checked + ",'" + url + "'," + CheckBox2.Checked + ",'" + FCKeditor1.Value.Replace("'", "''") + "','" + re.replace(txtEn.Text) + "','" + re.replace(txtOther.Text) + "','" + FCKeditor3.Value.Replace("'", "''") + "','" + FCKeditor4.Value.Replace("'", "''") + "'," + location + ")";
            access.DoSql(strsql);
            Response.Write("<script language='javascript'>alert('栏目添加成功');window.location.href='menu.aspx';</script>");
            Response.End();
        }
        
    }
    
}

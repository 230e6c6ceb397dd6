/*
 * Lets a logged-in admin add a DB_Class row or, when the query string carries mid, edit the row
 * with that classid. On first load it fills three parent lists by walking the class tree
 * recursively, one per name column, and only then loads the edited row so its parentid can be
 * selected. Which language controls are shown is set by clearing the inline style of one control
 * pair. The save handler reads that same style to pick which isnew flags to reset, then runs one
 * update or insert and sends a script that alerts and returns to menua.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class priretra_addmenua : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without an admin session the page sends a script that moves the top window to the login
        // page, and Response.End stops any further processing.
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        if (!Page.IsPostBack)
        {
            // On a new item the first language code found in access.languagesa("0") decides the
            // shown pair, checked in the order 1, 2, 3, 4; codes 1 and 2 both reveal the cn pair.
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

            // The three lists must be filled before upbind, because upbind sets SelectedValue on
            // them and a value must already exist among the items to be selected.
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
    /// TryParse leaves 0 when mid is missing or not a number, so "mid=abc" looks up classid 0.
    /// </summary>
    private int MenuId()
    {
        int mid;
        int.TryParse(Request.QueryString["mid"], out mid);
        return mid;
    }

    private void upbind()
    {
        string sqlstr = "select top 1 * from DB_Class where classid=" + MenuId();
        DataTable dt = new DataTable();
        dt = access.GreatDs(sqlstr).Tables[0];
        // Response.Redirect ends the response, so the field assignments below run only when a row
        // was found.
        if (dt.Rows.Count == 0) Response.Redirect("menua.aspx");

        typeid.SelectedValue = dt.Rows[0]["parentid"].ToString();
        typeiden.SelectedValue = dt.Rows[0]["parentid"].ToString();
        typeidother.SelectedValue = dt.Rows[0]["parentid"].ToString();
        txtCn.Text = dt.Rows[0]["classname"].ToString();
        FCKeditor1.Value = dt.Rows[0]["classcontent"].ToString();
        txtEn.Text = dt.Rows[0]["classnameen"].ToString();
        FCKeditor3.Value = dt.Rows[0]["classcontenten"].ToString();
        txtOther.Text = dt.Rows[0]["classnameother"].ToString();
        FCKeditor4.Value = dt.Rows[0]["classcontentother"].ToString();
        classOrder.Text = dt.Rows[0]["classorder"].ToString();
        classUrl.Text = dt.Rows[0]["classlink"].ToString();
        // The direct bool casts need non-null boolean columns, or an InvalidCastException is
        // thrown.
        CheckBox1.Checked = (bool)dt.Rows[0]["visible"];
        CheckBox2.Checked = (bool)dt.Rows[0]["system"];
        // A row already marked system gets its checkbox locked so the flag cannot be cleared here.
        if((bool)dt.Rows[0]["system"]) CheckBox2.Enabled = false;
        if (Request.QueryString["lan"] != null)
        {
            // On an edit the lan value picks the pair to reveal; "hr" reveals the same cn pair as
            // "cn".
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
    /// Depth-first walk from parentid, adding each child right after its parent so the list reads
    /// as a tree. Each level prepends "|--" to the prefix, so a top item shows "|-Home", its child
    /// "|--|-News" and a grandchild "|--|--|-Local". Rows with an empty classname are skipped, and
    /// so are their descendants, since they are never recursed into.
    /// </summary>
    private void Display(string parentid, string space)
    {
        string sqlstr = "Select * From DB_Class Where parentid =" + parentid + " and classname<>'' Order By classorder";

        System.Data.DataTable dt = new DataTable();
        dt = access.GreatDs(sqlstr).Tables[0];
        if (dt.Rows.Count > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {

                typeid.Items.Add(
                                new ListItem(space + ""+ dr["classname"].ToString() + "", "" + dr["classid"].ToString() + ""));

                Display(dr["classid"].ToString(), "|--" + space);
            }
        }
    }

 
    /// <summary>
    /// Same walk as Display, but it filters on classnameen, fills typeiden and shows the English
    /// names.
    /// </summary>
    private void Displayen(string parentid, string space)
    {
        string sqlstr = "Select * From DB_Class Where parentid =" + parentid + " and classnameen<>'' Order By classorder";

        System.Data.DataTable dt = new DataTable();
        dt = access.GreatDs(sqlstr).Tables[0];
        if (dt.Rows.Count > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
           
                typeiden.Items.Add(
                                new ListItem(space + "" + dr["classnameen"].ToString() + "", "" + dr["classid"].ToString() + ""));

                Displayen(dr["classid"].ToString(), "|--" + space);
            }
        }
    }

    /// <summary>
    /// Same walk as Display, but it filters on classnameother, fills typeidother and shows the
    /// third language's names.
    /// </summary>
    private void Displayother(string parentid, string space)
    {
        string sqlstr = "Select * From DB_Class Where parentid =" + parentid + " and classnameother<>'' Order By classorder";

        System.Data.DataTable dt = new DataTable();
        dt = access.GreatDs(sqlstr).Tables[0];
        if (dt.Rows.Count > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
              
                typeidother.Items.Add(
                                new ListItem(space + "" + dr["classnameother"].ToString() + "", "" + dr["classid"].ToString() + ""));

                Displayother(dr["classid"].ToString(), "|--" + space);
            }
        }
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string sql;
        string _url = re.replace(classUrl.Text);
        int order;
        // A blank or non-numeric order is saved as 0.
        int.TryParse(classOrder.Text, out order);
        if (Request.QueryString["mid"] != null)
        {
            // An empty style attribute marks the pair shown on load; cn resets both isnewcn and
            // isnewhr, en resets isnewen, and anything else resets isnewother.
            if (cn.Attributes["style"] == "")
            {
                sql = "update DB_Class set isnewcn=0,isnewhr=0";
            }
            else if (en.Attributes["style"] == "")
            {
                sql = "update DB_Class set isnewen=0";
            }
            else
            {
                sql = "update DB_Class set isnewother=0";
            }
            // The statement always writes parentid 0 and location 0, whatever list item is
            // selected, and the checkbox bools are concatenated as True or False.
            sql = sql + ",parentid=0,classname='" + re.replace(txtCn.Text) + "',classorder=" + order + ",visible=" + CheckBox1.Checked + ",classlink='" + _url + "',system=" + CheckBox2.Checked + ",classcontent='" + FCKeditor1.Value.Replace("'", "''") + "',classnameen='" + re.replace(txtEn.Text) + "',classnameother='" + re.replace(txtOther.Text) + "',classcontenten='" + FCKeditor3.Value.Replace("'", "''") + "',classcontentother='" + FCKeditor4.Value.Replace("'", "''") + "',location=0 where classid=" + MenuId() + "";
            access.DoSql(sql);
            Response.Write("<script language='javascript'>alert('栏目修改成功');window.location.href='menua.aspx';</script>");
            Response.End();
        }
        else
        {
            // With no mid a new row is inserted with the same column values the update would
            // write.
            sql = "insert into DB_Class (parentid,classname,classorder,visible,classlink,system,classcontent,classnameen,classnameother,classcontenten,classcontentother,location) values (0,'" + re.replace(txtCn.Text) + "'," + order + "," + CheckBox1.Checked + ",'" + _url + "'," + CheckBox2.Checked + ",'" + FCKeditor1.Value.Replace("'", "''") + "','" + re.replace(txtEn.Text) + "','" + re.replace(txtOther.Text) + "','" + FCKeditor3.Value.Replace("'", "''") + "','" + FCKeditor4.Value.Replace("'", "''") + "',0)";
            access.DoSql(sql);
            Response.Write("<script language='javascript'>alert('栏目添加成功');window.location.href='menua.aspx';</script>");
            Response.End();
        }
    }
}

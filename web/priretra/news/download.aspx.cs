/*
 * Admin form for adding or editing one DB_Download record. Page_Load sends visitors without an
 * Adminlogin session value to the login page. On first load it chooses which language block to
 * show, and when a did query value is present it calls upbind to fill the form from that row.
 * ImageButton1_Click writes the form back, as an update when did is present and as an insert
 * otherwise, then alerts and goes to downloadlist.aspx. Button1_Click handles an upload and puts
 * its result into the downloadfile box, so uploading before saving fills the path that gets
 * stored.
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

public partial class priretra_news_download : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        // Response.End stops the page, so nothing below runs without a login; the script targets
        // window.top so a framed page moves the whole window.
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }

        if (!IsPostBack)
        {
            // With no lan value, the first code found in access.languagesa("0") decides which
            // single block has its inline style cleared; the checks run 1, 2, 3, 4, so a result
            // such as "34" clears only en.
            if (Request.QueryString["lan"] == null)
            {
                if (access.languagesa("0").IndexOf("1") != -1)
                {
                    cn.Style.Value = "";
                }
                else if (access.languagesa("0").IndexOf("2") != -1)
                {
                    cn.Style.Value = "";
                }
                else if (access.languagesa("0").IndexOf("3") != -1)
                {
                    en.Style.Value = "";
                }
                else if (access.languagesa("0").IndexOf("4") != -1)
                {
                    other.Style.Value = "";
                }
            }
            // A did value marks edit mode; without it the form stays empty for a new record.
            if (Request.QueryString["did"] != null)
            {
                upbind();
                Label1.Text = "修改下载信息";
            }
        }
    }

    void upbind()
    {
        // Convert.ToInt32 throws on a non-numeric did, so the query is only built from a number.
        string sqlstr = "select top 1 * from DB_Download where downloadid=" + Convert.ToInt32(Request.QueryString["did"]);
        DataTable dt = new DataTable();
        dt = access.GreatDs(sqlstr).Tables[0];
        // Response.Redirect ends the response by default, so the row reads below never run on an
        // empty table.
        if (dt.Rows.Count == 0) Response.Redirect("downloadlist.aspx");
        txtCn.Text = dt.Rows[0]["downloadname"].ToString();
        // Stored descriptions hold <br/> for line breaks; turning them back into newlines lets the
        // multi-line box show them as separate lines.
        txtdescCn.Text = dt.Rows[0]["downloadDesc"].ToString().Replace("<br/>","\n");

        txtEn.Text = dt.Rows[0]["downloadnameen"].ToString();
        txtdescEn.Text = dt.Rows[0]["downloadDescen"].ToString().Replace("<br/>", "\n");

        txtOther.Text = dt.Rows[0]["downloadnameother"].ToString();
        txtdescOther.Text = dt.Rows[0]["downloadDescother"].ToString().Replace("<br/>", "\n");

        txtOrder.Text = dt.Rows[0]["downloadorder"].ToString();
        downloadfile.Text = dt.Rows[0]["downloadfile"].ToString();
        // Direct casts expect non-null boolean columns; a DBNull value throws
        // InvalidCastException.
        CheckBox1.Checked = (bool)dt.Rows[0]["visible"];
        CheckBox2.Checked = (bool)dt.Rows[0]["isuser"];
        downloadfiles.Text = dt.Rows[0]["downloadfiles"].ToString();
        // In edit mode the lan value picks the block instead; "cn" and "hr" both clear the cn
        // style, and any other value changes nothing.
        if (Request.QueryString["lan"] != null)
        {
            if (Request.QueryString["lan"].ToString() == "cn")
            {
                cn.Style.Value = "";
            }
            else if (Request.QueryString["lan"].ToString() == "hr")
            {
                cn.Style.Value = "";
            }
            else if (Request.QueryString["lan"].ToString() == "en")
            {
                en.Style.Value = "";
            }
            else if (Request.QueryString["lan"].ToString() == "other")
            {
                other.Style.Value = "";
            }
        }
    }

    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string sqlstr;
        // The same did check as Page_Load chooses between update and insert.
        if (Request.QueryString["did"] != null)
        {
            // Convert.ToInt32 on txtOrder throws on empty or non-numeric input before any SQL
            // runs; the checkboxes concatenate as True or False, and updatetime uses the server
            // culture's date format.
            sqlstr = "update DB_Download set downloadname='"+re.replace(txtCn.Text)+"',downloadorder="+Convert.ToInt32(txtOrder.Text)+",downloadfile='"+re.replace(downloadfile.Text)+"',downloadfiles='"+re.replace(downloadfiles.Text)+"',visible="+CheckBox1.Checked+",downloadDesc='"+re.replace(txtdescCn.Text)+"',downloadnameen='"+re.replace(txtEn.Text)+"',downloadnameother='"+re.replace(txtOther.Text)+"',downloadDescen='"+re.replace(txtdescEn.Text)+"',downloadDescother='"+re.replace(txtdescOther.Text)+"',updatetime='"+DateTime.Now+"',isuser="+CheckBox2.Checked+" where downloadid=" + Convert.ToInt32(Request.QueryString["did"]) + "";
            access.DoSql(sqlstr);
            Response.Write("<script language='javascript'>alert('资料下载信息修改成功');window.location.href='downloadlist.aspx';</script>");
            Response.End();
        }
        else
        {
            sqlstr = "insert into DB_Download (downloadname,downloadDesc,downloadorder,visible,downloadfile,downloadfiles,updatetime,downloadnameen,downloadnameother,downloadDescen,downloadDescother,isuser) values ('" + re.replace(txtCn.Text) + "','" + re.replace(txtdescCn.Text) + "'," + Convert.ToInt32(txtOrder.Text) + "," + CheckBox1.Checked + ",'" + re.replace(downloadfile.Text) + "','" + re.replace(downloadfiles.Text) + "','" + DateTime.Now + "','" + re.replace(txtEn.Text) + "','" + re.replace(txtOther.Text) + "','" + re.replace(txtdescEn.Text) + "','" + re.replace(txtdescOther.Text) +"',"+CheckBox2.Checked+ ")";
            access.DoSql(sqlstr);
            Response.Write("<script language='javascript'>alert('资料下载信息添加成功');window.location.href='downloadlist.aspx';</script>");
            Response.End();
        }

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        string s;
        upload up = new upload();
        // The string returned by Up is converted to an int and used to index Resup, and that entry
        // is written to the response; the s member is then copied into downloadfile, to be saved
        // on the next submit.
        s = up.Up(file1, "../../uploadfile/download/");
        Response.Write(up.Resup[Convert.ToInt32(s)]);
        downloadfile.Text = up.s;
    }
}

/*
 * Lists top-level visible menu entries in GridView1 and lets an admin generate, cancel or clear
 * static HTML copies of their pages per language. Generating fetches each checked entry's rendered
 * page over HTTP and saves it under the folder of the first right-flagged model. It then records
 * the file name in that language's classlink column and sets the isnew flag to 1. Cancelling
 * blanks the column and flag, and RowDataBound reads the same columns back to mark each language
 * cell. Each row's DropDownList1 value (cn, hr, en, or anything else for other) picks the language
 * for both buttons.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Net;
using System.IO;
using System.Text;

public partial class priretra_menu_menus : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        // Both buttons post back only when the client CheckSelect call returns true; the two calls
        // differ only in their second argument, 'del' or 'update'.
        Button1.Attributes["onclick"] = "return CheckSelect(true,'del');";
        Button2.Attributes["onclick"] = "return CheckSelect(true,'update');";
        if (!IsPostBack)
        {
            bind();
        }
    }
    private void bind()
    {
        string sql;
            // Lists entries with parentid 0, visible true and location 1, minus the one whose
            // classname equals the fixed name in the query, ordered by classorder.
            sql = "select * from DB_Class where parentid=0 and visible=true and classname<>'新闻中心' and location=1 order by classorder";
        GridView1.DataSource = access.GreatDs(sql);
        GridView1.DataBind();
    }

    /// <summary>
    /// Example: a checked row with key 12, a model path "tpl" and the dropdown on "en" gives
    /// htmlname "tpl_12.html". The page is fetched from fun.geturl1("") followed by
    /// "tpl/en/content.aspx?cid=12" and written into the mapped /tpl/en/ folder as tpl_12.html, and
    /// classlinken is set to that name. The model query runs again for every checked row.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)
    {
        string sql;
        string strLink="";
        
        for (int i = 0; i <= GridView1.Rows.Count - 1; i++)
        {
            CheckBox CBox = (CheckBox)GridView1.Rows[i].FindControl("CheckBox1");
            DropDownList DList = (DropDownList)GridView1.Rows[i].FindControl("DropDownList1");
            Label Clink = (Label)GridView1.Rows[i].FindControl("classlink");
            if (CBox.Checked)
            {
                // The template folder comes from the first visible model with isright set; when
                // there is none, checked rows are skipped and the success message still shows.
                sql = "select top 1 * from DB_Model where visible=true and isright=true";
                DataTable ds = new DataTable();
                ds = access.GreatDs(sql).Tables[0];
                if (ds.Rows.Count > 0)
                {
                    strLink = "/" + ds.Rows[0]["path"].ToString() + "/"; 
                     string htmlname = ds.Rows[0]["path"].ToString() + "_" + GridView1.DataKeys[i].Value + ".html";
                        Encoding code = Encoding.GetEncoding("utf-8");
                        StreamReader sr = null;
                        StreamWriter sw = null;
                        string str = null;
                        // A non-empty classlink label replaces the default content.aspx?cid={key}
                        // page, still resolved under the model path and language folder.
                        string contentTo = Clink.Text.ToString().Trim();
                        if (contentTo.ToString() == "")
                        {
                            contentTo = "content.aspx?cid=" + GridView1.DataKeys[i].Value + "";
                        }
                            WebRequest webReq = WebRequest.Create(fun.geturl1("") + ds.Rows[0]["path"].ToString() + "/" + DList.SelectedValue.Trim() + "/" + contentTo);
                        // GetResponse throws before the try for a failed request such as an HTTP
                        // error status. That aborts the loop: rows after it are not processed,
                        // while files and updates from earlier rows stay.
                        WebResponse webResp = webReq.GetResponse();
                        try
                        {
                            // The body is decoded with UTF-8 rather than any charset the response
                            // headers declare, and it is written back with the same encoding.
                            sr = new StreamReader(webResp.GetResponseStream(), code);
                            str = sr.ReadToEnd();
                        }
                        catch (Exception exp)
                        {
                            throw exp;
                        }
                        finally
                        {
                            sr.Close();
                        }
                        try
                        {
                            // Passing false overwrites, so regenerating the same entry and
                            // language replaces the earlier file. The language folder must already
                            // exist, since StreamWriter does not create directories.
                            sw = new StreamWriter(Server.MapPath(strLink.Trim() + DList.SelectedValue.Trim() + "/") + htmlname, false, code);
                            sw.Write(str);
                            sw.Flush();
                        }
                        catch (Exception exp)
                        {
                            throw exp;
                        }
                        finally
                        {
                            if (sw != null) sw.Close();
                        }
                        // cn, hr and en each have their own link and flag columns; any other
                        // value, including an empty one, writes classlinkother and isnewother.
                        if (DList.SelectedValue.ToString() == "cn")
                        {
                            sql = "update DB_Class set classlinkcn='" + htmlname + "',isnewcn=1 where classid=" + GridView1.DataKeys[i].Value + "";
                        }
                        else if (DList.SelectedValue.ToString() == "hr")
                        {
                            sql = "update DB_Class set classlinkhr='" + htmlname + "',isnewhr=1 where classid=" + GridView1.DataKeys[i].Value + "";
                        }
                        else if (DList.SelectedValue.ToString() == "en")
                        {
                            sql = "update DB_Class set classlinken='" + htmlname + "',isnewen=1 where classid=" + GridView1.DataKeys[i].Value + "";
                        }
                        else
                        {
                            sql = "update DB_Class set classlinkother='" + htmlname + "',isnewother=1 where classid=" + GridView1.DataKeys[i].Value + "";
                        }
                        access.DoSql(sql); 
                }
            }
        }
        // This shows after the loop even when no row was checked or no model row was found.
        Response.Write("<script language=javascript>alert('操作成功!');window.location.href='menus.aspx';</script>");
        Response.End();
    }
    /// <summary>
    /// Runs for header and data rows. Cell 6 holds the classid text used as the key of a fresh
    /// DB_Class query per data row; it is read there before being hidden along with cell 5.
    /// </summary>
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.Header || e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Cells[5].Visible = false;
            // Cell 1 is hidden only when access.languages("0") contains both "1" and "2", cell 2
            // when it contains "3", and cell 3 when it contains "4".
            if(access.languages("0").IndexOf("1") != -1 && access.languages("0").IndexOf("2") != -1)
	        {
                e.Row.Cells[1].Visible = false;
	        }
            if(access.languages("0").IndexOf("3") != -1)
	        {
                e.Row.Cells[2].Visible = false;	
	        }
            if(access.languages("0").IndexOf("4") != -1)
	        {
                e.Row.Cells[3].Visible = false;
	        }
            CheckBox ckbox = new CheckBox();
            ckbox = (CheckBox)e.Row.FindControl("CheckBox1");
            // Rows without CheckBox1 get no status marks or hover script, though their cells 5 and
            // 6 are still hidden.
            if (ckbox != null)
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    string sql = "select * from DB_Class where classid=" + e.Row.Cells[6].Text + "";
                    DataTable ds = new DataTable();
                    ds = access.GreatDs(sql).Tables[0];
                    if (ds.Rows.Count > 0)
                    {
                        // A link counts only when it is non-empty and contains the text of
                        // re.model(""). Its mark is √ when the isnew flag reads "True" and *
                        // otherwise. The cn and hr marks both go into cell 1, en into cell 2 and
                        // other into cell 3.
                        if (ds.Rows[0]["classlinkcn"].ToString() != "" && ds.Rows[0]["classlinkcn"].ToString().IndexOf(re.model("")) != -1)
                        {
                            if (ds.Rows[0]["isnewcn"].ToString() =="True")
                            {
                                e.Row.Cells[1].Text += " <font color=#ff0000>简体√</font>";
                            }
                            else
                            {
                                e.Row.Cells[1].Text += " <font color=#ff0000>简体*</font>";
                            }
                        }
                        if (ds.Rows[0]["classlinkhr"].ToString() != "" && ds.Rows[0]["classlinkhr"].ToString().IndexOf(re.model("")) != -1)
                        {
                            if (ds.Rows[0]["isnewhr"].ToString() =="True")
                            {
                                e.Row.Cells[1].Text += " <font color=#ff0000>繁体√</font>";
                            }
                            else
                            {
                                e.Row.Cells[1].Text += " <font color=#ff0000>繁体*</font> ";
                            }
                        }
                        if (ds.Rows[0]["classlinken"].ToString() != "" && ds.Rows[0]["classlinken"].ToString().IndexOf(re.model("")) != -1)
                        {
                            if (ds.Rows[0]["isnewen"].ToString()=="True")
                            {
                                e.Row.Cells[2].Text += " <font color=#ff0000>√</font>";
                            }
                            else
                            {
                                e.Row.Cells[2].Text += " <font color=#ff0000>*</font> ";
                            }
                        }
                        if (ds.Rows[0]["classlinkother"].ToString() != "" && ds.Rows[0]["classlinkother"].ToString().IndexOf(re.model("")) != -1)
                        {
                            if (ds.Rows[0]["isnewother"].ToString()=="True")
                            {
                                e.Row.Cells[3].Text += " <font color=#ff0000>√</font>";
                            }
                            else
                            {
                                e.Row.Cells[3].Text += " <font color=#ff0000>*</font> ";
                            }
                        }
                    }
                    // onmouseout restores the inline BACKGROUND-COLOR the row had when bound, or
                    // an empty value if none, undoing the #efefef set on mouseover.
                    e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=" + "\"" + e.Row.Style["BACKGROUND-COLOR"] + "\"");        //添加当鼠标悬浮变色效果代码
                    e.Row.Attributes.Add("onmouseover", "this.style.backgroundColor=\"#efefef\"");
                }
                else if (e.Row.RowType == DataControlRowType.Header)  //实现按Header行全选
                {
                    ckbox.Attributes.Add("onclick", "SelectAll(this.checked)");       
                }
            }
            e.Row.Cells[6].Visible = false;
        }
    }

    /// <summary>
    /// For each checked row, blanks the link column and clears the isnew flag for the language
    /// chosen in its dropdown; any value other than cn, en and hr clears the other pair.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        string sql;
        for (int i = 0; i <= GridView1.Rows.Count - 1; i++)
        {
            CheckBox CBox = (CheckBox)GridView1.Rows[i].FindControl("CheckBox1");
            DropDownList DList = (DropDownList)GridView1.Rows[i].FindControl("DropDownList1");
            if (CBox.Checked)
            {
                if (DList.SelectedValue == "cn")
                {
                    sql = "update DB_Class set classlinkcn='',isnewcn=0 where classid=" + GridView1.DataKeys[i].Value + "";
                }
                else if (DList.SelectedValue == "en")
                {
                    sql = "update DB_Class set classlinken='',isnewen=0 where classid=" + GridView1.DataKeys[i].Value + "";
                }
                else if (DList.SelectedValue == "hr")
                {
                    sql = "update DB_Class set classlinkhr='',isnewhr=0 where classid=" + GridView1.DataKeys[i].Value + "";
                }
                else
                {
                    sql = "update DB_Class set classlinkother='',isnewother=0 where classid=" + GridView1.DataKeys[i].Value + "";
                }
                access.DoSql(sql);
            }
        }
        Response.Write("<script language=javascript>alert('取消成功!');window.location.href='menus.aspx';</script>");
        Response.End();
    }

    protected void Button3_Click(object sender, EventArgs e)
    {
        // With no WHERE clause, every DB_Class row loses all four links and flags, including
        // entries not listed in the grid.
        string sql = "update DB_Class set classlinkcn='',classlinken='',classlinkhr='',classlinkother='',isnewcn=0,isnewen=0,isnewhr=0,isnewother=0";
        access.DoSql(sql);
        Response.Write("<script language=javascript>alert('取消成功!');window.location.href='menus.aspx';</script>");
        Response.End();
    }
}

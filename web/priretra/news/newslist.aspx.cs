/*
 * Turns news items into static HTML files per language and tracks which items have them. The grid
 * shows only rows with visible=true. For each checked row, Button2 takes the first DB_Model row
 * that has both visible and isright set, fetches that item's dynamic news_01.aspx page under the
 * model path and the language folder chosen in the row, and saves the response as an .html file
 * there. It then stores the file name in that language's link column and sets its isnew flag.
 * RowDataBound reads these columns back to mark titles with √ or *. Button1 clears one language's
 * link and flag for checked rows, Button3 clears them for every row; neither removes files from
 * disk.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Text;
using System.Net;
public partial class priretra_news_newslist : System.Web.UI.Page
{
	protected void Page_Load(object sender, EventArgs e)
	{
		if(Session["Adminlogin"]==null)
		{
			Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
			Response.End();
		}
		Button2.Attributes["onclick"]="return CheckSelect(true,'update');";
		Button1.Attributes["onclick"]="return CheckSelect(true,'del');";
		if(!IsPostBack)
		{
			bind();
		}
	}
	private void bind()
	{
		string sql="select * from DB_News where visible=true order by newsorder";
		GridView1.DataSource=access.GreatDs(sql);
		GridView1.DataBind();
	}
	protected void Button2_Click(object sender, EventArgs e)
	{
		string sql;
		string strLink="";
        for (int i = 0; i <= GridView1.Rows.Count - 1; i++)
        {
            CheckBox cb = (CheckBox)GridView1.Rows[i].FindControl("CheckBox1");
            DropDownList dd = (DropDownList)GridView1.Rows[i].FindControl("DropDownList1");
            Label lid = (Label)GridView1.Rows[i].FindControl("typeid");
            if (cb.Checked == true)
            {
                // The same query runs once for every checked row and returns the same model row
                // each time; when it returns nothing, the row is skipped without a message.
                sql = "select top 1 * from DB_Model where visible=true and isright=true";
                DataTable dt = new DataTable();
                dt = access.GreatDs(sql).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    // strLink is the site-relative model folder, e.g. "/m1/", used with MapPath to
                    // find the disk folder.
                    strLink = "/" + dt.Rows[0]["path"].ToString() + "/";
                    //---得到资源
                    Encoding code = Encoding.GetEncoding("utf-8");
                    StreamReader sr = null;
                    StreamWriter sw = null;
                    string strcont = null;
                    // The request URL is fun.geturl1("") followed by
                    // path/lang/news_01.aspx?Nid=typeid&id=newsid; e.g. path m1, language cn,
                    // typeid 5, newsid 12 gives ...m1/cn/news_01.aspx?Nid=5&id=12.
                    WebRequest myrequest = WebRequest.Create(fun.geturl1("") + dt.Rows[0]["path"].ToString() + "/" + dd.SelectedValue.Trim() + "/news_01.aspx?Nid=" + lid.Text.Trim() + "&id=" + GridView1.DataKeys[i].Value +"");
                    WebResponse myresponse = myrequest.GetResponse();
                    sr = new StreamReader(myresponse.GetResponseStream(), code);
                    try
                    {
                        sr = new StreamReader(myresponse.GetResponseStream(), code);
                        strcont = sr.ReadToEnd();
                    }
                    catch (Exception x)
                    {
                        // A failure rethrows and ends the loop, so files and DB updates already
                        // made for earlier rows stay in place.
                        throw (x);
                    }
                    finally
                    {
                        sr.Close();
                    }
                    // The file name is path + "_news" + newsid + ".html", e.g. "m1_news12.html";
                    // with append false, a file of the same name is overwritten.
                    string temppath = dt.Rows[0]["path"].ToString() + "_news" + GridView1.DataKeys[i].Value + ".html";
                    try
                    {
                        sw = new StreamWriter(Server.MapPath(strLink.Trim() + dd.SelectedValue.Trim() + "/") + temppath, false, code);
                        sw.Write(strcont);
                        sw.Flush();
                    }
                    catch (Exception x)
                    {
                        throw (x);
                    }
                    finally
                    {
                        if (sw != null) sw.Close();
                    }
                    // The row's dropdown value picks the columns: "cn", "hr" and "en" map to their
                    // own link and isnew columns, and any other value maps to linkother and
                    // isnewother.
                    if (dd.SelectedValue.ToString() == "cn")
                    {
                        sql = "update DB_News set linkcn='" + temppath + "',isnewcn=1 where newsid=" + GridView1.DataKeys[i].Value + "";
                    }
                    else if (dd.SelectedValue.ToString() == "hr")
                    {
                        sql = "update DB_News set linkhr='" + temppath + "',isnewhr=1 where newsid=" + GridView1.DataKeys[i].Value + "";
                    }
                    else if (dd.SelectedValue.ToString() == "en")
                    {
                        sql = "update DB_News set linken='" + temppath + "',isnewen=1 where newsid=" + GridView1.DataKeys[i].Value + "";
                    }
                    else
                    {
                        sql = "update DB_News set linkother='" + temppath + "',isnewother=1 where newsid=" + GridView1.DataKeys[i].Value + "";
                    }
                    // All checked rows are processed before the alert, which then reloads the page
                    // so the grid shows the new marks.
                    access.DoSql(sql);
 
                }
            }
        }
		Response.Write("<script language=javascript>alert('操作成功!');window.location.href='newslist.aspx';</script>");
		Response.End();
	}
	protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
	{
		if(e.Row.RowType==DataControlRowType.Header||e.Row.RowType==DataControlRowType.DataRow)
		{
			// Cell 5 is hidden in the header and in every data row.
			e.Row.Cells[5].Visible=false;
			if(access.languages("0").IndexOf("1")!=-1&&access.languages("0").IndexOf("2")!=-1){e.Row.Cells[1].Visible=false;}
			if(access.languages("0").IndexOf("3")!=-1){e.Row.Cells[2].Visible=false;}
			if(access.languages("0").IndexOf("4")!=-1){e.Row.Cells[3].Visible=false;}
			CheckBox cb=new CheckBox();
			cb=(CheckBox)e.Row.FindControl("CheckBox1");
			if(cb!=null)
				if(e.Row.RowType==DataControlRowType.DataRow)
				{
					// Each data row runs its own query, keyed by the text of cell 6, which is
					// hidden at the end of this method so it carries the id without being shown.
					string sql="select * from DB_News where newsid="+ e.Row.Cells[6].Text +"";
					DataTable dt=access.GreatDs(sql).Tables[0];
					if(dt.Rows.Count>0)
					{
						// A link counts only when it is non-empty and contains re.model("");
						// isnewcn printed as "True" gives √, otherwise *.
						if(dt.Rows[0]["linkcn"].ToString()!=""&&dt.Rows[0]["linkcn"].ToString().IndexOf(re.model(""))!=-1)
						{
							if(dt.Rows[0]["isnewcn"].ToString()=="True")
							{
								e.Row.Cells[1].Text="<a href=addnews.aspx?nid="+ e.Row.Cells[6].Text +"&lan=cn>"+ dt.Rows[0]["newsname"].ToString() +"</a> <font color=#ff0000>简体√</font>";
							}
							else
							{
								e.Row.Cells[1].Text="<a href=addnews.aspx?nid="+ e.Row.Cells[6].Text +"&lan=cn>"+ dt.Rows[0]["newsname"].ToString() +"</a> <font color=#ff0000>简体*</font>";
							}
						}
						// The hr result is written into cell 1 as well, so when both cn and hr
						// links qualify, the hr text replaces the cn one.
						if(dt.Rows[0]["linkhr"].ToString()!=""&&dt.Rows[0]["linkhr"].ToString().IndexOf(re.model(""))!=-1)
						{
							if(dt.Rows[0]["isnewhr"].ToString()=="True")
							{
								e.Row.Cells[1].Text="<a href=addnews.aspx?nid="+ e.Row.Cells[6].Text +"&lan=cn>"+ dt.Rows[0]["newsname"].ToString() +"</a> <font color=#ff0000>繁体√</font>";
							}
							else
							{
								e.Row.Cells[1].Text="<a href=addnews.aspx?nid="+ e.Row.Cells[6].Text +"&lan=cn>"+ dt.Rows[0]["newsname"].ToString() +"</a> <font color=#ff0000>繁体*</font> ";
							}
						}
						if(dt.Rows[0]["linken"].ToString()!=""&&dt.Rows[0]["linken"].ToString().IndexOf(re.model(""))!=-1)
						{
							if(dt.Rows[0]["isnewen"].ToString()=="True")
							{
								e.Row.Cells[2].Text="<a href=addnews.aspx?nid="+ e.Row.Cells[6].Text +"&lan=en>"+ dt.Rows[0]["newsnameen"].ToString() +"</a> <font color=#ff0000>√</font>";
							}
							else
							{
								e.Row.Cells[2].Text="<a href=addnews.aspx?nid="+ e.Row.Cells[6].Text +"&lan=en>"+ dt.Rows[0]["newsnameen"].ToString() +"</a> <font color=#ff0000>*</font> ";
							}
						}
						if(dt.Rows[0]["linkother"].ToString()!=""&&dt.Rows[0]["linkother"].ToString().IndexOf(re.model(""))!=-1)
						{
							if(dt.Rows[0]["isnewother"].ToString()=="True")
							{
								e.Row.Cells[3].Text="<a href=addnews.aspx?nid="+ e.Row.Cells[6].Text +"&lan=other>"+ dt.Rows[0]["newsnameother"].ToString() +"</a> <font color=#ff0000>√</font>";
							}
							else
							{
								e.Row.Cells[3].Text="<a href=addnews.aspx?nid="+ e.Row.Cells[6].Text +"&lan=other>"+ dt.Rows[0]["newsnameother"].ToString() +"</a> <font color=#ff0000>*</font> ";
							}
						}
					}
					// Saves the row's own background colour so mouseout restores it after the grey
					// hover colour.
					e.Row.Attributes.Add("onmouseout","this.style.backgroundColor=\"" + e.Row.Style["BACKGROUND-COLOR"]  + "\"");               
					e.Row.Attributes.Add("onmouseover","this.style.backgroundColor=\"#efefef\""); 
				}
				else if(e.Row.RowType==DataControlRowType.Header)
				{
					cb.Attributes.Add("onclick","SelectAll(this.checked)");
				}
			e.Row.Cells[6].Visible=false;
		}
	}
    /// <summary>
    /// Clears the link and flag for the language chosen in each checked row's dropdown, with the
    /// same mapping Button2 uses to set them: any value other than cn, en or hr clears the other
    /// columns.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        string sql;
        for (int i = 0; i <= GridView1.Rows.Count - 1; i++)
        {
            CheckBox cb = (CheckBox)GridView1.Rows[i].FindControl("CheckBox1");
            DropDownList dd = (DropDownList)GridView1.Rows[i].FindControl("DropDownList1");
            if (cb.Checked == true)
            {
                if (dd.SelectedValue == "cn")
                {
                    sql = "update DB_News set linkcn='',isnewcn=0 where newsid=" + GridView1.DataKeys[i].Value + "";
                }
                else if (dd.SelectedValue == "en")
                {
                    sql = "update DB_News set linken='',isnewen=0 where newsid=" + GridView1.DataKeys[i].Value + "";
                }
                else if (dd.SelectedValue == "hr")
                {
                    sql = "update DB_News set linkhr='',isnewhr=0 where newsid=" + GridView1.DataKeys[i].Value + "";
                }
                else
                {
                    sql = "update DB_News set linkother='',isnewother=0 where newsid=" + GridView1.DataKeys[i].Value + "";
                }
                access.DoSql(sql);
            }
        }
		Response.Write("<script language=javascript>alert('取消成功!');window.location.href='newslist.aspx';</script>");
		Response.End();
	}
	protected void Button3_Click(object sender, EventArgs e)
	{
		// No where clause, so every DB_News row is reset, including rows with visible false that
		// the grid does not show.
		string sql="update DB_News set linkcn='',linken='',linkhr='',linkother='',isnewcn=0,isnewen=0,isnewhr=0,isnewother=0";
		access.DoSql(sql);
		Response.Write("<script language=javascript>alert('取消成功!');window.location.href='newslist.aspx';</script>");
		Response.End();
	}
}

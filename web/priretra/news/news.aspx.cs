/*
 * Lists news rows from DB_News in a grid sorted by newsorder, and lets an admin filter them by
 * category and keyword, delete one or the checked rows, and save new order values for checked
 * rows. Page_Load turns away requests without the Adminlogin session, attaches client-side checks
 * to the delete and update buttons, and on first load fills the category dropdown recursively and
 * binds the full list. Paging reruns the filter query while a keyword or a non-"0" category is
 * selected, so the filter holds across pages; otherwise it rebinds the full list.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class news : System.Web.UI.Page
{
	protected void Page_Load(object sender, EventArgs e)
	{
		// Without the session key the script sends the whole top window to the login page, and
		// Response.End stops the page before any data is bound or any handler runs.
		if(Session["Adminlogin"]==null)
		{
			Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
			Response.End();
		}
		// CheckSelect runs in the browser; when it returns false the postback is cancelled.
		Button1.Attributes["onclick"]="return CheckSelect(true,'del');";
		Button2.Attributes["onclick"]="return CheckSelect(true,'update');";
		if(!IsPostBack)
		{
			// Display appends to DropDownList1, so calling it on every postback would add the same
			// items again; "0" is the root parent id and "|--" the prefix for top-level classes.
			Display("0", "|--");
			bind();
		}
	}
	private void bind()
	{
		string sql="select * from DB_News order by newsorder";
		GridView1.DataSource=access.GreatDs(sql);
		GridView1.DataBind();
	}
	/// <summary>
	/// Builds the indented category list depth-first: each class is added, then its children are
	/// added right after it with one more "|-" in front, e.g. "|--News" then "|-|--Local". The
	/// language check runs in order 1, 2, 3, 4, so if languagesa("0") contains both "1" and "3" the
	/// classname column wins. When no digit matches, the query has no name filter and the loop adds
	/// no items, but it still recurses into every child.
	/// </summary>
	private void Display(string parentid, string space) 
	{
		string sql;
		if(access.languagesa("0").IndexOf("1")!=-1)
		{
			sql= "Select * From DB_Newsclass Where parentid =" + parentid + " and classname<>'' Order By classorder";
		}
		else if(access.languagesa("0").IndexOf("2")!=-1)
		{
			sql= "Select * From DB_Newsclass Where parentid =" + parentid + " and classname<>'' Order By classorder";
		}
		else if(access.languagesa("0").IndexOf("3")!=-1)
		{
			sql= "Select * From DB_Newsclass Where parentid =" + parentid + " and classnameen<>'' Order By classorder";
		}
		else if(access.languagesa("0").IndexOf("4")!=-1)
		{
			sql= "Select * From DB_Newsclass Where parentid =" + parentid + " and classnameother<>'' Order By classorder";
		}
		else
		{
			sql= "Select * From DB_Newsclass Where parentid =" + parentid + " Order By classorder";
		}
		DataTable dt=new DataTable();
		// The DataTable created on the line above is replaced here by the first table of the
		// result.
		dt=access.GreatDs(sql).Tables[0];
		if(dt.Rows.Count>0)
		{
			foreach(DataRow dr in dt.Rows)
			{
				if(access.languagesa("0").IndexOf("1")!=-1)
				{
					DropDownList1.Items.Add(new ListItem(space + "" + dr["classname"].ToString() + "", "" + dr["classid"].ToString() + ""));
				}
				else if(access.languagesa("0").IndexOf("2")!=-1)
				{
					DropDownList1.Items.Add(new ListItem(space + "" + dr["classname"].ToString() + "", "" + dr["classid"].ToString() + ""));
				}
				else if(access.languagesa("0").IndexOf("3")!=-1)
				{
					DropDownList1.Items.Add(new ListItem(space + "" + dr["classnameen"].ToString() + "", "" + dr["classid"].ToString() + ""));
				}
				else if(access.languagesa("0").IndexOf("4")!=-1)
				{
					DropDownList1.Items.Add(new ListItem(space + "" + dr["classnameother"].ToString() + "", "" + dr["classid"].ToString() + ""));
				}
				// Recursion ends at a class with no children, where the query returns no rows.
				Display(dr["classid"].ToString(), "|-" + space);
			}
		}
	}
	protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
	{
		// The key is cast to int, so the grid's DataKeyNames field must hold an integer.
		int id=(int)GridView1.DataKeys[e.RowIndex].Value;
		string sql="DELETE FROM DB_News where newsid="+ id +"";
		access.DoSql(sql);
		// Rebinding with bind shows the full list again, so any active filter is dropped after a
		// delete.
		bind();
	}
	protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
	{
		GridView1.PageIndex=e.NewPageIndex;
		// Button3_Click is reused here so the new page shows the filtered rows rather than the
		// full list.
		if(keyname.Text!=""||DropDownList1.SelectedItem.Value.ToString()!="0") Button3_Click(sender, e); else bind();
	}
	protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
	{
		if(e.Row.RowType==DataControlRowType.Header||e.Row.RowType==DataControlRowType.DataRow)
		{
			// Cell 1 is hidden only when languages("0") contains both "1" and "2"; each of cells 2
			// and 3 depends on a single digit.
			if(access.languages("0").IndexOf("1")!=-1&&access.languages("0").IndexOf("2")!=-1){e.Row.Cells[1].Visible=false;}
			if(access.languages("0").IndexOf("3")!=-1){e.Row.Cells[2].Visible=false;}
			if(access.languages("0").IndexOf("4")!=-1){e.Row.Cells[3].Visible=false;}
			// The new CheckBox is discarded; FindControl returns null for rows without CheckBox1,
			// and those rows get no hover or select-all wiring.
			CheckBox cb=new CheckBox();
			cb=(CheckBox)e.Row.FindControl("CheckBox1");
			if(cb!=null)
				if(e.Row.RowType==DataControlRowType.DataRow)
				{
					// Saves the row's own background colour so mouseout restores it after the grey
					// hover colour.
					e.Row.Attributes.Add("onmouseout","this.style.backgroundColor=\"" + e.Row.Style["BACKGROUND-COLOR"]  + "\"");               
					e.Row.Attributes.Add("onmouseover","this.style.backgroundColor=\"#efefef\""); 
				}
				else if(e.Row.RowType==DataControlRowType.Header)
				{
					cb.Attributes.Add("onclick","SelectAll(this.checked)");
				}
		}
	}
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Only rows on the current grid page are checked, since GridView1.Rows holds just those;
        // DataKeys[i] lines up with Rows[i].
        for (int i = 0; i <= GridView1.Rows.Count - 1; i++)
        {
            CheckBox cb = (CheckBox)GridView1.Rows[i].FindControl("CheckBox1");
            if (cb.Checked == true)
            {
                string sql = "DELETE FROM DB_News where newsid=" + GridView1.DataKeys[i].Value + "";
                access.DoSql(sql);
            }
        }
        Response.Write("<script language=javascript>alert('删除成功!');window.location.href='news.aspx';</script>");
        Response.End();
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        for (int i = 0; i <= GridView1.Rows.Count - 1; i++)
        {
            CheckBox cb = (CheckBox)GridView1.Rows[i].FindControl("CheckBox1");
            TextBox tb = (TextBox)GridView1.Rows[i].FindControl("TextBox1");
            int order;
            // Rows whose text, after re.replace, does not parse as an int are skipped without any
            // message.
            if (cb.Checked == true && int.TryParse(re.replace(tb.Text), out order))
            {
                string sql = "update DB_News set newsorder=" + order + "  where newsid=" + GridView1.DataKeys[i].Value + "";
                access.DoSql(sql);
            }
        }
        Response.Write("<script language=javascript>alert('更新成功!');window.location.href='news.aspx';</script>");
        Response.End();
    }
	protected void Button3_Click(object sender, EventArgs e)
	{
		// "where 1=1" lets each optional filter be appended with " and" whichever of them apply.
		string sql="select * from DB_News where 1=1";
		if(DropDownList1.SelectedItem.Value.ToString()!="0")
		{
			int typeid;
			// If the value does not parse, typeid stays 0 and the filter becomes typeid=0.
			int.TryParse(DropDownList1.SelectedItem.Value.ToString(), out typeid);
			sql+= " and typeid=" + typeid +"";
		}
		if(re.replace(keyname.Text)!="")
		{
			string key=re.replace(keyname.Text);
			// The keyword matches if it appears in any one of the five columns.
			sql+=" and (author like '%"+ key +"%' or newsname like '%"+ key +"%' or newsnameen like '%"+ key +"%' or newsnameother like '%"+ key +"%' or rootin like '%"+ key +"%')";
		}		
		sql+=" order by newsorder";
		GridView1.DataSource=access.GreatDs(sql);
		GridView1.DataBind();
	}
}

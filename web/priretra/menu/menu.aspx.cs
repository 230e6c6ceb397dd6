/*
 * Builds the admin tree of DB_Class menu entries as one HTML string in Label1, and deletes or
 * reorders the entries an admin checks. Page_Load turns away requests with no Adminlogin session,
 * then on first load writes a header row and calls Display, which recurses from parentid 0 down
 * the tree. Checkboxes named chk carry class ids and text boxes named order_{classid} carry sort
 * values. Both click handlers read these raw form fields back rather than server controls.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class menu : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            // Targeting window.top sends the whole browser window to the login page even when this
            // page sits in a frame; Response.End stops the rest of Page_Load from running.
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        // Each button posts back only when the client CheckSelect call on the chk boxes returns
        // true.
        Button1.Attributes["onclick"] = "return CheckSelect(chk);";
        Button2.Attributes["onclick"] = "return CheckSelect(chk);";
        if (!IsPostBack)
        {
            // The header checkbox is named chka, not chk, so its value never joins the id list the
            // click handlers split.
            Label1.Text += "<table width='100%' border='0' cellspacing='0' cellpadding='0'><tr><td width=5%><input id='Checkbox1' type='checkbox' name='chka' value='0' onClick='SelectCheckBox(chk,this)' /></td><td align='left'  height=22 width=70%><b>";
	        // Digit 1 or 2 in access.languagesab("0") adds the classname column, 3 adds
	        // classnameen and 4 adds classnameother. Display runs the same tests for every row,
	        // which keeps the names under matching headers.
	        if(access.languagesab("0").IndexOf("1") != -1 || access.languagesab("0").IndexOf("2") != -1)
	        {
                Label1.Text += "栏目中文名称 ";	
	        }
            if(access.languagesab("0").IndexOf("3") != -1)
	        {
                Label1.Text += " | 栏目英文名称 ";
	        }
	        if(access.languagesab("0").IndexOf("4") != -1)
	        {
                Label1.Text += " | 栏目日文名称";
	        }
	        Label1.Text += "</b></td><td width=7%  align='center'><b>排序</b></td><td width=5%  align='center'><b>修改</b></td><td width=8%  align='center'><b>对应序号</b></td></tr></table>";
	        Display("0", "|--");
        }
    }
    /// <summary>
    /// Appends one table per child of parentid to Label1.Text, in classorder order, and recurses
    /// into entries whose Amount is not "0". Only the top level is filtered to location=1; deeper
    /// levels list every child. A parent's children are written between its opening tr_{classid}
    /// wrapper and the closing tags added after the recursive call, so the order of appends builds
    /// the nesting.
    /// </summary>
    private void Display(string parentid, string space)
    {
        string sql;
        if (parentid.ToString() == "0")
        {
            sql = "Select * From DB_Class Where parentid =" + parentid + " and location=1 Order By classorder";
        }
        else
        {
            sql = "Select * From DB_Class Where parentid =" + parentid + " Order By classorder";
        }
        DataTable ds = new DataTable();
        ds = access.GreatDs(sql).Tables[0];
        if (ds.Rows.Count > 0)
        {
            foreach (DataRow dr in ds.Rows)
            {
                // Amount is compared as text, so any value other than exactly "0" takes the branch
                // with children. A null Amount converts to an empty string and also lands here.
                if (dr["Amount"].ToString() != "0")  //有子栏目的情况
                {
                    // The cast needs a non-null boolean system column. System rows get a blank
                    // cell instead of a chk checkbox. Their order box is still drawn, but
                    // Button2_Click only reads order values for checked ids, so these rows cannot
                    // be deleted or reordered from this page.
                    if ((bool)dr["system"])
                    {
                        Label1.Text += "<table width='100%' border='0' cellspacing='0' cellpadding='0'><tr><td width=5%>&nbsp;</td><td align=left height=22>" + space + "<a href='javascript:open_menu(tr_" + dr["classid"].ToString() + ");'>";
                        if(access.languagesab("0").IndexOf("1") != -1 || access.languagesab("0").IndexOf("2") != -1)
	                    {
                            Label1.Text += "" + dr["classname"].ToString() + "";
	                    }
                        if(access.languagesab("0").IndexOf("3") != -1)
	                    {
                            Label1.Text += " |" + dr["classnameen"].ToString() + "";
	                    }
                        if(access.languagesab("0").IndexOf("4") != -1)
	                    {
                            Label1.Text += " |" + dr["classnameother"].ToString() + "";
	                    }
	                    // The closing text opens a table and the row tr_{classid} and leaves both
	                    // open. The name link's open_menu(tr_{classid}) targets that row, the
	                    // recursive call fills its cell, and the append after the call closes it.
	                    Label1.Text += "</a></td><td width=7%><input id='Text1' type='text' name='order_" + dr["classid"].ToString() + "' size='3' value='" + dr["classorder"].ToString() + "' /></td><td width=5%  align='center'><a href='addmenu.aspx?mid=" + dr["classid"].ToString() + "'>修改</a></td><td width=8%  align='center'>" + dr["classid"].ToString() + "</td></tr></table><table width='100%' border='0' cellspacing='0' cellpadding='0'><tr id='tr_" + dr["classid"].ToString() + "' style='display:; '><td>";
                    }
                    else
                    {
                        Label1.Text += "<table width='100%' border='0' cellspacing='0' cellpadding='0'><tr><td width=5%><input id='Checkbox1' type='checkbox' name='chk' value=" + dr["classid"].ToString() + " /></td><td align=left height=22>" + space + "<a href='javascript:open_menu(tr_" + dr["classid"].ToString() + ");'>";
                        if(access.languagesab("0").IndexOf("1") != -1 || access.languagesab("0").IndexOf("2") != -1)
	                    {
                            Label1.Text += "" + dr["classname"].ToString() + "";
	                    }
                        if(access.languagesab("0").IndexOf("3") != -1)
	                    {
                            Label1.Text += " |" + dr["classnameen"].ToString() + "";
	                    }
                        if(access.languagesab("0").IndexOf("4") != -1)
	                    {
                            Label1.Text += " |" + dr["classnameother"].ToString() + "";
	                    }
	                    Label1.Text += "</a></td><td width=7%><input id='Text1' type='text' name='order_" + dr["classid"].ToString() + "' size='3' value='" + dr["classorder"].ToString() + "' /></td><td width=5%  align='center'><a href='addmenu.aspx?mid=" + dr["classid"].ToString() + "'>修改</a></td><td width=8%  align='center'>" + dr["classid"].ToString() + "</td></tr></table><table width='100%' border='0' cellspacing='0' cellpadding='0'><tr id='tr_" + dr["classid"].ToString() + "' style='display:; '><td>";
                    }
                    // Example: a top-level entry is prefixed with "|--", its child with
                    // "&nbsp;&nbsp;|--" and a grandchild with four &nbsp; before "|--". If Amount
                    // is nonzero but no child rows exist, the recursion adds nothing and an empty
                    // wrapper row remains.
                    Display(dr["classid"].ToString(), "&nbsp;&nbsp;" + space);
                    Label1.Text += "</td></tr></table>";
                }
                else  //没有子栏目的情况
                {
                    if ((bool)dr["system"])
                    {
                        Label1.Text += "<table width='100%' border='0' cellspacing='0' cellpadding='0'><tr><td width=5%>&nbsp;</td><td align='left'  height=22>" + space + "";
                        if(access.languagesab("0").IndexOf("1") != -1 || access.languagesab("0").IndexOf("2") != -1)
	                    {
                            // Leaf rows link each language name to addmenu.aspx with lan=cn, en or
                            // other. Parent rows use the name only to toggle their child row.
                            Label1.Text += "<a href='addmenu.aspx?mid=" + dr["classid"].ToString() + "&lan=cn'>" + dr["classname"].ToString() + "</a>";	
	                    }						
                        if(access.languagesab("0").IndexOf("3") != -1)
	                    {
	                        Label1.Text += " |<a href='addmenu.aspx?mid=" + dr["classid"].ToString() + "&lan=en'>" + dr["classnameen"].ToString() + "</a>";
	                    }
                        if(access.languagesab("0").IndexOf("4") != -1)
	                    {
                            Label1.Text += " |<a href='addmenu.aspx?mid=" + dr["classid"].ToString() + "&lan=other'>" + dr["classnameother"].ToString() + "</a>";
	                    }
	                    Label1.Text += "</td><td width=7%><input id='Text1' type='text' name='order_" + dr["classid"].ToString() + "' size='3' value='" + dr["classorder"].ToString() + "'/></td><td width=5%  align='center'><a href='addmenu.aspx?mid=" + dr["classid"].ToString() + "'>修改</a></td><td width=8%  align='center'>" + dr["classid"].ToString() + "</td></tr></table>";
                    }
                    else
                    {
                        Label1.Text += "<table width='100%' border='0' cellspacing='0' cellpadding='0'><tr><td width=5%><input id='Checkbox1' type='checkbox' name='chk' value=" + dr["classid"].ToString() + " /></td><td align='left'  height=22>" + space + "";
                        if(access.languagesab("0").IndexOf("1") != -1 || access.languagesab("0").IndexOf("2") != -1)
	                    {
                            Label1.Text += "<a href='addmenu.aspx?mid=" + dr["classid"].ToString() + "&lan=cn'>" + dr["classname"].ToString() + "</a>";	
	                    }						
                        if(access.languagesab("0").IndexOf("3") != -1)
	                    {
	                        Label1.Text += " |<a href='addmenu.aspx?mid=" + dr["classid"].ToString() + "&lan=en'>" + dr["classnameen"].ToString() + "</a>";
	                    }
                        if(access.languagesab("0").IndexOf("4") != -1)
	                    {
	                        Label1.Text += " |<a href='addmenu.aspx?mid=" + dr["classid"].ToString() + "&lan=other'>" + dr["classnameother"].ToString() + "</a>";
	                    }
	                    Label1.Text += "</td><td width=7%><input id='Text1' type='text' name='order_" + dr["classid"].ToString() + "' size='3' value='" + dr["classorder"].ToString() + "'/></td><td width=5%  align='center'><a href='addmenu.aspx?mid=" + dr["classid"].ToString() + "'>修改</a></td><td width=8%  align='center'>" + dr["classid"].ToString() + "</td></tr></table>";
                    }
                }
            }
        }
    }
    /// <summary>
    /// Request.Form["chk"] joins every checked value with commas, e.g. "5,9". delValue starts as
    /// "0", so the IN list is never empty even when no entry parses. Entries that fail int.TryParse
    /// are skipped, and for each of the rest the text returned by re.returnclass is appended as-is.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {        
        string del = Request.Form["chk"];
        if (del != null && del.ToString() != "")
        {
            string[] arr = del.Split(',');
            string delValue = "0";
            for (int i = 0; i <= arr.Length - 1; i++)
            {                
                int classNumber;
                if (int.TryParse(arr[i], out classNumber))
                {
                    delValue = delValue + re.returnclass("", arr[i]);
                }
            }
            string sql2 = "Select * From DB_Class Where classid in (" + delValue + ")";
            DataTable ds2 = new DataTable();
            ds2 = access.GreatDs(sql2).Tables[0];
            if (ds2.Rows.Count > 0)
            {
                // This runs before the delete, because the selected rows and their parentid must
                // still exist for the select. The parent's amount drops once per selected row
                // whose parentid is not "0", so a parent losing two children drops by two.
                foreach (DataRow dr in ds2.Rows)
                {
                    if (dr["parentid"].ToString() != "0")
                    {
                        string updateclasssql = "update DB_Class set amount=amount-1 where classid=" + dr["parentid"].ToString() + "";
                        access.DoSql(updateclasssql);
                    }
                }
            }
            // A single statement removes every id in delValue, including ids contributed by
            // re.returnclass.
            string sql = "delete From DB_Class Where classid in (" + delValue + ")";
            access.DoSql(sql);
        }
        // This runs whether or not any chk value was posted, so the success alert appears even
        // when nothing was deleted.
        Response.Write("<script language=javascript>alert('删除成功!');window.location.href='menu.aspx';</script>");
        Response.End();
    }

    /// <summary>
    /// Saves sort values for checked entries only. For id 9 it reads order_9 and updates classorder
    /// only when both 9 and that value parse as integers, so a blank or non-numeric box leaves the
    /// stored order unchanged.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)
    {
        string del = Request.Form["chk"];
        if (del != null && del.ToString() != "")
        {
            string[] arr = del.Split(',');
            string orderValue,sqlupdate;
            for (int i = 0; i <= arr.Length - 1; i++)
            {
              // Skips the value "0"; the header checkbox, named chka, does not post one.
              if (arr[i].ToString()!="0")
              {
                 orderValue = Request.Form["order_" + arr[i]];
                 int orderNumber, classNumber;
                 if (int.TryParse(orderValue, out orderNumber) && int.TryParse(arr[i], out classNumber))
                 {
                     sqlupdate = "update DB_Class set classorder=" + orderNumber + " Where classid =" + classNumber + "";       
                     access.DoSql(sqlupdate);
                 }
              }
             }
            // The alert and redirect sit inside the posted-values check. With nothing checked the
            // handler writes nothing and the postback completes as usual.
            Response.Write("<script language=javascript>alert('更新成功!');window.location.href='menu.aspx';</script>");
            Response.End();
        }
    }
}

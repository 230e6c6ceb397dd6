/*
 * Admin list of the DB_Class categories with location=0, together with a home-page settings panel
 * over DB_Model. On first load, Display renders the tree into Label1 as nested HTML tables.
 * Non-system rows get checkboxes named chk, and every row gets an order_ text box, which Button1
 * (delete) and Button2 (save order) read back from the posted form. DataList1 lists the DB_Model
 * rows with radio buttons. SetFalseone keeps one of them checked and loads its four show flags
 * into the checkboxes, and ImageButton1 writes the flags back.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

public partial class menua : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        // The client-side CheckSelect(chk) runs before both buttons post back; returning false
        // from onclick cancels the submit.
        Button1.Attributes["onclick"] = "return CheckSelect(chk);";
        Button2.Attributes["onclick"] = "return CheckSelect(chk);";
        

        if (!IsPostBack)
        {
            bind();
            // The header's name column gets one heading for each language found in
            // access.languagesab("0"): 1 or 2 gives the classname heading, 3 the English one and 4
            // the third, joined by " | ".
            Label1.Text += "<table width='100%' border='0' cellspacing='0' cellpadding='0'><tr><!--td width=5%><input id='Checkbox1' type='checkbox' name='chk' value='0' onClick='SelectCheckBox(chk,this)' /></td--><td align='left'  height=22 width=70%><b>";
            if (access.languagesab("0").IndexOf("1") != -1 || access.languagesab("0").IndexOf("2") != -1)
            {
                Label1.Text += "栏目中文名称 ";
            }
            if (access.languagesab("0").IndexOf("3") != -1)
            {
                Label1.Text += " | 栏目英文名称 ";
            }
            if (access.languagesab("0").IndexOf("4") != -1)
            {
                Label1.Text += " | 栏目日文名称";
            }
            Label1.Text += "</b></td><td width=7%  align='center'><b>排序</b></td><td width=5%  align='center'><b>修改</b></td><td width=8%  align='center'><b>对应序号</b></td></tr></table>";
            // Root rows get the prefix "|--"; each deeper level adds two non-breaking spaces in
            // front of it.
            Display("0", "|--");
        }
    }
    /// <summary>
    /// Lists visible children of parentid with location=0, sorted by classorder, and always leaves
    /// out classids 15 and 16; a skipped row hides its whole subtree. Rows whose Amount is not "0"
    /// are treated as parents: the name links to open_menu(tr_&lt;id&gt;), and a wrapper row
    /// tr_&lt;id&gt; is opened for the recursive call to fill. Rows with Amount "0" are leaves that
    /// are never queried further, so the tree follows the stored counter.
    /// </summary>
    private void Display(string parentid, string space)
    {
        string sql = "Select * From DB_Class Where parentid =" + parentid + " and location=0 and classid<>15 and classid<>16 and visible=true Order By classorder";
        DataTable ds = new DataTable();
        ds = access.GreatDs(sql).Tables[0];
        if (ds.Rows.Count > 0)
        {
            foreach (DataRow dr in ds.Rows)
            {
                if (dr["Amount"].ToString() != "0")
                {
                    // A system row gets an empty cell instead of a chk checkbox, so its id is
                    // never posted and neither Button1 nor Button2 can act on it.
                    if ((bool)dr["system"])
                    {
                        Label1.Text += "<table width='100%' border='0' cellspacing='0' cellpadding='0'><tr><td width=5%>&nbsp;</td><td align=left height=22>" + space + "<a href='javascript:open_menu(tr_" + dr["classid"].ToString() + ");'>";
                        if (access.languagesab("0").IndexOf("1") != -1 || access.languagesab("0").IndexOf("2") != -1)
                        {
                            Label1.Text += "" + dr["classname"].ToString() + "";
                        }
                        if (access.languagesab("0").IndexOf("3") != -1)
                        {
                            Label1.Text += " |" + dr["classnameen"].ToString() + "";
                        }
                        if (access.languagesab("0").IndexOf("4") != -1)
                        {
                            Label1.Text += " |" + dr["classnameother"].ToString() + "";
                        }
                        // Ends the row and opens the tr_<id> wrapper that open_menu toggles; the
                        // recursive call writes inside it, and the wrapper is closed after that
                        // call returns.
                        Label1.Text += "</a></td><td width=7%><input id='Text1' type='text' name='order_" + dr["classid"].ToString() + "' size='3' value='" + dr["classorder"].ToString() + "' /></td><td width=5%  align='center'><a href='addmenua.aspx?mid=" + dr["classid"].ToString() + "'>修改</a></td><td width=8%  align='center'>" + dr["classid"].ToString() + "</td></tr></table><table width='100%' border='0' cellspacing='0' cellpadding='0'><tr id='tr_" + dr["classid"].ToString() + "' style='display:; '><td>";
                    }
                    else
                    {
                        // This is the same markup as the system branch, except that the first cell
                        // holds a chk checkbox carrying the classid.
                        Label1.Text += "<table width='100%' border='0' cellspacing='0' cellpadding='0'><tr><td width=5%><input id='Checkbox1' type='checkbox' name='chk' value=" + dr["classid"].ToString() + " /></td><td align=left height=22>" + space + "<a href='javascript:open_menu(tr_" + dr["classid"].ToString() + ");'>";
                        if (access.languagesab("0").IndexOf("1") != -1 || access.languagesab("0").IndexOf("2") != -1)
                        {
                            Label1.Text += "" + dr["classname"].ToString() + "";
                        }
                        if (access.languagesab("0").IndexOf("3") != -1)
                        {
                            Label1.Text += " |" + dr["classnameen"].ToString() + "";
                        }
                        if (access.languagesab("0").IndexOf("4") != -1)
                        {
                            Label1.Text += " |" + dr["classnameother"].ToString() + "";
                        }
                        Label1.Text += "</a></td><td width=7%><input id='Text1' type='text' name='order_" + dr["classid"].ToString() + "' size='3' value='" + dr["classorder"].ToString() + "' /></td><td width=5%  align='center'><a href='addmenua.aspx?mid=" + dr["classid"].ToString() + "'>修改</a></td><td width=8%  align='center'>" + dr["classid"].ToString() + "</td></tr></table><table width='100%' border='0' cellspacing='0' cellpadding='0'><tr id='tr_" + dr["classid"].ToString() + "' style='display:; '><td>";
                    }
                    // Children are indented by putting two non-breaking spaces in front of the
                    // parent's prefix: "|--", then "&nbsp;&nbsp;|--", and so on.
                    Display(dr["classid"].ToString(), "&nbsp;&nbsp;" + space);
                    Label1.Text += "</td></tr></table>";
                }
                else
                {
                    // For leaves, each language name links straight to addmenua.aspx with mid and
                    // lan set to cn, en or other, so that editor opens on that section.
                    if ((bool)dr["system"])
                    {
                        Label1.Text += "<table width='100%' border='0' cellspacing='0' cellpadding='0'><tr><td width=5%>&nbsp;</td><td align='left'  height=22>" + space + "";
                        if (access.languagesab("0").IndexOf("1") != -1 || access.languagesab("0").IndexOf("2") != -1)
                        {
                            Label1.Text += "<a href='addmenua.aspx?mid=" + dr["classid"].ToString() + "&lan=cn'>" + dr["classname"].ToString() + "</a>";
                        }
                        if (access.languagesab("0").IndexOf("3") != -1)
                        {
                            Label1.Text += " |<a href='addmenua.aspx?mid=" + dr["classid"].ToString() + "&lan=en'>" + dr["classnameen"].ToString() + "</a>";
                        }
                        if (access.languagesab("0").IndexOf("4") != -1)
                        {
                            Label1.Text += " |<a href='addmenua.aspx?mid=" + dr["classid"].ToString() + "&lan=other'>" + dr["classnameother"].ToString() + "</a>";
                        }

                        Label1.Text += "</td><td width=7%><input id='Text1' type='text' name='order_" + dr["classid"].ToString() + "' size='3' value='" + dr["classorder"].ToString() + "'/></td><td width=5%  align='center'><a href='addmenua.aspx?mid=" + dr["classid"].ToString() + "'>修改</a></td><td width=8%  align='center'>" + dr["classid"].ToString() + "</td></tr></table>";
                    }
                    else
                    {
                        Label1.Text += "<table width='100%' border='0' cellspacing='0' cellpadding='0'><tr><td width=5%><input id='Checkbox1' type='checkbox' name='chk' value=" + dr["classid"].ToString() + " /></td><td align='left'  height=22>" + space + "";
                        if (access.languagesab("0").IndexOf("1") != -1 || access.languagesab("0").IndexOf("2") != -1)
                        {
                            Label1.Text += "<a href='addmenua.aspx?mid=" + dr["classid"].ToString() + "&lan=cn'>" + dr["classname"].ToString() + "</a>";
                        }
                        if (access.languagesab("0").IndexOf("3") != -1)
                        {
                            Label1.Text += " |<a href='addmenua.aspx?mid=" + dr["classid"].ToString() + "&lan=en'>" + dr["classnameen"].ToString() + "</a>";
                        }
                        if (access.languagesab("0").IndexOf("4") != -1)
                        {
                            Label1.Text += " |<a href='addmenua.aspx?mid=" + dr["classid"].ToString() + "&lan=other'>" + dr["classnameother"].ToString() + "</a>";
                        }

                        Label1.Text += "</td><td width=7%><input id='Text1' type='text' name='order_" + dr["classid"].ToString() + "' size='3' value='" + dr["classorder"].ToString() + "'/></td><td width=5%  align='center'><a href='addmenua.aspx?mid=" + dr["classid"].ToString() + "'>修改</a></td><td width=8%  align='center'>" + dr["classid"].ToString() + "</td></tr></table>";
                    }
                }
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        string array = Request.Form["chk"];//获取选中的项的值 
        if (array != null && array.ToString() != "")
        {
            // Entries that do not parse as integers are skipped. delValue starts as "0" and
            // gathers whatever re.returnclass returns for each id, and the result is used directly
            // as the IN list for both the parent lookup and the delete.
            string[] arrayid = array.Split(',');
            string delValue = "0";
            for (int i = 0; i <= arrayid.Length - 1; i++)
            {
                int id;
                if (int.TryParse(arrayid[i], out id))
                {
                    delValue += re.returnclass("", id.ToString());
                }
            }
            string parentsql = "Select * From DB_Class Where classid in (" + delValue + ")";
            DataTable parentds = new DataTable();
            parentds = access.GreatDs(parentsql).Tables[0];
            // Each parent's amount is lowered once for every row being removed, for example
            // deleting ids 8 and 9, both under parent 3, lowers row 3 by two. This runs before the
            // delete because parentid can only be read while the rows exist. Top-level rows change
            // no counter.
            if (parentds.Rows.Count > 0)
            {
                foreach (DataRow dr in parentds.Rows)
                {
                    if (dr["parentid"].ToString() != "0")
                    {
                        string sql = "update DB_Class set amount=amount-1 where classid=" + dr["parentid"].ToString() + "";
                        access.DoSql(sql);
                    }
                }
            }
            string strsql = "delete From DB_Class Where classid in (" + delValue + ")";
            access.DoSql(strsql);
        }
        // The success alert appears even when nothing was checked.
        Response.Write("<script language=javascript>alert('删除成功!');window.location.href='menua.aspx';</script>");
        Response.End();


    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        string array = Request.Form["chk"];//获取选中的项的值 
        if (array != null && array.ToString() != "")
        {
            string orderValue;
            string[] arrayid = array.Split(',');
            for (int i = 0; i <= arrayid.Length - 1; i++)
            {
                int id, order;
                // Only checked rows are saved, so orders typed into unchecked rows are dropped.
                // The order box is found by its order_<id> name, and a blank or non-numeric order
                // leaves that row unchanged.
                if (arrayid[i].ToString() != "0" && int.TryParse(arrayid[i], out id))
                {
                    orderValue = Request.Form["order_" + arrayid[i] + ""];
                    if (int.TryParse(orderValue, out order))
                    {
                        string strsql = "update DB_Class set classorder=" + order + " Where classid =" + id + "";
                        access.DoSql(strsql);
                    }
                }
            }

            // With nothing checked, no script is written and the postback ends without an alert.
            Response.Write("<script language=javascript>alert('更新成功!');window.location.href='menua.aspx';</script>");
            Response.End();
        }
    }
    
    private void bind()
    {
        // Binds every DB_Model row to DataList1. The four checkboxes are then filled from a single
        // row with visible=true, and if no such row exists, Rows[0] throws.
        string sql = "select * from DB_Model";
        DataSet ds = access.GreatDs(sql);
        DataList1.DataSource = ds;
        DataList1.DataBind();

        string tsql = "select top 1 * from DB_Model where visible=true";
        DataTable dtable = new DataTable();
        dtable = access.GreatDs(tsql).Tables[0];
        CheckBox1.Checked = (bool)dtable.Rows[0]["show1"];
        CheckBox2.Checked = (bool)dtable.Rows[0]["show2"];
        CheckBox3.Checked = (bool)dtable.Rows[0]["show3"];
        CheckBox4.Checked = (bool)dtable.Rows[0]["show4"];
        
    }
    /// <summary>
    /// Expects sender to be a RadioButton whose direct parent is a DataListItem, and both casts
    /// throw otherwise. Each rbttruck carries the modelid as its GroupName, so the radios are in
    /// separate groups; that is why the other items are unchecked here by hand. The clicked item's
    /// model then supplies show1 to show4 for the checkboxes.
    /// </summary>
    public void SetFalseone(object sender, EventArgs e)
    {
        //object radiobutton
        RadioButton chkTemp = (RadioButton)sender;

        //item  
        DataListItem item = (DataListItem)chkTemp.Parent;

        //iterate overall the checkbuttons to check which is checked.
        for (int i = 0; i < DataList1.Items.Count; i++)
        {
            if (i != item.ItemIndex)
            {
                //Get the current controls radiobutton
                RadioButton rbtemp = ((RadioButton)DataList1.Items[i].FindControl("rbttruck"));
                //uncheck it.
                rbtemp.Checked = false;
            }
            else
            {
                RadioButton chk = ((RadioButton)DataList1.Items[i].FindControl("rbttruck"));
                // GroupName is used as the modelid in the query, and a modelid with no row makes
                // Rows[0] throw.
                string sql = "select top 1 * from DB_Model where modelid=" + chk.GroupName + "";
                DataTable dtable = new DataTable();
                dtable = access.GreatDs(sql).Tables[0];
                CheckBox1.Checked = (bool)dtable.Rows[0]["show1"];
                CheckBox2.Checked = (bool)dtable.Rows[0]["show2"];
                CheckBox3.Checked = (bool)dtable.Rows[0]["show3"];
                CheckBox4.Checked = (bool)dtable.Rows[0]["show4"];            
            }
        }
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string strsql;
        // Every item whose rbttruck is checked gets its show1 to show4 set from the four
        // checkboxes, using GroupName as the modelid, and those flags are written as the text True
        // or False.
        foreach (Control item in DataList1.Controls)
        {
            RadioButton chk = ((RadioButton)item.FindControl("rbttruck"));
            if (chk.Checked == true)
            {
                strsql="update DB_Model set show1=" + CheckBox1.Checked + ",show2=" + CheckBox2.Checked + ",show3=" + CheckBox3.Checked + ",show4=" + CheckBox4.Checked + " where modelid=" + chk.GroupName + "";
                access.DoSql(strsql);
            }
            
        }

        
        
        // The alert and the return to menua.aspx happen however many rows were updated, including
        // none.
        Response.Write("<script language='javascript'>alert('首页信息');window.location.href='menua.aspx';</script>");
        Response.End();
    }
}

    /*
     * Lists DB_ku stock rows in a GridView with its own pager links, page labels and a page
     * drop-down. GridViewBind builds the query, which is optionally filtered by a parts substring
     * from the query string and ordered by kuorder then parts. It binds the grid and then
     * refreshes the labels, hides the pager links when there is nothing to page, stamps each link
     * with a 1-based target page and refills the drop-down. The pager handler, the drop-down
     * handler and sorting each set the grid's page index or a full SQL string and then call
     * GridViewBind, so every path ends in one rebind. Row binding adds hover colours to data rows
     * and a select-all handler to the header checkbox.
     */
    #line 7 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
    using System;
    
    #line default
    #line hidden
    
    #line 17 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
    using System.Data;
    
    #line default
    #line hidden
    
    #line 14 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
    
    #line default
    #line hidden
    
    #line 12 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
    
    #line default
    #line hidden
    
    #line 13 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
    using System.Web;
    
    #line default
    #line hidden
    
    #line 15 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
    using System.Web.Security;
    
    #line default
    #line hidden
    
    #line 16 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
    using System.Web.UI;
    
    #line default
    #line hidden
    
    #line 8 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
    using System.Web.UI.WebControls;
    
    #line default
    #line hidden
    
    #line 9 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
    using System.Web.UI.HtmlControls;
    
    #line default
    #line hidden
    
    #line 18 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
    using System.Web.Profile;
    
    #line default
    #line hidden
    
    #line 20 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
    
    #line default
    #line hidden
    
    #line 19 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
    using System.Data.SqlClient;
    
    #line default
    #line hidden
    
    #line 21 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
    
    #line default
    #line hidden
    
    #line 10 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
    using App_Code;
    
    #line default
    #line hidden
    
    #line 11 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
    using System.Web.SessionState;
    
    #line default
    #line hidden
    
    
    /// <summary>
    /// The control fields match server controls with the same IDs in the markup. The three labels
    /// and four link buttons together form the pager.
    /// </summary>
    public class web_06_cn_kucun : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
        
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        
        protected System.Web.UI.UserControl head2;
        
        protected System.Web.UI.UserControl banner_1;
        
        protected System.Web.UI.UserControl left_aboutus2;
        
        protected System.Web.UI.UserControl search_1;
        
        protected System.Web.UI.UserControl link2;
        
        protected System.Web.UI.WebControls.GridView GridView1;
        
        protected System.Web.UI.WebControls.Label LblRecordCount;
        
        protected System.Web.UI.WebControls.Label LblCurrentIndex;
        
        protected System.Web.UI.WebControls.Label LblPageCount;
        
        protected System.Web.UI.WebControls.LinkButton btnFirst;
        
        protected System.Web.UI.WebControls.LinkButton btnPrev;
        
        protected System.Web.UI.WebControls.LinkButton btnNext;
        
        protected System.Web.UI.WebControls.LinkButton btnLast;
        
        protected System.Web.UI.WebControls.DropDownList ddlCurrentPage;
        
        protected System.Web.UI.UserControl bottom2;
        
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected ASP.global_asax ApplicationInstance {
            get {
                return ((ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        #line 25 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
        /// <summary>
        /// The first load binds with the default filter and order. On postbacks the event handlers
        /// below do the rebinding.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e) {
            if ((IsPostBack == false)) {
                GridViewBind("");
            }
        }
        
        #line 26 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
        /// <summary>
        /// A non-empty Sqlsort replaces the whole built query, so a caller passing one must supply
        /// its own filter and ordering.
        /// </summary>
        private void GridViewBind(string Sqlsort) {
            System.Data.DataTable dt;
            string strSql;
            strSql = "select * from DB_ku ";
            #line 42 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
            // The filter is added only when parts is present and non-empty, and its value passes
            // through re.replace before going into the LIKE pattern. Example: parts=abc gives
            // where parts like '%abc%'.
            if (((Request.QueryString["parts"] != null) 
                        && (Request.QueryString["parts"].ToString() != ""))) {
                strSql = (strSql + (" where parts like \'%" 
                            + (re.replace(Request.QueryString["parts"]) + "%\'")));
            }
            #line 44 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
            // The default order sorts by kuorder and breaks ties by parts.
            strSql = (strSql + " order by kuorder,parts");
            if ((Sqlsort != "")) {
                strSql = Sqlsort;
            }
            dt = new DataTable();
            #line 45 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
            dt = access.GreatDs(strSql).Tables[0];
            // The grid's current PageIndex decides which slice is shown. The handlers set it
            // before calling this method.
            this.GridView1.DataSource = dt.DefaultView;
            #line 46 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
            this.GridView1.DataBind();
            // The labels are filled after DataBind so that PageCount reflects the bound rows.
            // PageIndex is 0-based, so 1 is added for display.
            this.LblCurrentIndex.Text = ("当前第 " 
                        + ((this.GridView1.PageIndex + 1) + "页"));
            #line 48 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
            this.LblPageCount.Text = ("共 " + (this.GridView1.PageCount + "页"));
            #line 49 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
            // This count is the table's full row count, not the number of rows on the current
            // page.
            this.LblRecordCount.Text = ("总计 " + (dt.Rows.Count + "个记录"));
            // With no rows, the pager links and all three labels are hidden. With exactly one
            // page, only the links are hidden and the labels stay. Nothing in this method makes
            // them visible again.
            if ((dt.Rows.Count == 0)) {
                #line 51 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
                this.btnFirst.Visible = false;
                #line 52 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
                this.btnPrev.Visible = false;
                #line 53 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
                this.btnNext.Visible = false;
                #line 54 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
                this.btnLast.Visible = false;
                #line 55 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
                this.LblCurrentIndex.Visible = false;
                #line 56 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
                this.LblPageCount.Visible = false;
                #line 57 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
                this.LblRecordCount.Visible = false;
            }
            else if ((this.GridView1.PageCount == 1)) {
                #line 59 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
                this.btnFirst.Visible = false;
                #line 60 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
                this.btnPrev.Visible = false;
                #line 61 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
                this.btnNext.Visible = false;
                #line 62 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
                this.btnLast.Visible = false;
            }
            #line 64 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
            // Each CommandName holds a 1-based page number, which PagerButtonClick turns back into
            // a 0-based index.
            this.btnFirst.CommandName = "1";
            #line 65 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
            // On the first page (index 0), Prev targets page 1. Otherwise PageIndex read as a
            // 1-based number is the previous page; for example, index 3 (page 4) gives "3".
            this.btnPrev.CommandName = ((this.GridView1.PageIndex == 0) 
                        ? "1" : this.GridView1.PageIndex.ToString());
            #line 66 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
            // Next targets PageIndex+2 in 1-based terms, so index 3 gives "5". With a single page
            // it targets page 1.
            this.btnNext.CommandName = ((this.GridView1.PageCount == 1) 
                        ? this.GridView1.PageCount.ToString() : (this.GridView1.PageIndex + 2).ToString());
            #line 67 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
            // Last targets PageCount, which is the final page in 1-based terms.
            this.btnLast.CommandName = this.GridView1.PageCount.ToString();
            #line 68 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
            // The drop-down is rebuilt on every bind with entries 1 through PageCount, so its
            // SelectedIndex lines up with the grid's 0-based PageIndex. When PageCount is 0 it is
            // left empty.
            this.ddlCurrentPage.Items.Clear();
            if ((this.GridView1.PageCount > 0)) {
                for (int i = 1; (i <= this.GridView1.PageCount); i++) {
                    this.ddlCurrentPage.Items.Add(i.ToString());
                }
                this.ddlCurrentPage.SelectedIndex = this.GridView1.PageIndex;
            }
        }
        
        #line 77 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
        /// <summary>
        /// All four pager links share this handler. The clicked link's CommandName minus one
        /// becomes the PageIndex; for example, "5" gives index 4. The rebind then uses the default
        /// query.
        /// </summary>
        protected void PagerButtonClick(object sender, System.EventArgs e) {
            #line 81 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
            GridView1.PageIndex = (System.Convert.ToInt32(((System.Web.UI.WebControls.LinkButton)(sender)).CommandName) - 1);
            #line 82 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
            GridViewBind("");
        }
        
        #line 83 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
        /// <summary>
        /// Builds the same parts filter as GridViewBind but orders by the column's SortExpression.
        /// The full string is then passed as Sqlsort so that it replaces the default query.
        /// </summary>
        protected void GridView1_Sorting(object sender, System.Web.UI.WebControls.GridViewSortEventArgs e) {
            string strSql;
            strSql = "select * from DB_ku";
            if (((Request.QueryString["parts"] != null) 
                        && (Request.QueryString["parts"].ToString() != ""))) {
                strSql = (strSql + (" where parts like \'%" 
                            + (re.replace(Request.QueryString["parts"]) + "%\'")));
            }
            #line 89 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
            strSql = (strSql + (" order by " + e.SortExpression));
            #line 98 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
            GridViewBind(strSql);
        }
        
        #line 101 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
        /// <summary>
        /// The drop-down items are pages 1 through PageCount in order, so the selected index is
        /// already the 0-based page index.
        /// </summary>
        protected void DropDownList1_SelectedIndexChanged(object sender, System.EventArgs e) {
            #line 109 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
            GridView1.PageIndex = ddlCurrentPage.SelectedIndex;
            #line 110 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
            GridViewBind("");
        }
        
        #line 112 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
        /// <summary>
        /// Runs for each row as the grid binds. Only data and header rows that contain a CheckBox1
        /// control are changed.
        /// </summary>
        protected void GridView1_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e) {
            if (((e.Row.RowType == DataControlRowType.DataRow) 
                        || (e.Row.RowType == DataControlRowType.Header))) {
                System.Web.UI.WebControls.CheckBox cb;
                cb = new CheckBox();
                // FindControl returns null when the row has no CheckBox1, and the null check below
                // relies on that.
                cb = ((System.Web.UI.WebControls.CheckBox)(e.Row.FindControl("CheckBox1")));
                #line 117 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
                HyperLink hl = ((System.Web.UI.WebControls.HyperLink)(e.Row.FindControl("HyperLink1")));
                #line 155 "E:\My software\VWD Solutions\web_06\cn\kucun.aspx.cs"
                if ((cb != null)) {
                    if ((e.Row.RowType == DataControlRowType.DataRow)) {
                        // On mouse-out the row gets back its own BACKGROUND-COLOR style value,
                        // which is empty when none was set. On mouse-over it turns light grey.
                        e.Row.Attributes.Add("onmouseout", ("this.style.backgroundColor=\"" 
                                        + (e.Row.Style["BACKGROUND-COLOR"] + "\"")));
                        e.Row.Attributes.Add("onmouseover", "this.style.backgroundColor=\"#efefef\"");
                    }
                    else if ((e.Row.RowType == DataControlRowType.Header)) {
                        // The header checkbox passes its checked state to the client-side
                        // SelectAll function.
                        cb.Attributes.Add("onclick", "SelectAll(this.checked)");
                    }
                }
            }
        }
    }

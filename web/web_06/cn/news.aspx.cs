    /*
     * Lists news items of the category chosen by Nid in a CustomList. On the first load, bind sets
     * the two title labels from fun.newsclass when Nid is present and not "0"; it does not fill
     * the list. PageChanged sets the requested page, turns Nid into a set of category ids through
     * re.returnnewstype, and binds the visible, named DB_News rows ordered by newsorder and then
     * newest first. DataList_ItemDataBound gives each item a news_01.aspx link when its own link
     * is empty or lacks the re.model("") text.
     */
    #line 7 "E:\My software\VWD Solutions\web_06\news.aspx.cs"
    using System;
    
    #line default
    #line hidden
    
    #line 15 "E:\My software\VWD Solutions\web_06\news.aspx.cs"
    using System.Data;
    
    #line default
    #line hidden
    
    #line 12 "E:\My software\VWD Solutions\web_06\news.aspx.cs"
    
    #line default
    #line hidden
    
    #line 10 "E:\My software\VWD Solutions\web_06\news.aspx.cs"
    
    #line default
    #line hidden
    
    #line 11 "E:\My software\VWD Solutions\web_06\news.aspx.cs"
    using System.Web;
    
    #line default
    #line hidden
    
    #line 13 "E:\My software\VWD Solutions\web_06\news.aspx.cs"
    using System.Web.Security;
    
    #line default
    #line hidden
    
    #line 14 "E:\My software\VWD Solutions\web_06\news.aspx.cs"
    using System.Web.UI;
    
    #line default
    #line hidden
    
    #line 8 "E:\My software\VWD Solutions\web_06\news.aspx.cs"
    using System.Web.UI.WebControls;
    
    #line default
    #line hidden
    
    #line 9 "E:\My software\VWD Solutions\web_06\news.aspx.cs"
    using System.Web.UI.HtmlControls;
    
    #line default
    #line hidden
    
    #line 16 "E:\My software\VWD Solutions\web_06\news.aspx.cs"
    using System.Web.Profile;
    
    #line default
    #line hidden
    
    #line 18 "E:\My software\VWD Solutions\web_06\news.aspx.cs"
    
    #line default
    #line hidden
    
    #line 17 "E:\My software\VWD Solutions\web_06\news.aspx.cs"
    using System.Data.SqlClient;
    
    #line default
    #line hidden
    
    #line 19 "E:\My software\VWD Solutions\web_06\news.aspx.cs"
    
    #line default
    #line hidden
    
    #line 1 "E:\My software\VWD Solutions\web_06\news.aspx.cs"
    using App_Code;
    
    #line default
    #line hidden
    
    #line 2 "E:\My software\VWD Solutions\web_06\news.aspx.cs"
    using CustomList;
    
    #line default
    #line hidden
    
    
    public class web_06_news : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
        
        protected System.Web.UI.UserControl head_1;
        
        protected System.Web.UI.UserControl banner_1;
        
        protected System.Web.UI.UserControl left_aboutus1;
        
        protected System.Web.UI.UserControl search_1;
        
        protected System.Web.UI.UserControl link2;
        
        protected System.Web.UI.WebControls.Label Labela;
        
        protected System.Web.UI.WebControls.Label Labeltitle;
        
        protected CustomList.CustomList productsList;
        
        protected System.Web.UI.UserControl bottom2;
        
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        
        #line 10 "E:\My software\VWD Solutions\web_06\news.aspx.cs"
        protected void Page_Load(object sender, System.EventArgs e) {
            if ((IsPostBack == false)) {
                bind();
            }
        }
        
        #line 15 "E:\My software\VWD Solutions\web_06\news.aspx.cs"
        /// <summary>
        /// Request["Nid"] is used for the checks, but the value passed on is read from QueryString
        /// only.
        /// </summary>
        private void bind() {
            if (((Request["Nid"] != null) 
                        && (Request["Nid"].ToString() != "0"))) {
                // Both labels get the same lookup, and Labela's copy is prefixed with a space.
                Labeltitle.Text = ("" 
                            + fun.newsclass("", Request.QueryString["Nid"].ToString(), "1", "1"));
                Labela.Text = (" " 
                            + fun.newsclass("", Request.QueryString["Nid"].ToString(), "1", "1"));
            }
        }
        
        #line 22 "E:\My software\VWD Solutions\web_06\news.aspx.cs"
        /// <summary>
        /// Handles the list's page-change event. CurrentPageIndex is set before DataBind so the
        /// list shows the new page.
        /// </summary>
        protected void PageChanged(object sender, System.Web.UI.WebControls.DataGridPageChangedEventArgs e) {
            this.productsList.CurrentPageIndex = e.NewPageIndex;
            string sql;
            string typeid;
            // A missing Nid and Nid "0" both pass "0" to re.returnnewstype. Any other value is
            // passed on as text.
            if ((Request["Nid"] != null)) {
                if ((Request["Nid"].ToString() != "0")) {
                    typeid = re.returnnewstype("0", Request["Nid"].ToString());
                }
                else {
                    typeid = re.returnnewstype("0", "0");
                }
            }
            else {
                typeid = re.returnnewstype("0", "0");
            }
            #line 26 "E:\My software\VWD Solutions\web_06\news.aspx.cs"
            // The typeid text is placed between the parentheses unchanged, so it must be a
            // comma-separated id list. For example, "3,7" gives typeid in(3,7).
            sql = ("SELECT * FROM DB_News WHERE typeid in(" 
                        + (typeid + ") and visible=true and newsname<>\'\' order by newsorder,updatetime desc"));
            System.Data.DataTable dt = new DataTable();
            #line 27 "E:\My software\VWD Solutions\web_06\news.aspx.cs"
            dt = access.GreatDs(sql).Tables[0];
            this.productsList.DataSource = dt.DefaultView;
            #line 28 "E:\My software\VWD Solutions\web_06\news.aspx.cs"
            this.productsList.DataBind();
        }
        
        #line 29 "E:\My software\VWD Solutions\web_06\news.aspx.cs"
        /// <summary>
        /// Runs for each item. Header, footer and separator items are skipped.
        /// </summary>
        public void DataList_ItemDataBound(object sender, System.Web.UI.WebControls.DataListItemEventArgs e) {
            if (((e.Item.ItemType == ListItemType.Item) 
                        || (e.Item.ItemType == ListItemType.AlternatingItem))) {
                System.Web.UI.WebControls.HyperLink hl = ((System.Web.UI.WebControls.HyperLink)(e.Item.FindControl("HyperLink1")));
                Label Lblc = ((Label)(e.Item.FindControl("typeid")));
                Label Lblt = ((Label)(e.Item.FindControl("newsid")));
                #line 36 "E:\My software\VWD Solutions\web_06\news.aspx.cs"
                // A link is kept only when it is non-empty and contains the text re.model("")
                // returns; otherwise it is replaced. Example: a typeid label of 4 and a newsid
                // label of 21 give news_01.aspx?Nid=4&id=21.
                if (((hl.NavigateUrl == "") 
                            || (hl.NavigateUrl.IndexOf(re.model("")) == -1))) {
                    #line 37 "E:\My software\VWD Solutions\web_06\news.aspx.cs"
                    hl.NavigateUrl = ("news_01.aspx?Nid=" 
                                + (Lblc.Text + ("&id=" + (Lblt.Text + ""))));
                }
            }
        }
        
        /// <summary>
        /// Gives typed access to the request's profile by casting Context.Profile.
        /// </summary>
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
    }

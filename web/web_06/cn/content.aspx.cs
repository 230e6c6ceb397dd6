    /*
     * Renders a content category page whose output sits in four public strings that the markup
     * reads. On the first load with a numeric cid in the query string, Bind reads the category
     * name from DB_Class, builds HTML table rows linking to the category's children, and fills the
     * body and title text through fun.menuinfo. The child named by cidd is used when present,
     * otherwise the category itself. Postbacks and requests without cid leave all four strings
     * empty.
     */
    #line 7 "E:\My software\VWD Solutions\web_06\cn\content.aspx.cs"
    using System;
    
    #line default
    #line hidden
    
    #line 16 "E:\My software\VWD Solutions\web_06\cn\content.aspx.cs"
    using System.Data;
    
    #line default
    #line hidden
    
    #line 13 "E:\My software\VWD Solutions\web_06\cn\content.aspx.cs"
    
    #line default
    #line hidden
    
    #line 11 "E:\My software\VWD Solutions\web_06\cn\content.aspx.cs"
    
    #line default
    #line hidden
    
    #line 12 "E:\My software\VWD Solutions\web_06\cn\content.aspx.cs"
    using System.Web;
    
    #line default
    #line hidden
    
    #line 14 "E:\My software\VWD Solutions\web_06\cn\content.aspx.cs"
    using System.Web.Security;
    
    #line default
    #line hidden
    
    #line 15 "E:\My software\VWD Solutions\web_06\cn\content.aspx.cs"
    using System.Web.UI;
    
    #line default
    #line hidden
    
    #line 8 "E:\My software\VWD Solutions\web_06\cn\content.aspx.cs"
    using System.Web.UI.WebControls;
    
    #line default
    #line hidden
    
    #line 9 "E:\My software\VWD Solutions\web_06\cn\content.aspx.cs"
    using System.Web.UI.HtmlControls;
    
    #line default
    #line hidden
    
    #line 17 "E:\My software\VWD Solutions\web_06\cn\content.aspx.cs"
    using System.Web.Profile;
    
    #line default
    #line hidden
    
    #line 19 "E:\My software\VWD Solutions\web_06\cn\content.aspx.cs"
    
    #line default
    #line hidden
    
    #line 18 "E:\My software\VWD Solutions\web_06\cn\content.aspx.cs"
    using System.Data.SqlClient;
    
    #line default
    #line hidden
    
    #line 20 "E:\My software\VWD Solutions\web_06\cn\content.aspx.cs"
    
    #line default
    #line hidden
    
    #line 10 "E:\My software\VWD Solutions\web_06\cn\content.aspx.cs"
    using App_Code;
    
    #line default
    #line hidden
    
    
    /// <summary>
    /// Each public string starts empty, so the markup renders blank output whenever Bind returns
    /// early or finds no rows.
    /// </summary>
    public class web_06_cn_content : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
        
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        
        protected System.Web.UI.UserControl head2;
        
        protected System.Web.UI.UserControl banner_1;
        
        protected System.Web.UI.UserControl search_1;
        
        protected System.Web.UI.UserControl link2;
        
        protected System.Web.UI.UserControl bottom2;
        
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        
        #line 14 "E:\My software\VWD Solutions\web_06\cn\content.aspx.cs"
        /// <summary>
        /// Holds the DB_Class name for cid, and stays empty when no row has that classid.
        /// </summary>
        public string classname = "";
        
        #line default
        #line hidden
        
        #line 15 "E:\My software\VWD Solutions\web_06\cn\content.aspx.cs"
        /// <summary>
        /// Holds the accumulated HTML rows, one per child category, each linking back to this page
        /// with cid set to the parent and cidd set to the child.
        /// </summary>
        public string leftmenu = "";
        
        #line default
        #line hidden
        
        #line 16 "E:\My software\VWD Solutions\web_06\cn\content.aspx.cs"
        public string contents = "";
        
        #line default
        #line hidden
        
        #line 17 "E:\My software\VWD Solutions\web_06\cn\content.aspx.cs"
        public string classnames = "";
        
        #line 20 "E:\My software\VWD Solutions\web_06\cn\content.aspx.cs"
        /// <summary>
        /// Binding only on the first request keeps postbacks from querying again. A missing cid
        /// leaves every field at its default.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e) {
            if ((IsPostBack == false)) {
                if ((Request.QueryString["cid"] != null)) {
                    Bind();
                }
            }
        }
        
        #line 26 "E:\My software\VWD Solutions\web_06\cn\content.aspx.cs"
        private void Bind() {
            long cid;
            // A non-numeric cid such as "abc" returns before any query, so only the parsed integer
            // is concatenated into the SQL below.
            if ((long.TryParse(Request.QueryString["cid"], out cid) == false)) {
                return;
            }
            string sql;
            sql = ("select classname from DB_Class where classid=" 
                        + (cid + ""));
            System.Data.DataTable dt;
            dt = new DataTable();
            dt = access.GreatDs(sql).Tables[0];
            // Only the first row is read, so any further rows with the same classid are ignored.
            if ((dt.Rows.Count > 0)) {
                this.classname = dt.Rows[0]["classname"].ToString();
            }
            string sql2;
            sql2 = ("select classid,classname,parentid from DB_Class where parentid=" 
                        + (cid + ""));
            System.Data.DataTable dt2 = new DataTable();
            dt2 = access.GreatDs(sql2).Tables[0];
            // Rows are appended in the order the query returns them. Example: a child with classid
            // 12, parentid 5 and classname X adds a link to content.aspx?cid=5&cidd=12 labelled X.
            if ((dt2.Rows.Count > 0)) {
                foreach (System.Data.DataRow Drow in dt2.Rows) {
                    this.leftmenu = (this.leftmenu + ("<tr><td height=\'38\' align=\'center\' background=\'images/leftbg.gif\'><a href=content.aspx?cid=" 
                                + (Drow["parentid"].ToString() + ("&cidd=" 
                                + (Drow["classid"].ToString() + (" class=menu02>" 
                                + (Drow["classname"].ToString() + "</a></td></tr>")))))));
                }
            }
            // Both lookups take the raw query-string text, not the parsed number, and differ only
            // in the third argument: "2" fills contents and "1" fills classnames.
            if ((Request.QueryString["cidd"] != null)) {
                this.contents = fun.menuinfo("", Request.QueryString["cidd"].ToString(), "2", "1");
                this.classnames = fun.menuinfo("", Request.QueryString["cidd"].ToString(), "1", "1");
            }
            else {
                this.contents = fun.menuinfo("", Request.QueryString["cid"].ToString(), "2", "1");
                this.classnames = fun.menuinfo("", Request.QueryString["cid"].ToString(), "1", "1");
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
        
        /// <summary>
        /// Gives typed access to the running application object by casting
        /// Context.ApplicationInstance.
        /// </summary>
        protected ASP.global_asax ApplicationInstance {
            get {
                return ((ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
    }

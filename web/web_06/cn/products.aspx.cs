    /*
     * Lists products in a CustomList by category, optionally narrowed by a keyword. On the first
     * load, bind fills the title and type labels from fun.productclass when typeid is non-zero. A
     * keyname parameter overrides both title labels with a fixed search heading. PageChanged sets
     * the requested page and binds the visible, named DB_Product rows in the category set from
     * re.returntype, optionally matching the keyword in name or code, ordered by productorder and
     * then newest first. DataList_ItemDataBound points both item links at products_01.aspx when
     * they have no suitable link of their own.
     */
    #line 7 "E:\My software\VWD Solutions\web_06\products.aspx.cs"
    using System;
    
    #line default
    #line hidden
    
    #line 19 "E:\My software\VWD Solutions\web_06\products.aspx.cs"
    using System.Data;
    
    #line default
    #line hidden
    
    #line 15 "E:\My software\VWD Solutions\web_06\products.aspx.cs"
    
    #line default
    #line hidden
    
    #line 13 "E:\My software\VWD Solutions\web_06\products.aspx.cs"
    
    #line default
    #line hidden
    
    #line 14 "E:\My software\VWD Solutions\web_06\products.aspx.cs"
    using System.Web;
    
    #line default
    #line hidden
    
    #line 16 "E:\My software\VWD Solutions\web_06\products.aspx.cs"
    using System.Web.Security;
    
    #line default
    #line hidden
    
    #line 17 "E:\My software\VWD Solutions\web_06\products.aspx.cs"
    using System.Web.UI;
    
    #line default
    #line hidden
    
    #line 8 "E:\My software\VWD Solutions\web_06\products.aspx.cs"
    using System.Web.UI.WebControls;
    
    #line default
    #line hidden
    
    #line 9 "E:\My software\VWD Solutions\web_06\products.aspx.cs"
    using System.Web.UI.HtmlControls;
    
    #line default
    #line hidden
    
    #line 18 "E:\My software\VWD Solutions\web_06\products.aspx.cs"
    using System.Web.Profile;
    
    #line default
    #line hidden
    
    #line 22 "E:\My software\VWD Solutions\web_06\products.aspx.cs"
    
    #line default
    #line hidden
    
    #line 20 "E:\My software\VWD Solutions\web_06\products.aspx.cs"
    using System.Data.SqlClient;
    
    #line default
    #line hidden
    
    #line 21 "E:\My software\VWD Solutions\web_06\products.aspx.cs"
    
    #line default
    #line hidden
    
    #line 1 "E:\My software\VWD Solutions\web_06\products.aspx.cs"
    using App_Code;
    
    #line default
    #line hidden
    
    #line 12 "E:\My software\VWD Solutions\web_06\products.aspx.cs"
    using System.Web.SessionState;
    
    #line default
    #line hidden
    
    #line 2 "E:\My software\VWD Solutions\web_06\products.aspx.cs"
    using CustomList;
    
    #line default
    #line hidden
    
    
    public class web_06_products : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
        
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        
        protected System.Web.UI.UserControl head_1;
        
        protected System.Web.UI.UserControl banner_1;
        
        protected System.Web.UI.UserControl left_aboutus1;
        
        protected System.Web.UI.UserControl search_1;
        
        protected System.Web.UI.UserControl link2;
        
        protected System.Web.UI.WebControls.Label Labela;
        
        protected System.Web.UI.WebControls.Label Labeltitle;
        
        protected System.Web.UI.WebControls.Label Labeltype;
        
        protected CustomList.CustomList productsList;
        
        protected System.Web.UI.UserControl bottom2;
        
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        
        #line 12 "E:\My software\VWD Solutions\web_06\products.aspx.cs"
        protected void Page_Load(object sender, System.EventArgs e) {
            if ((IsPostBack == false)) {
                bind();
            }
        }
        
        #line 17 "E:\My software\VWD Solutions\web_06\products.aspx.cs"
        /// <summary>
        /// The third argument selects what fun.productclass returns: "2" fills Labeltype and "1"
        /// fills both title labels.
        /// </summary>
        private void bind() {
            if (((Request["typeid"] != null) 
                        && (Request["typeid"].ToString() != "0"))) {
                string strtype = ("" + fun.productclass("", Request.QueryString["typeid"].ToString(), "2", "1"));
                Labeltitle.Text = ("" + fun.productclass("", Request.QueryString["typeid"].ToString(), "1", "1"));
                Labela.Text = (" " 
                            + fun.productclass("", Request.QueryString["typeid"].ToString(), "1", "1"));
                Labeltype.Text = strtype;
            }
            #line 23 "E:\My software\VWD Solutions\web_06\products.aspx.cs"
            // This is checked after the typeid branch, so when both parameters are present the
            // search heading replaces the category title.
            if ((Request["keyname"] != null)) {
                Labeltitle.Text = "产品搜索";
                #line 25 "E:\My software\VWD Solutions\web_06\products.aspx.cs"
                Labela.Text = "产品搜索";
            }
        }
        
        #line 28 "E:\My software\VWD Solutions\web_06\products.aspx.cs"
        protected void PageChanged(object sender, System.Web.UI.WebControls.DataGridPageChangedEventArgs e) {
            this.productsList.CurrentPageIndex = e.NewPageIndex;
            string sql;
            string typeid;
            // A missing typeid and typeid "0" both pass "0" to re.returntype. Any other value is
            // passed on as text.
            if ((Request["typeid"] != null)) {
                if ((Request["typeid"].ToString() != "0")) {
                    typeid = re.returntype("0", Request["typeid"].ToString());
                }
                else {
                    typeid = re.returntype("0", "0");
                }
            }
            else {
                typeid = re.returntype("0", "0");
            }
            // re.returntype's result goes inside in (...) unchanged. For example, "3,7" gives
            // typeid in (3,7).
            sql = ("SELECT * FROM DB_Product WHERE typeid in (" 
                        + (typeid + ") and productname<>\'\'"));
            #line 32 "E:\My software\VWD Solutions\web_06\products.aspx.cs"
            // The keyword clause is added only when the re.replace result is non-empty, and the
            // same cleaned value is matched against productname or productcode. Example:
            // keyname=ab adds and (productname like '%ab%' or productcode like '%ab%').
            if (((Request["keyname"] != null) 
                        && (re.replace(Request["keyname"].ToString()) != ""))) {
                sql = (sql + (" and (productname like \'%" 
                            + (re.replace(Request["keyname"].ToString()) 
                            + ("%\' or productcode like \'%" 
                            + (re.replace(Request["keyname"].ToString()) + "%\')")))));
            }
            #line 34 "E:\My software\VWD Solutions\web_06\products.aspx.cs"
            // The visibility test and ordering are appended last so that they follow any keyword
            // clause.
            sql = (sql + " and visible=true order by productorder,updatetime desc");
            System.Data.DataTable dt = new DataTable();
            #line 35 "E:\My software\VWD Solutions\web_06\products.aspx.cs"
            dt = access.GreatDs(sql).Tables[0];
            this.productsList.DataSource = dt.DefaultView;
            #line 36 "E:\My software\VWD Solutions\web_06\products.aspx.cs"
            this.productsList.DataBind();
        }
        
        #line 38 "E:\My software\VWD Solutions\web_06\products.aspx.cs"
        /// <summary>
        /// Runs for each data item. Header, footer and separator items are skipped.
        /// </summary>
        public void DataList_ItemDataBound(object sender, System.Web.UI.WebControls.DataListItemEventArgs e) {
            if (((e.Item.ItemType == ListItemType.Item) 
                        || (e.Item.ItemType == ListItemType.AlternatingItem))) {
                System.Web.UI.WebControls.HyperLink hl = ((System.Web.UI.WebControls.HyperLink)(e.Item.FindControl("HyperLink1")));
                System.Web.UI.WebControls.HyperLink hl2 = ((System.Web.UI.WebControls.HyperLink)(e.Item.FindControl("HyperLink2")));
                Label Lblc = ((Label)(e.Item.FindControl("typeid")));
                Label Lblt = ((Label)(e.Item.FindControl("productid")));
                #line 46 "E:\My software\VWD Solutions\web_06\products.aspx.cs"
                // The two links are checked separately, and each is kept only if it is non-empty
                // and contains re.model(""). Both get the same target; for example, typeid 4 and
                // productid 9 give products_01.aspx?typeid=4&pid=9.
                if (((hl.NavigateUrl == "") 
                            || (hl.NavigateUrl.IndexOf(re.model("")) == -1))) {
                    hl.NavigateUrl = ("products_01.aspx?typeid=" 
                                + (Lblc.Text + ("&pid=" + Lblt.Text)));
                }
                #line 50 "E:\My software\VWD Solutions\web_06\products.aspx.cs"
                if (((hl2.NavigateUrl == "") 
                            || (hl2.NavigateUrl.IndexOf(re.model("")) == -1))) {
                    hl2.NavigateUrl = ("products_01.aspx?typeid=" 
                                + (Lblc.Text + ("&pid=" + Lblt.Text)));
                }
            }
        }
        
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

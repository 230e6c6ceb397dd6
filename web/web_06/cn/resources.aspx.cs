    /*
     * Shows one content entry chosen by rid. On the first load with rid present, bind makes three
     * fun.menuinfo lookups with the raw rid text. The breadcrumb label gets a fixed path prefix
     * plus the lookup with third argument "1", Labela gets that same value alone, and Labelcontent
     * gets the lookup with "2". Postbacks and requests without rid leave the labels as the markup
     * sets them.
     */
    #line 7 "E:\My software\VWD Solutions\web_06\resources.aspx.cs"
    using System;
    
    #line default
    #line hidden
    
    #line 17 "E:\My software\VWD Solutions\web_06\resources.aspx.cs"
    
    #line default
    #line hidden
    
    #line 14 "E:\My software\VWD Solutions\web_06\resources.aspx.cs"
    
    #line default
    #line hidden
    
    #line 12 "E:\My software\VWD Solutions\web_06\resources.aspx.cs"
    
    #line default
    #line hidden
    
    #line 13 "E:\My software\VWD Solutions\web_06\resources.aspx.cs"
    using System.Web;
    
    #line default
    #line hidden
    
    #line 15 "E:\My software\VWD Solutions\web_06\resources.aspx.cs"
    using System.Web.Security;
    
    #line default
    #line hidden
    
    #line 16 "E:\My software\VWD Solutions\web_06\resources.aspx.cs"
    using System.Web.UI;
    
    #line default
    #line hidden
    
    #line 8 "E:\My software\VWD Solutions\web_06\resources.aspx.cs"
    using System.Web.UI.WebControls;
    
    #line default
    #line hidden
    
    #line 9 "E:\My software\VWD Solutions\web_06\resources.aspx.cs"
    using System.Web.UI.HtmlControls;
    
    #line default
    #line hidden
    
    #line 18 "E:\My software\VWD Solutions\web_06\resources.aspx.cs"
    using System.Web.Profile;
    
    #line default
    #line hidden
    
    #line 20 "E:\My software\VWD Solutions\web_06\resources.aspx.cs"
    
    #line default
    #line hidden
    
    #line 19 "E:\My software\VWD Solutions\web_06\resources.aspx.cs"
    using System.Data.SqlClient;
    
    #line default
    #line hidden
    
    #line 21 "E:\My software\VWD Solutions\web_06\resources.aspx.cs"
    
    #line default
    #line hidden
    
    #line 10 "E:\My software\VWD Solutions\web_06\resources.aspx.cs"
    using App_Code;
    
    #line default
    #line hidden
    
    #line 11 "E:\My software\VWD Solutions\web_06\resources.aspx.cs"
    using System.Web.SessionState;
    
    #line default
    #line hidden
    
    
    public class web_06_resources : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
        
        protected System.Web.UI.UserControl head_1;
        
        protected System.Web.UI.UserControl banner_1;
        
        protected System.Web.UI.UserControl left_aboutus1;
        
        protected System.Web.UI.UserControl search_1;
        
        protected System.Web.UI.UserControl link2;
        
        protected System.Web.UI.WebControls.Label Labela;
        
        protected System.Web.UI.WebControls.Label Labeltitle;
        
        protected System.Web.UI.WebControls.Label Labelcontent;
        
        protected System.Web.UI.UserControl bottom2;
        
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        
        #line 10 "E:\My software\VWD Solutions\web_06\resources.aspx.cs"
        /// <summary>
        /// Binding happens only on the first request and only when rid is in the query string.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e) {
            if ((IsPostBack == false)) {
                if ((Request.QueryString["rid"] != null)) {
                    bind();
                }
            }
        }
        
        #line 15 "E:\My software\VWD Solutions\web_06\resources.aspx.cs"
        private void bind() {
            // rid is passed as the raw query-string text; it is not parsed as a number here.
            Labeltitle.Text = ("所在位置：首页 » 人力资源 » " 
                        + fun.menuinfo("", Request.QueryString["rid"], "1", "1"));
            Labela.Text = fun.menuinfo("", Request.QueryString["rid"], "1", "1");
            // The third argument "2" selects the body text, while "1" above gives the name.
            Labelcontent.Text = fun.menuinfo("", Request.QueryString["rid"], "2", "1");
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

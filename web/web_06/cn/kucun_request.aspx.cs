    /*
     * Shows one stock item and records a price enquiry about it. On the first load with a numeric
     * kuid, Bind copies the item's DB_Ku columns into public strings that the markup renders. The
     * button first runs the client-side CheckFrma check. On postback, Button1_Click escapes each
     * posted form field with SqlText and inserts them as a new DB_Kusearch row, whose id comes
     * from re.maxa, while holding access.Lock. It then writes a script that shows an alert and
     * sends the browser to kucun.aspx, and ends the response.
     */
    #line 7 "E:\My software\VWD Solutions\web_06\cn\kucun_request.aspx.cs"
    using System;
    
    #line default
    #line hidden
    
    #line 20 "E:\My software\VWD Solutions\web_06\cn\kucun_request.aspx.cs"
    using System.Data;
    
    #line default
    #line hidden
    
    #line 16 "E:\My software\VWD Solutions\web_06\cn\kucun_request.aspx.cs"
    
    #line default
    #line hidden
    
    #line 13 "E:\My software\VWD Solutions\web_06\cn\kucun_request.aspx.cs"
    
    #line default
    #line hidden
    
    #line 14 "E:\My software\VWD Solutions\web_06\cn\kucun_request.aspx.cs"
    using System.Web;
    
    #line default
    #line hidden
    
    #line 17 "E:\My software\VWD Solutions\web_06\cn\kucun_request.aspx.cs"
    using System.Web.Security;
    
    #line default
    #line hidden
    
    #line 18 "E:\My software\VWD Solutions\web_06\cn\kucun_request.aspx.cs"
    using System.Web.UI;
    
    #line default
    #line hidden
    
    #line 15 "E:\My software\VWD Solutions\web_06\cn\kucun_request.aspx.cs"
    using System.Web.UI.WebControls;
    
    #line default
    #line hidden
    
    #line 8 "E:\My software\VWD Solutions\web_06\cn\kucun_request.aspx.cs"
    using System.Web.UI.HtmlControls;
    
    #line default
    #line hidden
    
    #line 19 "E:\My software\VWD Solutions\web_06\cn\kucun_request.aspx.cs"
    using System.Web.Profile;
    
    #line default
    #line hidden
    
    #line 23 "E:\My software\VWD Solutions\web_06\cn\kucun_request.aspx.cs"
    
    #line default
    #line hidden
    
    #line 21 "E:\My software\VWD Solutions\web_06\cn\kucun_request.aspx.cs"
    using System.Data.SqlClient;
    
    #line default
    #line hidden
    
    #line 22 "E:\My software\VWD Solutions\web_06\cn\kucun_request.aspx.cs"
    
    #line default
    #line hidden
    
    #line 1 "E:\My software\VWD Solutions\web_06\cn\kucun_request.aspx.cs"
    using App_Code;
    
    #line default
    #line hidden
    
    #line 12 "E:\My software\VWD Solutions\web_06\cn\kucun_request.aspx.cs"
    using System.Web.SessionState;
    
    #line default
    #line hidden
    
    #line 2 "E:\My software\VWD Solutions\web_06\cn\kucun_request.aspx.cs"
    using CustomList;
    
    #line default
    #line hidden
    
    
    public class web_06_cn_kucunrequest : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
        
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        
        protected System.Web.UI.UserControl head2;
        
        protected System.Web.UI.UserControl banner_1;
        
        protected System.Web.UI.UserControl left_aboutus2;
        
        protected System.Web.UI.UserControl search_1;
        
        protected System.Web.UI.UserControl link2;
        
        protected System.Web.UI.WebControls.Button Button1;
        
        protected System.Web.UI.UserControl bottom2;
        
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        
        /// <summary>
        /// These defaults stay in place when kuid is missing, non-numeric or matches no row. qty
        /// starts as "0" rather than empty.
        /// </summary>
        public string parts = "";
        
        public string brand = "";
        
        public string dc = "";
        
        public string qty = "0";
        
        public string packaging = "";
        
        public string content = "";
        
        #line 11 "E:\My software\VWD Solutions\web_06\cn\kucun_request.aspx.cs"
        protected void Page_Load(object sender, System.EventArgs e) {
            // This is set on every request, so CheckFrma runs before each submit. If it returns
            // false, the postback is cancelled.
            Button1.Attributes["onclick"] = "return CheckFrma();";
            if ((IsPostBack == false)) {
                if ((Request.QueryString["kuid"] != null)) {
                    Bind();
                }
            }
        }
        
        #line 20 "E:\My software\VWD Solutions\web_06\cn\kucun_request.aspx.cs"
        private void Bind() {
            long kuid;
            // A non-numeric kuid returns before querying, so only the parsed integer enters the
            // SQL.
            if ((long.TryParse(Request.QueryString["kuid"], out kuid) == false)) {
                return;
            }
            string sql = ("select * from DB_Ku where kuid=" 
                        + (kuid + ""));
            System.Data.DataTable dt = access.GreatDs(sql).Tables[0];
            // Only the first matching row is copied. With no match, the defaults above remain.
            if ((dt.Rows.Count > 0)) {
                this.parts = dt.Rows[0]["parts"].ToString();
                this.brand = dt.Rows[0]["brand"].ToString();
                this.dc = dt.Rows[0]["dc"].ToString();
                this.qty = dt.Rows[0]["qty"].ToString();
                this.packaging = dt.Rows[0]["packaging"].ToString();
                this.content = dt.Rows[0]["content"].ToString();
            }
        }
        
        /// <summary>
        /// Doubles each single quote so the value stays inside a SQL string literal; for example,
        /// O'Neil becomes O''Neil. A missing form field (null) becomes an empty string.
        /// </summary>
        private static string SqlText(string value) {
            return ((value == null) ? "" : value.Replace("\'", "\'\'"));
        }
        
        #line 34 "E:\My software\VWD Solutions\web_06\cn\kucun_request.aspx.cs"
        protected void Button1_Click(object sender, System.EventArgs e) {
            // Holding access.Lock across re.maxa and the insert stops other code that takes the
            // same lock from running between them. This keeps two such requests from reading the
            // same next id.
            lock (access.Lock)
            {
                // Form fields map to columns in the listed order, except that the email column
                // takes the form field emaila. updatetime is DateTime.Now converted to text with
                // the server's current culture.
                string strSql = ("insert into DB_Kusearch (kusearchid,parts,brand,num,packaging,dc,content,company,linkman,tel,email,message,updatetime) values (" 
                            + (re.maxa("DB_kusearch", "kusearchid") 
                            + (",\'" 
                            + (SqlText(Request.Form["parts"]) 
                            + ("\',\'" 
                            + (SqlText(Request.Form["brand"]) 
                            + ("\',\'" 
                            + (SqlText(Request.Form["num"]) 
                            + ("\',\'" 
                            + (SqlText(Request.Form["packaging"]) 
                            + ("\',\'" 
                            + (SqlText(Request.Form["dc"]) 
                            + ("\',\'" 
                            + (SqlText(Request.Form["content"]) 
                            + ("\',\'" 
                            + (SqlText(Request.Form["company"]) 
                            + ("\',\'" 
                            + (SqlText(Request.Form["linkman"]) 
                            + ("\',\'" 
                            + (SqlText(Request.Form["tel"]) 
                            + ("\',\'" 
                            + (SqlText(Request.Form["emaila"]) 
                            + ("\',\'" 
                            + (SqlText(Request.Form["message"]) 
                            + ("\',\'" 
                            + (System.DateTime.Now + "\')"))))))))))))))))))))))))));
                access.DoSql(strSql);
            }
            #line 48 "E:\My software\VWD Solutions\web_06\cn\kucun_request.aspx.cs"
            // The alert and the redirect to kucun.aspx run in the browser. Response.End ends the
            // request here, so no page markup follows the script.
            Response.Write("<script language=javascript>alert(\'询价成功!\');window.location.href=\'kucun.aspx\';</script>");
            #line 50 "E:\My software\VWD Solutions\web_06\cn\kucun_request.aspx.cs"
            Response.End();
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

    /*
     * Lets a signed-in member view and edit their own DB_Member profile. Page_Load turns away
     * requests with no username in session, using an alert script that redirects to users.aspx. On
     * the first load, upbind reads the member row by login name and copies its columns into the
     * form controls. Submit1_ServerClick writes every editable field back to that row, keyed by
     * the session username, and then responds with a script that alerts and reloads the page.
     */
    #line 7 "E:\My software\VWD Solutions\web_06\users_mydata.aspx.cs"
    using System;
    
    #line default
    #line hidden
    
    #line 17 "E:\My software\VWD Solutions\web_06\users_mydata.aspx.cs"
    using System.Data;
    
    #line default
    #line hidden
    
    #line 14 "E:\My software\VWD Solutions\web_06\users_mydata.aspx.cs"
    
    #line default
    #line hidden
    
    #line 12 "E:\My software\VWD Solutions\web_06\users_mydata.aspx.cs"
    
    #line default
    #line hidden
    
    #line 13 "E:\My software\VWD Solutions\web_06\users_mydata.aspx.cs"
    using System.Web;
    
    #line default
    #line hidden
    
    #line 15 "E:\My software\VWD Solutions\web_06\users_mydata.aspx.cs"
    using System.Web.Security;
    
    #line default
    #line hidden
    
    #line 16 "E:\My software\VWD Solutions\web_06\users_mydata.aspx.cs"
    using System.Web.UI;
    
    #line default
    #line hidden
    
    #line 8 "E:\My software\VWD Solutions\web_06\users_mydata.aspx.cs"
    using System.Web.UI.WebControls;
    
    #line default
    #line hidden
    
    #line 9 "E:\My software\VWD Solutions\web_06\users_mydata.aspx.cs"
    using System.Web.UI.HtmlControls;
    
    #line default
    #line hidden
    
    #line 18 "E:\My software\VWD Solutions\web_06\users_mydata.aspx.cs"
    using System.Web.Profile;
    
    #line default
    #line hidden
    
    #line 20 "E:\My software\VWD Solutions\web_06\users_mydata.aspx.cs"
    
    #line default
    #line hidden
    
    #line 19 "E:\My software\VWD Solutions\web_06\users_mydata.aspx.cs"
    using System.Data.SqlClient;
    
    #line default
    #line hidden
    
    #line 21 "E:\My software\VWD Solutions\web_06\users_mydata.aspx.cs"
    
    #line default
    #line hidden
    
    #line 10 "E:\My software\VWD Solutions\web_06\users_mydata.aspx.cs"
    using App_Code;
    
    #line default
    #line hidden
    
    #line 11 "E:\My software\VWD Solutions\web_06\users_mydata.aspx.cs"
    using System.Web.SessionState;
    
    #line default
    #line hidden
    
    
    public class web_06_users_mydata : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
        
        protected System.Web.UI.UserControl head_1;
        
        protected System.Web.UI.UserControl banner_1;
        
        protected System.Web.UI.UserControl left_aboutus1;
        
        protected System.Web.UI.UserControl search_1;
        
        protected System.Web.UI.UserControl link2;
        
        protected System.Web.UI.WebControls.Label memberlogin;
        
        protected System.Web.UI.HtmlControls.HtmlInputText memberemail;
        
        protected System.Web.UI.HtmlControls.HtmlInputText question;
        
        protected System.Web.UI.HtmlControls.HtmlInputText answer;
        
        protected System.Web.UI.HtmlControls.HtmlInputText membername;
        
        protected System.Web.UI.WebControls.RadioButtonList sex;
        
        protected System.Web.UI.HtmlControls.HtmlInputText age;
        
        protected System.Web.UI.WebControls.RadioButtonList usertype;
        
        protected System.Web.UI.HtmlControls.HtmlSelect province;
        
        protected System.Web.UI.HtmlControls.HtmlSelect membercity;
        
        protected System.Web.UI.HtmlControls.HtmlInputText address;
        
        protected System.Web.UI.HtmlControls.HtmlInputText post;
        
        protected System.Web.UI.HtmlControls.HtmlInputText tel;
        
        protected System.Web.UI.HtmlControls.HtmlInputText qq;
        
        protected System.Web.UI.HtmlControls.HtmlInputText homepage;
        
        protected System.Web.UI.WebControls.TextBox content;
        
        protected System.Web.UI.HtmlControls.HtmlInputSubmit Submit1;
        
        protected System.Web.UI.UserControl bottom2;
        
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        
        #line 13 "E:\My software\VWD Solutions\web_06\users_mydata.aspx.cs"
        protected void Page_Load(object sender, System.EventArgs e) {
            // Without a username, the script sends the browser to users.aspx and Response.End ends
            // the request.
            if ((Session["username"] == null)) {
                Response.Write("<script>alert(\'对不起，您还没有登录！\');window.location.href=\'users.aspx\';</script>");
                Response.End();
            }
            if ((IsPostBack == false)) {
                if ((Session["username"] != null)) {
                    upbind();
                }
            }
        }
        
        #line 22 "E:\My software\VWD Solutions\web_06\users_mydata.aspx.cs"
        private void upbind() {
            string sql;
            // Single quotes in the session login are doubled so the value stays inside the SQL
            // literal; for example, o'k becomes o''k.
            sql = ("select top 1 * from DB_Member where memberlogin=\'" 
                        + (Session["username"].ToString().Replace("\'", "\'\'") + "\'"));
            System.Data.DataTable dt;
            dt = new DataTable();
            dt = access.GreatDs(sql).Tables[0];
            // Row 0 is read without a count check, so this method requires a DB_Member row for the
            // login.
            this.memberlogin.Text = dt.Rows[0]["memberlogin"].ToString();
            this.membername.Value = dt.Rows[0]["membername"].ToString();
            this.tel.Value = dt.Rows[0]["tel"].ToString();
            this.age.Value = dt.Rows[0]["age"].ToString();
            this.memberemail.Value = dt.Rows[0]["email"].ToString();
            // Setting SelectedValue to a value that is not among the list's items throws. The
            // stored sex and usertype values must therefore match options in the markup.
            this.sex.SelectedValue = dt.Rows[0]["sex"].ToString();
            this.address.Value = dt.Rows[0]["address"].ToString();
            this.province.Value = dt.Rows[0]["province"].ToString();
            // When the stored city is non-empty, it is added as an option of membercity so that it
            // can be shown. An empty city adds nothing.
            if ((dt.Rows[0]["city"].ToString() != "")) {
                #line 41 "E:\My software\VWD Solutions\web_06\users_mydata.aspx.cs"
                this.membercity.Items.Add(dt.Rows[0]["city"].ToString());
            }
            this.homepage.Value = dt.Rows[0]["homepage"].ToString();
            this.qq.Value = dt.Rows[0]["qq"].ToString();
            this.content.Text = dt.Rows[0]["content"].ToString();
            this.question.Value = dt.Rows[0]["question"].ToString();
            this.answer.Value = dt.Rows[0]["answer"].ToString();
            this.post.Value = dt.Rows[0]["post"].ToString();
            this.usertype.SelectedValue = dt.Rows[0]["usertype"].ToString();
        }
        
        #line 50 "E:\My software\VWD Solutions\web_06\users_mydata.aspx.cs"
        protected void Submit1_ServerClick(object sender, System.EventArgs e) {
            string strSql;
            // Each field passes through re.replace before being placed in quotes. city comes from
            // Request["membercity"], the raw posted value, rather than from the membercity
            // control. memberlogin is not updated; the row is located by the session username.
            strSql = ("update DB_Member set membername=\'" 
                        + (re.replace(membername.Value) 
                        + ("\',email=\'" 
                        + (re.replace(memberemail.Value) 
                        + ("\',question=\'" 
                        + (re.replace(question.Value) 
                        + ("\',answer=\'" 
                        + (re.replace(answer.Value) 
                        + ("\',address=\'" 
                        + (re.replace(address.Value) 
                        + ("\',post=\'" 
                        + (re.replace(post.Value) 
                        + ("\',province=\'" 
                        + (re.replace(province.Value) 
                        + ("\',city=\'" 
                        + (re.replace(Request["membercity"]) 
                        + ("\',tel=\'" 
                        + (re.replace(tel.Value) 
                        + ("\',qq=\'" 
                        + (re.replace(qq.Value) 
                        + ("\',homepage=\'" 
                        + (re.replace(homepage.Value) 
                        + ("\',content=\'" 
                        + (re.replace(content.Text) 
                        + ("\',age=\'" 
                        + (re.replace(age.Value) 
                        + ("\',sex=\'" 
                        + (re.replace(sex.SelectedValue) 
                        + ("\',usertype=\'" 
                        + (re.replace(usertype.SelectedValue) 
                        + ("\'  where memberlogin=\'" 
                        + (Session["username"].ToString().Replace("\'", "\'\'") + "\'"))))))))))))))))))))))))))))))));
            // Every row whose memberlogin equals the session username gets the new values.
            access.DoSql(strSql);
            #line 71 "E:\My software\VWD Solutions\web_06\users_mydata.aspx.cs"
            // Reloading the page makes upbind run again and show the saved values.
            Response.Write("<script language=\'javascript\'>;alert(\'修改成功！\');window.location.href=\'users_mydata.aspx\';</script>");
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

    /*
     * Lets a signed-in member view and edit the follow-up details of one of their orders,
     * identified by oid. Page_Load stops requests that have no username in session or no oid with
     * a script that redirects to users.aspx. Bind lists the order's cart items joined to their
     * product rows and fills the edit fields from the DB_Order row. Both queries are restricted to
     * the session memberid and flag=true. Button1_Click writes the edited fields back under the
     * same restrictions, then answers with a script that alerts and reloads the page for that oid.
     */
    #line 7 "E:\My software\VWD Solutions\web_06\users_feedback.aspx.cs"
    using System;
    
    #line default
    #line hidden
    
    #line 19 "E:\My software\VWD Solutions\web_06\users_feedback.aspx.cs"
    using System.Data;
    
    #line default
    #line hidden
    
    #line 15 "E:\My software\VWD Solutions\web_06\users_feedback.aspx.cs"
    
    #line default
    #line hidden
    
    #line 13 "E:\My software\VWD Solutions\web_06\users_feedback.aspx.cs"
    
    #line default
    #line hidden
    
    #line 14 "E:\My software\VWD Solutions\web_06\users_feedback.aspx.cs"
    using System.Web;
    
    #line default
    #line hidden
    
    #line 16 "E:\My software\VWD Solutions\web_06\users_feedback.aspx.cs"
    using System.Web.Security;
    
    #line default
    #line hidden
    
    #line 17 "E:\My software\VWD Solutions\web_06\users_feedback.aspx.cs"
    using System.Web.UI;
    
    #line default
    #line hidden
    
    #line 8 "E:\My software\VWD Solutions\web_06\users_feedback.aspx.cs"
    using System.Web.UI.WebControls;
    
    #line default
    #line hidden
    
    #line 9 "E:\My software\VWD Solutions\web_06\users_feedback.aspx.cs"
    using System.Web.UI.HtmlControls;
    
    #line default
    #line hidden
    
    #line 18 "E:\My software\VWD Solutions\web_06\users_feedback.aspx.cs"
    using System.Web.Profile;
    
    #line default
    #line hidden
    
    #line 22 "E:\My software\VWD Solutions\web_06\users_feedback.aspx.cs"
    
    #line default
    #line hidden
    
    #line 20 "E:\My software\VWD Solutions\web_06\users_feedback.aspx.cs"
    using System.Data.SqlClient;
    
    #line default
    #line hidden
    
    #line 21 "E:\My software\VWD Solutions\web_06\users_feedback.aspx.cs"
    
    #line default
    #line hidden
    
    #line 10 "E:\My software\VWD Solutions\web_06\users_feedback.aspx.cs"
    using App_Code;
    
    #line default
    #line hidden
    
    #line 12 "E:\My software\VWD Solutions\web_06\users_feedback.aspx.cs"
    using System.Web.SessionState;
    
    #line default
    #line hidden
    
    
    public class web_06_users_feedback : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
        
        protected System.Web.UI.UserControl head_1;
        
        protected System.Web.UI.UserControl banner_1;
        
        protected System.Web.UI.UserControl left_aboutus1;
        
        protected System.Web.UI.UserControl search_1;
        
        protected System.Web.UI.UserControl link2;
        
        protected System.Web.UI.WebControls.GridView GridView1;
        
        protected System.Web.UI.WebControls.TextBox asktime;
        
        protected System.Web.UI.HtmlControls.HtmlSelect select2;
        
        protected System.Web.UI.WebControls.TextBox content;
        
        protected System.Web.UI.WebControls.Button Button1;
        
        protected System.Web.UI.UserControl bottom2;
        
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        
        #line 19 "E:\My software\VWD Solutions\web_06\users_feedback.aspx.cs"
        protected void Page_Load(object sender, System.EventArgs e) {
            // Both the session username and oid must be present. Otherwise the script sends the
            // browser to users.aspx and the response ends.
            if (((Session["username"] == null) 
                        || (Request["oid"] == null))) {
                Response.Write("<script>alert(\'对不起，您还没有登录！\');window.location.href=\'users.aspx\';</script>");
                Response.End();
                return;
            }
            if ((IsPostBack == false)) {
                Bind();
            }
        }
        
        #line 25 "E:\My software\VWD Solutions\web_06\users_feedback.aspx.cs"
        private void Bind() {
            long oid;
            // A non-numeric oid such as "x" returns, leaving the grid and the fields unbound.
            if ((long.TryParse(Request["oid"], out oid) == false)) {
                return;
            }
            string strSql;
            string sql;
            // Only cart rows with state and flag true, for this order and the session member, are
            // listed. Session["memberid"] must be set, because ToString is called on it.
            strSql = ("select DB_Car.carid,DB_Car.pronum,DB_Product.*  from DB_Car inner join DB_Product on DB_Car.productid=DB_Product.productid where DB_Car.state=true and DB_Car.orderid=" 
                        + ((oid + "") 
                        + (" and DB_Car.memberid=" 
                        + (Session["memberid"].ToString() + " and DB_Car.flag=true"))));
            // The whole DataSet is the data source, and with no DataMember set the grid shows its
            // first table.
            this.GridView1.DataSource = access.GreatDs(strSql);
            #line 31 "E:\My software\VWD Solutions\web_06\users_feedback.aspx.cs"
            this.GridView1.DataBind();
            // The member id is not in the text. It goes as the extra argument to GreatDs, matching
            // the @p0 placeholder.
            sql = ("select top 1 * from DB_Order where orderid=" + (oid + " and memberid=@p0 and flag=true"));
            System.Data.DataTable dt;
            dt = new DataTable();
            dt = access.GreatDs(sql, Session["memberid"]).Tables[0];
            // When no row matches this order, member and flag, the browser goes to the order list.
            // Response.Redirect with one argument ends the response, so the reads below run only
            // when a row exists.
            if ((dt.Rows.Count == 0)) {
                Response.Redirect("users_list.aspx");
            }
            this.content.Text = dt.Rows[0]["content"].ToString();
            this.asktime.Text = dt.Rows[0]["asktime"].ToString();
            // askdate is restored into the select through its value.
            this.select2.Value = dt.Rows[0]["askdate"].ToString();
        }
        
        #line 41 "E:\My software\VWD Solutions\web_06\users_feedback.aspx.cs"
        /// <summary>
        /// oid is parsed again here because this runs on a postback, where Bind did not run.
        /// </summary>
        protected void Button1_Click(object sender, System.EventArgs e) {
            long oid;
            if ((long.TryParse(Request["oid"], out oid) == false)) {
                return;
            }
            // asktime and content must both be non-empty after re.replace. askdate is not checked.
            if (((re.replace(asktime.Text) != "") 
                        && (re.replace(content.Text) != ""))) {
                string strSql;
                strSql = ("update DB_Order set asktime=\'" 
                            + (re.replace(asktime.Text) 
                            + ("\',askdate=\'" 
                            + (re.replace(select2.Value) 
                            + ("\',content=\'" 
                            + (re.replace(content.Text) 
                            + ("\' where orderid=" + (oid + " and memberid=@p0 and flag=true"))))))));
                // Only rows matching orderid, the session member (bound to @p0 as in Bind) and
                // flag=true are updated.
                access.DoSql(strSql, Session["memberid"]);
                #line 55 "E:\My software\VWD Solutions\web_06\users_feedback.aspx.cs"
                // On success the script reloads this page for the same oid, so Bind shows the
                // saved values.
                Response.Write(("<script language=\'javascript\'>;alert(\'更新成功！\');window.location.href=\'users_feedback.aspx?oid=" 
                                + (oid + "\';</script>")));
            }
            else {
                #line 59 "E:\My software\VWD Solutions\web_06\users_feedback.aspx.cs"
                Response.Write(("<script language=\'javascript\'>;alert(\'资料填写不全！\');window.location.href=\'users_feedback.aspx?oid=" 
                                + (oid + "\';</script>")));
                #line 61 "E:\My software\VWD Solutions\web_06\users_feedback.aspx.cs"
                // Ending the response keeps page markup from following the script.
                Response.End();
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

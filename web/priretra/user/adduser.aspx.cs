/*
 * Adds a new admin login row to DB_Adminlogin, or edits an existing one when the query string
 * carries "uid". Without an "Adminlogin" session value, the browser's top window is sent to the
 * login page. On first load with uid, upbind fills the form from the stored row. On submit,
 * ImageButton1_Click checks the inputs, then either updates the row for uid or inserts a new one
 * if the user name is not yet taken, and finally redirects to userlist.aspx by script.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public class priretra_user_adduser : System.Web.UI.Page
{
    protected Label Label1;
    protected TextBox txtUser;
    protected TextBox txtName;
    protected TextBox txtPwd;
    protected TextBox txtPwd2;
    protected RadioButtonList rdoFlag;
    protected TextBox txtDesc;
    protected ImageButton ImageButton1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            // Ends the response here so that no page markup follows the redirect script.
            Response.End();
        }
        else
        {

            // Loads the row only on the first request; on a postback this would overwrite what the
            // user typed.
            if (!IsPostBack && Request.QueryString["uid"] != null)
            {
                upbind();
                Label1.Text = "修改会员";
            }
        }
    }
    private void upbind()
    {
        int uid;
        // A missing or non-numeric uid leaves uid at 0, so the query then looks for Adminid=0.
        int.TryParse(Request.QueryString["uid"], out uid);
        String Query1 = "select top 1 * from DB_Adminlogin where Adminid=" + uid;
        DataTable dt = new DataTable();
        dt = access.GreatDs(Query1).Tables[0];       
            txtUser.Text = dt.Rows[0]["AdminUser"].ToString();
            txtName.Text = dt.Rows[0]["AdminName"].ToString();
            // Both password boxes get the stored value so that an untouched password passes the
            // match check and is later recognised as unchanged.
            txtPwd.Text = dt.Rows[0]["AdminPwd"].ToString();
            txtPwd2.Text = dt.Rows[0]["AdminPwd"].ToString();
            txtDesc.Text = dt.Rows[0]["AdminDesc"].ToString();
            rdoFlag.SelectedValue = dt.Rows[0]["Adminflag"].ToString();        
    }
    protected void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        // The checks compare the same re.replace output that gets stored; a failed check only
        // shows an alert and writes nothing.
        if (re.replace(txtUser.Text) == "" || re.replace(txtPwd.Text) == "")
        {
            Response.Write("<script language='javascript'>;alert('用户名和密码不能为空');</script>");
            return;
        }
        if (re.replace(txtPwd.Text) != re.replace(txtPwd2.Text))
        {
            Response.Write("<script language=javascript>;alert('密码不相同');</script>");
            return;
        }
        string Query2;
        string pass;
        if (Request.QueryString["uid"] != null)
        {
            int uid;
            int.TryParse(Request.QueryString["uid"], out uid);
            string Query1 = "SELECT AdminPwd FROM DB_adminlogin where Adminid=" + uid + "";
            DataTable dt = new DataTable();
            dt = access.GreatDs(Query1).Tables[0];
            
            // A password equal to the stored value is taken as unchanged and kept as it is; any
            // other text is a new password and is stored as its MD5 hex hash.
            if (re.replace(txtPwd.Text).ToString() == dt.Rows[0]["AdminPwd"].ToString())
            {
                pass = re.replace(txtPwd.Text);
            }
            else
            {
                pass = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(re.replace(txtPwd.Text), "MD5");
            }
            // AdminFlag is written without quotes, straight from the radio list's selected value.
            Query2 = "update DB_adminlogin set AdminUser='" + re.replace(txtUser.Text) + "',AdminPwd='" + pass + "',AdminName='" + re.replace(txtName.Text) + "',AdminFlag=" + rdoFlag.SelectedValue + ",AdminDesc='" + re.replace(txtDesc.Text) + "' where Adminid=" + uid + "";
            access.DoSql(Query2);

            Response.Write("<script language='javascript'>;alert('修改成功');window.location.href='userlist.aspx';</script>");
        }
        else
        {
            // The name check runs only on insert; the update path does not look for duplicate user
            // names.
            string Query1 = "SELECT AdminId FROM DB_adminlogin where AdminUser='" + re.replace(txtUser.Text) + "'";
            DataTable dt = new DataTable();
            dt = access.GreatDs(Query1).Tables[0];
            if (dt.Rows.Count > 0)
            {
                Response.Write("<script>alert('对不起，此用户已存在，请用别的用户名');</script>");
                return;
            }
            // A new account's password is always stored hashed, unlike the update path.
            Query2 = "insert into DB_adminlogin(AdminUser,AdminPwd,AdminName,AdminFlag,AdminDesc) values ('" + re.replace(txtUser.Text) + "','" + System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(re.replace(txtPwd.Text), "MD5") + "','" + re.replace(txtName.Text) + "'," + rdoFlag.SelectedValue + ",'" + re.replace(txtDesc.Text) + "')";
            access.DoSql(Query2);

            Response.Write("<script language='javascript'>;alert('添加成功');window.location.href='userlist.aspx';</script>");
        }
    }
}

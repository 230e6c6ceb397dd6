using System;
using System.Data;
using System.Web;

/// <summary>
/// Logins: the administrators (DB_Adminlogin) and the front-end members (DB_Member).
/// Each writes its own answer to the browser.
/// </summary>
public class login
{
    private static HttpContext Context
    {
        get { return HttpContext.Current; }
    }

    // The pages hand in text made ready for a SQL literal by re.replace (quotes doubled); bound as a
    // parameter it must read as the pages' SQL stored it, with single quotes. (An admin password
    // arrives hashed from that same text, as adduser.aspx stores it, and is bound as it is.)
    private static string Stored(string text)
    {
        return text.Replace("''", "'");
    }

    // Ends the request on a wrong name or password; else sets the admin's session and opens the admin frames.
    public static void lo(string user, string password)
    {
        DataTable dt = access.GreatDs("select top 1 * from DB_Adminlogin where AdminUser=@p0 and AdminPwd=@p1", Stored(user), password).Tables[0];
        if (dt.Rows.Count == 0)
        {
            Context.Response.Write("<script language=javascript>alert('用户名或密码错误！');window.location.href='login.aspx';</script>");
            Context.Response.End();
        }
        Context.Session["Uid"] = dt.Rows[0]["AdminId"];
        Context.Session["flags"] = dt.Rows[0]["AdminFlag"];
        Context.Response.Write("<script language=javascript>window.location.href='main.aspx';</script>");
    }

    // A member whose account is on logs in and goes to the members' page.
    public static void usercenter(string memberlogin, string password)
    {
        DataTable dt = access.GreatDs("select top 1 * from DB_Member where memberlogin=@p0 and memberpwd=@p1 and state=true", Stored(memberlogin), Stored(password)).Tables[0];
        if (dt.Rows.Count == 0)
        {
            Context.Response.Write("<script language=javascript>alert('用户名或密码错误！');history.go(-1);</script>");
            return;
        }
        Context.Session["username"] = dt.Rows[0]["memberlogin"].ToString();
        Context.Session["memberid"] = dt.Rows[0]["memberid"];
        Context.Response.Write("<script language=javascript>window.location.href='users_admin.aspx';</script>");
    }

    // Tells a member the password when the name, e-mail, question and answer all match.
    public static void getpass(string memberlogin, string email, string question, string answer)
    {
        DataTable dt = access.GreatDs("select top 1 * from DB_Member where memberlogin=@p0 and email=@p1 and question=@p2 and answer=@p3", Stored(memberlogin), Stored(email), Stored(question), Stored(answer)).Tables[0];
        if (dt.Rows.Count == 0)
            Context.Response.Write("<script language=javascript>alert('您填写的资料不正确！');history.go(-1);</script>");
        else
            Context.Response.Write("<script language=javascript>alert('您的密码是：" + HttpUtility.JavaScriptStringEncode(dt.Rows[0]["memberpwd"].ToString()) + "');</script>");
    }
}

using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Mail;
using System.IO;
using System.Data.OleDb;
using System.Xml.Xsl;


public partial class admin_db : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='login.aspx';</script>");
            Response.End();
        }
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        // Both paths pass through InApplicationPath, which ends the response if they resolve
        // outside the application folder.
        string backupDir = InApplicationPath(Request.PhysicalApplicationPath + "\\" + re.replace(TextBox2.Text));
        string backupFile = InApplicationPath(Request.PhysicalApplicationPath + "\\" + re.replace(TextBox2.Text) + "\\" + re.replace(TextBox3.Text));
        if (!Directory.Exists(backupDir))
        {
            Directory.CreateDirectory(backupDir);
        }
        // Server.MapPath with "../" resolves the database name from the folder above this page.
        if (!File.Exists(Server.MapPath("../" + re.replace(TextBox1.Text))))
        {
            Response.Write("<script language=javascript>alert('当前数据库不存在');window.history.go(-1);</script>");
            Response.End();
        }
        // overwrite=true replaces an earlier backup that has the same name.
        File.Copy(Server.MapPath("../" + re.replace(TextBox1.Text)), backupFile, true);
        Response.Write("<script language=javascript>alert('数据库备份成功');window.location.href='admin_db.aspx';</script>");
    }
    protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
    {
        if (!File.Exists(Server.MapPath("../" + re.replace(TextBox4.Text))))
        {
            Response.Write("<script language=javascript>alert('备份数据库不存在');window.history.go(-1);</script>");
            Response.End();
        }
        // The target is checked against the application root and then overwritten in place.
        File.Copy(Server.MapPath("../" + re.replace(TextBox4.Text)), InApplicationPath(Server.MapPath("../" + re.replace(TextBox5.Text))), true);
        Response.Write("<script language=javascript>alert('数据库备份成功');window.location.href='admin_db.aspx';</script>");
    }
    protected void ImageButton3_Click(object sender, ImageClickEventArgs e)
    {
        if (!File.Exists(Server.MapPath("../" + re.replace(TextBox6.Text))))
        {
            Response.Write("<script language=javascript>alert('压缩数据库不存在');window.history.go(-1);</script>");
            Response.End();
        }
        Compact(Server.MapPath("../" + re.replace(TextBox6.Text)));
        Response.Write("<script language=javascript>alert('数据库压缩成功');window.location.href='admin_db.aspx';</script>");
    }
    /// <summary>
    /// GetFullPath resolves ".." segments before the comparison. A trailing separator is added to
    /// both sides so that a root of C:\app\ does not match C:\app2\. The comparison ignores case,
    /// as Windows paths do. On failure the response ends, and the return value is never used.
    /// </summary>
    private string InApplicationPath(string fullPath)
    {
        string root = Path.GetFullPath(Request.PhysicalApplicationPath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
        string path = Path.GetFullPath(fullPath);
        if (!(path.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar).StartsWith(root, StringComparison.OrdinalIgnoreCase))
        {
            Response.Write("<script language=javascript>alert('路径无效');window.history.go(-1);</script>");
            Response.End();
        }
        return path;
    }
    /// <summary>
    /// Compacts the database into a temporary file in the same folder, then copies that file over
    /// the original and deletes it.
    /// </summary>
    public void Compact(string mdbPath)
    {
        string newConnStr;
        string oldConnStr;
        JRO.JetEngineClass jroObj;
        string tmpMdbPath;//temp mdb
        System.DateTime tmpDt;
        tmpDt = System.DateTime.Now;
        int i = tmpDt.Year;
        // The name is built from the current time down to the second, with no zero padding.
        tmpMdbPath = tmpDt.Year.ToString();
        tmpMdbPath = tmpMdbPath + System.DateTime.Now.Month.ToString();
        tmpMdbPath = tmpMdbPath + System.DateTime.Now.Day.ToString();
        tmpMdbPath = tmpMdbPath + System.DateTime.Now.Hour.ToString();
        tmpMdbPath = tmpMdbPath + System.DateTime.Now.Minute.ToString();
        tmpMdbPath = tmpMdbPath + System.DateTime.Now.Second.ToString() + ".bak";
        // Substring keeps the trailing separator, so the temporary file sits beside the database.
        tmpMdbPath = mdbPath.Substring(0, mdbPath.LastIndexOf(Path.DirectorySeparatorChar) + 1) + tmpMdbPath;
        newConnStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + tmpMdbPath;
        oldConnStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdbPath;
        jroObj = new JRO.JetEngineClass();
        jroObj.CompactDatabase(oldConnStr, newConnStr);
        // The original is overwritten only after CompactDatabase returns. If it throws, the
        // original file is left as it was.
        File.Copy(tmpMdbPath, mdbPath, true);
        File.Delete(tmpMdbPath);
    }
}

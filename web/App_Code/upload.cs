using System;
using System.IO;
using System.Web;
using System.Web.UI.HtmlControls;

/// <summary>
/// Saves a posted file into a folder given relative to the calling page. Up returns the index of
/// its message in Resup; s is the saved file's name, a time stamp and the extension, or "" on failure.
/// </summary>
public class upload
{
    public string[] Resup = new string[] {
        "<script language=javascript>alert('上传成功！');</script>",
        "<script language=javascript>alert('请选择要上传的文件！');</script>",
        "<script language=javascript>alert('不允许上传此类型的文件！');</script>" };
    public string s = "";
    // pages and code the server would run
    private static readonly string[] Refused = { ".aspx", ".ascx", ".asax", ".ashx", ".asmx", ".asp", ".asa", ".cs", ".config", ".exe" };

    public string Up(HtmlInputFile file, string folder)
    {
        if (file.PostedFile == null || file.PostedFile.FileName == "")
            return "1";
        string ext = Path.GetExtension(file.PostedFile.FileName).ToLower();
        if (ext == "" || Array.IndexOf(Refused, ext) != -1)
            return "2";
        string path = HttpContext.Current.Server.MapPath(folder);
        Directory.CreateDirectory(path);
        string name = DateTime.Now.ToString("yyyyMMddHHmmssfff") + ext;
        file.PostedFile.SaveAs(Path.Combine(path, name));
        s = name;
        return "0";
    }
}

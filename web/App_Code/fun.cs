using System;
using System.Configuration;
using System.Data;
using System.Web;

/// <summary>
/// Texts of the front end: section, category and banner data in an edition's language.
/// Languages: "1" and "2" read the Chinese columns, "3" the ...en columns, "4" the ...other columns.
/// </summary>
public class fun
{
    public static string Column(string name, string lang)
    {
        return name + (lang == "3" ? "en" : lang == "4" ? "other" : "");
    }

    private static DataTable Row(string table, string key, string id)
    {
        int n;
        if (id == null || !int.TryParse(id, out n))
            return new DataTable();
        return access.GreatDs("select top 1 * from " + table + " where " + key + "=@p0", n).Tables[0];
    }

    // field "1" the name, "2" the content of DB_Class row classid
    public static string menuinfo(string s, string classid, string field, string lang)
    {
        DataTable dt = Row("DB_Class", "classid", classid);
        if (dt.Rows.Count == 0)
            return "";
        return dt.Rows[0][Column(field == "2" ? "classcontent" : "classname", lang)].ToString();
    }

    // field "1" the name of the product category, "2" links to its sub-categories
    public static string productclass(string s, string typeid, string field, string lang)
    {
        string name = Column("classname", lang);
        if (field != "2")
        {
            DataTable dt = Row("DB_Productclass", "classid", typeid);
            return dt.Rows.Count > 0 ? dt.Rows[0][name].ToString() : "";
        }
        int n;
        if (typeid == null || !int.TryParse(typeid, out n))
            return "";
        string links = "";
        foreach (DataRow dr in access.GreatDs("select * from DB_Productclass where parentid=@p0 and visible=true and " + name + "<>'' order by classorder", n).Tables[0].Rows)
            links += "<a href='products.aspx?typeid=" + dr["classid"] + "'>" + dr[name] + "</a> ";
        return links;
    }

    public static string newsclass(string s, string classid, string field, string lang)
    {
        DataTable dt = Row("DB_Newsclass", "classid", classid);
        return dt.Rows.Count > 0 ? dt.Rows[0][Column("classname", lang)].ToString() : "";
    }

    // key "1".."6" pic1..pic6, "7" pic; "N1" widthN, "N2" heightN of the active template
    public static string banner(string s, string key)
    {
        DataTable dt = access.GreatDs("select top 1 * from DB_Model where visible=true").Tables[0];
        if (dt.Rows.Count == 0)
            return "";
        if (key.Length == 2)
            return dt.Rows[0][(key[1] == '1' ? "width" : "height") + key[0]].ToString();
        return dt.Rows[0][key == "7" ? "pic" : "pic" + key].ToString();
    }

    // "5" width, "6" height of the product picture (appSettings prosize5, prosize6)
    public static string prosize(string s, string key)
    {
        return ConfigurationManager.AppSettings.Get("prosize" + key);
    }

    public static string geturl1(string s)
    {
        return "http://" + HttpContext.Current.Request.ServerVariables["HTTP_HOST"] + "/";
    }

    public static string Left(string s, int n)
    {
        return s.Length > n ? s.Substring(0, n) : s;
    }
}

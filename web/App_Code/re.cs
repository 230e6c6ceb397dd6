using System;
using System.Data;

/// <summary>
/// Text put into the pages' SQL, the site settings row, and the id lists of the category trees.
/// </summary>
public class re
{
    // Quotes doubled for a SQL literal, line breaks kept as <br/>; null is "".
    public static string replace(string s)
    {
        if (s == null)
            return "";
        return s.Replace("'", "''").Replace("\r\n", "<br/>").Replace("\n", "<br/>");
    }

    // folder of the active template
    public static string model(string s)
    {
        DataTable dt = access.GreatDs("select top 1 * from DB_Model where visible=true and isright=true").Tables[0];
        return dt.Rows.Count > 0 ? dt.Rows[0]["path"].ToString() : "";
    }

    public static string webinfo(string id, string column)
    {
        DataTable dt = access.GreatDs("select top 1 * from DB_Webinfo where webinfoid=1").Tables[0];
        return dt.Rows.Count > 0 ? dt.Rows[0][column].ToString() : "";
    }

    public static string maxa(string table, string column)
    {
        DataTable dt = access.GreatDs("select max(" + column + ") as m from " + table).Tables[0];
        return dt.Rows[0]["m"] == DBNull.Value ? "1" : (Convert.ToInt64(dt.Rows[0]["m"]) + 1).ToString();
    }

    // seed, then every class under id (id itself too when self is set), each after a comma
    private static string Tree(string table, string seed, string id, bool self, string where)
    {
        int parent = int.Parse(id);
        string ids = seed + (self ? "," + parent : "");
        foreach (DataRow dr in access.GreatDs("select classid from " + table + " where parentid=@p0" + where, parent).Tables[0].Rows)
            ids = Tree(table, ids, dr["classid"].ToString(), true, where);
        return ids;
    }

    public static string returntype(string seed, string id)
    {
        return Tree("DB_Productclass", seed, id, true, "");
    }

    public static string returnproducttype(string seed, string id)
    {
        return returntype(seed, id);
    }

    public static string returnnewstype(string seed, string id)
    {
        return Tree("DB_Newsclass", seed, id, true, "");
    }

    public static string returnclass(string seed, string id)
    {
        return Tree("DB_Class", seed, id, true, "");
    }

    // the visible sub-classes that have a name in the language, without classid itself
    public static string returnprotype(string seed, string classid, string lang)
    {
        return Tree("DB_Productclass", seed, classid, false, " and visible=true and " + fun.Column("classname", lang) + "<>''");
    }

    public static string returnnewtype(string seed, string classid, string lang)
    {
        return Tree("DB_Newsclass", seed, classid, false, " and visible=true and " + fun.Column("classname", lang) + "<>''");
    }
}

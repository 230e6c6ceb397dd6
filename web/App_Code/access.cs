using System;
using System.Configuration;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using Mono.Data.Sqlite;

/// <summary>
/// Data access for the whole site: runs the pages' SQL, as they build it, on the SQLite file
/// that web.config's DBDriver and DBName name (the same string priretra_language builds).
/// </summary>
public class access
{
    // Held by a page while it reads a table's largest id and writes the next one, so that two
    // requests at once don't take the same id (the site runs in one process).
    public static readonly object Lock = new object();

    public static string ConnectionString()
    {
        return ConfigurationManager.AppSettings.Get("DBDriver") + HttpContext.Current.Server.MapPath("~/App_Data/") + ConfigurationManager.AppSettings.Get("DBName");
    }

    // "select top n ..." becomes "select ... limit n"; a date written as DateTime.Now in the
    // site's culture (yyyy/M/d H:mm:ss) is stored as ISO text, which SQLite sorts and reads back as a date.
    private static string Sql(string sql)
    {
        Match m = Regex.Match(sql, @"^\s*select\s+top\s+(\d+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        if (m.Success)
            sql = "select " + m.Groups[2].Value + " limit " + m.Groups[1].Value;
        return Regex.Replace(sql, @"'(\d{4})/(\d{1,2})/(\d{1,2}) (\d{1,2}):(\d{2}):(\d{2})'", delegate(Match d)
        {
            return "'" + d.Groups[1].Value + "-" + d.Groups[2].Value.PadLeft(2, '0') + "-" + d.Groups[3].Value.PadLeft(2, '0') + " " + d.Groups[4].Value.PadLeft(2, '0') + ":" + d.Groups[5].Value + ":" + d.Groups[6].Value + "'";
        });
    }

    private static SqliteCommand Command(SqliteConnection conn, string sql, object[] values)
    {
        SqliteCommand cmd = new SqliteCommand(Sql(sql), conn);
        for (int i = 0; i < values.Length; i++)
            cmd.Parameters.AddWithValue("@p" + i, values[i]);
        return cmd;
    }

    // values, where given, are bound to @p0, @p1, ...
    public static DataSet GreatDs(string sql, params object[] values)
    {
        DataSet ds = new DataSet();
        if (!Regex.IsMatch(sql, @"^\s*select\b", RegexOptions.IgnoreCase))
        {
            DoSql(sql, values);
            ds.Tables.Add(new DataTable());
            return ds;
        }
        using (SqliteConnection conn = new SqliteConnection(ConnectionString()))
        {
            new SqliteDataAdapter(Command(conn, sql, values)).Fill(ds);
        }
        if (ds.Tables.Count == 0)
            ds.Tables.Add(new DataTable());
        DataTable dt = ds.Tables[0];
        // Access gives ids and numbers as Int32 and money as Currency (4 decimals): the pages cast so.
        DataTable typed = dt.Clone();
        foreach (DataColumn c in typed.Columns)
            if (c.DataType == typeof(long))
                c.DataType = typeof(int);
        foreach (DataRow r in dt.Rows)
        {
            object[] row = r.ItemArray;
            for (int i = 0; i < row.Length; i++)
                if (row[i] is decimal)
                    row[i] = decimal.Parse(((decimal)row[i]).ToString("F4"), System.Globalization.CultureInfo.InvariantCulture);
                else if (row[i] is long)
                    row[i] = Convert.ToInt32(row[i]);
            typed.Rows.Add(row);
        }
        ds.Tables.Remove(dt);
        ds.Tables.Add(typed);
        return ds;
    }

    public static void DoSql(string sql, params object[] values)
    {
        using (SqliteConnection conn = new SqliteConnection(ConnectionString()))
        {
            conn.Open();
            Command(conn, sql, values).ExecuteNonQuery();
        }
    }

    private static string Ids(string where)
    {
        string ids = "";
        foreach (DataRow dr in GreatDs("select languageid from DB_Language where " + where + " order by languageid").Tables[0].Rows)
            ids += dr["languageid"].ToString();
        return ids;
    }

    // ids of the editions switched off
    public static string languages(string flag)
    {
        return Ids("visible=false");
    }

    // the edition the editors open first: the default one, else the visible ones
    public static string languagesa(string flag)
    {
        string ids = Ids("visible=true and istrue=true");
        return ids != "" ? ids : Ids("visible=true");
    }

    // ids of the editions switched on
    public static string languagesab(string flag)
    {
        return Ids("visible=true");
    }
}

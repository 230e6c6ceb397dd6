// Stand-in for Microsoft Jet and Replication Objects (Interop.JRO): CompactDatabase compacts the SQLite file that the source connection string names into the file that the target one names.
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace JRO
{
    public class JetEngineClass
    {
        private static string File(string connection)
        {
            return Regex.Match(connection, @"Data Source=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value;
        }

        public void CompactDatabase(string source, string destination)
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + File(source)))
            {
                conn.Open();
                SqliteCommand cmd = new SqliteCommand("vacuum into @file", conn);
                cmd.Parameters.AddWithValue("@file", File(destination));
                cmd.ExecuteNonQuery();
            }
        }
    }
}

// Stand-in for DBHelper of BusCom, the maker's common library, which is not served. The branch's SQL
// Server can't be had: this runs the program's T-SQL unchanged on the SQLite file that the setting
// "SqliteDatabase" names (relative to the program's folder), through Mono.Data.Sqlite, bridging only
// what that SQL uses: TOP, with(nolock), + on strings, left, right, substring, getdate and
// convert(varchar(8), x, 112).
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace BusCom
{
    public class DBHelper
    {
        private static readonly Regex TSql = new Regex(
            @"'(?:[^']|'')*'|\btop\s*\(?\s*(?<top>\d+)\s*\)?|\bwith\s*\(\s*nolock\s*\)|\+|\bgetdate\(\)|\bsubstring\(" +
            @"|\bleft\((?<arg>[^,()]+),\s*(?<n>\d+)\)|\bright\((?<arg>[^,()]+),\s*(?<n>\d+)\)" +
            @"|\bconvert\(\s*varchar\(8\)\s*,(?<arg>(?:[^,()]|\(\))+),\s*112\s*\)",
            RegexOptions.IgnoreCase);
        private LogFile vLog = new LogFile();

        public DataTable OpenDataTable(string sql, string name)
        {
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = new SqliteCommand(Translate(sql), connection))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                DataTable table = new DataTable(name);
                table.Load(reader);
                return table;
            }
        }

        /// <summary>
        /// The first cell as text; "" when the database can't be reached or the SQL fails.
        /// </summary>
        public string ExecuteScalar(string sql)
        {
            try
            {
                using (SqliteConnection connection = Open())
                using (SqliteCommand command = new SqliteCommand(Translate(sql), connection))
                {
                    return Convert.ToString(command.ExecuteScalar());
                }
            }
            catch (Exception ex)
            {
                vLog.WriteLogError("DBHelper.ExecuteScalar : " + ex.Message);
                return "";
            }
        }

        /// <summary>
        /// True when rows were changed; false when none were, or the database can't be reached.
        /// </summary>
        public bool Execute(string sql)
        {
            try
            {
                using (SqliteConnection connection = Open())
                using (SqliteCommand command = new SqliteCommand(Translate(sql), connection))
                {
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                vLog.WriteLogError("DBHelper.Execute : " + ex.Message);
                return false;
            }
        }

        private static SqliteConnection Open()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["SqliteDatabase"]);
            SqliteConnection connection = new SqliteConnection("Data Source=" + file + ";FailIfMissing=True");
            connection.Open();
            return connection;
        }

        /// <summary>
        /// T-SQL to SQLite; string literals are left as they are.
        /// </summary>
        public static string Translate(string sql)
        {
            string limit = "";
            string result = TSql.Replace(sql, m =>
            {
                string token = m.Value.ToLowerInvariant();
                if (token.StartsWith("'")) return m.Value;
                if (m.Groups["top"].Success) { limit = " LIMIT " + m.Groups["top"].Value; return ""; }
                if (token.StartsWith("with")) return "";
                if (token == "+") return "||";
                if (token.StartsWith("getdate")) return "datetime('now','localtime')";
                if (token.StartsWith("substring")) return "substr(";
                string arg = Translate(m.Groups["arg"].Value);
                if (token.StartsWith("left")) return "substr(" + arg + ",1," + m.Groups["n"].Value + ")";
                if (token.StartsWith("right")) return "substr(" + arg + ",-" + m.Groups["n"].Value + ")";
                return "strftime('%Y%m%d'," + arg + ")";
            });
            return result + limit;
        }
    }
}

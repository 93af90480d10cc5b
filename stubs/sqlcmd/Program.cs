// Stands in for SQL Server's script runner (sqlcmd) over SQLite: applies GO-separated T-SQL
// scripts to a database file through the SQL Server stand-in (System.Data.SqlClient over SQLite).
//
//   mono sqlcmd.exe -S <database file> -i <script.sql> [-i <script.sql> …]
//   mono sqlcmd.exe -S <database file> -Q "<query>"      (prints the rows, tab-separated)
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlCmd
{
    /// <summary>
    /// Applies GO-separated scripts, then runs queries, on one open SqlConnection to a database
    /// file; Main parses the arguments, splits each script with Batches, and Print writes each
    /// query's result sets tab-separated.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string database = null;
            List<string> scripts = new List<string>();
            List<string> queries = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                string a = args[i];
                // -S takes a database file here where sqlcmd takes a server name, and -q runs its
                // query and exits like -Q, whereas sqlcmd stays interactive after -q.
                if ((a == "-S" || a == "-i" || a == "-Q" || a == "-q") && i + 1 < args.Length)
                {
                    string v = args[++i];
                    if (a == "-S")
                    {
                        database = v;
                    }
                    else if (a == "-i")
                    {
                        scripts.Add(v);
                    }
                    else
                    {
                        queries.Add(v);
                    }
                }
                else
                {
                    return Usage("unknown argument " + a);
                }
            }
            if (database == null || (scripts.Count == 0 && queries.Count == 0))
            {
                return Usage(null);
            }
            using (SqlConnection conn = new SqlConnection("Data Source=" + database))
            {
                conn.Open();
                foreach (string script in scripts)
                {
                    if (!File.Exists(script))
                    {
                        Console.Error.WriteLine("sqlcmd: no such script: " + script);
                        return 1;
                    }
                    int batches = 0;
                    foreach (KeyValuePair<int, string> batch in Batches(File.ReadAllText(script)))
                    {
                        try
                        {
                            using (SqlCommand cmd = new SqlCommand(batch.Value, conn))
                            {
                                cmd.ExecuteNonQuery();
                            }
                            batches++;
                        }
                        catch (SqlException e)
                        {
                            Console.Error.WriteLine(script + ", batch at line " + batch.Key + ": " + e.Message);
                            // Stops at the first failing batch with exit code 1, whereas sqlcmd
                            // without -b reports the error and goes on.
                            return 1;
                        }
                    }
                    Console.WriteLine(script + ": " + batches + " batches applied to " + database);
                }
                foreach (string query in queries)
                {
                    try
                    {
                        Print(conn, query);
                    }
                    catch (SqlException e)
                    {
                        Console.Error.WriteLine(e.Message);
                        return 1;
                    }
                }
            }
            return 0;
        }

        private static int Usage(string error)
        {
            if (error != null)
            {
                Console.Error.WriteLine("sqlcmd: " + error);
            }
            Console.Error.WriteLine("usage: mono sqlcmd.exe -S <database file> -i <script.sql> [-i …] [-Q \"<query>\"]");
            return 2;
        }

        /// <summary>The batches of a script (split at lines holding only GO), with the line each starts at.</summary>
        private static IEnumerable<KeyValuePair<int, string>> Batches(string script)
        {
            string[] lines = script.Replace("\r\n", "\n").Split('\n');
            StringBuilder sb = new StringBuilder();
            int start = 1;
            for (int i = 0; i < lines.Length; i++)
            {
                if (Regex.IsMatch(lines[i], @"^\s*GO\s*(--.*)?$", RegexOptions.IgnoreCase))
                {
                    if (sb.ToString().Trim().Length > 0)
                    {
                        yield return new KeyValuePair<int, string>(start, sb.ToString());
                    }
                    sb.Clear();
                    start = i + 2;
                    continue;
                }
                sb.Append(lines[i]).Append('\n');
            }
            if (sb.ToString().Trim().Length > 0)
            {
                yield return new KeyValuePair<int, string>(start, sb.ToString());
            }
        }

        private static void Print(SqlConnection conn, string query)
        {
            DataSet ds = new DataSet();
            using (SqlCommand cmd = new SqlCommand(query, conn))
            {
                new SqlDataAdapter(cmd).Fill(ds);
            }
            foreach (DataTable table in ds.Tables)
            {
                List<string> head = new List<string>();
                foreach (DataColumn c in table.Columns)
                {
                    // Headers add each column's .NET type name, unlike sqlcmd, which prints column
                    // names only.
                    head.Add(c.ColumnName + ":" + c.DataType.Name);
                }
                Console.WriteLine(string.Join("\t", head));
                foreach (DataRow row in table.Rows)
                {
                    List<string> cells = new List<string>();
                    foreach (object v in row.ItemArray)
                    {
                        cells.Add(v is DBNull ? "NULL" : v is byte[] ? "0x" + BitConverter.ToString((byte[])v).Replace("-", "") :
                            v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff") : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                    }
                    Console.WriteLine(string.Join("\t", cells));
                }
                Console.WriteLine("(" + table.Rows.Count + " rows)");
            }
        }
    }
}

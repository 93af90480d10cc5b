using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;

namespace GlobalRMS.DO
{
    /// <summary>
    /// Databases of the server as the SQL Server stand-in has them: a database is one SQLite file
    /// "&lt;name&gt;.db" in the folder of the connection's database file (the "server"). Creating a
    /// database creates such a file, restoring copies a backup file over it; the data file is the
    /// .db file, the log file its "-journal" file.
    /// </summary>
    public class CommandCreateDatabase : CommandBase
    {
        private const string Extension = ".db";
        private const string LogSuffix = "-journal";

        /// <summary>The names of the databases in the server folder, sorted.</summary>
        public List<string> GetAllDatabse(SqlConnection conn)
        {
            List<string> names = new List<string>();
            foreach (string file in Directory.GetFiles(ServerFolder(conn), "*" + Extension))
            {
                names.Add(Path.GetFileNameWithoutExtension(file));
            }
            names.Sort(StringComparer.OrdinalIgnoreCase);
            return names;
        }

        /// <summary>
        /// The server's settings as one row: RootDirectory, MAsterDBPath, MasterDBLogPath and
        /// ErrorLogPath (all the server folder here), IsCaseSensitive (0: text compares ignore
        /// case), MaxPrecision (38), IsFullTextInstalled (0) and Collation.
        /// </summary>
        public DataSet MasterDBDetails(SqlConnection conn)
        {
            string folder = ServerFolder(conn);
            DataTable dt = new DataTable("MasterDBDetails");
            dt.Columns.Add("RootDirectory", typeof(string));
            dt.Columns.Add("MAsterDBPath", typeof(string));
            dt.Columns.Add("MasterDBLogPath", typeof(string));
            dt.Columns.Add("ErrorLogPath", typeof(string));
            dt.Columns.Add("IsCaseSensitive", typeof(int));
            dt.Columns.Add("MaxPrecision", typeof(int));
            dt.Columns.Add("IsFullTextInstalled", typeof(int));
            dt.Columns.Add("Collation", typeof(string));
            dt.Rows.Add(folder, folder, folder, folder, 0, 38, 0, "NOCASE");
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>
        /// Creates database <paramref name="databaseName"/> as an empty database file in
        /// <paramref name="dataPath"/> (the server folder when empty). The size settings
        /// (InitialSize, FileGrowth, MaxSize) have no meaning for a file that grows as needed.
        /// Returns 1; an existing database of that name is an error, as on a server.
        /// </summary>
        public int CreateDatabase(SqlConnection conn, string databaseName, string dataPath, Dictionary<string, string> sizes)
        {
            string name = DatabaseName(databaseName);
            string folder = string.IsNullOrEmpty(dataPath) ? ServerFolder(conn) : dataPath;
            string file = Path.Combine(folder, name + Extension);
            if (File.Exists(file))
            {
                throw new InvalidOperationException("Database '" + name + "' already exists.");
            }
            Directory.CreateDirectory(folder);
            using (SqlConnection created = new SqlConnection(ConnectionStringFor(conn, file)))
            {
                created.Open();
                created.Close();
            }
            if (!File.Exists(file))
            {
                using (File.Create(file))
                {
                }
            }
            return 1;
        }

        /// <summary>The logical name of the database's data file: the database file's name.</summary>
        public string GetPrimary(SqlConnection conn, string databaseName)
        {
            string file = FindDatabaseFile(conn, databaseName);
            return file != null ? Path.GetFileNameWithoutExtension(file) : DatabaseName(databaseName);
        }

        /// <summary>The database's name as the server has it (the case of its file), else the name given.</summary>
        public string GetDBName(SqlConnection conn, string databaseName, string primary)
        {
            string file = FindDatabaseFile(conn, databaseName) ?? FindDatabaseFile(conn, primary);
            return file != null ? Path.GetFileNameWithoutExtension(file) : DatabaseName(databaseName);
        }

        /// <summary>The logical name of the database's log: "&lt;name&gt;_log".</summary>
        public string GetDBlogName(SqlConnection conn, string databaseName)
        {
            return GetDBName(conn, databaseName, databaseName) + "_log";
        }

        /// <summary>The full path of the database's data file.</summary>
        public string GetDBmdfFileName(SqlConnection conn, string databaseName, string primary)
        {
            return FindDatabaseFile(conn, databaseName) ??
                Path.Combine(ServerFolder(conn), GetDBName(conn, databaseName, primary) + Extension);
        }

        /// <summary>The full path of the database's log (journal) file.</summary>
        public string GetDBldfFileName(SqlConnection conn, string databaseName, string logName)
        {
            return GetDBmdfFileName(conn, databaseName, databaseName) + LogSuffix;
        }

        /// <summary>
        /// Restores the database from a backup file: the backup is copied over the data file
        /// (replacing it) and a stale log file is removed. The database the connection is using
        /// cannot be restored. Returns 1.
        /// </summary>
        public int RestoreDatabase(SqlConnection conn, string backupFile, string databaseName, string logName,
            string dataFile, string logFile)
        {
            if (!File.Exists(backupFile))
            {
                throw new FileNotFoundException("Backup file not found.", backupFile);
            }
            string target = string.IsNullOrEmpty(dataFile) ? GetDBmdfFileName(conn, databaseName, databaseName) : dataFile;
            if (string.Equals(Path.GetFullPath(target), CurrentDatabaseFile(conn), StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("Database '" + databaseName + "' is in use and cannot be restored.");
            }
            string folder = Path.GetDirectoryName(Path.GetFullPath(target));
            Directory.CreateDirectory(folder);
            File.Copy(backupFile, target, true);
            string log = string.IsNullOrEmpty(logFile) ? target + LogSuffix : logFile;
            if (File.Exists(log))
            {
                File.Delete(log);
            }
            return 1;
        }

        /// <summary>The full path of the database file the connection names.</summary>
        private static string CurrentDatabaseFile(SqlConnection conn)
        {
            DbConnectionStringBuilder cs = new DbConnectionStringBuilder();
            cs.ConnectionString = conn.ConnectionString;
            object source;
            if (!cs.TryGetValue("Data Source", out source) && !cs.TryGetValue("DataSource", out source))
            {
                throw new InvalidOperationException("The connection string names no database file (Data Source).");
            }
            return Path.GetFullPath(Convert.ToString(source));
        }

        /// <summary>The folder of the connection's database file: the "server".</summary>
        private static string ServerFolder(SqlConnection conn)
        {
            return Path.GetDirectoryName(CurrentDatabaseFile(conn));
        }

        private static string FindDatabaseFile(SqlConnection conn, string databaseName)
        {
            if (string.IsNullOrEmpty(databaseName))
            {
                return null;
            }
            string wanted = DatabaseName(databaseName);
            foreach (string file in Directory.GetFiles(ServerFolder(conn), "*" + Extension))
            {
                if (string.Equals(Path.GetFileNameWithoutExtension(file), wanted, StringComparison.OrdinalIgnoreCase))
                {
                    return file;
                }
            }
            return null;
        }

        /// <summary>A database name without brackets or file extension; path characters are refused.</summary>
        private static string DatabaseName(string databaseName)
        {
            string name = (databaseName ?? string.Empty).Trim().TrimStart('[').TrimEnd(']');
            if (name.EndsWith(Extension, StringComparison.OrdinalIgnoreCase))
            {
                name = name.Substring(0, name.Length - Extension.Length);
            }
            if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                throw new ArgumentException("Not a database name: " + databaseName);
            }
            return name;
        }

        /// <summary>The connection's connection string with Data Source pointing at another file.</summary>
        private static string ConnectionStringFor(SqlConnection conn, string file)
        {
            DbConnectionStringBuilder cs = new DbConnectionStringBuilder();
            cs.ConnectionString = conn.ConnectionString;
            cs.Remove("DataSource");
            cs["Data Source"] = file;
            return cs.ConnectionString;
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandCreateDatabase CommandCreateDatabase { get; } = new DO.CommandCreateDatabase();
    }
}

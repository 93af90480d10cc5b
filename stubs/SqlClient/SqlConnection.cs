// Stands in for SQL Server's client (System.Data.SqlClient) over SQLite (Mono.Data.Sqlite):
// a connection to one database, which here is one SQLite file named by "Data Source=<file>".
//
// The program opens a new SqlConnection for nearly every read and write, often while another one
// holds a transaction. SQL Server takes that; a SQLite file takes one writer at a time. So all
// SqlConnections of one thread on one database share one SQLite connection: a transaction begun
// while another is open becomes a savepoint inside it.
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    /// <summary>
    /// The connection string is stored without any check here. SQL Server's client parses it when
    /// it is set and throws ArgumentException for a malformed string or an unknown keyword.
    /// </summary>
    public sealed class SqlConnection : IDisposable
    {
        private SqliteSession session;
        private SqlTransaction transaction;

        public SqlConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; private set; }

        public ConnectionState State
        {
            get { return session != null ? ConnectionState.Open : ConnectionState.Closed; }
        }

        internal SqliteSession Session
        {
            get { return session; }
        }

        internal SqlTransaction Transaction
        {
            get { return transaction != null && transaction.Active ? transaction : null; }
        }

        public void Open()
        {
            if (session != null)
            {
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            }
            if (string.IsNullOrEmpty(ConnectionString))
            {
                throw new InvalidOperationException("The ConnectionString property has not been initialized.");
            }
            // Unlike separate SQL Server connections, which are independent sessions, this shares
            // one SQLite connection with every other open SqlConnection of this thread on the same
            // file. A command run without a transaction therefore runs inside any transaction
            // another of them holds, and it is rolled back with that transaction.
            session = SqliteSession.Acquire(ConnectionString);
        }

        public void Close()
        {
            if (session == null)
            {
                return;
            }
            if (Transaction != null)
            {
                transaction.Rollback();
            }
            transaction = null;
            SqliteSession s = session;
            session = null;
            s.Release();
        }

        public void Dispose()
        {
            Close();
        }

        public SqlCommand CreateCommand()
        {
            return new SqlCommand { Connection = this };
        }

        public SqlTransaction BeginTransaction()
        {
            if (session == null)
            {
                throw new InvalidOperationException("Invalid operation. The connection is closed.");
            }
            if (Transaction != null)
            {
                throw new InvalidOperationException("SqlConnection does not support parallel transactions.");
            }
            transaction = new SqlTransaction(this);
            session.Begin(transaction);
            return transaction;
        }
    }

    /// <summary>The SQLite connection all SqlConnections of one thread on one database share.</summary>
    internal sealed class SqliteSession : ITSqlContext
    {
        private static readonly Dictionary<string, SqliteSession> Open = new Dictionary<string, SqliteSession>();

        private readonly string key;
        private int users;
        private readonly List<SqlTransaction> transactions = new List<SqlTransaction>();
        private int savepoints;
        private Dictionary<string, Dictionary<string, string>> schema;

        public SqliteConnection Connection { get; private set; }

        public string FileName { get; private set; }

        private SqliteSession(string key, string file)
        {
            this.key = key;
            FileName = file;
        }

        public static SqliteSession Acquire(string connectionString)
        {
            string file = DataSource(connectionString);
            string key = System.IO.Path.GetFullPath(file) + "|" + Threading.Thread.CurrentThread.ManagedThreadId;
            lock (Open)
            {
                SqliteSession s;
                if (!Open.TryGetValue(key, out s))
                {
                    TSqlFunctions.Register();
                    s = new SqliteSession(key, file);
                    SqliteConnection c = new SqliteConnection("Data Source=" + file + ";Version=3");
                    try
                    {
                        c.Open();
                        using (SqliteCommand cmd = new SqliteCommand("PRAGMA busy_timeout = 10000", c))
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }
                    catch (SqliteException e)
                    {
                        c.Dispose();
                        throw new SqlException("Cannot open database \"" + file + "\": " + e.Message, e);
                    }
                    s.Connection = c;
                    Open[key] = s;
                }
                s.users++;
                return s;
            }
        }

        /// <summary>The file of "Data Source=…" (SQL Server's other settings, if any, are ignored).</summary>
        private static string DataSource(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq < 0)
                {
                    continue;
                }
                string name = part.Substring(0, eq).Trim().Replace(" ", "");
                // "Server" and "AttachDbFilename" are also read as a SQLite file path, where SQL
                // Server reads Server as the instance to connect to. The first of these settings
                // with a non-empty value wins.
                if (string.Equals(name, "DataSource", StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(name, "Server", StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(name, "AttachDbFilename", StringComparison.OrdinalIgnoreCase))
                {
                    string v = part.Substring(eq + 1).Trim().Trim('"', '\'');
                    if (v.Length > 0)
                    {
                        return v;
                    }
                }
            }
            throw new ArgumentException("The connection string names no database file (Data Source=<file>): " + connectionString);
        }

        public void Release()
        {
            lock (Open)
            {
                users--;
                if (users > 0)
                {
                    return;
                }
                Open.Remove(key);
            }
            if (transactions.Count > 0)
            {
                Exec("ROLLBACK");
                foreach (SqlTransaction t in transactions)
                {
                    t.Active = false;
                }
                transactions.Clear();
            }
            Connection.Dispose();
            Connection = null;
        }

        public void Begin(SqlTransaction t)
        {
            if (transactions.Count == 0)
            {
                Exec("BEGIN");
            }
            else
            {
                t.Savepoint = "sp" + (++savepoints);
                Exec("SAVEPOINT " + t.Savepoint);
            }
            t.Active = true;
            transactions.Add(t);
        }

        public void End(SqlTransaction t, bool commit)
        {
            int at = transactions.IndexOf(t);
            if (at < 0)
            {
                return;
            }
            // This is unlike independent SQL Server transactions. Ending the outermost transaction
            // also ends every savepoint other SqlConnections began inside it. Work an inner
            // transaction committed with RELEASE is still undone if the outer one rolls back.
            if (at == 0)
            {
                Exec(commit ? "COMMIT" : "ROLLBACK");
            }
            else if (commit)
            {
                Exec("RELEASE " + t.Savepoint);
            }
            else
            {
                Exec("ROLLBACK TO " + t.Savepoint);
                Exec("RELEASE " + t.Savepoint);
            }
            // what began after it ended with it
            for (int i = at; i < transactions.Count; i++)
            {
                transactions[i].Active = false;
            }
            transactions.RemoveRange(at, transactions.Count - at);
            if (!commit)
            {
                schema = null;
            }
        }

        private void Exec(string sql)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, Connection))
            {
                cmd.ExecuteNonQuery();
            }
        }

        public void SchemaChanged()
        {
            schema = null;
        }

        public Dictionary<string, string> Columns(string table)
        {
            if (schema == null)
            {
                // the schema read once per file and schema version, not once per connection
                string version;
                using (SqliteCommand cmd = new SqliteCommand(
                    "SELECT (SELECT schema_version FROM pragma_schema_version) || '/' || IFNULL((SELECT SUM(LENGTH(sql)) FROM sqlite_master), 0)",
                    Connection))
                {
                    version = Convert.ToString(cmd.ExecuteScalar());
                }
                string cacheKey = System.IO.Path.GetFullPath(FileName) + "|" + version;
                lock (Schemas)
                {
                    Schemas.TryGetValue(cacheKey, out schema);
                }
                if (schema == null)
                {
                    schema = ReadSchema();
                    lock (Schemas)
                    {
                        Schemas[cacheKey] = schema;
                    }
                }
            }
            Dictionary<string, string> result;
            return schema.TryGetValue(table, out result) ? result : null;
        }

        private static readonly Dictionary<string, Dictionary<string, Dictionary<string, string>>> Schemas =
            new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();

        private Dictionary<string, Dictionary<string, string>> ReadSchema()
        {
            Dictionary<string, Dictionary<string, string>> read =
                new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            List<string> names = new List<string>();
            using (SqliteCommand cmd = new SqliteCommand(
                "SELECT name FROM sqlite_master WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite%'", Connection))
            using (SqliteDataReader r = cmd.ExecuteReader())
            {
                while (r.Read())
                {
                    names.Add(r.GetString(0));
                }
            }
            foreach (string name in names)
            {
                Dictionary<string, string> cols = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                using (SqliteCommand cmd = new SqliteCommand("PRAGMA table_info([" + name.Replace("]", "]]") + "])", Connection))
                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        cols[Convert.ToString(r["name"])] = Convert.ToString(r["type"]).ToLowerInvariant();
                    }
                }
                read[name] = cols;
            }
            return read;
        }

        /// <summary>Set by the command being translated.</summary>
        public Func<string, string> ParameterTypes;

        public string ParameterType(string name)
        {
            return ParameterTypes == null ? null : ParameterTypes(name);
        }
    }
}

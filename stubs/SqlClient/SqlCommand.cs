// Stands in for SQL Server's client (System.Data.SqlClient) over SQLite (Mono.Data.Sqlite):
// a T-SQL command. Each statement of its text is translated (TSqlTranslator) and run on the
// connection's SQLite database; rows come back in SQL Server's .NET types.
using System.Collections.Generic;
using System.Linq;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlCommand : IDisposable
    {
        public SqlCommand()
        {
        }

        public SqlCommand(string cmdText, SqlConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public SqlCommand(string cmdText, SqlConnection connection, SqlTransaction transaction)
        {
            CommandText = cmdText;
            Connection = connection;
            Transaction = transaction;
        }

        public string CommandText { get; set; }

        public CommandType CommandType { get; set; } = CommandType.Text;

        public SqlConnection Connection { get; set; }

        public SqlTransaction Transaction { get; set; }

        public SqlParameterCollection Parameters { get; } = new SqlParameterCollection();

        public int ExecuteNonQuery()
        {
            int affected;
            Run("ExecuteNonQuery", out affected);
            return affected;
        }

        public object ExecuteScalar()
        {
            int affected;
            List<ResultSet> results = Run("ExecuteScalar", out affected);
            if (results.Count == 0 || results[0].Rows.Count == 0)
            {
                return null;
            }
            return results[0].Rows[0][0];
        }

        public SqlDataReader ExecuteReader()
        {
            int affected;
            List<ResultSet> results = Run("ExecuteReader", out affected);
            // Unlike SqlClient, whose reader streams rows from the server as it advances, this
            // stub runs every statement and reads all result sets into memory before returning the
            // reader.
            return new SqlDataReader(results, affected);
        }

        public void Dispose()
        {
        }

        /// <summary>Runs every statement of the text; returns the result sets, and the rows the statements changed.</summary>
        internal List<ResultSet> Run(string method, out int affected)
        {
            if (Connection == null)
            {
                throw new InvalidOperationException(method + ": Connection property has not been initialized.");
            }
            if (Connection.State != ConnectionState.Open)
            {
                throw new InvalidOperationException(method + " requires an open and available Connection. The connection's current state is closed.");
            }
            if (Connection.Transaction != null && Transaction != Connection.Transaction)
            {
                throw new InvalidOperationException(method + " requires the command to have a transaction when the connection assigned " +
                    "to the command is in a pending local transaction.  The Transaction property of the command has not been initialized.");
            }
            if (Transaction != null && Transaction.Connection != Connection)
            {
                throw new InvalidOperationException("The transaction is either not associated with the current connection or has been completed.");
            }
            // Unlike SqlClient, which also runs stored procedures by name when CommandType is
            // StoredProcedure, this stub accepts only Text and throws a SqlException for any other
            // CommandType.
            if (CommandType != CommandType.Text)
            {
                throw new SqlException("The SQLite stand-in runs text commands only, not " + CommandType + ": " + CommandText, null);
            }
            if (string.IsNullOrWhiteSpace(CommandText))
            {
                throw new InvalidOperationException(method + ": CommandText property has not been initialized");
            }
            SqliteSession session = Connection.Session;
            List<ResultSet> results = new List<ResultSet>();
            affected = -1;
            List<List<Tok>> statements;
            try
            {
                statements = TSqlTokens.Split(TSqlTokens.Tokenize(CommandText));
            }
            catch (SqlException e)
            {
                throw new SqlException(e.Message + "\nStatement: " + CommandText, null);
            }
            foreach (List<Tok> tokens in statements)
            {
                List<TranslatedStatement> translated;
                session.ParameterTypes = name =>
                {
                    SqlParameter p = Parameters.Find(name);
                    return p == null ? null : p.TSqlType;
                };
                try
                {
                    translated = TSqlTranslator.Translate(tokens, session);
                }
                catch (Exception e) when (!(e is SqlException) || !e.Message.StartsWith("T-SQL the SQLite stand-in"))
                {
                    // a statement the rules cannot take apart (cut short, unbalanced …)
                    throw TSqlTranslator.NotMapped(e.Message, TSqlTokens.Text(tokens));
                }
                finally
                {
                    session.ParameterTypes = null;
                }
                foreach (TranslatedStatement ts in translated)
                {
                    int n = Execute(session, ts, results);
                    if (n >= 0)
                    {
                        affected = (affected < 0 ? 0 : affected) + n;
                    }
                }
            }
            return results;
        }

        private int Execute(SqliteSession session, TranslatedStatement ts, List<ResultSet> results)
        {
            using (SqliteCommand cmd = new SqliteCommand(ts.Sql, session.Connection))
            {
                foreach (string name in ts.Parameters)
                {
                    SqlParameter p = Parameters.Find(name);
                    if (p == null)
                    {
                        throw new SqlException("Must declare the scalar variable \"@" + name + "\".\nStatement: " + ts.Original, null);
                    }
                    if (p.Value == null)
                    {
                        throw new SqlException("The parameterized query expects the parameter '@" + name +
                            "', which was not supplied.\nStatement: " + ts.Original, null);
                    }
                    cmd.Parameters.Add(new SqliteParameter("@" + name, p.SqliteValue));
                }
                int affected = -1;
                try
                {
                    using (SqliteDataReader r = cmd.ExecuteReader())
                    {
                        if (r.FieldCount > 0)
                        {
                            results.Add(Read(r, ts));
                        }
                        if (!ts.ChangesSchema && r.RecordsAffected >= 0 && !ts.Sql.StartsWith("SELECT", StringComparison.OrdinalIgnoreCase))
                        {
                            affected = r.RecordsAffected;
                        }
                    }
                }
                catch (SqliteException e)
                {
                    throw new SqlException(e.Message.Replace("\r", "").Replace("\n", " ") + "\nStatement: " + ts.Original +
                        "\nAs SQLite: " + ts.Sql, e);
                }
                if (ts.ChangesSchema)
                {
                    session.SchemaChanged();
                }
                return affected;
            }
        }

        /// <summary>Reads a result set: each column in the .NET type SQL Server gives its T-SQL type.</summary>
        private static ResultSet Read(SqliteDataReader r, TranslatedStatement ts)
        {
            int n = r.FieldCount;
            ResultSet rs = new ResultSet { Names = new string[n], Types = new Type[n] };
            string[] declared = new string[n];
            for (int i = 0; i < n; i++)
            {
                rs.Names[i] = r.GetName(i);
                declared[i] = r.GetDataTypeName(i);
                string inferred = null;
                bool aligned = ts.ItemTypes != null && ts.ItemTypes.Count == n;
                if (aligned)
                {
                    inferred = ts.ItemTypes[i];
                    if (ts.ItemUnnamed[i])
                    {
                        rs.Names[i] = "";
                    }
                }
                if (inferred == null)
                {
                    ts.NamedTypes.TryGetValue(rs.Names[i], out inferred);
                }
                rs.Types[i] = TSqlTypes.ClrType(declared[i]) ?? TSqlTypes.ClrType(inferred);
            }
            while (r.Read())
            {
                object[] row = new object[n];
                for (int i = 0; i < n; i++)
                {
                    object v;
                    try
                    {
                        v = r.GetValue(i);
                    }
                    catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
                    {
                        v = r.GetString(i);
                    }
                    row[i] = v;
                }
                rs.Rows.Add(row);
            }
            for (int i = 0; i < n; i++)
            {
                // When neither SQLite's declared type nor the translator gives a column type, this
                // stub guesses it from the values read. The same query can therefore give
                // different column types for different data, whereas SqlClient takes each column's
                // type from the server's metadata.
                if (rs.Types[i] == null)
                {
                    rs.Types[i] = ByValues(rs.Rows.Select(row => row[i]));
                }
                foreach (object[] row in rs.Rows)
                {
                    try
                    {
                        row[i] = TSqlTypes.FromDatabase(row[i], rs.Types[i]);
                    }
                    catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
                    {
                        throw new SqlException("Conversion failed for column " + rs.Names[i] + " (" + rs.Types[i].Name + ") value '" +
                            row[i] + "': " + e.Message + "\nStatement: " + ts.Original, e);
                    }
                }
            }
            return rs;
        }

        /// <summary>A column whose type nothing tells: integers as int (bigint if too large), reals as float.</summary>
        private static Type ByValues(IEnumerable<object> values)
        {
            Type type = null;
            foreach (object v in values)
            {
                if (v == null || v is DBNull)
                {
                    continue;
                }
                Type t = v.GetType();
                if (t == typeof(long))
                {
                    long l = (long)v;
                    t = l >= int.MinValue && l <= int.MaxValue ? typeof(int) : typeof(long);
                }
                if (type == null || type == t)
                {
                    type = t;
                }
                else if ((type == typeof(int) || type == typeof(long)) && (t == typeof(int) || t == typeof(long)))
                {
                    type = typeof(long);
                }
                else if ((type == typeof(int) || type == typeof(long) || type == typeof(double)) &&
                         (t == typeof(int) || t == typeof(long) || t == typeof(double)))
                {
                    type = typeof(double);
                }
                else
                {
                    type = typeof(string);
                }
            }
            return type ?? typeof(string);
        }
    }

    /// <summary>One result set, read whole.</summary>
    internal sealed class ResultSet
    {
        public string[] Names;
        public Type[] Types;
        public List<object[]> Rows = new List<object[]>();
    }
}

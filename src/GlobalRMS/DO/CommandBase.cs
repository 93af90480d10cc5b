/*
 * Gives the data-access command classes a shared set of static helpers over SqlClient. P and
 * Command build parameters and commands. Fill, Table and AddTable read rows; Scalar, Exists and
 * Execute run single statements; Insert, Update and Delete write SQL from a Hashtable that maps
 * column names to values. Most helpers come in two forms: one takes a connection, and the other
 * takes a transaction, gets its connection from tx.Connection and joins the command to that
 * transaction. Column and ParamName turn each Hashtable key into a bracketed column name and a
 * matching parameter name.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace GlobalRMS.DO
{
    /// <summary>
    /// Shared plumbing of the CommandXxx data-access classes: parameters, reads into a DataSet,
    /// scalars, and insert/update/delete statements built from a Hashtable of column name → value.
    /// </summary>
    public abstract class CommandBase
    {
        /// <summary>A parameter; null becomes DBNull, an enum its number.</summary>
        protected static SqlParameter P(string name, object value)
        {
            // An enum is sent as its int number, so IntegrationType.KeyStore is stored as 1, not
            // as its name.
            if (value is Enum)
            {
                value = Convert.ToInt32(value);
            }
            // The '@' prefix is added when missing, so P("ID", 5) and P("@ID", 5) both name the
            // parameter @ID. A null value becomes DBNull.Value and is sent as SQL NULL.
            return new SqlParameter(name.StartsWith("@") ? name : "@" + name, value ?? DBNull.Value);
        }

        /// <summary>
        /// Builds a command on cn and joins it to tx when one is given, because a command on a
        /// connection with an open local transaction must carry that transaction. Parameters are
        /// re-added by name and value only, so any type, size or direction set on the given
        /// SqlParameter objects is not kept.
        /// </summary>
        protected static SqlCommand Command(SqlConnection cn, SqlTransaction tx, string sql, SqlParameter[] ps)
        {
            SqlCommand cmd = new SqlCommand(sql, cn);
            if (tx != null)
            {
                cmd.Transaction = tx;
            }
            if (ps != null)
            {
                foreach (SqlParameter p in ps)
                {
                    // A null entry in the array is skipped rather than causing a failure.
                    if (p != null)
                    {
                        cmd.Parameters.AddWithValue(p.ParameterName, p.Value ?? DBNull.Value);
                    }
                }
            }
            return cmd;
        }

        protected static DataSet Fill(SqlConnection cn, string sql, string tableName, params SqlParameter[] ps)
        {
            return Fill(cn, null, sql, tableName, ps);
        }

        protected static DataSet Fill(SqlTransaction tx, string sql, string tableName, params SqlParameter[] ps)
        {
            // The connection is not opened here; the read runs on the transaction's own
            // connection.
            return Fill(tx.Connection, tx, sql, tableName, ps);
        }

        private static DataSet Fill(SqlConnection cn, SqlTransaction tx, string sql, string tableName, SqlParameter[] ps)
        {
            DataSet ds = new DataSet();
            // Like SqlDataAdapter.Fill, a closed connection is opened for the read and closed again.
            bool opened = false;
            if (tx == null && cn.State != ConnectionState.Open)
            {
                cn.Open();
                opened = true;
            }
            try
            {
                using (SqlCommand cmd = Command(cn, tx, sql, ps))
                {
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(ds);
                }
            }
            finally
            {
                if (opened)
                {
                    cn.Close();
                }
            }
            // A query that returns no result set still gives one empty table, so ds.Tables[0] here
            // and in Table is always there.
            if (ds.Tables.Count == 0)
            {
                ds.Tables.Add(new DataTable());
            }
            // Only the first table is renamed; any further result sets keep the names the adapter
            // gave them (Table1, Table2, ...).
            if (!string.IsNullOrEmpty(tableName))
            {
                ds.Tables[0].TableName = tableName;
            }
            return ds;
        }

        /// <summary>Runs a query and returns its rows as one table.</summary>
        protected static DataTable Table(SqlConnection cn, string sql, string tableName, params SqlParameter[] ps)
        {
            DataSet ds = Fill(cn, sql, tableName, ps);
            DataTable dt = ds.Tables[0];
            // The table is taken out of its DataSet because a DataTable can belong to only one
            // DataSet at a time; AddTable relies on this to add it to another.
            ds.Tables.Remove(dt);
            return dt;
        }

        protected static DataTable Table(SqlTransaction tx, string sql, string tableName, params SqlParameter[] ps)
        {
            DataSet ds = Fill(tx, sql, tableName, ps);
            DataTable dt = ds.Tables[0];
            ds.Tables.Remove(dt);
            return dt;
        }

        /// <summary>Adds the rows of a query to a DataSet as a table of the given name.</summary>
        protected static void AddTable(DataSet ds, SqlConnection cn, string sql, string tableName, params SqlParameter[] ps)
        {
            DataTable dt = Table(cn, sql, tableName, ps);
            // DataSet.Tables.Add throws when ds already has a table with that name, so each call
            // to AddTable needs a distinct tableName.
            ds.Tables.Add(dt);
        }

        protected static object Scalar(SqlConnection cn, string sql, params SqlParameter[] ps)
        {
            // Unlike Fill, Scalar, Execute and Exists use the connection as it is and do not open
            // a closed one.
            using (SqlCommand cmd = Command(cn, null, sql, ps))
            {
                return cmd.ExecuteScalar();
            }
        }

        protected static object Scalar(SqlTransaction tx, string sql, params SqlParameter[] ps)
        {
            using (SqlCommand cmd = Command(tx.Connection, tx, sql, ps))
            {
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>Runs a statement; returns the rows changed.</summary>
        protected static int Execute(SqlConnection cn, string sql, params SqlParameter[] ps)
        {
            using (SqlCommand cmd = Command(cn, null, sql, ps))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        protected static int Execute(SqlTransaction tx, string sql, params SqlParameter[] ps)
        {
            using (SqlCommand cmd = Command(tx.Connection, tx, sql, ps))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>True when the query returns a row whose first value is not null.</summary>
        protected static bool Exists(SqlConnection cn, string sql, params SqlParameter[] ps)
        {
            object o = Scalar(cn, sql, ps);
            // ExecuteScalar gives null when no row comes back and DBNull when the first value is
            // NULL, and both count as not found. For example, "SELECT TOP 1 ID ... AND ID <> @ID"
            // that finds no other row returns false.
            return o != null && o != DBNull.Value;
        }

        protected static bool Exists(SqlTransaction tx, string sql, params SqlParameter[] ps)
        {
            object o = Scalar(tx, sql, ps);
            return o != null && o != DBNull.Value;
        }

        protected static int ToInt(object o)
        {
            // Null and DBNull become 0, so a missing row or a NULL result reads as 0. Any other
            // value goes through Convert.ToInt32, which throws if the value is not numeric.
            return o == null || o == DBNull.Value ? 0 : Convert.ToInt32(o);
        }

        /// <summary>Column name as written in SQL: "[Content]" and "Content" both give "[Content]".</summary>
        protected static string Column(string key)
        {
            // Spaces, leading '[' and trailing ']' are stripped before one pair of brackets is put
            // back, so " [Name] " gives "[Name]". A dotted name such as "dbo.Category" becomes the
            // single identifier "[dbo.Category]".
            return "[" + key.Trim().TrimStart('[').TrimEnd(']') + "]";
        }

        /// <summary>Parameter name for a column key: letters, digits and '_' only.</summary>
        protected static string ParamName(string key)
        {
            // Only letters, digits and '_' are kept: "Department Name" gives "@DepartmentName" and
            // "[Code]" gives "@Code". Two keys that differ only in dropped characters map to the
            // same parameter name.
            StringBuilder sb = new StringBuilder("@");
            foreach (char c in key)
            {
                if (char.IsLetterOrDigit(c) || c == '_')
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        private static bool Same(string key, string column)
        {
            // Compares the names with spaces and surrounding brackets removed and case ignored, so
            // "[id]" matches "ID".
            return string.Equals(key.Trim().TrimStart('[').TrimEnd(']'), column.Trim().TrimStart('[').TrimEnd(']'),
                StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// INSERT INTO table from the Hashtable's keys (columns) and values, leaving out the identity
        /// column "ID"; returns SCOPE_IDENTITY().
        /// </summary>
        protected static int Insert(SqlTransaction tx, string table, Hashtable values)
        {
            return Insert(tx, table, values, "ID");
        }

        /// <summary>As Insert, leaving out the given identity column (null: leave none out).</summary>
        protected static int Insert(SqlTransaction tx, string table, Hashtable values, string identityColumn)
        {
            StringBuilder cols = new StringBuilder();
            StringBuilder vals = new StringBuilder();
            ArrayList ps = new ArrayList();
            foreach (DictionaryEntry e in values)
            {
                string key = Convert.ToString(e.Key);
                // The identity column is skipped in any spelling that Same accepts, so a Hashtable
                // that still holds "ID" from a loaded row can be passed as is.
                if (identityColumn != null && Same(key, identityColumn))
                {
                    continue;
                }
                if (cols.Length > 0)
                {
                    cols.Append(", ");
                    vals.Append(", ");
                }
                cols.Append(Column(key));
                vals.Append(ParamName(key));
                ps.Add(P(ParamName(key), e.Value));
            }
            // Both statements run in one batch, so SCOPE_IDENTITY() returns the identity created
            // by this INSERT. On a table without an identity column it is NULL, and ToInt turns
            // that into 0.
            string sql = "INSERT INTO " + Column(table) + " (" + cols + ") VALUES (" + vals + "); " +
                "SELECT CAST(SCOPE_IDENTITY() AS int)";
            return ToInt(Scalar(tx, sql, (SqlParameter[])ps.ToArray(typeof(SqlParameter))));
        }

        /// <summary>UPDATE table SET col = @col … WHERE keyColumn = @key from the Hashtable; returns rows changed.</summary>
        protected static int Update(SqlTransaction tx, string table, Hashtable values, string keyColumn)
        {
            StringBuilder set = new StringBuilder();
            ArrayList ps = new ArrayList();
            object keyValue = null;
            foreach (DictionaryEntry e in values)
            {
                string key = Convert.ToString(e.Key);
                // The key column's value becomes the WHERE value and is never written to. If the
                // Hashtable has no such key, keyValue stays null, and under the default ANSI_NULLS
                // setting "= NULL" matches no row, so 0 rows change.
                if (Same(key, keyColumn))
                {
                    keyValue = e.Value;
                    continue;
                }
                if (set.Length > 0)
                {
                    set.Append(", ");
                }
                set.Append(Column(key)).Append(" = ").Append(ParamName(key));
                ps.Add(P(ParamName(key), e.Value));
            }
            // If the Hashtable holds only the key column, no statement is sent and 0 is returned.
            if (set.Length == 0)
            {
                return 0;
            }
            // This parameter name does not clash with any column parameter unless a column key
            // itself reduces to "Key__".
            ps.Add(P("@Key__", keyValue));
            string sql = "UPDATE " + Column(table) + " SET " + set + " WHERE " + Column(keyColumn) + " = @Key__";
            return Execute(tx, sql, (SqlParameter[])ps.ToArray(typeof(SqlParameter)));
        }

        /// <summary>DELETE FROM table WHERE keyColumn = @id; returns rows deleted.</summary>
        protected static int Delete(SqlTransaction tx, string table, string keyColumn, object id)
        {
            // The table and key column names go into the SQL text in brackets, and only the id is
            // a parameter. Every row with that key value is deleted, not just the first one.
            return Execute(tx, "DELETE FROM " + Column(table) + " WHERE " + Column(keyColumn) + " = @ID", P("@ID", id));
        }

        protected static int Delete(SqlConnection cn, string table, string keyColumn, object id)
        {
            return Execute(cn, "DELETE FROM " + Column(table) + " WHERE " + Column(keyColumn) + " = @ID", P("@ID", id));
        }
    }
}

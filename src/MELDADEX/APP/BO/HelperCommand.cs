using System;
using System.Data.SqlClient;

namespace MELDADEX.APP.BO
{
    /// <summary>Small data helpers shared by the business objects.</summary>
    public static class HelperCommand
    {
        /// <summary>
        /// The SyncGuid of the row whose keyColumn equals id in table, read inside the caller's
        /// transaction. A row without one is given a new SyncGuid first, so the row can be matched
        /// with its copies elsewhere from then on. Guid.Empty when there is no such row.
        /// </summary>
        public static Guid GetSyncGuidFromID(SqlTransaction tran, string table, string keyColumn, int id)
        {
            return GetSyncGuid(tran.Connection, tran, table, keyColumn, id);
        }

        /// <summary>As above, on a connection of its own to the store database.</summary>
        public static Guid GetSyncGuidFromID(string table, string keyColumn, int id)
        {
            using (SqlConnection conn = new SqlConnection(global::GlobalRMS.DbRms.Session.ConnectionString))
            {
                conn.Open();
                return GetSyncGuid(conn, null, table, keyColumn, id);
            }
        }

        private static Guid GetSyncGuid(SqlConnection conn, SqlTransaction tran, string table, string keyColumn, int id)
        {
            string from = Name(table);
            string key = Name(keyColumn);
            object value;
            using (SqlCommand cmd = new SqlCommand("SELECT SyncGuid FROM " + from + " WHERE " + key + " = @ID", conn, tran))
            {
                cmd.Parameters.AddWithValue("@ID", id);
                value = cmd.ExecuteScalar();
            }
            if (value == null)
            {
                return Guid.Empty;
            }
            if (value != DBNull.Value && Convert.ToString(value).Length > 0)
            {
                return value is Guid ? (Guid)value : new Guid(Convert.ToString(value));
            }
            Guid guid = Guid.NewGuid();
            using (SqlCommand cmd = new SqlCommand("UPDATE " + from + " SET SyncGuid = @SyncGuid WHERE " + key + " = @ID", conn, tran))
            {
                cmd.Parameters.AddWithValue("@SyncGuid", guid);
                cmd.Parameters.AddWithValue("@ID", id);
                cmd.ExecuteNonQuery();
            }
            return guid;
        }

        /// <summary>A table or column name, bracketed; only letters, digits and '_' are allowed in it.</summary>
        private static string Name(string name)
        {
            string bare = (name ?? string.Empty).Trim().TrimStart('[').TrimEnd(']');
            if (bare.Length == 0)
            {
                throw new ArgumentException("A table or column name is required.");
            }
            foreach (char c in bare)
            {
                if (!char.IsLetterOrDigit(c) && c != '_')
                {
                    throw new ArgumentException("Not a table or column name: " + name);
                }
            }
            return "[" + bare + "]";
        }
    }
}

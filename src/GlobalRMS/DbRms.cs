using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace GlobalRMS
{
    /// <summary>
    /// The open session of the store database and its data-access objects: Session (connection
    /// strings, store, user), DO (the CommandXxx classes), Select (the list engine), MaskGenerator.
    /// MELDADEX.RMSPOP.DB.DataAccess hands its members on to these, so both paths reach the same
    /// objects.
    /// </summary>
    public static class DbRms
    {
        private static readonly DbCommands _do = new DbCommands();
        private static readonly DbSelect _select = new DbSelect();
        private static readonly DbMaskGenerator _maskGenerator = new DbMaskGenerator();

        /// <summary>The open session; null until OpenSession.</summary>
        public static DbSession Session { get; private set; }

        public static DbCommands DO
        {
            get { return _do; }
        }

        public static DbSelect Select
        {
            get { return _select; }
        }

        public static DbMaskGenerator MaskGenerator
        {
            get { return _maskGenerator; }
        }

        /// <summary>How a new database file grows.</summary>
        public enum FileGrowth
        {
            InMegabytes = 0,
            InPercent = 1
        }

        /// <summary>Whether a new database file has a size limit.</summary>
        public enum MaximumFileSize
        {
            Unrestricted = 0,
            RestrictedTo = 1
        }

        /// <summary>Makes session the open session and reads its store record.</summary>
        public static void OpenSession(DbSession session)
        {
            if (session == null) throw new ArgumentNullException("session");
            session.LoadStore();
            Session = session;
        }

        /// <summary>
        /// The number of other rows of table (ID other than id) whose column holds value: 0 when
        /// the code is unique.
        /// </summary>
        public static int CheckTableCode(string table, string column, string value, SqlConnection connection, SqlTransaction transaction, int id)
        {
            string sql = "SELECT COUNT(*) FROM " + Name(table) + " WHERE " + Name(column) + " = @Value AND ID <> @ID";
            return Convert.ToInt32(Scalar(connection, transaction, sql,
                new SqlParameter("@Value", (object)value ?? DBNull.Value), new SqlParameter("@ID", id)));
        }

        /// <summary>
        /// True when no row of table refers to id in any of the columns (the record may be
        /// deleted). Opens the connection when it is closed and leaves it open.
        /// </summary>
        public static bool TestRelation(SqlConnection connection, string table, SqlTransaction transaction, int id, string[] columns)
        {
            if (columns == null || columns.Length == 0) return true;
            StringBuilder where = new StringBuilder();
            foreach (string c in columns)
            {
                if (where.Length > 0) where.Append(" OR ");
                where.Append(Name(c)).Append(" = @ID");
            }
            string sql = "SELECT COUNT(*) FROM " + Name(table) + " WHERE " + where;
            return Convert.ToInt32(Scalar(connection, transaction, sql, new SqlParameter("@ID", id))) == 0;
        }

        private static object Scalar(SqlConnection connection, SqlTransaction transaction, string sql, params SqlParameter[] ps)
        {
            if (connection == null) throw new ArgumentNullException("connection");
            if (connection.State != ConnectionState.Open) connection.Open();
            using (SqlCommand cmd = new SqlCommand(sql, connection))
            {
                if (transaction != null) cmd.Transaction = transaction;
                foreach (SqlParameter p in ps) cmd.Parameters.Add(p);
                object o = cmd.ExecuteScalar();
                return o == null || o == DBNull.Value ? 0 : o;
            }
        }

        /// <summary>A table or column name as a bracketed identifier.</summary>
        private static string Name(string name)
        {
            if (string.IsNullOrEmpty(name)) throw new ArgumentException("A table or column name is needed.");
            return "[" + name.Trim().TrimStart('[').TrimEnd(']').Replace("]", "]]") + "]";
        }
    }
}

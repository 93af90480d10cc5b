/*
 * Wraps ADO.NET calls. A private builder opens the connection if it is not open, creates a command
 * of the given type and attaches the non-null parameters. The three public methods run that
 * command as a non-query, as a filled DataSet or as a reader. Only ExecuteDataset creates and
 * disposes its own connection; the other two leave the caller's connection open.
 */
using System.Data;
using System.Data.SqlClient;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>Runs one statement on a connection (opened when closed) or a connection string.</summary>
    public static class SqlHelper
    {
        public static int ExecuteNonQuery(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] parameters)
        {
            using (SqlCommand cmd = Command(connection, commandType, commandText, parameters))
            {
                // Returns the number of rows affected, or -1 when the statement reports none.
                return cmd.ExecuteNonQuery();
            }
        }

        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params SqlParameter[] parameters)
        {
            using (SqlConnection cn = new SqlConnection(connectionString))
            {
                DataSet ds = new DataSet();
                using (SqlCommand cmd = Command(cn, commandType, commandText, parameters))
                {
                    // Command has already opened cn, so Fill leaves it open, and the using block
                    // closes it when it disposes cn.
                    new SqlDataAdapter(cmd).Fill(ds);
                }
                return ds;
            }
        }

        /// <summary>The reader of the statement; the caller closes it (the connection stays open).</summary>
        public static SqlDataReader ExecuteReader(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] parameters)
        {
            SqlCommand cmd = Command(connection, commandType, commandText, parameters);
            return cmd.ExecuteReader();
        }

        private static SqlCommand Command(SqlConnection connection, CommandType commandType, string commandText, SqlParameter[] parameters)
        {
            // Any state other than Open leads to Open(), so a closed connection is opened here and
            // stays open after the call; the caller must close it.
            if (connection.State != ConnectionState.Open) connection.Open();
            SqlCommand cmd = new SqlCommand(commandText, connection);
            cmd.CommandType = commandType;
            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    // Null entries in the parameter array are skipped instead of being added.
                    if (p != null) cmd.Parameters.Add(p);
                }
            }
            return cmd;
        }
    }
}

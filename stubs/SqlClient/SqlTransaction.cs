// Stands in for SQL Server's client (System.Data.SqlClient) over SQLite (Mono.Data.Sqlite):
// a local transaction of one SqlConnection (a SQLite transaction, or a savepoint inside the one
// another SqlConnection of the same thread and database holds).
namespace System.Data.SqlClient
{
    public sealed class SqlTransaction : IDisposable
    {
        private SqlConnection connection;

        internal SqlTransaction(SqlConnection connection)
        {
            this.connection = connection;
        }

        internal bool Active { get; set; }

        internal string Savepoint { get; set; }

        /// <summary>The connection, or null once the transaction has ended.</summary>
        public SqlConnection Connection
        {
            get { return Active ? connection : null; }
        }

        public void Commit()
        {
            End(true);
        }

        public void Rollback()
        {
            End(false);
        }

        private void End(bool commit)
        {
            if (connection == null)
            {
                throw new InvalidOperationException("This SqlTransaction has completed; it is no longer usable.");
            }
            // ended already by the outer transaction it was a savepoint of: nothing is left to do
            if (Active && connection.Session != null)
            {
                try
                {
                    connection.Session.End(this, commit);
                }
                catch (Mono.Data.Sqlite.SqliteException e)
                {
                    throw new SqlException((commit ? "COMMIT" : "ROLLBACK") + " failed: " + e.Message, e);
                }
            }
            Active = false;
            connection = null;
        }

        /// <summary>As SQL Server's: a transaction neither committed nor rolled back is rolled back.</summary>
        public void Dispose()
        {
            if (connection != null && Active)
            {
                Rollback();
            }
        }
    }
}

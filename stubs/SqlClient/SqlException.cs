// Stands in for SQL Server's client (System.Data.SqlClient) over SQLite (Mono.Data.Sqlite):
// the error a statement raises; the message names the statement.
using System.Data.Common;

namespace System.Data.SqlClient
{
    [Serializable]
    public sealed class SqlException : DbException
    {
        internal SqlException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}

/*
 * Reads one ReasonCode row by ID into a DataSet table named ReasonCode, and inserts, updates or
 * deletes rows from a Hashtable of column values. Reads take an open connection, while writes take
 * the caller's transaction, so the caller decides when to commit or roll back.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>Reason codes (ReasonCode: ID, Code, Description, Type, StartDate, EndDate).</summary>
    public class CommandReasonCode : CommandBase
    {
        public DataSet SelectReasonCode(SqlConnection conn, int id)
        {
            return Fill(conn, "SELECT ID, Code, Description, Type, StartDate, EndDate FROM ReasonCode WHERE ID = @ID",
                "ReasonCode", P("@ID", id));
        }

        public int UpdateReasonCode(SqlTransaction tran, Hashtable hsReasonCode)
        {
            return Update(tran, "ReasonCode", hsReasonCode, "ID");
        }

        public int InsertReasonCode(SqlTransaction tran, Hashtable hsReasonCode)
        {
            return Insert(tran, "ReasonCode", hsReasonCode);
        }

        public int DeleteReasonCode(SqlTransaction tran, int id)
        {
            return Delete(tran, "ReasonCode", "ID", id);
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        /// <summary>
        /// Created once with each DbCommands object, so callers reach these commands through that
        /// one instance.
        /// </summary>
        public DO.CommandReasonCode CommandReasonCode { get; } = new DO.CommandReasonCode();
    }
}

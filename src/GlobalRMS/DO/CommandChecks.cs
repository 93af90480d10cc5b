/*
 * Reads and writes Checks rows through the CommandBase helpers, and DbCommands exposes one shared
 * instance as CommandChecks. Writes run in the caller's transaction and key on ID; Insert leaves
 * ID out and returns the new identity.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>The check list (Checks: ID, LookupCode, AccountName, StatusCode).</summary>
    public class CommandChecks : CommandBase
    {
        public DataSet SelectChecks(SqlConnection conn, int id)
        {
            return Fill(conn, "SELECT ID, LookupCode, AccountName, StatusCode FROM Checks WHERE ID = @ID",
                "Checks", P("@ID", id));
        }

        /// <summary>True when another check already has this account number (LookupCode).</summary>
        public bool DuplicateAccNo(SqlConnection conn, int id, string lookupCode)
        {
            // The check with the given ID is left out, so keeping its own account number is not a
            // duplicate. A null lookupCode is sent as NULL, which matches no row.
            return Exists(conn, "SELECT TOP 1 ID FROM Checks WHERE LookupCode = @LookupCode AND ID <> @ID",
                P("@LookupCode", lookupCode), P("@ID", id));
        }

        public int UpdateCheck(SqlTransaction tran, Hashtable hsChecks)
        {
            return Update(tran, "Checks", hsChecks, "ID");
        }

        public int InsertCheck(SqlTransaction tran, Hashtable hsChecks)
        {
            return Insert(tran, "Checks", hsChecks);
        }

        public int DeleteCheck(SqlTransaction tran, int id)
        {
            return Delete(tran, "Checks", "ID", id);
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandChecks CommandChecks { get; } = new DO.CommandChecks();
    }
}

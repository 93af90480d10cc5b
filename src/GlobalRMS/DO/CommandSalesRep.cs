/*
 * Reads one SalesRep row by ID and writes SalesRep rows from Hashtables within the caller's
 * transaction. Deleting a rep also clears its SalesRepExt rows in that same transaction.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>Sales representatives (SalesRep).</summary>
    public class CommandSalesRep : CommandBase
    {
        public DataSet SelectSalesRep(SqlConnection conn, int id)
        {
            return Fill(conn,
                "SELECT ID, HQID, LastUpdated, Number, StoreID, Name, PercentOfSale, PercentOfProfit, FixedRate, " +
                "EmailAddress, Telephone, SyncGuid FROM SalesRep WHERE ID = @ID",
                "SalesRep", P("@ID", id));
        }

        public int UpdateSalesRep(SqlTransaction tran, Hashtable hsSalesRep)
        {
            return Update(tran, "SalesRep", hsSalesRep, "ID");
        }

        public int InsertSalesRep(SqlTransaction tran, Hashtable hsSalesRep)
        {
            return Insert(tran, "SalesRep", hsSalesRep);
        }

        public int DeleteSalesRep(SqlTransaction tran, int id)
        {
            // SalesRepExt rows go first, in the same transaction, so no extension row is left
            // pointing at a removed rep. Only the result of the SalesRep delete is returned.
            Delete(tran, "SalesRepExt", "SalesRepId", id);
            return Delete(tran, "SalesRep", "ID", id);
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandSalesRep CommandSalesRep { get; } = new DO.CommandSalesRep();
    }
}

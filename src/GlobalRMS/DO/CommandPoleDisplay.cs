/*
 * Selects one pole display message by ID and inserts, updates or deletes message rows, handing
 * table names and parameters to the CommandBase helpers. The select reads on an open connection;
 * writes join the caller's transaction.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>Pole display messages (PoleDisplayMessage).</summary>
    public class CommandPoleDisplay : CommandBase
    {
        public DataSet SelectPoleDisplay(SqlConnection conn, int id)
        {
            // The columns are listed by name, so the DataSet holds both message lines' settings in
            // this order, whatever the table's own column order.
            return Fill(conn,
                "SELECT ID, Description, StoreID, MessageLine1, EffectLine1, UpdateRateLine1, DateAndTimeLine1, " +
                "ScrollChangeSizeLine1, MessageLine2, EffectLine2, UpdateRateLine2, DateAndTimeLine2, ScrollChangeSizeLine2 " +
                "FROM PoleDisplayMessage WHERE ID = @ID",
                "PoleDisplayMessage", P("@ID", id));
        }

        public int UpdatePoleDisplay(SqlTransaction tran, Hashtable hsPoleDisplayMessage)
        {
            return Update(tran, "PoleDisplayMessage", hsPoleDisplayMessage, "ID");
        }

        public int InsertPoleDisplay(SqlTransaction tran, Hashtable hsPoleDisplayMessage)
        {
            return Insert(tran, "PoleDisplayMessage", hsPoleDisplayMessage);
        }

        public int DeletePoleDisplay(SqlTransaction tran, int id)
        {
            return Delete(tran, "PoleDisplayMessage", "ID", id);
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandPoleDisplay CommandPoleDisplay { get; } = new DO.CommandPoleDisplay();
    }
}

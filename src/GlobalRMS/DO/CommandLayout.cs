/*
 * Selects, inserts, updates and deletes rows of the Layout table. Reads use an open connection and
 * writes use the caller's transaction, and DbCommands holds one instance of it.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>Layout rows.</summary>
    public class CommandLayout : CommandBase
    {
        public DataSet SelectLayout(SqlConnection conn, int id)
        {
            return Fill(conn, "SELECT * FROM Layout WHERE ID = @ID", "Layout", P("@ID", id));
        }

        /// <summary>True when another row already has this Name.</summary>
        public bool SelectDuplicateName(SqlConnection conn, int id, string value)
        {
            // The row with @ID is excluded, so a layout saved under its own unchanged name does
            // not count as a duplicate; for a new layout, pass an ID that no row has.
            return Exists(conn, "SELECT TOP 1 ID FROM Layout WHERE [Name] = @Value AND ID <> @ID", P("@Value", value), P("@ID", id));
        }

        public int UpdateLayout(SqlTransaction tran, Hashtable hs)
        {
            return Update(tran, "Layout", hs, "ID");
        }

        public int InsertLayout(SqlTransaction tran, Hashtable hs)
        {
            return Insert(tran, "Layout", hs);
        }

        public int DeleteLayout(SqlTransaction tran, int id)
        {
            return Delete(tran, "Layout", "ID", id);
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandLayout CommandLayout { get; } = new DO.CommandLayout();
    }
}

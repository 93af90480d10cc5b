/*
 * Reads, duplicate-checks and writes Panel rows through the CommandBase helpers: reads on an open
 * connection, writes inside the caller's transaction.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>Panel rows.</summary>
    public class CommandPanel : CommandBase
    {
        public DataSet SelectPanel(SqlConnection conn, int id)
        {
            // SELECT * returns every column, so the DataSet's columns follow the table's schema.
            return Fill(conn, "SELECT * FROM Panel WHERE ID = @ID", "Panel", P("@ID", id));
        }

        /// <summary>True when another row already has this Name.</summary>
        public bool SelectDuplicateName(SqlConnection conn, int id, string value)
        {
            // ID <> @ID skips the row being edited, so saving panel 4 under its own name is no
            // duplicate; an id that matches no row checks the name against all rows.
            return Exists(conn, "SELECT TOP 1 ID FROM Panel WHERE [Name] = @Value AND ID <> @ID", P("@Value", value), P("@ID", id));
        }

        public int UpdatePanel(SqlTransaction tran, Hashtable hs)
        {
            return Update(tran, "Panel", hs, "ID");
        }

        public int InsertPanel(SqlTransaction tran, Hashtable hs)
        {
            return Insert(tran, "Panel", hs);
        }

        public int DeletePanel(SqlTransaction tran, int id)
        {
            return Delete(tran, "Panel", "ID", id);
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandPanel CommandPanel { get; } = new DO.CommandPanel();
    }
}

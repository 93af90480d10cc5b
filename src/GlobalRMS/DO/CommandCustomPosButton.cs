/*
 * Reads and writes the CustomButtons table through the CommandBase helpers. Reads run on a
 * connection, and writes run in the caller's transaction, so a save commits or rolls back together
 * with the caller's other work.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>Custom POS buttons (CustomButtons).</summary>
    public class CommandCustomPosButton : CommandBase
    {
        public DataSet SelectCustomPOSButton(SqlConnection conn, int id)
        {
            return Fill(conn,
                "SELECT ID, Number, Caption, Command, Description, Picture, Style, MaskColor, UseMask " +
                "FROM CustomButtons WHERE ID = @ID",
                "CustomButtons", P("@ID", id));
        }

        /// <summary>True when another button already has this number.</summary>
        public bool SelectDuplicateNumber(SqlConnection conn, int id, int number)
        {
            // The button's own ID is excluded, so re-saving a button with an unchanged number does
            // not count as a duplicate of itself.
            return Exists(conn, "SELECT TOP 1 ID FROM CustomButtons WHERE Number = @Number AND ID <> @ID",
                P("@Number", number), P("@ID", id));
        }

        public int UpdateCustomPosButton(SqlTransaction tran, Hashtable hs)
        {
            // The Hashtable's keys are the column values to write, and "ID" names the key column
            // that picks the row.
            return Update(tran, "CustomButtons", hs, "ID");
        }

        public int InsertCustomPosButton(SqlTransaction tran, Hashtable hs)
        {
            return Insert(tran, "CustomButtons", hs);
        }

        public int DeleteCustomPosButton(SqlTransaction tran, int id)
        {
            return Delete(tran, "CustomButtons", "ID", id);
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        /// <summary>
        /// Each DbCommands instance gets one instance of this class, created with it and exposed
        /// read-only.
        /// </summary>
        public DO.CommandCustomPosButton CommandCustomPosButton { get; } = new DO.CommandCustomPosButton();
    }
}

/*
 * Reads and writes two kinds of item settings, ItemMessage rows and ItemTax rows, and lists the
 * Tax table. Lookups and duplicate checks run on an open connection, while inserts, updates and
 * deletes take a SqlTransaction so a caller can group them. Each duplicate check returns true when
 * a row with a different ID already holds the value. That lets the same check run before saving
 * either a new row or an edited one.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>Item messages (ItemMessage) and item tax groups (ItemTax, Tax).</summary>
    public class CommandItemMessage : CommandBase
    {
        public DataSet SelectItemMessage(SqlConnection conn, int id)
        {
            // SELECT * returns whatever columns the table has, and an unknown ID gives no rows.
            return Fill(conn, "SELECT * FROM ItemMessage WHERE ID = @ID", "ItemMessage", P("@ID", id));
        }

        /// <summary>All item messages (ID, HQID, Title, Message, AgeLimit) by title.</summary>
        public DataSet SelectItemMessageList(SqlConnection conn)
        {
            return Fill(conn, "SELECT ID, HQID, Title, Message, AgeLimit FROM ItemMessage ORDER BY Title", "ItemMessage");
        }

        public bool SelectDuplicateTitle(SqlConnection conn, int id, string title)
        {
            // Comparing ID with <> @ID lets an edited message keep its own title; for a new
            // message, pass an ID that no row has.
            return Exists(conn, "SELECT TOP 1 ID FROM ItemMessage WHERE Title = @Title AND ID <> @ID",
                P("@Title", title), P("@ID", id));
        }

        public int UpdateItemMessage(SqlTransaction tran, Hashtable hsMessage)
        {
            return Update(tran, "ItemMessage", hsMessage, "ID");
        }

        public int InsertItemMessage(SqlTransaction tran, Hashtable hsMessage)
        {
            return Insert(tran, "ItemMessage", hsMessage);
        }

        public int DeleteItemMessage(SqlTransaction tran, int messageID)
        {
            return Delete(tran, "ItemMessage", "ID", messageID);
        }

        public DataSet SelectItemTax(SqlConnection conn, int id)
        {
            return Fill(conn, "SELECT * FROM ItemTax WHERE ID = @ID", "ItemTax", P("@ID", id));
        }

        public bool SelectDuplicateTaxCode(SqlConnection conn, int id, string code)
        {
            // Code and description are checked by separate queries, so a caller can tell which of
            // the two clashes.
            return Exists(conn, "SELECT TOP 1 ID FROM ItemTax WHERE Code = @Code AND ID <> @ID",
                P("@Code", code), P("@ID", id));
        }

        public bool SelectDuplicateTaxDescription(SqlConnection conn, int id, string description)
        {
            return Exists(conn, "SELECT TOP 1 ID FROM ItemTax WHERE Description = @Description AND ID <> @ID",
                P("@Description", description), P("@ID", id));
        }

        public int UpdateItemTax(SqlTransaction tran, Hashtable hsItemTax)
        {
            return Update(tran, "ItemTax", hsItemTax, "ID");
        }

        public int InsertItemTax(SqlTransaction tran, Hashtable hsItemTax)
        {
            return Insert(tran, "ItemTax", hsItemTax);
        }

        public int DeleteItemTax(SqlTransaction tran, int taxID)
        {
            return Delete(tran, "ItemTax", "ID", taxID);
        }

        /// <summary>The sales taxes (ID, HQID, Code, Description, Percentage, FixedAmount) by description.</summary>
        public DataTable SelectTax(SqlConnection conn)
        {
            // Unlike the other selects here, this returns a DataTable from the Table helper rather
            // than a DataSet.
            return Table(conn, "SELECT ID, HQID, Code, Description, Percentage, FixedAmount FROM Tax ORDER BY Description", "Tax");
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandItemMessage CommandItemMessage { get; } = new DO.CommandItemMessage();
    }
}

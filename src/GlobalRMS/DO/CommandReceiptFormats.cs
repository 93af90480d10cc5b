/*
 * Reads a receipt format by ID, checks whether a title is already taken, and writes ReceiptFormat
 * rows from Hashtables inside the caller's transaction. The title check takes a connection rather
 * than the transaction, so it reads outside any write the caller has open.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>Receipt formats (ReceiptFormat: title, description and one template per receipt kind).</summary>
    public class CommandReceiptFormats : CommandBase
    {
        public DataSet SelectReceiptFormats(SqlConnection conn, int id)
        {
            return Fill(conn,
                "SELECT ID, Title, Description, TemplateCancel, TemplateDrop, TemplateLayaway, TemplatePayment, " +
                "TemplatePayout, TemplateQuote, TemplateReport, TemplateSale, TemplateWorkOrder, StoreID " +
                "FROM ReceiptFormat WHERE ID = @ID",
                "ReceiptFormat", P("@ID", id));
        }

        /// <summary>True when another receipt format already has this title.</summary>
        public bool IsDuplicateTitle(SqlConnection conn, string title, int id)
        {
            // ID <> @ID leaves out the format being edited, so saving it under its own title is
            // not a duplicate; for a new format, an ID that matches no row makes every row with
            // the same title count.
            return Exists(conn, "SELECT TOP 1 ID FROM ReceiptFormat WHERE Title = @Title AND ID <> @ID",
                P("@Title", title), P("@ID", id));
        }

        public int UpdateReceiptFormats(SqlTransaction tran, Hashtable hsReceiptFormat)
        {
            return Update(tran, "ReceiptFormat", hsReceiptFormat, "ID");
        }

        public int InsertReceiptFormats(SqlTransaction tran, Hashtable hsReceiptFormat)
        {
            return Insert(tran, "ReceiptFormat", hsReceiptFormat);
        }

        public int DeleteReceiptFormats(SqlTransaction tran, int id)
        {
            return Delete(tran, "ReceiptFormat", "ID", id);
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        /// <summary>
        /// Created once with each DbCommands object and shared through that instance.
        /// </summary>
        public DO.CommandReceiptFormats CommandReceiptFormats { get; } = new DO.CommandReceiptFormats();
    }
}

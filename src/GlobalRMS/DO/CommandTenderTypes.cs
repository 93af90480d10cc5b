/*
 * Reads and writes Tender rows and their TenderDenomination children, and totals tender entries
 * for a batch. Denominations are written one row at a time, each by its own ID. DeleteTenderTypes
 * removes all of a tender's denominations before the tender itself, both in the caller's
 * transaction. SelectTenderDescription is the only read that returns a DataTable rather than a
 * DataSet.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>Tender types (Tender) and their denominations (TenderDenomination: ID, TenderID, Description, Value).</summary>
    public class CommandTenderTypes : CommandBase
    {
        public DataSet SelectTenderTypes(SqlConnection conn, int id)
        {
            return Fill(conn,
                "SELECT ID, HQID, Code, Description, PreventOverTendering, VerificationType, VerifyViaEDC, " +
                "AdditionalDetailType, PrinterValidation, ValidationLine1, ValidationLine2, ValidationLine3, GLAccount, " +
                "ScanCode, RoundToValue, MaximumAmount, DoNotPopCashDrawer, CurrencyID, DisplayOrder, ValidationMask, " +
                "SignatureRequired, AllowMultipleEntries, DebitSurcharge, SupportCashBack, CashBackLimit, CashBackFee, " +
                "Inactive FROM Tender WHERE ID = @ID",
                "Tender", P("@ID", id));
        }

        /// <summary>The denominations of one tender, by value.</summary>
        public DataSet SelectTenderDennominations(SqlConnection conn, int tenderID)
        {
            // Ordering by Value and then ID keeps denominations with equal values in a stable
            // order.
            return Fill(conn,
                "SELECT ID, TenderID, Description, Value FROM TenderDenomination WHERE TenderID = @TenderID " +
                "ORDER BY Value, ID",
                "TenderDenomination", P("@TenderID", tenderID));
        }

        /// <summary>
        /// The tenders taken in one batch: tender ID and description, how many entries and their
        /// total amount, by description.
        /// </summary>
        public DataTable SelectTenderDescription(SqlConnection conn, int batchNumber)
        {
            // The INNER JOIN drops entries whose TenderID matches no Tender row, and a tender with
            // no entries in the batch gives no row. For example, three entries of 10, 20 and 5 on
            // one tender yield EntryCount 3 and Amount 35.
            return Table(conn,
                "SELECT T.ID, T.Description, COUNT(TE.ID) AS EntryCount, SUM(TE.Amount) AS Amount " +
                "FROM TenderEntry TE INNER JOIN Tender T ON T.ID = TE.TenderID " +
                "WHERE TE.BatchNumber = @BatchNumber GROUP BY T.ID, T.Description ORDER BY T.Description",
                "TenderEntry", P("@BatchNumber", batchNumber));
        }

        public int UpdateTenderTypes(SqlTransaction tran, Hashtable hsTenderTypes)
        {
            return Update(tran, "Tender", hsTenderTypes, "ID");
        }

        public int InsertTenderTypes(SqlTransaction tran, Hashtable hsTenderTypes)
        {
            return Insert(tran, "Tender", hsTenderTypes);
        }

        /// <summary>Deletes the tender together with its denominations.</summary>
        public int DeleteTenderTypes(SqlTransaction tran, int tenderID)
        {
            // Child rows are removed first, keyed on TenderID, so the tender row is deleted only
            // after nothing in TenderDenomination refers to it. The method returns the result of
            // the Tender delete alone.
            Delete(tran, "TenderDenomination", "TenderID", tenderID);
            return Delete(tran, "Tender", "ID", tenderID);
        }

        public int UpdateTenderDenomination(SqlTransaction tran, Hashtable hsTenderDenomination)
        {
            return Update(tran, "TenderDenomination", hsTenderDenomination, "ID");
        }

        public int InsertTenderDenominations(SqlTransaction tran, Hashtable hsTenderDenomination)
        {
            return Insert(tran, "TenderDenomination", hsTenderDenomination);
        }

        /// <summary>Deletes one denomination by its ID.</summary>
        public int DeleteTenderDenomination(SqlTransaction tran, int id)
        {
            // Keyed on the denomination's own ID, unlike the TenderID delete in DeleteTenderTypes.
            return Delete(tran, "TenderDenomination", "ID", id);
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandTenderTypes CommandTenderTypes { get; } = new DO.CommandTenderTypes();
    }
}

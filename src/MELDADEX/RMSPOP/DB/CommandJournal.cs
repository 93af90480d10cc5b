/*
 * Static helpers that run journal queries on a connection the caller supplies; no method here
 * closes or disposes it. Each public method builds a parameterized command through P and Command.
 * It then either fills a DataSet through Fill, whose first table always exists and carries the
 * requested name, or reads one integer through ScalarInt, where no row gives 0. Transaction
 * numbers arrive as strings and pass through ToNumber before they are compared with ReferenceID.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SelneRia.POS.Core.Shared.Enumerations;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// The electronic journal (Journal: one row per receipt, ReferenceID = transaction number)
    /// and the batches it belongs to.
    /// </summary>
    public static class CommandJournal
    {
        private static SqlParameter P(string name, object value)
        {
            // A parameter whose Value is null counts as not supplied, so null is sent as
            // DBNull.Value to reach SQL as NULL.
            return new SqlParameter(name, value ?? DBNull.Value);
        }

        private static SqlCommand Command(SqlConnection conn, string sql, params SqlParameter[] ps)
        {
            SqlCommand cmd = new SqlCommand(sql, conn);
            foreach (SqlParameter p in ps)
            {
                // Only the name and value are copied, so the SqlParameter objects from P are never
                // attached themselves; AddWithValue infers the SQL type from the value.
                cmd.Parameters.AddWithValue(p.ParameterName, p.Value);
            }
            return cmd;
        }

        private static DataSet Fill(SqlConnection conn, string sql, string tableName, params SqlParameter[] ps)
        {
            DataSet ds = new DataSet();
            using (SqlCommand cmd = Command(conn, sql, ps))
            {
                new SqlDataAdapter(cmd).Fill(ds);
            }
            // A query that returns no result set leaves Tables empty; the blank table keeps
            // Tables[0] valid for the rename and for callers.
            if (ds.Tables.Count == 0)
            {
                ds.Tables.Add(new DataTable());
            }
            ds.Tables[0].TableName = tableName;
            return ds;
        }

        private static int ScalarInt(SqlConnection conn, string sql, params SqlParameter[] ps)
        {
            using (SqlCommand cmd = Command(conn, sql, ps))
            {
                object o = cmd.ExecuteScalar();
                // No row and a NULL result both give 0, which callers read as "none found".
                return o == null || o == DBNull.Value ? 0 : Convert.ToInt32(o);
            }
        }

        /// <summary>The newest batch that is still open (Status 0), 0 when none is.</summary>
        public static int GetOpenBatchNumber(SqlConnection conn)
        {
            // Status 0 marks an open batch; sorting descending with TOP 1 picks the highest open
            // batch number.
            return ScalarInt(conn, "SELECT TOP 1 BatchNumber FROM Batch WHERE Status = 0 ORDER BY BatchNumber DESC");
        }

        /// <summary>The batch's journal entries with their cashier's and customer's names, oldest first.</summary>
        public static DataSet GetAllJournalsInBatch(SqlConnection conn, int batchNumber)
        {
            return Fill(conn,
                "SELECT J.ID, J.BatchNumber, J.StoreID, J.ReferenceID, J.TransactionType, J.Time, J.Description, " +
                "J.ReceiptText, J.ReceiptCompressed, ISNULL(CA.Name, N'') AS CashierName, " +
                "LTRIM(RTRIM(ISNULL(C.FirstName, N'') + N' ' + ISNULL(C.LastName, N''))) AS CustomerName " +
                "FROM Journal J LEFT JOIN [Transaction] T ON T.TransactionNumber = J.ReferenceID AND T.BatchNumber = J.BatchNumber " +
                "LEFT JOIN Cashier CA ON CA.ID = T.CashierID LEFT JOIN Customer C ON C.ID = T.CustomerID " +
                "WHERE J.BatchNumber = @BatchNumber ORDER BY J.Time, J.ID",
                "Journal", P("@BatchNumber", batchNumber));
        }

        /// <summary>The newest journal entry for this transaction number, 0 when none.</summary>
        public static int GetJournalIDByTransactionNumber(SqlConnection conn, string transactionNumber)
        {
            // ToNumber lets a numeric text such as "42" be compared as the int 42.
            return ScalarInt(conn, "SELECT TOP 1 ID FROM Journal WHERE ReferenceID = @ReferenceID ORDER BY ID DESC",
                P("@ReferenceID", ToNumber(transactionNumber)));
        }

        /// <summary>The newest sales journal entry for this transaction number, 0 when none.</summary>
        public static int GetJournalIDByTransactionNumberAndTransactionType(SqlConnection conn, string transactionNumber)
        {
            // Sales entries only, so a newer entry of another type for the same number is passed
            // over.
            return ScalarInt(conn,
                "SELECT TOP 1 ID FROM Journal WHERE ReferenceID = @ReferenceID AND TransactionType = @TransactionType ORDER BY ID DESC",
                P("@ReferenceID", ToNumber(transactionNumber)), P("@TransactionType", (int)TransactionType.Sales));
        }

        /// <summary>The tenders of the journal entry's transaction (ID, Description, Amount, account holder, bank, serial, state, license, signature).</summary>
        public static DataTable GetTenderInfo(SqlConnection conn, int journalID)
        {
            DataSet ds = Fill(conn,
                "SELECT TE.ID, ISNULL(T.Description, TE.Description) AS Description, TE.AccountHolder, TE.Amount, " +
                "TE.AccountNumber, TE.BankNumber, TE.TransitNumber, TE.SerialNumber, TE.State, TE.License, TE.SignatureData " +
                "FROM Journal J INNER JOIN TenderEntry TE ON TE.TransactionNumber = J.ReferenceID AND TE.BatchNumber = J.BatchNumber " +
                "LEFT JOIN Tender T ON T.ID = TE.TenderID WHERE J.ID = @ID ORDER BY TE.ID",
                "TenderEntry", P("@ID", journalID));
            DataTable dt = ds.Tables[0];
            // A DataTable can belong to only one DataSet, so detaching it lets the caller add it
            // elsewhere.
            ds.Tables.Remove(dt);
            return dt;
        }

        private static object ToNumber(string transactionNumber)
        {
            int n;
            // "00042" parses to 42, while text that is not a whole number, such as "A-1", is
            // passed on unchanged as a string.
            return int.TryParse(transactionNumber, out n) ? (object)n : transactionNumber;
        }
    }
}

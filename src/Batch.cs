/*
 * Loads the journal entries of one batch from the RMS database into a list of borJournal objects,
 * exposed through Journals. LoadDefaultOpenBatch asks for the open batch number and, when it is
 * not zero, passes it to LoadJournals. LoadJournals fetches the batch's rows and converts each one
 * in the private DataSet overload. The two journal-ID lookups stand apart from the list: each
 * opens its own connection from the session connection string, runs one query and returns the
 * number it gets back.
 */
using System;

using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.DB;


namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Represents a Batch.
    /// </summary>
    /// 
    public class Batch
    {
        // Instance variables
        private List<borJournal> _journals;

        // Constructors
        /// <summary>
        /// Batch constructor
        /// </summary>
        public Batch()
        {
        }

        // Instance Properties
        /// <summary>
        /// Gets the list of journals
        /// </summary>
        public List<borJournal> Journals
        {
            // Null until the first load completes, so callers must check before iterating.
            get { return _journals; }
        }

        /// <summary>
        /// Load default open batch
        /// </summary>
        public void LoadDefaultOpenBatch()
        {
            using (SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                conn.Open();

                int batchNumber = CommandJournal.GetOpenBatchNumber(conn);
                // A batch number of zero means there is no open batch; nothing is loaded and
                // Journals keeps whatever it held before.
                if (batchNumber != 0)
                    LoadJournals(batchNumber);
            }
        }

        /// <summary>
        /// Loads the journals for the specified batch
        /// </summary>
        /// <param name="batchNumber">Batch number</param>
        public void LoadJournals(int batchNumber)
        {
            // A second connection is opened here even when called from LoadDefaultOpenBatch, whose
            // own connection stays open until this call returns.
            using(SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                conn.Open();

                DataSet jnlDataSet = CommandJournal.GetAllJournalsInBatch(conn, batchNumber);
                LoadJournals(jnlDataSet);
            }
        }

        /// <summary>
        /// Retrieve Journal Id
        /// </summary>
        /// <param name="transactionNumber">Transaction Number</param>
        public int GetActiveJournalId(string transactionNumber)
        {
            using (SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                conn.Open();

                int journalId = CommandJournal.GetJournalIDByTransactionNumber(conn, transactionNumber);
                return journalId;
            }
        }

        /// <summary>
        /// Retrieve Journal Id
        /// </summary>
        /// <param name="transactionNumber">Transaction Number</param>
        public int GetActiveJournalIdByTransactionNumberAndTransactionType(string transactionNumber)
        {
            using (SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                conn.Open();

                int journalId = CommandJournal.GetJournalIDByTransactionNumberAndTransactionType(conn, transactionNumber);
                return journalId;
            }
        }
        private void LoadJournals(DataSet dsJournal)
        {
            borJournal jnl = null;
            List<borJournal> journalList = new List<borJournal>();
            // Build the journal list
            foreach (DataRow dataRow in dsJournal.Tables[0].Rows)
            {
                // Convert.ToString turns a DBNull into an empty string, but the Int32, Int16 and
                // DateTime conversions throw on DBNull, so a null ID, ReferenceID, Time or
                // TransactionType aborts the whole load.
                jnl = new borJournal()
                {
                    BatchNumber = Convert.ToString(dataRow["BATCHNUMBER"]),
                    Cashier = Convert.ToString(dataRow["CashierName"]),
                    Customer = Convert.ToString(dataRow["CustomerName"]),
                    Number = Convert.ToInt32(dataRow["ID"]),
                    Date = Convert.ToDateTime(dataRow["Time"]),
                    ReceiptData = Convert.ToString(dataRow["ReceiptText"]),
                    ReceiptDataCompressed = Convert.ToString(dataRow["ReceiptCompressed"]),
                    TransactionNumber = Convert.ToInt32(dataRow["ReferenceID"]),
                    Register = Convert.ToString(dataRow["Description"]),
                    TranType = Convert.ToInt16(dataRow["TransactionType"])
                };

                journalList.Add(jnl);
            }
            // Assigned only after every row has converted, so a failure part way through leaves
            // the earlier list in place rather than a partial one.
            _journals = journalList;
        }
    }
}

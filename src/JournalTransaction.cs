/*
 * Builds the general-ledger journal entries for one batch of one store and returns the batch
 * totals dataset. Load pulls the store configuration (cached per instance), the batch totals,
 * accounting mappings, tender, tax, department and charge data through CommandGLAccount. It then
 * walks them section by section: mapped batch fields, tender open, close, over/short and received
 * amounts, taxes, department sales, cost and commission, charges, and rounding. Every entry is
 * made by GetTransactionEntry, which escapes the memo for XML output and stamps the currency code
 * that Load looked up. Entries are therefore only meaningful after Load has run, and each call
 * replaces the previous list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.RMSPOP.Forms
{
    public class JournalTransaction
    {
        /// <summary>
        /// Set by Load from the current culture before any entry is built and copied into every
        /// entry; null until the first Load.
        /// </summary>
        private string currencyCode;
        public JournalTransaction()
        {
        }

        public int StoreID { get; set; }

        public string TransactionID { get; set; }

        public bool VATEnabled { get; set; }

        public string Date { get; set; }

        public List<TransactionEntry> TransactionEntries { get; set; }

        /// <summary>
        /// Stays empty, or keeps the value from an earlier Load, when the requested store is not
        /// found in the configuration.
        /// </summary>
        public string CompanyName { get; set; } = string.Empty;

        public string VATDetailID { get; set; } = string.Empty;

        private CommandGLAccount command = new CommandGLAccount();
        /// <summary>
        /// Fetched on the first Load and reused by later calls on the same instance, even if they
        /// pass another connection.
        /// </summary>
        private IEnumerable<recStore> _storeConfig;
        /// <summary>
        /// Reads Rows[0] of the batch dataset, so the batch query must return at least one row or
        /// indexing throws. outputType 2 turns on XML escaping of memos. The entries go to
        /// TransactionEntries; the return value is only the raw batch dataset.
        /// </summary>
        public DataSet Load(int BatchNumber, int StoreID, SqlConnection con, int outputType)
        {
            var dsBatch = new DataSet();
            var dsAccounting = new DataSet();
            var dsBatchSaleCostCommission = new DataSet();
            var dsTenderOpenClose = new DataSet();
            var dsTaxTotal = new DataSet();
            var dsTotalSales = new DataSet();
            var dsTotalCharges = new DataSet(); //Charges
            var dsTaxRounding = new DataSet();

            // Get store's config
            if (_storeConfig == null)
                _storeConfig = command.GetStoreConfiguration(con);

            // Set store properties
            var storeRecord = _storeConfig.FirstOrDefault(s => s.StoreID == StoreID);
            // When no store matches, the store properties keep their earlier values and the
            // loading continues with the given StoreID.
            if (storeRecord != null)
            {
                this.StoreID = storeRecord.StoreID;
                VATDetailID = storeRecord.VATDetailID;
                // True only when the store's tax system is VAT; any other system leaves it false.
                VATEnabled = storeRecord.TaxSystem == APP.Core.Shared.Contracts.TaxSystemEnum.VAT;
                CompanyName = storeRecord.Name;
            }

            // A new list on every call, so entries from a previous Load on this instance are
            // dropped.
            TransactionEntries = new List<TransactionEntry>();
            dsBatch = command.GetBatch(con, BatchNumber, StoreID);
            dsAccounting = command.GetAccountingByStoreID(con, StoreID);
            dsBatchSaleCostCommission = command.GetBatchSaleCostCommission(con, BatchNumber, StoreID);
            dsTenderOpenClose = command.GetTenderOpenClose(con, BatchNumber, StoreID);
            dsTaxTotal = command.GetTaxTotals(con, BatchNumber, StoreID);
            dsTotalSales = command.GetTotalSales(con, BatchNumber, StoreID);
            dsTotalCharges = command.GetTotalCharges(con, BatchNumber, StoreID); //Charges
            dsTaxRounding = command.GetTaxRounding(con, StoreID);
            // The currency is looked up by the current UI culture's LCID, so the same batch can
            // carry a different currency code under another culture.
            currencyCode = command.GetCurrencyCode(con, CultureInfo.CurrentCulture.LCID);

            // Batch-level totals from the single batch row; sales, cost and commission gate the
            // department section below, and tax gates the tax section.
            var decSales = Convert.ToDecimal(dsBatch.Tables[0].Rows[0]["Sales"]);
            var decCost = Convert.ToDecimal(dsBatch.Tables[0].Rows[0]["CostOfGoods"]);
            var decAmtCommission = Convert.ToDecimal(dsBatch.Tables[0].Rows[0]["Commission"]);
            var decOpening = Convert.ToDecimal(dsBatch.Tables[0].Rows[0]["OpeningTotal"]);
            var decClosing = Convert.ToDecimal(dsBatch.Tables[0].Rows[0]["ClosingTotal"]);
            var decTotTax = Convert.ToDecimal(dsBatch.Tables[0].Rows[0]["Tax"]);

            var strCreditAccount = string.Empty;
            var strDebitAccount = string.Empty;

            //Load the table items

            #region "Table Header"

            foreach (DataRow rowAcc in dsAccounting.Tables[0].Rows)
            {
                // Each accounting row names a column of the batch row through FieldName; that
                // column's value becomes the amount, and zero values add no entry. Example:
                // FieldName "Tax" holding 12.50 yields an entry of 12.50 with IsSalesTax true, and
                // FieldName "Sales" sets IsSalesTotal instead.
                var fieldName = Convert.ToString(rowAcc["FieldName"]);

                if (!string.IsNullOrEmpty(fieldName))
                {
                    var fieldValue = Convert.ToDecimal(dsBatch.Tables[0].Rows[0][fieldName]);
                    if (fieldValue != 0)
                        TransactionEntries.Add(GetTransactionEntry(Convert.ToString(rowAcc["ID"]),
                               Convert.ToString(rowAcc["Description"]),
                               Convert.ToString(rowAcc["CreditAccount"]),
                               Convert.ToString(rowAcc["DebitAccount"]),
                               fieldValue,
                               outputType, fieldName == "Sales", fieldName == "Tax"));
                }
            }

            #endregion

            #region "Open Close"

            // Configuration
            var dictConfil = new List<Tuple<string, string, string, string, string>>();
            // Tuple items are, in order: credit account column, debit account column, entry ID
            // column, memo column and amount column of the tender dataset.
            dictConfil.Add(new Tuple<string, string, string, string, string>("CLOSE_CR", "CLOSE_DR", "CloseTransEntryID", "CLOSE_MEMO", "Close"));
            dictConfil.Add(new Tuple<string, string, string, string, string>("OPEN_CR", "OPEN_DR", "OpenTransEntryID", "OPEN_MEMO", "Open"));
            dictConfil.Add(new Tuple<string, string, string, string, string>("OVERSHORT_CR", "OVERSHORT_DR", "OverShortTransEntryID", "OVERSHORTMEMO", "OverShort"));
            dictConfil.Add(new Tuple<string, string, string, string, string>("OVER_CR", "OVER_DR", "OverTransEntryID", "OVERMEMO", "OverShort"));
            dictConfil.Add(new Tuple<string, string, string, string, string>("SHORT_CR", "SHORT_DR", "ShortTransEntryID", "SHORTMEMO", "OverShort"));

            // When any tender has a positive OverShort, Received goes just before the last entry,
            // giving CLOSE, OPEN, OVERSHORT, OVER, Received, SHORT; otherwise it is appended after
            // SHORT. This order is the order the entries are added.
            var isOverShortValid = dsTenderOpenClose.Tables[0].AsEnumerable().Any(rw => rw.Field<decimal>("OverShort") > 0);
            if (isOverShortValid)
                dictConfil.Insert(dictConfil.Count - 1, new Tuple<string, string, string, string, string>("Received_CR", "Received_DR", "ReceivedTransEntryID", "ReceivedTMEMO", ""));
            else
                dictConfil.Add(new Tuple<string, string, string, string, string>("Received_CR", "Received_DR", "ReceivedTransEntryID", "ReceivedTMEMO", ""));

            // Rounding state collects across all tender rows; when several rows have a positive
            // RoundToValue, the last one read wins.
            decimal fieldValueVal = 0;
            bool isRoundAccValid = false;
            decimal roundingVal = 0;

            // The outer loop runs per entry kind and the inner loop per tender, so entries come
            // out grouped by kind, then by tender.
            foreach (var newfieldValueConfig in dictConfil)
            {
                foreach (DataRow datasetRow in dsTenderOpenClose.Tables[0].Rows)
                {
                    strCreditAccount = Convert.ToString(datasetRow[newfieldValueConfig.Item1]);
                    strDebitAccount = Convert.ToString(datasetRow[newfieldValueConfig.Item2]);

                    // A tender row adds no entry for this kind when both its credit and debit
                    // account columns are empty.
                    if (!string.IsNullOrEmpty(strCreditAccount) || !string.IsNullOrEmpty(strDebitAccount))
                    {
                        /// To make sure the credit and debit balanced,
                        /// The TenderEntries will not count in "Drops" and "Paypouts" accounts
                        if (newfieldValueConfig.Item1.StartsWith("Received"))
                        {
                            // Received amounts come from a separate per-tender query rather than a
                            // column, so the empty amount-column name of the Received tuple is
                            // never read.
                            var tenderID = Convert.ToInt32(datasetRow["TenderID"]);
                            var tendTotal = command.GetTenderEntryTotalWithoutDropPayout(con, BatchNumber, tenderID, StoreID);
                            fieldValueVal = tendTotal;
                        }
                        else
                        {
                            // Handle Over
                            if (newfieldValueConfig.Item1.StartsWith("OVER_CR", StringComparison.InvariantCultureIgnoreCase) 
                                && Convert.ToDecimal(datasetRow[newfieldValueConfig.Item5]) < 0)
                                fieldValueVal = 0;

                            // Handle Short
                            else if (newfieldValueConfig.Item1.StartsWith("SHORT_CR", StringComparison.InvariantCultureIgnoreCase)
                              && Convert.ToDecimal(datasetRow[newfieldValueConfig.Item5]) > 0)
                                fieldValueVal = 0;
                            else
                               fieldValueVal = Convert.ToDecimal(datasetRow[newfieldValueConfig.Item5]);
                        }

                        // Zero amounts add no entry; signed amounts are passed through unchanged.
                        if (fieldValueVal != 0)
                        {
                            TransactionEntries.Add(GetTransactionEntry(Convert.ToString(datasetRow[newfieldValueConfig.Item3]),
                                                  Convert.ToString(datasetRow[newfieldValueConfig.Item4]),
                                                  Convert.ToString(datasetRow[newfieldValueConfig.Item1]),
                                                  Convert.ToString(datasetRow[newfieldValueConfig.Item2]),
                                                  fieldValueVal,
                                                  outputType));
                        }
                    }

                    /// Handle Rounding TransactionEntries
                    if (!Convert.IsDBNull(datasetRow["RoundToValue"]) && Convert.ToDecimal(datasetRow["RoundToValue"]) > 0)
                    {
                        // This check runs for every entry kind over every tender row, so the same
                        // rows are seen repeatedly but the resulting value does not change.
                        isRoundAccValid = true;
                        roundingVal = Convert.ToDecimal(datasetRow["RoundToValue"]);
                    }
                }
            }

            #endregion

            #region Taxes

            // Tax entries are skipped entirely when the batch tax total is zero, even if
            // individual tax rows carry amounts.
            if (decTotTax != 0)
            {
                foreach (DataRow datasetRow in dsTaxTotal.Tables[0].Rows)
                {
                    // Each tax row needs at least one account and a nonzero Total to add an entry.
                    strDebitAccount = Convert.ToString(datasetRow["DebitAccount"]);
                    strCreditAccount = Convert.ToString(datasetRow["CreditAccount"]);
                    if (!string.IsNullOrEmpty(strCreditAccount) || !string.IsNullOrEmpty(strDebitAccount))
                    {
                        if (Convert.ToDecimal(datasetRow["Total"]) != 0)
                        TransactionEntries.Add(GetTransactionEntry(Convert.ToString(datasetRow["TransEntryID"]),
                                               Convert.ToString(datasetRow["Memo"]),
                                               Convert.ToString(datasetRow["CreditAccount"]),
                                               Convert.ToString(datasetRow["DebitAccount"]),
                                               Convert.ToDecimal(datasetRow["Total"]),
                                               outputType));
                    }
                }
            }
            #endregion

            #region Sales,Costs,Commission

            // Tuple items 2 to 6 are the credit column, debit column, entry ID column, memo prefix
            // and amount column; the memo joins the prefix with the department name, e.g. "Sales:
            // Dept. " and "Produce" give "Sales: Dept. Produce".
            if (decSales != 0 || decCost != 0 || decAmtCommission != 0)
            {
                // Configuration
                var dicCostCommssionSales = new List<Tuple<int, string, string, string, string, string>>();
                dicCostCommssionSales.Add(new Tuple<int, string, string, string, string, string>(0, "COST_CR", "COST_DR", "ACOST_ID", "COGS: Dept. ", "COST"));
                dicCostCommssionSales.Add(new Tuple<int, string, string, string, string, string>(1, "COMMISSION_CR", "COMMISSION_DR", "ACOMMISSION_ID", "Commission: Dept. ", "COMMISSON"));
                dicCostCommssionSales.Add(new Tuple<int, string, string, string, string, string>(2, "SALES_CR", "SALES_DR", "ACCOUNTSALESID", "Sales: Dept. ", "SALES"));

                foreach (var newDictConfigie in dicCostCommssionSales)
                {
                    foreach (DataRow datasetRow in dsBatchSaleCostCommission.Tables[0].Rows)
                    {
                        // Department rows without any account for the current kind, or with a zero
                        // amount, add no entry.
                        strCreditAccount = Convert.ToString(datasetRow[newDictConfigie.Item2]);
                        strDebitAccount = Convert.ToString(datasetRow[newDictConfigie.Item3]);

                        if (!string.IsNullOrEmpty(strCreditAccount) || !string.IsNullOrEmpty(strDebitAccount))
                        {
                            if (Convert.ToDecimal(datasetRow[newDictConfigie.Item6]) != 0)
                                TransactionEntries.Add(GetTransactionEntry(Convert.ToString(datasetRow[newDictConfigie.Item4]),
                                                       newDictConfigie.Item5 + Convert.ToString(datasetRow["Name"]),
                                                       Convert.ToString(datasetRow[newDictConfigie.Item2]),
                                                       Convert.ToString(datasetRow[newDictConfigie.Item3]),
                                                       Convert.ToDecimal(datasetRow[newDictConfigie.Item6]),
                                                       outputType));
                        }

                    }
                }
                // Transaction Charges
                foreach (DataRow datasetRow in dsTotalCharges.Tables[0].Rows)
                {
                    // Charges sit inside the sales, cost and commission check, so they are skipped
                    // when all three batch totals are zero. Their memo is "Charge:" followed by
                    // the charge description.
                    strCreditAccount = Convert.ToString(datasetRow["CHARGE_CR"]);
                    strDebitAccount = Convert.ToString(datasetRow["CHARGE_DR"]);
                    if (!string.IsNullOrEmpty(strCreditAccount) || !string.IsNullOrEmpty(strDebitAccount))
                    {
                        if (Convert.ToDecimal(datasetRow["Charges"]) != 0)
                            TransactionEntries.Add(GetTransactionEntry(Convert.ToString(datasetRow["ACharge_ID"]),
                                                   "Charge:" + Convert.ToString(datasetRow["ChargeDesc"]),
                                                   Convert.ToString(datasetRow["CHARGE_CR"]),
                                                   Convert.ToString(datasetRow["CHARGE_DR"]),
                                                   Convert.ToDecimal(datasetRow["Charges"]),
                                                   outputType));
                    }
                }
            }

            // Rounding entries are added only when tax rounding rows exist and some tender had a
            // positive RoundToValue; every such row gets the same amount, the last RoundToValue
            // found.
            if (dsTaxRounding.Tables[0].Rows.Count > 0 & isRoundAccValid)
            {
                foreach (DataRow datasetRow in dsTaxRounding.Tables[0].Rows)
                {
                    TransactionEntries.Add(GetTransactionEntry(Convert.ToString(datasetRow["ID"]),
                                           Convert.ToString(datasetRow["Description"]),
                                           Convert.ToString(datasetRow["CreditAccount"]),
                                           Convert.ToString(datasetRow["DebitAccount"]),
                                           roundingVal,
                                           outputType));
                }
            }

            #endregion

            // Only the batch dataset is returned; callers read the built entries from
            // TransactionEntries.
            return dsBatch;
        }

        /// <summary>
        /// The sales flags default to false, so only the mapped batch-field section can set them.
        /// </summary>
        private TransactionEntry GetTransactionEntry(string tranEntryId, string memo,
                              string crAccNo, string drAccNo, decimal amount, int outputType, bool isSalesTotal = false, bool isSalesTax = false)
        {
            // XML File
            if (outputType == 2)
            {
                // Ampersand is replaced first so the entities added after it are not escaped
                // twice. Example: "A&B <x>" becomes "A&amp;B &lt;x&gt;". Only the memo is escaped,
                // and other output types keep it as is.
                memo = memo.Replace("&", "&amp;")
                           .Replace("<", "&lt;")
                           .Replace(">", "&gt;")
                           .Replace("'", "&apos;")
                           .Replace("\"", "&quot;");
            }
           

            // Credit and debit both get the same amount, so every entry balances on its own; the
            // currency code is the one set by the latest Load.
            return new TransactionEntry()
            {
                TransactionEntryID = tranEntryId,
                Memo = memo,
                CreditAccNumber = crAccNo,
                DebitAccNumber = drAccNo,
                CreditAmount = amount,
                DebitAmount = amount,
                CurrencyCode = this.currencyCode,
                IsSalesTax = isSalesTax,
                IsSalesTotal = isSalesTotal
            };
        }
    }

    /// <summary>
    /// Plain data holder for one journal line, with a credit side and a debit side in the same
    /// currency.
    /// </summary>
    public class TransactionEntry
    {
        public string TransactionEntryID { get; set; }
        public string CreditAccNumber { get; set; }
        public string DebitAccNumber { get; set; }
        public string Memo { get; set; }
        public decimal CreditAmount { get; set; }
        public decimal DebitAmount { get; set; }
        public string CurrencyCode { get; set; }
        public bool IsSalesTotal { get; set; }
        public bool IsSalesTax { get; set; }
    }
}

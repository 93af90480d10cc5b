using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// Reads a closed batch for posting to the general ledger: the batch totals, the store's GL
    /// account map (Accounting, see GlobalRMS.DO.commandAssignGLAccount), and the batch's sales,
    /// costs and commissions by department, tender totals, taxes and charges, each joined to the
    /// accounts mapped for it; and marks batches posted (Batch.Posted / Batch.PostedCentral).
    /// </summary>
    public class CommandGLAccount : global::GlobalRMS.DO.CommandBase
    {
        private const string BatchList =
            "SELECT CAST(0 AS int) AS [Select], " +
            "CASE WHEN ISNULL(B.{0}, 0) = 0 THEN N'Not Posted' ELSE N'Posted' END AS Status, " +
            "B.BatchNumber, B.OpeningTime, B.ClosingTime, B.StoreID, ISNULL(S.Name, N'') AS StoreName, R.Number AS Register " +
            "FROM Batch B LEFT JOIN Store S ON S.ID = B.StoreID LEFT JOIN Register R ON R.ID = B.RegisterID " +
            "WHERE B.ClosingTime IS NOT NULL ORDER BY B.StoreID, B.BatchNumber";

        /// <summary>The closed batches with their posting state (for this store's export).</summary>
        public DataSet SelectBatch(SqlConnection conn)
        {
            return Fill(conn, string.Format(BatchList, "Posted"), "Batch");
        }

        /// <summary>The closed batches with their posting state for the central export.</summary>
        public DataSet SelectBatchForCentral(SqlConnection conn)
        {
            return Fill(conn, string.Format(BatchList, "PostedCentral"), "Batch");
        }

        /// <summary>Marks the batch posted; returns the rows changed (1 when the batch exists).</summary>
        public int UpdateBatchStatus(SqlConnection conn, int batchNumber, int storeID)
        {
            return Execute(conn, "UPDATE Batch SET Posted = 1 WHERE BatchNumber = @BatchNumber AND StoreID = @StoreID",
                P("@BatchNumber", batchNumber), P("@StoreID", storeID));
        }

        /// <summary>Marks the batch posted by the central export; returns the rows changed.</summary>
        public int UpdateBatchStatusForCentral(SqlConnection conn, int batchNumber, int storeID)
        {
            return Execute(conn, "UPDATE Batch SET PostedCentral = 1 WHERE BatchNumber = @BatchNumber AND StoreID = @StoreID",
                P("@BatchNumber", batchNumber), P("@StoreID", storeID));
        }

        /// <summary>True when at least one row of the GL account map has an account assigned.</summary>
        public bool AccountingRecordExits(SqlConnection conn)
        {
            return Exists(conn,
                "SELECT TOP 1 ID FROM Accounting WHERE ISNULL(CreditAccount, N'') <> N'' OR ISNULL(DebitAccount, N'') <> N''");
        }

        /// <summary>
        /// Every store's record (ID, name, tax system, VAT details …): each Store row with the
        /// Configuration row of that store (the first Configuration row when none names it).
        /// </summary>
        public IEnumerable<recStore> GetStoreConfiguration(SqlConnection conn)
        {
            DataTable stores = Fill(conn, "SELECT * FROM Store ORDER BY ID", "Store").Tables[0];
            DataTable configs = Fill(conn, "SELECT * FROM Configuration", "Configuration").Tables[0];
            List<recStore> list = new List<recStore>();
            foreach (DataRow store in stores.Rows)
            {
                DataRow config = null;
                if (configs.Columns.Contains("StoreID"))
                {
                    foreach (DataRow c in configs.Rows)
                    {
                        if (c["StoreID"] != DBNull.Value && Convert.ToInt32(c["StoreID"]) == Convert.ToInt32(store["ID"]))
                        {
                            config = c;
                            break;
                        }
                    }
                }
                if (config == null && configs.Rows.Count > 0)
                {
                    config = configs.Rows[0];
                }
                list.Add(recStore.From(store, config));
            }
            return list;
        }

        /// <summary>The batch row, every total column, plus SalesPlusTax.</summary>
        public DataSet GetBatch(SqlConnection conn, int batchNumber, int storeID)
        {
            return Fill(conn,
                "SELECT B.*, ISNULL(B.Sales, 0) + ISNULL(B.Tax, 0) AS SalesPlusTax FROM Batch B " +
                "WHERE B.BatchNumber = @BatchNumber AND B.StoreID = @StoreID",
                "Batch", P("@BatchNumber", batchNumber), P("@StoreID", storeID));
        }

        /// <summary>The store's batch-total rows of the account map (FieldName names a batch column), in position order.</summary>
        public DataSet GetAccountingByStoreID(SqlConnection conn, int storeID)
        {
            return Fill(conn,
                "SELECT ID, FieldName, ItemID, Description, CreditAccount, DebitAccount, Position FROM Accounting " +
                "WHERE Type = N'Batch' AND StoreID = @StoreID ORDER BY Position, ID",
                "Accounting", P("@StoreID", storeID));
        }

        /// <summary>
        /// The batch's sales, cost and commission per department (Name, SALES, COST, COMMISSON)
        /// with the accounts mapped for each (SALES_CR/DR, ACCOUNTSALESID; COST_CR/DR, ACOST_ID;
        /// COMMISSION_CR/DR, ACOMMISSION_ID).
        /// </summary>
        public DataSet GetBatchSaleCostCommission(SqlConnection conn, int batchNumber, int storeID)
        {
            return Fill(conn,
                "SELECT S.DepartmentID, ISNULL(D.Name, N'<none>') AS Name, " +
                "CAST(S.SALES AS money) AS SALES, CAST(S.COST AS money) AS COST, CAST(S.COMMISSON AS money) AS COMMISSON, " +
                "AS1.CreditAccount AS SALES_CR, AS1.DebitAccount AS SALES_DR, AS1.ID AS ACCOUNTSALESID, " +
                "AC1.CreditAccount AS COST_CR, AC1.DebitAccount AS COST_DR, AC1.ID AS ACOST_ID, " +
                "AM1.CreditAccount AS COMMISSION_CR, AM1.DebitAccount AS COMMISSION_DR, AM1.ID AS ACOMMISSION_ID " +
                "FROM (SELECT ISNULL(I.DepartmentID, 0) AS DepartmentID, " +
                "SUM(TE.Price * TE.Quantity) AS SALES, SUM(TE.Cost * TE.Quantity) AS COST, SUM(ISNULL(TE.Commission, 0)) AS COMMISSON " +
                "FROM TransactionEntry TE INNER JOIN [Transaction] T ON T.TransactionNumber = TE.TransactionNumber AND T.StoreID = TE.StoreID " +
                "LEFT JOIN Item I ON I.ID = TE.ItemID " +
                "WHERE T.BatchNumber = @BatchNumber AND T.StoreID = @StoreID GROUP BY ISNULL(I.DepartmentID, 0)) S " +
                "LEFT JOIN Department D ON D.ID = S.DepartmentID " +
                "LEFT JOIN Accounting AS1 ON AS1.Type = N'Department' AND AS1.FieldName = N'Sales' AND AS1.ItemID = S.DepartmentID AND AS1.StoreID = @StoreID " +
                "LEFT JOIN Accounting AC1 ON AC1.Type = N'Department' AND AC1.FieldName = N'Cost' AND AC1.ItemID = S.DepartmentID AND AC1.StoreID = @StoreID " +
                "LEFT JOIN Accounting AM1 ON AM1.Type = N'Department' AND AM1.FieldName = N'Commission' AND AM1.ItemID = S.DepartmentID AND AM1.StoreID = @StoreID " +
                "ORDER BY Name",
                "Department", P("@BatchNumber", batchNumber), P("@StoreID", storeID));
        }

        /// <summary>
        /// Per tender of the batch (TenderTotals): TenderID, RoundToValue, Open, Close, OverShort
        /// and the accounts mapped for opening (OPEN_*), closing (CLOSE_*), over/short (OVERSHORT_*,
        /// OVER_*, SHORT_*) and received (Received_*) amounts, each with its row ID (…TransEntryID)
        /// and description (…MEMO).
        /// </summary>
        public DataSet GetTenderOpenClose(SqlConnection conn, int batchNumber, int storeID)
        {
            return Fill(conn,
                "SELECT TT.TenderID, T.Description, T.RoundToValue, " +
                "CAST(ISNULL(TT.Opening, 0) AS money) AS [Open], CAST(ISNULL(TT.Closing, 0) AS money) AS [Close], " +
                "CAST(ISNULL(TT.OverShort, 0) AS money) AS OverShort, " +
                "AO.CreditAccount AS OPEN_CR, AO.DebitAccount AS OPEN_DR, AO.ID AS OpenTransEntryID, AO.Description AS OPEN_MEMO, " +
                "ACL.CreditAccount AS CLOSE_CR, ACL.DebitAccount AS CLOSE_DR, ACL.ID AS CloseTransEntryID, ACL.Description AS CLOSE_MEMO, " +
                "AOS.CreditAccount AS OVERSHORT_CR, AOS.DebitAccount AS OVERSHORT_DR, AOS.ID AS OverShortTransEntryID, AOS.Description AS OVERSHORTMEMO, " +
                "AOV.CreditAccount AS OVER_CR, AOV.DebitAccount AS OVER_DR, AOV.ID AS OverTransEntryID, AOV.Description AS OVERMEMO, " +
                "ASH.CreditAccount AS SHORT_CR, ASH.DebitAccount AS SHORT_DR, ASH.ID AS ShortTransEntryID, ASH.Description AS SHORTMEMO, " +
                "ARC.CreditAccount AS Received_CR, ARC.DebitAccount AS Received_DR, ARC.ID AS ReceivedTransEntryID, ARC.Description AS ReceivedTMEMO " +
                "FROM TenderTotals TT LEFT JOIN Tender T ON T.ID = TT.TenderID " +
                "LEFT JOIN Accounting AO ON AO.Type = N'TenderOpen' AND AO.FieldName = N'Open' AND AO.ItemID = TT.TenderID AND AO.StoreID = TT.StoreID " +
                "LEFT JOIN Accounting ACL ON ACL.Type = N'Tender' AND ACL.FieldName = N'Close' AND ACL.ItemID = TT.TenderID AND ACL.StoreID = TT.StoreID " +
                "LEFT JOIN Accounting AOS ON AOS.Type = N'Tender' AND AOS.FieldName = N'OverShort' AND AOS.ItemID = TT.TenderID AND AOS.StoreID = TT.StoreID " +
                "LEFT JOIN Accounting AOV ON AOV.Type = N'Tender' AND AOV.FieldName = N'Over' AND AOV.ItemID = TT.TenderID AND AOV.StoreID = TT.StoreID " +
                "LEFT JOIN Accounting ASH ON ASH.Type = N'Tender' AND ASH.FieldName = N'Short' AND ASH.ItemID = TT.TenderID AND ASH.StoreID = TT.StoreID " +
                "LEFT JOIN Accounting ARC ON ARC.Type = N'Tender' AND ARC.FieldName = N'Collected' AND ARC.ItemID = TT.TenderID AND ARC.StoreID = TT.StoreID " +
                "WHERE TT.BatchNumber = @BatchNumber AND TT.StoreID = @StoreID ORDER BY T.DisplayOrder, TT.TenderID",
                "TenderTotals", P("@BatchNumber", batchNumber), P("@StoreID", storeID));
        }

        /// <summary>The tax collected in the batch per tax (Total) with the mapped accounts (TransEntryID, Memo).</summary>
        public DataSet GetTaxTotals(SqlConnection conn, int batchNumber, int storeID)
        {
            return Fill(conn,
                "SELECT X.ID AS TaxID, X.Description, CAST(S.Total AS money) AS Total, " +
                "A.ID AS TransEntryID, ISNULL(A.Description, X.Description) AS Memo, A.CreditAccount, A.DebitAccount " +
                "FROM (SELECT TX.TaxID, SUM(TX.Tax) AS Total FROM TaxEntry TX " +
                "INNER JOIN [Transaction] T ON T.TransactionNumber = TX.TransactionNumber AND T.StoreID = TX.StoreID " +
                "WHERE T.BatchNumber = @BatchNumber AND T.StoreID = @StoreID GROUP BY TX.TaxID) S " +
                "INNER JOIN Tax X ON X.ID = S.TaxID " +
                "LEFT JOIN Accounting A ON A.Type = N'Tax' AND A.ItemID = S.TaxID AND A.StoreID = @StoreID " +
                "ORDER BY X.Description",
                "TaxTotals", P("@BatchNumber", batchNumber), P("@StoreID", storeID));
        }

        /// <summary>The batch's sales: transactions, lines, quantity and amount.</summary>
        public DataSet GetTotalSales(SqlConnection conn, int batchNumber, int storeID)
        {
            return Fill(conn,
                "SELECT COUNT(DISTINCT T.TransactionNumber) AS Transactions, COUNT(TE.ID) AS Lines, " +
                "CAST(ISNULL(SUM(TE.Quantity), 0) AS float) AS Quantity, CAST(ISNULL(SUM(TE.Price * TE.Quantity), 0) AS money) AS Sales " +
                "FROM [Transaction] T LEFT JOIN TransactionEntry TE ON TE.TransactionNumber = T.TransactionNumber AND TE.StoreID = T.StoreID " +
                "WHERE T.BatchNumber = @BatchNumber AND T.StoreID = @StoreID",
                "Sales", P("@BatchNumber", batchNumber), P("@StoreID", storeID));
        }

        /// <summary>The batch's charges per charge kind (Charges, ChargeDesc) with the mapped accounts (CHARGE_CR/DR, ACharge_ID).</summary>
        public DataSet GetTotalCharges(SqlConnection conn, int batchNumber, int storeID)
        {
            return Fill(conn,
                "SELECT C.ID AS ChargeID, C.Description AS ChargeDesc, CAST(S.Charges AS money) AS Charges, " +
                "A.ID AS ACharge_ID, A.CreditAccount AS CHARGE_CR, A.DebitAccount AS CHARGE_DR " +
                "FROM (SELECT CE.ChargeID, SUM(CE.Amount) AS Charges FROM ChargeEntry CE " +
                "INNER JOIN [Transaction] T ON T.TransactionNumber = CE.TransactionNumber AND T.StoreID = CE.StoreID " +
                "WHERE T.BatchNumber = @BatchNumber AND T.StoreID = @StoreID GROUP BY CE.ChargeID) S " +
                "INNER JOIN Charge C ON C.ID = S.ChargeID " +
                "LEFT JOIN Accounting A ON A.Type = N'Charge' AND A.ItemID = S.ChargeID AND A.StoreID = @StoreID " +
                "ORDER BY C.Description",
                "Charges", P("@BatchNumber", batchNumber), P("@StoreID", storeID));
        }

        /// <summary>The store's tax rounding row(s) of the account map.</summary>
        public DataSet GetTaxRounding(SqlConnection conn, int storeID)
        {
            return Fill(conn,
                "SELECT ID, Description, CreditAccount, DebitAccount FROM Accounting WHERE Type = N'TaxRounding' AND StoreID = @StoreID",
                "Accounting", P("@StoreID", storeID));
        }

        /// <summary>
        /// The ISO currency code for a culture: the Currency row with this LCID, else the code of
        /// the culture's region.
        /// </summary>
        public string GetCurrencyCode(SqlConnection conn, int lcid)
        {
            object code = Scalar(conn, "SELECT TOP 1 Code FROM Currency WHERE LCID = @LCID AND ISNULL(Code, N'') <> N''",
                P("@LCID", lcid));
            if (code != null && code != DBNull.Value)
            {
                return Convert.ToString(code);
            }
            try
            {
                return new RegionInfo(lcid).ISOCurrencySymbol;
            }
            catch (ArgumentException)
            {
                return RegionInfo.CurrentRegion.ISOCurrencySymbol;
            }
        }

        /// <summary>The amount taken in one tender in the batch, leaving out drops and payouts.</summary>
        public decimal GetTenderEntryTotalWithoutDropPayout(SqlConnection conn, int batchNumber, int tenderID, int storeID)
        {
            object total = Scalar(conn,
                "SELECT SUM(Amount) FROM TenderEntry WHERE BatchNumber = @BatchNumber AND TenderID = @TenderID " +
                "AND StoreID = @StoreID AND ISNULL(DropPayoutID, 0) = 0",
                P("@BatchNumber", batchNumber), P("@TenderID", tenderID), P("@StoreID", storeID));
            return total == null || total == DBNull.Value ? 0m : Convert.ToDecimal(total);
        }
    }
}

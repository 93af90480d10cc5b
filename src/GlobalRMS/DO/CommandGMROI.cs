/*
 * Builds the item card's five-table DataSet for one item, each table filled in turn on the same
 * connection. Inventory and supplier costs come first, then six calendar-period sales queries
 * merged into one history table, then purchase order history, and finally one KPI row whose GMROI
 * and turns are computed in C#. The tax expression is chosen once and spliced into both sales
 * queries, so sales and margin are net of tax under VAT.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.APP.Core.Shared.Contracts;

namespace GlobalRMS.DO
{
    /// <summary>
    /// The item's inventory figures, sales history and return on inventory (GMROI) for the item card,
    /// as five named tables: ItemInv, ItemSupplier, SaleHistory, orderHistory, KPIData.
    /// </summary>
    public class CommandGMROI : CommandBase
    {
        private const string Sales =
            "SELECT @Desc AS [Sale Desc], ISNULL(SUM(E.Quantity), 0) AS Quantity, " +
            "ISNULL(SUM(E.Price * E.Quantity - {0}), 0) AS Sales, " +
            "ISNULL(SUM((E.Price - E.Cost) * E.Quantity - {0}), 0) AS Profit " +
            "FROM TransactionEntry E INNER JOIN [Transaction] T ON T.TransactionNumber = E.TransactionNumber AND T.StoreID = E.StoreID " +
            "WHERE E.ItemID = @ID AND T.Time >= @From AND T.Time < @To AND (@StoreID = 0 OR E.StoreID = @StoreID)";

        /// <summary>
        /// storeID limits sales to one store (0: all); under VAT the tax is taken out of sales and
        /// profit; periodDays is the KPI window (0: one year).
        /// </summary>
        public DataSet GetGMROIData(SqlConnection cn, int itemID, int storeID, TaxSystemEnum taxSystem, int periodDays, GMROIViewOption viewOption)
        {
            DataSet ds = Fill(cn,
                "SELECT I.Quantity AS [On Hand], I.QuantityCommitted AS [Committed], I.ReorderPoint AS [Reorder Point], " +
                "I.RestockLevel AS [Restock Level], " +
                "ISNULL((SELECT SUM(E.QuantityOrdered - E.QuantityReceivedToDate) FROM PurchaseOrderEntry E " +
                "INNER JOIN PurchaseOrder PO ON PO.ID = E.PurchaseOrderID WHERE E.ItemID = I.ID AND PO.POType = 0 AND PO.Status < 2), 0) AS [On Order], " +
                "I.Cost, I.LastCost AS [Last Cost], I.LastReceived AS [Last Received], I.LastSold AS [Last Sold] " +
                "FROM Item I WHERE I.ID = @ID", "ItemInv", P("@ID", itemID));

            AddTable(ds, cn,
                "SELECT ISNULL(S.SupplierName, N'') AS SupplierName, SL.Cost FROM SupplierList SL " +
                "LEFT JOIN Supplier S ON S.ID = SL.SupplierID WHERE SL.ItemID = @ID ORDER BY S.SupplierName",
                "ItemSupplier", P("@ID", itemID));

            // Only one of these two fixed strings is ever spliced into the SQL, so the text of the
            // query does not depend on user input.
            string tax = taxSystem == TaxSystemEnum.VAT ? "ISNULL(E.SalesTax, 0)" : "0";
            string sales = string.Format(Sales, tax);
            DateTime today = DateTime.Today;
            // DayOfWeek counts from Sunday as 0, so weeks start on Sunday: a Wednesday (3) gives a
            // week start three days back.
            DateTime week = today.AddDays(-(int)today.DayOfWeek);
            DateTime month = new DateTime(today.Year, today.Month, 1);
            DateTime year = new DateTime(today.Year, 1, 1);
            // Tomorrow is the exclusive upper bound, so it takes in all of today's transactions
            // whatever their time of day.
            DateTime tomorrow = today.AddDays(1);
            // Each row holds description, from and to; each "last" period ends where the current
            // one begins, so the two never overlap.
            object[,] periods =
            {
                { "This week", week, tomorrow }, { "Last week", week.AddDays(-7), week },
                { "This month", month, tomorrow }, { "Last month", month.AddMonths(-1), month },
                { "This year", year, tomorrow }, { "Last year", year.AddYears(-1), year }
            };
            // Every query returns one aggregate row in a table named SaleHistory. The first table
            // is kept, and Merge appends the later rows (no primary key), giving six rows in
            // period order.
            DataTable history = null;
            for (int i = 0; i < periods.GetLength(0); i++)
            {
                DataTable dt = Table(cn, sales, "SaleHistory", P("@Desc", periods[i, 0]), P("@ID", itemID),
                    P("@From", periods[i, 1]), P("@To", periods[i, 2]), P("@StoreID", storeID));
                if (history == null)
                {
                    history = dt;
                }
                else
                {
                    history.Merge(dt);
                }
            }
            ds.Tables.Add(history);

            AddTable(ds, cn,
                "SELECT PO.PONumber, PO.DateCreated, ISNULL(S.SupplierName, N'') AS Supplier, E.QuantityOrdered, " +
                "E.QuantityReceivedToDate, E.Price FROM PurchaseOrderEntry E INNER JOIN PurchaseOrder PO ON PO.ID = E.PurchaseOrderID " +
                "LEFT JOIN Supplier S ON S.ID = PO.SupplierID WHERE E.ItemID = @ID AND PO.POType = 0 ORDER BY PO.DateCreated DESC",
                "orderHistory", P("@ID", itemID));

            // A window of 30 days starts at today minus 29 days, so it covers 30 calendar days
            // including today, with no upper bound.
            int days = periodDays > 0 ? periodDays : 365;
            DataTable kpi = Table(cn,
                "SELECT ISNULL(SUM(E.Price * E.Quantity - " + tax + "), 0) AS Sales, " +
                "ISNULL(SUM((E.Price - E.Cost) * E.Quantity - " + tax + "), 0) AS [Gross Margin], " +
                "ISNULL(SUM(E.Cost * E.Quantity), 0) AS [Cost Of Goods] " +
                "FROM TransactionEntry E INNER JOIN [Transaction] T ON T.TransactionNumber = E.TransactionNumber AND T.StoreID = E.StoreID " +
                "WHERE E.ItemID = @ID AND T.Time >= @From AND (@StoreID = 0 OR E.StoreID = @StoreID)",
                "KPIData", P("@ID", itemID), P("@From", today.AddDays(1 - days)), P("@StoreID", storeID));
            // Inventory value is current on-hand quantity times current cost; the scalar is null
            // when no item row exists.
            object stock = Scalar(cn, "SELECT Quantity * Cost FROM Item WHERE ID = @ID", P("@ID", itemID));
            kpi.Columns.Add("Inventory Value", typeof(decimal));
            kpi.Columns.Add("GMROI", typeof(decimal));
            kpi.Columns.Add("Turns", typeof(decimal));
            foreach (DataRow dr in kpi.Rows)
            {
                // The query has no GROUP BY, so there is one row. GMROI is margin / value and
                // Turns is COGS / value, rounded to 2 places; for example, margin 500 and value
                // 2000 give 0.25. A zero or negative value yields 0 rather than a division.
                decimal value = stock == null || stock == DBNull.Value ? 0m : Convert.ToDecimal(stock);
                dr["Inventory Value"] = value;
                decimal margin = Convert.ToDecimal(dr["Gross Margin"]);
                decimal cogs = Convert.ToDecimal(dr["Cost Of Goods"]);
                dr["GMROI"] = value > 0 ? Math.Round(margin / value, 2) : 0m;
                dr["Turns"] = value > 0 ? Math.Round(cogs / value, 2) : 0m;
            }
            ds.Tables.Add(kpi);
            return ds;
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        /// <summary>
        /// One instance is created per DbCommands and reused for every call.
        /// </summary>
        public DO.CommandGMROI CommandGMROI { get; } = new DO.CommandGMROI();
    }
}

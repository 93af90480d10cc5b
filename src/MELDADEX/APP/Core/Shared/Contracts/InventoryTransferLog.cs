/*
 * Plain data carrier for one transfer log row: each column is a public settable property with no
 * checks, and other code can read it through IInventoryTransferLog.
 */
using System;

namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>One written row of InventoryTransferLog, as handed to the session's event.</summary>
    public class InventoryTransferLog : IInventoryTransferLog
    {
        public int ID { get; set; }
        public int ItemID { get; set; }
        public int DetailID { get; set; }
        public int StoreID { get; set; }
        public int CashierID { get; set; }
        public int ReasonCodeID { get; set; }
        public DateTime DateTransferred { get; set; }
        public double Quantity { get; set; }
        public double ComputedQuantity { get; set; }
        /// <summary>
        /// Decimal keeps the cost exact, while both quantities above are doubles.
        /// </summary>
        public decimal Cost { get; set; }

        /// <summary>An InventoryTransferType value.</summary>
        public short Type { get; set; }
    }
}

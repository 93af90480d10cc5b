/*
 * Holds one register batch's totals as plain settable properties that implement IBatch. It has no
 * logic, so callers fill in and read every figure themselves.
 */
using System;
using SelneRia.POS.Core.Shared.Contracts.Models;

namespace SelneRia.POS.Models.Transaction
{
    /// <summary>The totals of one register batch.</summary>
    public class BatchModel : IBatch
    {
        /// <summary>
        /// BatchNumber and RegisterID are plain ints, and nothing here checks that they refer to an
        /// existing batch or register.
        /// </summary>
        public int BatchNumber { get; set; }
        public int RegisterID { get; set; }
        /// <summary>
        /// OpeningTime and ClosingTime stay DateTime.MinValue until assigned, and nothing orders
        /// them.
        /// </summary>
        public DateTime OpeningTime { get; set; }
        public DateTime ClosingTime { get; set; }
        /// <summary>
        /// Every money figure is a decimal that starts at 0. Nothing here checks that the totals
        /// agree, for example that ClosingTotal follows from OpeningTotal and the movements.
        /// </summary>
        public decimal OpeningTotal { get; set; }
        public decimal ClosingTotal { get; set; }
        public decimal Sales { get; set; }
        public decimal Returns { get; set; }
        public decimal Tax { get; set; }
        public decimal Shipping { get; set; }
        public decimal Discounts { get; set; }
        public decimal Commission { get; set; }
        public decimal CostOfGoods { get; set; }
        public decimal DebitSurcharge { get; set; }
        public decimal CashBackSurcharge { get; set; }
        public decimal LayawayPaid { get; set; }
        public decimal LayawayClosed { get; set; }
        public decimal PaidToAccount { get; set; }
        public decimal PaidOnAccount { get; set; }
        public decimal PaidOut { get; set; }
        public decimal Dropped { get; set; }
        public decimal CustomerDepositMade { get; set; }
        public decimal CustomerDepositRedeemed { get; set; }
        public decimal Vouchers { get; set; }
        public decimal TenderRoundingError { get; set; }
        public decimal TotalTendered { get; set; }
        public decimal TotalChange { get; set; }
        /// <summary>
        /// The counts are ints that start at 0.
        /// </summary>
        public int CustomerCount { get; set; }
        public int NoSalesCount { get; set; }
        public int AbortedTransCount { get; set; }
    }
}

/*
 * Declares only get-and-set properties and no behaviour, so a report can fill and read a batch's
 * figures through any class that implements it.
 */
using System;

namespace SelneRia.POS.Core.Shared.Contracts.Models
{
    /// <summary>
    /// The totals of one register batch (shift), as a register report prints them.
    /// </summary>
    public interface IBatch
    {
        int BatchNumber { get; set; }
        int RegisterID { get; set; }
        /// <summary>
        /// Both times are plain DateTime, not nullable, so an implementation must hold some value
        /// in ClosingTime even before a close.
        /// </summary>
        DateTime OpeningTime { get; set; }
        DateTime ClosingTime { get; set; }
        /// <summary>
        /// The amounts are decimal, which keeps sums of cents exact; the counts at the end are int.
        /// </summary>
        decimal OpeningTotal { get; set; }
        decimal ClosingTotal { get; set; }
        decimal Sales { get; set; }
        decimal Returns { get; set; }
        decimal Tax { get; set; }
        decimal Shipping { get; set; }
        decimal Discounts { get; set; }
        decimal Commission { get; set; }
        decimal CostOfGoods { get; set; }
        decimal DebitSurcharge { get; set; }
        decimal CashBackSurcharge { get; set; }
        decimal LayawayPaid { get; set; }
        decimal LayawayClosed { get; set; }
        decimal PaidToAccount { get; set; }
        decimal PaidOnAccount { get; set; }
        decimal PaidOut { get; set; }
        decimal Dropped { get; set; }
        decimal CustomerDepositMade { get; set; }
        decimal CustomerDepositRedeemed { get; set; }
        decimal Vouchers { get; set; }
        decimal TenderRoundingError { get; set; }
        decimal TotalTendered { get; set; }
        decimal TotalChange { get; set; }
        int CustomerCount { get; set; }
        int NoSalesCount { get; set; }
        int AbortedTransCount { get; set; }
    }
}

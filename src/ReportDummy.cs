/*
 * Exposes a batch's report figures as properties marked [ParameterValue] on a ParameterBase
 * subclass. Most read-only properties pass straight through to the IBatch given to the
 * two-argument constructor, and they read it again on every access. A few values are derived or
 * fixed here. Batch, RegisterNumber, OpeningTotal and the department, hour and tax lists are plain
 * settable properties that the caller fills in. OnGetParameterValue adds nothing, so the
 * properties themselves are the whole parameter set.
 */
using System.Collections.Generic;
using SelneRia.POS.Core.Shared.Contracts.Models;
using SelneRia.POS.Core.Shared.Enumerations;
using SelneRia.POS.Device.NewReceiptPrinter.Framework.Models.ReceiptData.Parameter;
using SelneRia.POS.Device.NewReceiptPrinter.Models.ReceiptData.Parameter;

namespace MELDADEX.RMSPOP.Forms
{
    public class ReportDummy : ParameterBase
    {
        [ParameterValue]
        public IList<Batch> Batch { get; set; }
        [ParameterValue]
        public int RegisterNumber { get; set; }
        /// <summary>
        /// Settable and separate from batchModel.OpeningTotal; TotalIn and OverShort read the
        /// batch's value, not this one.
        /// </summary>
        [ParameterValue]
        public decimal OpeningTotal { get; set; }
        /// <summary>
        /// Every forwarding property needs the two-argument constructor: with the parameterless one
        /// batchModel stays null, and reading any of them throws a NullReferenceException.
        /// </summary>
        [ParameterValue]
        public decimal ClosingTotal
        {
            get { return batchModel.ClosingTotal; }
        }
        [ParameterValue]
        public decimal Sales
        {
            get { return batchModel.Sales; }
        }

        [ParameterValue]
        public decimal Returns
        {
            get { return batchModel.Returns; }
        }

        [ParameterValue]
        public decimal Tax
        {
            get { return batchModel.Tax; }
        }

        [ParameterValue]
        public decimal Shipping
        {
            get { return batchModel.Shipping; }
        }

        [ParameterValue]
        public decimal DebitSurcharge
        {
            get { return batchModel.DebitSurcharge; }
        }

        [ParameterValue]
        public decimal CashBackSurcharge
        {
            get { return batchModel.CashBackSurcharge; }
        }

        [ParameterValue]
        public decimal LayawayPaid
        {
            get { return batchModel.LayawayPaid; }
        }

        [ParameterValue]
        public decimal PaidToAccount
        {
            get { return batchModel.PaidToAccount; }
        }

        [ParameterValue]
        public decimal CustomerDepositMade
        {
            get { return batchModel.CustomerDepositMade; }
        }

        [ParameterValue]
        public decimal Vouchers
        {
            get { return batchModel.Vouchers; }
        }

        /// <summary>
        /// Reports the batch's opening total, so it always equals batchModel.OpeningTotal.
        /// </summary>
        [ParameterValue]
        public decimal TotalIn
        {
            get { return batchModel.OpeningTotal; }
        }

        [ParameterValue]
        public decimal PaidOut
        {
            get { return batchModel.PaidOut; }
        }

        [ParameterValue]
        public decimal Dropped
        {
            get { return batchModel.Dropped; }
        }

        [ParameterValue]
        public decimal LayawayClosed
        {
            get { return batchModel.LayawayClosed; }
        }

        [ParameterValue]
        public decimal PaidOnAccount
        {
            get { return batchModel.PaidOnAccount; }
        }

        [ParameterValue]
        public decimal CustomerDepositRedeemed
        {
            get { return batchModel.CustomerDepositRedeemed; }
        }

        [ParameterValue]
        public decimal TenderRoundingError
        {
            get { return batchModel.TenderRoundingError; }
        }

        /// <summary>
        /// Both this and ClosingTotal return batchModel.ClosingTotal, so the two always match.
        /// </summary>
        [ParameterValue]
        public decimal TotalOut
        {
            get { return batchModel.ClosingTotal; }
        }

        /// <summary>
        /// Closing minus opening total from the batch: a closing total of 1200 against an opening
        /// total of 1000 gives 200, and a closing total below the opening total gives a negative
        /// result.
        /// </summary>
        [ParameterValue]
        public decimal OverShort
        {
            get { return batchModel.ClosingTotal - batchModel.OpeningTotal; }
        }

        [ParameterValue]
        public decimal TotalTendered
        {
            get { return batchModel.TotalTendered; }
        }

        [ParameterValue]
        public decimal TotalChange
        {
            get { return batchModel.TotalChange; }
        }

        [ParameterValue]
        public decimal Discounts
        {
            get { return batchModel.Discounts; }
        }

        [ParameterValue]
        public decimal Commission
        {
            get { return batchModel.Commission; }
        }

        [ParameterValue]
        public int CustomerCount
        {
            get { return batchModel.CustomerCount; }
        }

        [ParameterValue]
        public int NoSalesCount
        {
            get { return batchModel.NoSalesCount; }
        }

        [ParameterValue]
        public int AbortedTransCount
        {
            get { return batchModel.AbortedTransCount; }
        }

        [ParameterValue]
        public decimal CostOfGoods
        {
            get { return batchModel.CostOfGoods; }
        }

        /// <summary>
        /// Returns a fixed 150 instead of reading the batch, as HourlyTotalSales (5000) and
        /// HourlyTotalTransactionCount (230) do with their own fixed values.
        /// </summary>
        [ParameterValue]
        public decimal DepartmentTotalSales
        {
            get { return 150; }
        }

        /// <summary>
        /// Plain settable string, left null until the caller assigns it.
        /// </summary>
        [ParameterValue]
        public string DepartmentTotalPercentage
        {
            get; set;
        }

        [ParameterValue]
        public decimal HourlyTotalSales
        {
            get { return 5000; }
        }
        [ParameterValue]
        public double HourlyTotalTransactionCount
        {
            get { return 230; }
        }
        [ParameterValue]
        public List<DepartmentSales> Department { get; set; }
        [ParameterValue]
        public List<ReportHour> Hour { get; set; }
        /// <summary>
        /// Has no access modifier, so it is private to this class.
        /// </summary>
        [ParameterValue]
        List<SalesTaxes> Taxes { get; set; }
        /// <summary>
        /// Assigned only by the two-argument constructor and readonly, so the batch cannot be
        /// swapped afterwards.
        /// </summary>
        private readonly IBatch batchModel;        
        private readonly TransactionType _tranType;
        /// <summary>
        /// Leaves batchModel null, so only the settable and fixed-value properties can be read
        /// without a NullReferenceException.
        /// </summary>
        public ReportDummy()
        {

        }
        /// <summary>
        /// Stores the batch that every forwarding property reads on each access, and keeps tranType
        /// in _tranType.
        /// </summary>
        public ReportDummy(IBatch batch, TransactionType tranType)
        {
            batchModel = batch;
            _tranType = tranType;
        }

        protected override void OnGetParameterValue()
        {
            
        }
    }
}

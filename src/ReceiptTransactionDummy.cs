/*
 * Builds a receipt-printing parameter object that holds fixed sample values for a given
 * transaction type; only the date and time come from the clock. The constructor records just the
 * type. Everything else is assigned inside the OnGetParameterValue override: it builds a readable
 * transaction name from the enum text, writes a set of fixed amounts and numbers, and calls the
 * base implementation last. Properties marked with ParameterValue carry the values, and a few
 * attribute arguments flag currency fields or give an enum prefix.
 */
using System;

using SelneRia.POS.Device.NewReceiptPrinter.Models.ReceiptData.Parameter;
using SelneRia.POS.Device.NewReceiptPrinter.Models.ReceiptData.Parameter.Enums;
using SelneRia.POS.Device.NewReceiptPrinter.Framework.Models.ReceiptData.Parameter;

using SelneRia.POS.Core.Shared.Enumerations;
using System.Text.RegularExpressions;

namespace MELDADEX.RMSPOP.Forms
{
    public class ReceiptTransactionDummy : ParameterBase
    {
        /// <summary>
        /// Text used for the caption, which becomes "Transaction #", and by
        /// GetReceiptTransactionName as the caption it passes back.
        /// </summary>
        public const string TRANSACTION = "Transaction";

        [ParameterValue]
        public string ReceiptTransactionName { get; set; }

        [ParameterValue]
        public string ReceiptName { get; set; }

        [ParameterValue]
        public string ReceiptReferenceNumber { get; set; }

        [ParameterValue]
        public string ReceiptReferenceNumberCaption { get; set; }

        [ParameterValue]
        public string ReceiptTransactionNumberCaption { get; set; }

        [ParameterValue]
        public int ReceiptTransactionNumber { get; set; }

        [ParameterValue]
        public string Date { get; set; }

        [ParameterValue]
        public string Time { get; set; }

        /// <summary>
        /// TotalTenderOut is the only currency field flagged with IsChangeCurrency true; SubTotal
        /// and Total set it false, and the other decimals give no currency arguments.
        /// </summary>
        [ParameterValue(IsCurrency = true, IsChangeCurrency = true)]
        public decimal TotalTenderOut { get; set; }

        [ParameterValue]
        public decimal TotalTenderIn { get; set; }

        [ParameterValue(IsCurrency = true, IsChangeCurrency = false)]
        public decimal SubTotal { get; set; }

        [ParameterValue(IsCurrency = true, IsChangeCurrency = false)]
        public decimal Total { get; set; }

        [ParameterValue]
        public decimal Change { get; set; }

        [ParameterValue]
        public decimal CashTendered { get; set; }

        [ParameterValue]
        public long Barcode { get; set; }
        
        [ParameterValue]
        public decimal SalesTax { get; set; }

        [ParameterValue]
        public decimal Discount { get; set; }

        /// <summary>
        /// Type is the only value the constructor takes; it drives ReceiptTransactionName and the
        /// branch in GetReceiptTransactionName.
        /// </summary>
        [ParameterValue(EnumPrefix = "transaction")]
        public TransactionType Type { get; set; }

        [ParameterValue]
        public decimal SubtotalPurchased { get; set; }

        [ParameterValue]
        public decimal DebitSurcharge { get; set; }

        [ParameterValue]
        public decimal CashBackSurcharge { get; set; }

        [ParameterValue]
        public decimal TotalDue { get; set; }

        [ParameterValue]
        public decimal Balance { get;set; }

        [ParameterValue]
        public decimal ChangeFoodStamp { get; set; }

        [ParameterValue]
        public decimal OrderBalance { get; set; }

        [ParameterValue]
        public decimal OrderBalanceNew { get; set; }

        [ParameterValue]
        public int OrderID { get; set; }

        [ParameterValue]
        public string OrderDueDate { get; set; }

        [ParameterValue]
        public string OrderDueTime { get; set; }

        [ParameterValue]
        public string Comment { get; set; }

        [ParameterValue]
        public decimal Deposit { get; set; }

        [ParameterValue]
        public decimal DepositPrevious { get; set; }

        [ParameterValue]
        public decimal DepositTotal { get; set; }

        [ParameterValue]
        public string DiscountMethod { get; set; }

        [ParameterValue]
        public decimal DiscountPercent { get; set; }

        [ParameterValue]
        public decimal DiscountPurchased { get; set; }

        [ParameterValue]
        public decimal DropAmount { get; set; }

        [ParameterValue]
        public string DropComment { get; set; }

        [ParameterValue]
        public string Name { get; set; }

        [ParameterValue]
        public int Number { get; set; }

        [ParameterValue]
        public string Payment { get; set; }

        [ParameterValue]
        public decimal PaymentAmount { get; set; }

        [ParameterValue]
        public string PaymentComment { get; set; }

        [ParameterValue]
        public string PaymentRecipient { get; set; }

        [ParameterValue]
        public PriceLevelEnum PriceLevel { get; set; }

        [ParameterValue]
        public string PurchaseLimitPurchase { get; set; }

        [ParameterValue]
        public string PurchaseLimitPoints { get; set; }

        [ParameterValue]
        public string PurchaseLimitUnits { get; set; }

        [ParameterValue]
        public bool Recalled { get; set; }

        [ParameterValue]
        public int ReferenceID { get; set; }

        [ParameterValue]
        public string ReferenceNumber { get; set; }

        [ParameterValue]
        public decimal SalesTaxPurchased { get; set; }

        [ParameterValue]
        public decimal SalesTaxOnOrder { get; set; }

        [ParameterValue]
        public int SubreferenceID { get; set; }

        [ParameterValue]
        public decimal TotalPurchased { get; set; }

        [ParameterValue]
        public decimal SubTotalOnOrder { get; set; }

        [ParameterValue]
        public bool Taxable { get; set; }

        [ParameterValue]
        public decimal TotalExclsvPurchased { get; set; }

        [ParameterValue]
        public decimal TotalOnOrder { get; set; }

        [ParameterValue]
        public decimal TotalTendered { get; set; }

        [ParameterValue]
        public decimal TotalWeight { get; set; }

        [ParameterValue]
        public decimal TotalWeightOnOrder { get; set; }

        [ParameterValue]
        public decimal TotalWeightPurchased { get; set; }

        [ParameterValue]
        public double TotalQuantity { get; set; }

        [ParameterValue]
        public double TotalQuantityOnOrder { get; set; }

        [ParameterValue]
        public double TotalQuantityPurchased { get; set; }

        [ParameterValue]
        public int EntryCount { get; set; }

        [ParameterValue(EnumPrefix = "transaction")]
        public SelneRia.POS.Core.Shared.Enumerations.TransactionType ReceiptReferenceType { get; set; }

        [ParameterValue]
        public string ReceiptReferenceName { get; set; }

        [ParameterValue]
        public bool ReceiptReturningItems { get; set; }
        
        [ParameterValue]
        public bool ReceiptReturnMode { get; set; }

        [ParameterValue]
        public string PayOutRecipient { get; set; }

        [ParameterValue]
        public decimal AccountPayment_Amount { get; set; }

        /// <summary>
        /// Only Type is stored here. Every sample value is written each time OnGetParameterValue
        /// runs, so the date and time reflect that call rather than construction.
        /// </summary>
        public ReceiptTransactionDummy(TransactionType trType)
        {
            Type = trType;
        }

        protected override void OnGetParameterValue()
        {
            string typeStringedUp = Type.ToString();

            // Counts capitals not followed by another capital, that is, capitals that start
            // lower-case text or end the string. For ServiceOrder this finds S and O, giving 2;
            // for Sales it finds only S, giving 1.
            int countOfQuotableUpperCase = Regex.Matches( typeStringedUp, "([A-Z])(?![A-Z])" ).Count;
            // Counts runs of non-space characters; a plain enum name gives 1, while text
            // containing spaces gives more and keeps the name unchanged.
            int countOfWords = Regex.Matches(typeStringedUp, @"[\S]+").Count;

            // A single-word name with two or more such capitals gets a space before every capital,
            // and the leading one is trimmed, so ServiceOrder becomes "Service Order". Names with
            // one such capital, such as Sales, are kept as they are.
            if (countOfQuotableUpperCase > 1 && !(countOfWords > 1)) 
                ReceiptTransactionName = Regex.Replace(typeStringedUp, "[A-Z]", " $0").Trim();
            else
                ReceiptTransactionName = typeStringedUp;

            string sTrans = TRANSACTION;

            // Fixed sample amount reused for SubTotal, TotalDue and SubtotalPurchased; Total and
            // TotalTenderIn are set to the same 2000 separately.
            decimal Subtotal = new decimal(2000);

            // Sample transaction number copied into ReceiptTransactionNumber, Number and Barcode,
            // the last widened from int to long.
            int TransactionNumber = 1234567;

            // These locals are zero and shadow the like-named DepositPrevious and OrderBalance
            // properties, so Deposit, DepositTotal and OrderBalanceNew below receive zero whatever
            // those properties hold.
            decimal DepositPrevious = new decimal();
            decimal OrderBalance = new decimal();
            decimal salesTaxPurchased = new decimal();

            ReceiptTransactionNumber = TransactionNumber;
            ReceiptTransactionNumberCaption = string.Format("{0} #",sTrans);

            ReceiptReferenceType = TransactionType.Sales;

            // Date and time use the local clock and the current culture's short formats, so they
            // are the only values that change between calls.
            Date = DateTime.Now.ToShortDateString();
            Time = DateTime.Now.ToShortTimeString();

            TotalTenderIn = new decimal(2000);

            Total = new decimal(2000);

            Deposit = DepositPrevious;
            DepositTotal = Deposit;
            OrderBalanceNew = OrderBalance;
            SalesTax = Decimal.Zero;
            SubTotal = Subtotal;
            Barcode = TransactionNumber;
            Number = TransactionNumber;
            TotalDue = Subtotal;
            // With no purchased sales tax this is 2000 - 0 = 2000, equal to TotalDue.
            TotalExclsvPurchased = TotalDue - salesTaxPurchased;
            SalesTaxPurchased = salesTaxPurchased;
            TotalPurchased = TotalTenderIn;
            SubtotalPurchased = Subtotal;
            // The base implementation runs last, after every value above has been assigned.
            base.OnGetParameterValue();
        }

        /// <summary>
        /// For any type other than Layaway or ServiceOrder, returns "Sales Receipt" in place of the
        /// given name and passes back "Transaction" through the ref caption. For those two types it
        /// returns the name unchanged and leaves the caption as it was.
        /// </summary>
        private string GetReceiptTransactionName(string receiptTransactionName, ref string transactionNumberCaption)
        {
                if (this.Type != TransactionType.Layaway && this.Type != TransactionType.ServiceOrder)
                {
                    receiptTransactionName = "Sales Receipt";
                    transactionNumberCaption = TRANSACTION;
                }
            return receiptTransactionName;
        }
    }
}

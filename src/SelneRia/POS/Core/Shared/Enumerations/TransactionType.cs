namespace SelneRia.POS.Core.Shared.Enumerations
{
    /// <summary>
    /// Kind of a POS transaction. The number is what the Journal table stores in TransactionType.
    /// </summary>
    public enum TransactionType
    {
        Sales = 0,
        Layaway = 1,
        WorkOrder = 2,
        Quote = 3,
        ServiceOrder = 4,
        AccountPayment = 5,
        PayOut = 6,
        Drop = 7,
        NoSale = 8,
        AbortedTransaction = 9,
        XReport = 10,
        ZReport = 11,
        ZZReport = 12,
        BlindCloseout = 13
    }
}

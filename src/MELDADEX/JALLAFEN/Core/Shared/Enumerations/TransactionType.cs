using PosTransactionType = SelneRia.POS.Core.Shared.Enumerations.TransactionType;

namespace MELDADEX.JALLAFEN.Core.Shared.Enumerations
{
    /// <summary>
    /// The kinds of transaction a receipt template is for, as the receipt-properties editor
    /// takes them. Each member has the number of the POS transaction type of the same name, so
    /// the editor converts between the two by number.
    /// </summary>
    public enum TransactionType
    {
        Sales = (int)PosTransactionType.Sales,
        NoSale = (int)PosTransactionType.NoSale,
        Layaway = (int)PosTransactionType.Layaway,
        AccountPayment = (int)PosTransactionType.AccountPayment,
        PayOut = (int)PosTransactionType.PayOut,
        Drop = (int)PosTransactionType.Drop,
        Quote = (int)PosTransactionType.Quote,
        WorkOrder = (int)PosTransactionType.WorkOrder,
        XReport = (int)PosTransactionType.XReport,
        ZReport = (int)PosTransactionType.ZReport,
        ZZReport = (int)PosTransactionType.ZZReport,
        BlindCloseout = (int)PosTransactionType.BlindCloseout,
    }
}

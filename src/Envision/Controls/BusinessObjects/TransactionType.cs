using PosTransactionType = SelneRia.POS.Core.Shared.Enumerations.TransactionType;

namespace Envision.Controls.BusinessObjects
{
    /// <summary>
    /// The transaction kinds the receipt-format card has templates for. Each member has the
    /// number of the POS transaction type of the same name.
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
        BlindCloseout = (int)PosTransactionType.BlindCloseout,
    }
}

using SelneRia.POS.Core.Shared.Enumerations;
using SelneRia.POS.Core.Shared.Helpers;

namespace SelneRia.POS.Models.Transaction
{
    /// <summary>A transaction: its type, its lines and its tender lines.</summary>
    public class TransactionModel
    {
        public TransactionType Transaction_TransactionType { get; set; }

        public ObservableCollectionEx<ITransactionItem> TransactionItemCollection { get; set; }

        public ObservableCollectionEx<ITenderEntry> TenderEntryCollection { get; set; }
    }
}

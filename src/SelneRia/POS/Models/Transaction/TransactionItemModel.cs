/*
 * A minimal ITransactionItem that holds only the line's ItemModel.
 */
using SelneRia.POS.Core.Shared.Helpers;

namespace SelneRia.POS.Models.Transaction
{
    public class TransactionItemModel : ITransactionItem
    {
        public ItemModel Item { get; set; }
    }
}

using SelneRia.POS.Core.Shared.Helpers;

namespace SelneRia.POS.Models.Transaction
{
    /// <summary>One line of a transaction.</summary>
    public interface ITransactionItem
    {
        ItemModel Item { get; set; }
    }
}

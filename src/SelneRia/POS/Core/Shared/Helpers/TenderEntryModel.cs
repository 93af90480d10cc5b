/*
 * Holds one tender line of a transaction: the tender and its amount.
 */
namespace SelneRia.POS.Core.Shared.Helpers
{
    public class TenderEntryModel : ITenderEntry
    {
        public TenderModel Tender { get; set; }

        public decimal Amount { get; set; }
    }
}

namespace SelneRia.POS.Core.Shared.Helpers
{
    /// <summary>
    /// One tender line of a transaction: which tender and how much of it.
    /// </summary>
    public interface ITenderEntry
    {
        TenderModel Tender { get; set; }

        decimal Amount { get; set; }
    }
}

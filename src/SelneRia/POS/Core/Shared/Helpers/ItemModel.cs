namespace SelneRia.POS.Core.Shared.Helpers
{
    /// <summary>
    /// The item a transaction line sells.
    /// </summary>
    public class ItemModel
    {
        public string ItemLookupCode { get; set; }

        public string Description { get; set; }

        public decimal Price { get; set; }

        public decimal Quantity { get; set; }
    }
}

namespace SelneRia.POS.Core.Shared.Contracts.Models
{
    /// <summary>
    /// One sales tax row of a register report: the tax on goods sold (Purchased), on goods put on
    /// order, and both together.
    /// </summary>
    public class SalesTaxes
    {
        public int ID { get; set; }

        public string Description { get; set; }

        public decimal Purchased { get; set; }

        public decimal OnOrder { get; set; }

        public decimal Total { get; set; }
    }
}

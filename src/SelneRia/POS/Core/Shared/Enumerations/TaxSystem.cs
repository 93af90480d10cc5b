namespace SelneRia.POS.Core.Shared.Enumerations
{
    /// <summary>
    /// How the store charges tax: added on top of prices, or included in them (VAT).
    /// </summary>
    public enum TaxSystem
    {
        SalesTax = 0,
        VAT = 1
    }
}

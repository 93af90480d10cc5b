namespace SelneRia.POS.Core.Shared.Enumerations
{
    /// <summary>
    /// The price column a transaction sells at.
    /// </summary>
    public enum PriceLevelEnum
    {
        Regular = 0
    }
}

namespace SelneRia.POS.Data.Common
{
    /// <summary>
    /// An item tax's Options: which item figure the tax is figured on. The item tax card stores
    /// 1 (price), 2 (cost) or 3 (weight).
    /// </summary>
    public enum enumItemTaxOption
    {
        Option1 = 1,
        Option2 = 2,
        Option3 = 3
    }
}

namespace SelneRia.POS.Core.Shared.Enumerations
{
    /// <summary>
    /// The extra detail a tender asks for when it is taken; Cash asks for none beyond the amount.
    /// </summary>
    public enum AdditionalDetailType
    {
        None = 0,
        Cash = 1
    }
}

namespace MELDADEX.POP.Common
{
    /// <summary>
    /// Which field a business object's validation message is about (RREventArgs.CustomStatus).
    /// </summary>
    public enum ValidationResultEnum
    {
        Code = 1,
        LookupCode = 2,
        Department = 3,
    }
}

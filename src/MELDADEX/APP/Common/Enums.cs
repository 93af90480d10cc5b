namespace MELDADEX.APP.Common
{
    /// <summary>Data type of an item custom property (ItemCustomProperty.Type).</summary>
    public enum ItemCustomPropertyTypeEnum
    {
        Text = 0,
        Date = 1,
        Price = 2,
        Number = 3,
        Boolean = 4,
        List = 5
    }

    /// <summary>Field an item custom property validation reports (RREventArgs.CustomStatus).</summary>
    public enum ValidationResult
    {
        Name = 0,
        ListValue = 2
    }
}

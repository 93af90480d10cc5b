namespace MELDADEX.APP.Core.Shared
{
    /// <summary>Price level of a customer (Customer.PriceLevel).</summary>
    public enum EnumpriceLevel
    {
        plStandard = 0,
        plPrice_A = 1,
        plPrice_B = 2,
        plPrice_C = 3
    }

    /// <summary>Severity of a message.</summary>
    public enum ErrorLevel
    {
        INFO = 0,
        WARNING = 1,
        ERROR = 2,
        CRITICAL = 3,
        FATAL = 4
    }

    /// <summary>Barcode symbology of an item.</summary>
    public enum MELDADEXBarcodeFormatType
    {
        UPC12 = 0
    }

    /// <summary>From where a category card is opened.</summary>
    public enum enumCategoryOpenType
    {
        Department = 0
    }

    /// <summary>Kind of item class (matrix, lot matrix, assembly…), as ItemClass stores it.</summary>
    public enum enumClasstype
    {
    }
}

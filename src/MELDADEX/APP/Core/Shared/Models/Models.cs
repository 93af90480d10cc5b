namespace MELDADEX.APP.Core.Shared.Models
{
    /// <summary>Which quantity of an item a preview shows.</summary>
    public enum enumQuantityView
    {
        OnHand = 0,
        Committed = 1,
        Available = 2,
        OnOrder = 3,
        TransferOut = 4
    }

    /// <summary>Optional columns of the item preview grid; the names are the grid's column keys.</summary>
    public enum DisplayGridColumns
    {
        ExtendedDescription = 0,
        SubDescription1,
        SubDescription2,
        SubDescription3,
        BinLocation,
        BarcodeFormat,
        Cost,
        MSRP,
        PriceA,
        PriceB,
        PriceC,
        SalePrice,
        SaleStartDate,
        SaleEndDate,
        ProfitMargin,
        Quantity,
        ReorderPoint,
        RestockLevel,
        Inactive,
        Notes
    }
}

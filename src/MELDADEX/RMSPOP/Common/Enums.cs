namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// Which database a batch of items is written to. HQ, Headquarters and HQDatabase name the
    /// headquarters database (Session.HQConnectionString); CorporateStore and Aropos the store's
    /// own database (Session.ConnectionString).
    /// </summary>
    public enum enumTargetDatabase
    {
        CorporateStore = 0,
        Aropos = CorporateStore,
        HQ = 1,
        Headquarters = HQ,
        HQDatabase = HQ,
    }

    /// <summary>
    /// How the item wizard (and a mask profile's CreateMode, stored as a smallint) creates items.
    /// </summary>
    public enum enumWizardItemType
    {
        None = 0,
        Standard = 1,
        AutoItemsCreation = 2,
        MatrixItemsCreation = 3,
        FixedProducts = 4,
        FrameMatrixItemsCreation = 5,
        Matrix = 6,
        SchoolPhotoMatrix = 7,
        AdvancedMatrix = 8,
        SimpleMatrix = 9,
        Article = 10,
        Pack = 11,
        Box = 12,
        BoxMatrix = 13,
    }

    /// <summary>TDMS terminal: whether the terminal prints a receipt (stored as 1/0).</summary>
    public enum enumReceiptOption
    {
        No = 0,
        Yes = 1,
    }

    /// <summary>TDMS terminal: how its parameters are downloaded (stored as 1 = Full, 0 = Partial).</summary>
    public enum enumDownloadType
    {
        Partial = 0,
        Full = 1,
    }

    /// <summary>TDMS terminal: whether the terminal clears its memory after the day close.</summary>
    public enum enumClearMemory
    {
        No = 0,
        Yes = 1,
    }

    /// <summary>TDMS terminal: whether the terminal runs its own day close (stored as 1/0).</summary>
    public enum enumDayClose
    {
        No = 0,
        Yes = 1,
    }

    /// <summary>
    /// ISO 4217 currency codes a payment profile may use; each member's value is the ISO number.
    /// </summary>
    public enum CurrencyCode
    {
        AUD = 36,
        CAD = 124,
        CHF = 756,
        CZK = 203,
        DKK = 208,
        EUR = 978,
        GBP = 826,
        HKD = 344,
        HUF = 348,
        ILS = 376,
        JPY = 392,
        MXN = 484,
        NOK = 578,
        NZD = 554,
        PLN = 985,
        SEK = 752,
        SGD = 702,
        USD = 840,
        ZAR = 710,
    }
}

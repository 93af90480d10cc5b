namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// How the database of the program is organised; AppSettings.Database.DatabaseType holds it.
    /// </summary>
    public enum DatabaseType
    {
        SQL = 0,
        SqlServer = 1,
        SqlConnection = 2,
        SqlServerCe = 3,
        Centralized = 4,
        CentralAware = 5,
        Corporate = 6,
        AtTouch = 7
    }

    /// <summary>
    /// The role of the store database; ApplicationSession.Configuration.StoreType holds it.
    /// </summary>
    public enum StoreDatabaseType
    {
        sLOCAL = 0,
        sREMOTE = 1,
        STANDALONE = 2,
        Store = 3,
        Central = 4,
        Spoke = 5,
        HQ = 6,
        ConfigCenter = 7,
        ATS = 8
    }

    /// <summary>
    /// Kind of item, as stored in Item.ItemType. The codes 0 to 9 are the ones the item list
    /// labels (0 standard, 1 S/N, 2 matrix, 3 kit, 4 lot matrix, 5 G, 6 W, 7 non-inventory,
    /// 8 assembly, 9 voucher); the other kinds have codes above them.
    /// </summary>
    public enum ItemType
    {
        Standard = 0,
        Serialized = 1,
        Kit = 3,
        NoInventory = 7,
        Merchandise = 10,
        Serialized_10 = 11,
        Service = 12,
        NormalKit = 13,
        BOMkit = 14,
        PresetTare = 15,
        DiscreteKeyed = 16,
        DiscreteScanned = 17,
        Prepay = 18,
        Rental = 19,
        ResetDate = 20
    }

    /// <summary>Choice made in the item type dialog when not opened for an item: "0" and "1".</summary>
    public enum NewExistingItems
    {
        Existing = 0,
        New = 1
    }

    public enum enumItem_Component
    {
        OpenForItem = 0
    }

    /// <summary>Kind of entry written to the inventory transfer log (InventoryTransferLog.Type).</summary>
    public enum InventoryTransferType
    {
        ManualItem = 0,
        BuildBreakoutItem = 1
    }

    public enum GMROIViewOption
    {
        None = 0
    }

    public enum ReasonCodeType
    {
        Inventory_Manual_Adjustment = 0
    }

    /// <summary>State of one serial number (Serial.Status).</summary>
    public enum SerialNumberStatus
    {
        Available = 0,
        Sold = 1,
        Offlined = 2,
        Transferred = 3,
        /// <summary>Not sold: a new serial number is available.</summary>
        Unsold = Available
    }

    public enum TaxSystemEnum
    {
        SalesTax = 0,
        VAT = 1,
        FixedAmount = 2
    }

    public enum enumCommissionMode
    {
        None = 0,
        Rep = 1,
        Trans = 2
    }

    public enum enumDiscountMode
    {
        None = 0,
        Normal = 1,
        Perpetual = 2,
        Mix = 3,
        Quantity = 4,
        PriceDiscount = 5,
        PriceAreDiscounted = 6,
        QuantityDiscounted = 7,
        QuantityPriceTable = 8
    }

    public enum enumKitAction
    {
        NoAction = 0,
        Build = 1,
        Break = 2,
        Breakout = 3
    }

    public enum enumRMSDiscountType
    {
        PriceDiscount = 0,
        Perpetual = 1,
        PerpetualMix = 2,
        PriceTable = 3,
        PriceTableMix = 4,
        PriceTableMixSP = 5,
        QuantityDiscount = 6,
        QuantityDiscountTable = 7,
        Bogo = 8,
        PromoBigBuy = 9,
        PromoBuyMore = 10
    }

    public enum enumSaleType
    {
        Regularly = 0
    }

    /// <summary>
    /// How many serial numbers an item keeps (Zero..Three, Single, Count01); the serial number
    /// dialog names the counts it asks boxes for EACH_ITEM (box 1), EACH_COST (boxes 1-2) and
    /// EACH_CASE (boxes 1-3).
    /// </summary>
    public enum enumSerialNumberCount
    {
        Zero = 0,
        One = 1,
        Two = 2,
        Three = 3,
        Single = One,
        Count01 = One,
        EACH_ITEM = One,
        EACH_COST = Two,
        EACH_CASE = Three
    }
}

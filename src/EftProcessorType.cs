namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// The card processors a payment profile, device profile or functionality profile is set up
    /// for. Stored as its number (ProcessorType columns); the card tabs are keyed by the name.
    /// </summary>
    public enum EftProcessorType
    {
        Vantiv = 0,
        Cayan = 1,
        WorldPay = 2,
        Heartland = 3,
        Banctek = 4,
        PceftPos = 5,
        Optomany = 6,
        TranServices = 7,
        SmartMerchants = 8,
        VeriFone = 9,
        Shift4 = 10,
        SoundPayment = 11,
        Sterling = 12,
        Tdms = 13,
        Elavon = 14,
        SmartPayCA = 15,
        PaymentLogistics = 16,
        AssemblyPayments = 17,
        CardConnect = 18,
        Adyen = 19,
        Mexico = 20,
        WorldPayUK = 21,
        Tyro = 22,
        Index = 23
    }

    /// <summary>Whether a payment profile talks to its gateway's test or live system (stored as its number).</summary>
    public enum EftTransactionMode
    {
        Test = 0,
        Live = 1
    }

    /// <summary>The protocol a payment profile reaches its gateway with (stored as its number).</summary>
    public enum EftProtocol
    {
        Http = 0,
        Https = 1
    }

    /// <summary>
    /// The kind of a tender (Tender.AdditionalDetailType and the card types of a functionality
    /// profile). 0 is a tender of no particular kind; a check counts as cash in lists.
    /// </summary>
    public enum EnumTenderType
    {
        CASH = 1,
        CHECK = 2,
        CreditCard = 3,
        DebitCard = 4,
        ACCOUNT = 5,
        FoodStamp = 6,
        ECCashCard = 7,
        VOUCHER = 8,
        OTHER = 9
    }

    /// <summary>What controls a payment device (PaymentDeviceProfile.GatewayControl).</summary>
    public enum enumGatewayControl
    {
        None = 0,
        PhysicalDevice = 1,
        SoftwareApplication = 2,
        CardConnect = 3,
        CardconnectClover = 4
    }

    /// <summary>How much of the card holder's address a card payment checks (0 when not set).</summary>
    public enum enumAddrVerificationLevel
    {
        None = 0,
        AccountHolderName = 1,
        BillingAddress = 2,
        BillingPostalCode = 3
    }

    /// <summary>How a card may be entered: either way, keyed in only or swiped only.</summary>
    public enum enumForceEntryType
    {
        Both = 0,
        Manual = 1,
        Swipe = 2
    }

    /// <summary>An on/off setting stored as a number: a check box's state cast to int.</summary>
    public enum enumEnabled
    {
        Disabled = 0,
        Enabled = 1
    }

    /// <summary>The gift-card processor setting of a functionality profile, stored as its number (0 when not set).</summary>
    public enum enumGiftCardProcessorMode
    {
        None = 0
    }

    /// <summary>When the register prompts for an order number, stored as its number (0 when not set).</summary>
    public enum enumOrderPromptMode
    {
        None = 0
    }
}

namespace MELDADEX.APP.Resources
{
    /// <summary>Payment terminal models.</summary>
    public enum EFTDevice
    {
        VX805 = 0,
        ISC250 = 1
    }

    /// <summary>
    /// Merchant IDs the program's EMV integrations are registered under, one per terminal and
    /// processor; stored as text in PaymentProfile.GlobalMerchantID.
    /// </summary>
    public enum EftGlobalMerchantID
    {
        EMV_VX805_MERCURY = 1,
        EMV_ISC250_MERCURY = 2,
        EMV_VX805_TSYS = 3,
        EMV_VX805_PAYMENTECH = 4,
        EMV_VX805_VANTIV = 5,
        EMV_VX805_WORLDPAY = 6,
        EMV_VX805_RAPIDCONNECT = 7,
        EMV_VX805_ELAVON = 8,
        EMV_VX805_HEARTLAND = 9
    }

    /// <summary>How a matrix component is added: an existing item ("0") or a new one ("1").</summary>
    public enum RMSAddMatrixComponent
    {
        ExistingItem = 0,
        CreateItem = 1
    }

    /// <summary>Whether the item wizard adds items or updates them.</summary>
    public enum enumCommitMode
    {
        ADDITION = 0,
        UPDATION = 1
    }

    /// <summary>Which of up to three matrix dimensions have equal attribute counts.</summary>
    public enum enumEqualDimensionMode
    {
        None = 0,
        OnlyOne,
        OneTwoEqual,
        OneThreeEqual,
        TwoThreeEqual,
        OneTwoThreeEqual
    }

    /// <summary>Whom a purchase limit applies to (PurchaseLimit.LimitHolder).</summary>
    public enum enumLimitHolder
    {
        Customers = 0,
        AccountType = 1,
        Employees = 2
    }

    /// <summary>What a purchase limit counts (PurchaseLimit.LimitBasedOn).</summary>
    public enum enumLimitbaseon
    {
        Department = 0,
        Category = 1,
        Item = 2
    }
}

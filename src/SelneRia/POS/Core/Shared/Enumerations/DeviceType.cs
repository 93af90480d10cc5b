namespace SelneRia.POS.Core.Shared.Enumerations
{
    /// <summary>
    /// The register and the devices attached to it; a validation message names the device it is
    /// about by this number.
    /// </summary>
    public enum DeviceType
    {
        Register = 0,
        POSPrinter1 = 1,
        POSPrinter2 = 2,
        PINPad = 3,
        MSR = 4,
        MICR = 5,
        SigCap = 6,
        CashDrawer1 = 7,
        CashDrawer2 = 8,
        Scale = 9,
        Scanner = 10,
        PoleDisplay = 11
    }
}

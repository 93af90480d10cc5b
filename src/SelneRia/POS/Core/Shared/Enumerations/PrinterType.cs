namespace SelneRia.POS.Core.Shared.Enumerations
{
    /// <summary>
    /// How a receipt printer is driven. The register stores 0 for a POS (OPOS) device and 1 for a
    /// Windows print queue; the other names are spellings of those two. Thermal and AccoBu name the
    /// kind of receipt printer on the device list.
    /// </summary>
    public enum PrinterType
    {
        OPOS = 0,
        Printer = OPOS,
        Windows = 1,
        Window = Windows,
        WINDOWS = Windows,
        Thermal = 2,
        AccoBu = 3
    }
}

namespace SelneRia.POS.Core.Shared.Enumerations
{
    /// <summary>
    /// What a register's receipt printer prints. The register stores this number, plus 3 when the
    /// printer also takes gift receipts (so 4 is PrintEachedReceipt with gift receipts).
    /// </summary>
    public enum PrinterOptions
    {
        Off = 0,
        PrintEachedReceipt = 1,
        PrintFirstReceipt = 2,
        PrintGiftReceipt = 3,
        PrintSuppressed = 4
    }
}

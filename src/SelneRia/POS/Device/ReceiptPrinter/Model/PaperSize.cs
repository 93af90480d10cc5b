namespace SelneRia.POS.Device.ReceiptPrinter.Model
{
    /// <summary>The paper roll width of a receipt printer.</summary>
    public enum PaperSize
    {
        Millimeters80 = 0
    }
}

namespace SelneRia.POS.Device.NewReceiptPrinter.Framework.Models.ReceiptData.Parameter
{
    /// <summary>One hour row of a register report's sales by hour.</summary>
    public class ReportHour : ParameterBase
    {
    }
}

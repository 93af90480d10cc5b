using SelneRia.POS.Device.NewReceiptPrinter.Framework.Models.ReceiptData.Parameter;

namespace SelneRia.POS.Device.NewReceiptPrinter.Models
{
    /// <summary>The sales representative credited with a receipt line.</summary>
    public class EntrySalesrep : ParameterBase
    {
        [ParameterValue]
        public string Name { get; set; }

        [ParameterValue]
        public string Number { get; set; }
    }
}

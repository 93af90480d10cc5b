using SelneRia.POS.Device.NewReceiptPrinter.Framework.Models.ReceiptData.Parameter;

namespace SelneRia.POS.Device.NewReceiptPrinter.Models
{
    /// <summary>Shipping of the transaction; Charge tells whether shipping is charged.</summary>
    public class Shipping : ParameterBase
    {
        [ParameterValue]
        public bool Charge { get; set; }
    }
}

using SelneRia.POS.Device.NewReceiptPrinter.Framework.Models.ReceiptData.Parameter;

namespace SelneRia.POS.Device.NewReceiptPrinter.Models
{
    /// <summary>The register (lane) a receipt is printed on.</summary>
    public class Register : ParameterBase
    {
        public Register(int number)
        {
            Number = number;
        }

        [ParameterValue]
        public int Number { get; private set; }
    }
}

using SelneRia.POS.Core.Shared.Enumerations;
using SelneRia.POS.Device.NewReceiptPrinter.Framework.Models.ReceiptData.Parameter;

namespace SelneRia.POS.Device.NewReceiptPrinter.Models
{
    /// <summary>Settings of the receipt itself; TaxSystem prints as e.g. "taxSystemVAT".</summary>
    public class Receipt : ParameterBase
    {
        [ParameterValue(EnumPrefix = "taxSystem")]
        public TaxSystem TaxSystem { get; set; }
    }
}

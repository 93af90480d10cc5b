using SelneRia.POS.Device.NewReceiptPrinter.Framework.Models.ReceiptData.Parameter;

namespace SelneRia.POS.Models.Transaction
{
    /// <summary>One tender line of a receipt: the amount taken in and the tender type.</summary>
    public class Tender : ParameterBase
    {
        [ParameterValue(IsCurrency = true)]
        public decimal AmountIn { get; set; }

        [ParameterValue]
        public string Descriptor_Description { get; set; }

        [ParameterValue]
        public TenderDescriptor Descriptor { get; set; }
    }
}

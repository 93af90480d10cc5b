using SelneRia.POS.Device.NewReceiptPrinter.Framework.Models.ReceiptData.Parameter;

namespace SelneRia.POS.Device.NewReceiptPrinter.Models
{
    /// <summary>The item of a receipt line as the item file has it (its own price, not the sold one).</summary>
    public class EntryItem : ParameterBase
    {
        [ParameterValue]
        public string ItemLookupCode { get; set; }

        [ParameterValue]
        public string Description { get; set; }

        [ParameterValue(IsCurrency = true)]
        public decimal Price { get; set; }
    }
}

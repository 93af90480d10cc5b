using SelneRia.POS.Core.Shared.Enumerations;
using SelneRia.POS.Device.NewReceiptPrinter.Framework.Models.ReceiptData.Parameter;

namespace SelneRia.POS.Models.Transaction
{
    /// <summary>The tender type a tender line was paid with; TenderType prints as e.g. "tenderCash".</summary>
    public class TenderDescriptor : ParameterBase
    {
        [ParameterValue]
        public string Description { get; set; }

        [ParameterValue(EnumPrefix = "tender")]
        public AdditionalDetailType TenderType { get; set; }
    }
}

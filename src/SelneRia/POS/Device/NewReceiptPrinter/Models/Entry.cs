using System;
using SelneRia.POS.Device.NewReceiptPrinter.Framework.Models.ReceiptData.Parameter;

namespace SelneRia.POS.Device.NewReceiptPrinter.Models
{
    /// <summary>
    /// One line of a receipt: the item sold, how many, at what price. On a gift receipt the
    /// amounts print as nothing, so the receiver does not see what was paid.
    /// </summary>
    public class Entry : ParameterBase
    {
        private readonly bool _isGift;

        public Entry(bool isGift)
        {
            _isGift = isGift;
        }

        [ParameterValue]
        public string ItemLookupCode { get; set; }

        [ParameterValue]
        public string Description { get; set; }

        [ParameterValue]
        public string Quantity { get; set; }

        [ParameterValue(IsCurrency = true)]
        public decimal Price { get; set; }

        [ParameterValue(IsCurrency = true)]
        public decimal FullPrice { get; set; }

        [ParameterValue(IsCurrency = true)]
        public decimal ExtendedPrice { get; set; }

        [ParameterValue]
        public EntryItem Item { get; set; }

        [ParameterValue]
        public EntrySalesrep SalesRep { get; set; }

        public override string FormatValue(string name, object value, IFormatProvider provider)
        {
            if (_isGift && value is decimal)
                return string.Empty;
            return base.FormatValue(name, value, provider);
        }
    }
}

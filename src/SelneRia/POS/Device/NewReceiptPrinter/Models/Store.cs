/*
 * Holds the store details a receipt prints as plain string properties, each marked ParameterValue
 * so the parameter framework can read it by name. The class adds no logic of its own; every value
 * is whatever the code filling the store assigns.
 */
using SelneRia.POS.Device.NewReceiptPrinter.Framework.Models.ReceiptData.Parameter;

namespace SelneRia.POS.Device.NewReceiptPrinter.Models
{
    /// <summary>The store a receipt is printed for: its name, address and VAT number.</summary>
    public class Store : ParameterBase
    {
        [ParameterValue]
        public string Name { get; set; }

        [ParameterValue]
        public string Address1 { get; set; }

        [ParameterValue]
        public string Address2 { get; set; }

        [ParameterValue]
        public string City { get; set; }

        [ParameterValue]
        public string State { get; set; }

        [ParameterValue]
        public string Zip { get; set; }

        /// <summary>
        /// CityStateZip is set on its own; nothing here builds it from City, State and Zip, so the
        /// code filling the store must keep them consistent.
        /// </summary>
        [ParameterValue]
        public string CityStateZip { get; set; }

        [ParameterValue]
        public string Country { get; set; }

        [ParameterValue]
        public string Phone { get; set; }

        [ParameterValue]
        public string Fax { get; set; }

        [ParameterValue]
        public string VATRegistrationNumber { get; set; }
    }
}

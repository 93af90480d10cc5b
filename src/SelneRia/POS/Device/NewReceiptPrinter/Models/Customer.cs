/*
 * Holds the customer fields a receipt can print: account number, first and last name, company and
 * email address. Each is a plain string marked ParameterValue for the parameter framework to read.
 */
using SelneRia.POS.Device.NewReceiptPrinter.Framework.Models.ReceiptData.Parameter;

namespace SelneRia.POS.Device.NewReceiptPrinter.Models
{
    /// <summary>The customer of the transaction, as the receipt prints them.</summary>
    public class Customer : ParameterBase
    {
        [ParameterValue]
        public string AccountNumber { get; set; }

        [ParameterValue]
        public string FirstName { get; set; }

        [ParameterValue]
        public string LastName { get; set; }

        [ParameterValue]
        public string Company { get; set; }

        [ParameterValue]
        public string EmailAddress { get; set; }
    }
}

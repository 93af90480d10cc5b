/*
 * Gives receipt templates the cashier's first name and number, each a string property marked
 * ParameterValue for the parameter framework to read.
 */
using SelneRia.POS.Device.NewReceiptPrinter.Framework.Models.ReceiptData.Parameter;

namespace SelneRia.POS.Device.NewReceiptPrinter.Models
{
    /// <summary>The cashier who rang up the transaction.</summary>
    public class Cashier : ParameterBase
    {
        [ParameterValue]
        public string FirstName { get; set; }

        [ParameterValue]
        public string Number { get; set; }
    }
}

using System.Collections.Generic;
using System.Globalization;
using SelneRia.POS.Device.NewReceiptPrinter.Framework;
using SelneRia.POS.Device.NewReceiptPrinter.Models.ReceiptData;

namespace SelneRia.POS.Device.NewReceiptPrinter.Models
{
    /// <summary>
    /// One receipt being made: a template and the data it is filled with.
    /// </summary>
    public class PrintSession
    {
        private readonly PrintServiceProvider _serviceProvider = new PrintServiceProvider();

        public PrintServiceProvider ServiceProvider
        {
            get { return _serviceProvider; }
        }

        public ReceiptDataBase ReceiptData { get; set; }

        /// <summary>The receipt template: XML whose root element is XML.</summary>
        public string Template { get; set; }

        /// <summary>
        /// The receipt as it prints: the template with its SET values taken, its IF and FOR
        /// elements worked out and every {field} replaced by the receipt data's value. Each read
        /// builds the receipt data again. Null while no template is set.
        /// </summary>
        public string FinalXMLReceipt
        {
            get
            {
                if (string.IsNullOrEmpty(Template))
                    return null;

                ReceiptTemplate template = ReceiptTemplate.Parse(Template);
                IDictionary<string, object> parameters = ReceiptData != null
                    ? ReceiptData.BuildParameters(this, template.Variables)
                    : new Dictionary<string, object>();
                return template.Render(parameters, CultureInfo.CurrentCulture);
            }
        }
    }
}

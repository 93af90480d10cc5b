using System.Collections.Generic;
using SelneRia.POS.Receipt.Builders;
using SelneRia.POS.Receipt.Printers;

namespace SelneRia.POS.Receipt
{
    /// <summary>Turns a final receipt into HTML for showing it.</summary>
    public class PrintReceipt
    {
        /// <summary>The HTML pages of the receipt's regular (not gift) sections.</summary>
        public static List<string> RenderToHtml(string receiptXml)
        {
            HtmlReceiptPrinter printer = new HtmlReceiptPrinter(false);
            printer.Print(XMLReceiptBuilder.Instance.SerializeDocument(receiptXml), false);
            return printer.HtmlPages;
        }
    }
}

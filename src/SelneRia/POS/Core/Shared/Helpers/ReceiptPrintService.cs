using SelneRia.POS.Receipt.Builders;
using SelneRia.POS.Receipt.Printers;

namespace SelneRia.POS.Core.Shared.Helpers
{
    /// <summary>Renders a stored receipt page by page as HTML.</summary>
    public class ReceiptPrintService
    {
        /// <summary>
        /// Gives the HTML of page pageNumber (from 1) of the receipt, or an empty string for a
        /// page it does not have, and sets pageCount to its number of pages. Compressed receipt
        /// text is unpacked, and receiptData is set to the unpacked XML. The transaction type is
        /// the page title; isEMailReceipt gives the e-mail form (all pages as one); isVoid changes
        /// nothing in the HTML.
        /// </summary>
        public string GetHtmlOnPage(int pageNumber, ref string receiptData, string transactionType, bool isEMailReceipt, bool isVoid, ref int pageCount)
        {
            if (global::SelneRia.POS.Core.Shared.ZipArchive.ZipArchive.IsCompressed(receiptData))
                receiptData = global::SelneRia.POS.Core.Shared.ZipArchive.ZipArchive.Decompress(receiptData);

            HtmlReceiptPrinter printer = new HtmlReceiptPrinter(isEMailReceipt);
            printer.Title = transactionType;
            printer.Print(XMLReceiptBuilder.Instance.SerializeDocument(receiptData), false);

            pageCount = printer.HtmlPages.Count;
            if (pageNumber < 1 || pageNumber > pageCount)
                return string.Empty;
            return printer.HtmlPages[pageNumber - 1];
        }
    }
}

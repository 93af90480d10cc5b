using System.Collections.Generic;
using SelneRia.POS.Receipt.Framework.Models.ReceiptNode;

namespace SelneRia.POS.Receipt.Framework.Printer
{
    /// <summary>
    /// Lays a receipt out (see ReceiptLayout) and hands the pages to the printer's output.
    /// </summary>
    public abstract class ReceiptPrinterBase : IReceiptPrinter
    {
        internal const string DuplicateBanner = "DUPLICATE";

        public void Print(INode receipt)
        {
            Print(receipt, false, false);
        }

        public void Print(INode receipt, bool isGift, bool markAsDuplicate)
        {
            List<string> banners = new List<string>();
            if (markAsDuplicate)
                banners.Add(DuplicateBanner);
            Output(ReceiptLayout.Create(receipt, isGift, banners));
        }

        internal abstract void Output(ReceiptLayout layout);
    }
}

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
        internal const string VoidBanner = "VOID";

        /// <summary>Heads each section with "VOID".</summary>
        internal bool MarkAsVoid { get; set; }

        public void Print(INode receipt)
        {
            Print(receipt, false, false);
        }

        public void Print(INode receipt, bool isGift, bool markAsDuplicate)
        {
            List<string> banners = new List<string>();
            if (MarkAsVoid)
                banners.Add(VoidBanner);
            if (markAsDuplicate)
                banners.Add(DuplicateBanner);
            Output(ReceiptLayout.Create(receipt, isGift, banners));
        }

        internal abstract void Output(ReceiptLayout layout);
    }
}

using SelneRia.POS.Receipt.Framework.Models.ReceiptNode;

namespace SelneRia.POS.Receipt.Framework.Printer
{
    /// <summary>A receipt printer: prints a receipt read by XMLReceiptBuilder.</summary>
    public interface IReceiptPrinter
    {
        /// <summary>Prints the receipt's regular (not gift) sections.</summary>
        void Print(INode receipt);

        /// <summary>
        /// Prints the gift sections (isGift) or the regular ones; markAsDuplicate heads each
        /// section with "DUPLICATE", for a copy printed again from the journal.
        /// </summary>
        void Print(INode receipt, bool isGift, bool markAsDuplicate);
    }
}

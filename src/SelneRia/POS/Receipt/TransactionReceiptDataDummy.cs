using SelneRia.POS.Core.Shared.Enumerations;
using SelneRia.POS.Device.NewReceiptPrinter.Models;

namespace SelneRia.POS.Receipt
{
    /// <summary>The program's sample sale data for receipt previews, under the POS name.</summary>
    public class TransactionReceiptDataDummy : global::MELDADEX.RMSPOP.Forms.TransactionReceiptDataDummy
    {
        public TransactionReceiptDataDummy(bool isGift, TransactionType trType, PrintSession printSession)
            : base(isGift, trType, printSession)
        {
        }
    }
}

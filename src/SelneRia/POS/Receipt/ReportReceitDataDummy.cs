using SelneRia.POS.Core.Shared.Contracts.Models;
using SelneRia.POS.Core.Shared.Enumerations;
using SelneRia.POS.Device.NewReceiptPrinter.Models;

namespace SelneRia.POS.Receipt
{
    /// <summary>The program's sample register-report data for receipt previews, under the POS name.</summary>
    public class ReportReceitDataDummy : global::MELDADEX.RMSPOP.Forms.ReportReceitDataDummy
    {
        public ReportReceitDataDummy(IBatch objBatch, TransactionType trType, PrintSession printSession)
            : base(objBatch, trType, printSession)
        {
        }
    }
}

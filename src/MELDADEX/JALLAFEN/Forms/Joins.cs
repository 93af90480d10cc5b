namespace MELDADEX.JALLAFEN.Forms
{
    /// <summary>The program's receipt printing under the name the receipt-properties form uses.</summary>
    internal class ReceiptPrintManager : global::MELDADEX.RMSPOP.Forms.ReceiptPrintManager
    {
    }
}

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// The receipt-properties editor (MELDADEX.JALLAFEN.Forms) under the name the receipt-format
    /// card opens it by.
    /// </summary>
    public class frmReceiptProperties : global::MELDADEX.JALLAFEN.Forms.frmReceiptProperties
    {
        /// <summary>
        /// Shows the template for one of the card's transaction kinds (the editor's own type of
        /// the same number).
        /// </summary>
        public void DisplayFile(string readFile, global::Envision.Controls.BusinessObjects.TransactionType tranType)
        {
            base.DisplayFile(readFile, (global::MELDADEX.JALLAFEN.Core.Shared.Enumerations.TransactionType)(int)tranType);
        }
    }
}

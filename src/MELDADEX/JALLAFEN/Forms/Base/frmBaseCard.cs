namespace MELDADEX.JALLAFEN.Forms.Base
{
    /// <summary>The program's card form under the name the receipt-properties form derives from.</summary>
    public class frmBaseCard : global::MELDADEX.RMSPOP.Forms.Base.frmBaseCard
    {
    }
}

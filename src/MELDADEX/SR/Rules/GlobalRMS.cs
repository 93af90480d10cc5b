namespace MELDADEX.SR.Rules
{
    /// <summary>
    /// Error reporting under the name the receipt-properties form uses; hands on to the
    /// program's MELDADEX.RMSPOP.Forms.GlobalRMS.
    /// </summary>
    public static class GlobalRMS
    {
        public static void HandleError(string msg)
        {
            global::MELDADEX.RMSPOP.Forms.GlobalRMS.HandleError(msg);
        }
    }
}

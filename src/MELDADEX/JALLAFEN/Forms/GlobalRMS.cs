namespace MELDADEX.JALLAFEN.Forms
{
    /// <summary>
    /// Error reporting for the forms of this namespace; hands on to the program's
    /// MELDADEX.RMSPOP.Forms.GlobalRMS (here the name GlobalRMS would otherwise mean the
    /// data-access namespace).
    /// </summary>
    public static class GlobalRMS
    {
        public static void HandleError(string msg)
        {
            global::MELDADEX.RMSPOP.Forms.GlobalRMS.HandleError(msg);
        }
    }
}

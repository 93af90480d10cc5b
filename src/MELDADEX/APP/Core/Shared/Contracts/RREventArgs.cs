namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// The program's validation result (status code and message) under the framework's name; it
    /// is the program's own RREventArgs, so it goes to the same validation handlers.
    /// </summary>
    public class RREventArgs : MELDADEX.RMSPOP.Forms.RREventArgs
    {
        public RREventArgs(int status, string message)
            : base(status, message)
        {
        }
    }
}

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Delegate types used to report validation messages through RREventArgs.
    /// </summary>
    public class CommonEvents
    {
        public CommonEvents() { }

        //1) Input ValidationDelegate
        public delegate void ValidatonRefNoHandler(RREventArgs e);

        //2) Return ValidationDelegate
        public delegate void ValidatonResultHandler(RREventArgs e);



    }
}

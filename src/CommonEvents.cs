namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Delegate types used to report validation messages through RREventArgs.
    /// </summary>
    public class CommonEvents
    {
        /// <summary>The field a validation message is about (RREventArgs.CustomStatus).</summary>
        public enum ValidatonField { DimensionName = 0, Description = 1, Code = 2, Attributes = 3 }

        public CommonEvents() { }

        //1) Input ValidationDelegate
        public delegate void ValidatonRefNoHandler(RREventArgs e);

        //2) Return ValidationDelegate
        public delegate void ValidatonResultHandler(RREventArgs e);



    }
}

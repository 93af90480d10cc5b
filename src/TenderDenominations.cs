namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// One denomination of a tender type. Load fills it from the ID, TenderID, Description and
    /// Value columns.
    /// </summary>
    public class TenderDenominations
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// TenderID
        /// </summary>
        public int TenderID { get; set; }
        /// <summary>
        /// Tender Description
        /// </summary>
        public string TenderDiscription { get; set; }
        /// <summary>
        /// Tender Value
        /// </summary>
        public double TenderValue { get; set; }
    }
}

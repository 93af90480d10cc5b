namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// One right of the privileges tree: its token (ID), caption, parent token, and which
    /// settings it allows.
    /// </summary>
    public class rrAccessRule
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string ParentID { get; set; }

        /// <summary>Only full access or no access (no view-only).</summary>
        public bool OnlyFullAccessOrNoAccess { get; set; }

        /// <summary>Only view-only access can be given.</summary>
        public bool OnlyViewOnly { get; set; }
    }
}

namespace MELDADEX.RMSPOP.BO
{
    /// <summary>
    /// The pole-display business object as the pole-display card hands it out (CBO): a view of
    /// the card's MELDADEX.RMSPOP.Forms.PoleDisplay.
    /// </summary>
    public class PoleDisplay
    {
        public PoleDisplay(global::MELDADEX.RMSPOP.Forms.PoleDisplay record)
        {
            Record = record;
        }

        /// <summary>The business object itself.</summary>
        public global::MELDADEX.RMSPOP.Forms.PoleDisplay Record { get; private set; }

        public static implicit operator PoleDisplay(global::MELDADEX.RMSPOP.Forms.PoleDisplay record)
        {
            return record == null ? null : new PoleDisplay(record);
        }
    }
}

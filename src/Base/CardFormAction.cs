namespace MELDADEX.RMSPOP.Forms.Base
{
    /// <summary>
    /// What a card is opened for (frmBaseCard.OpenRecord/InitRecord): a new record, an existing one
    /// to change or only to look at, or a copy of an existing one (ViewCopy: a copy opened from a
    /// lookup list). The cards make a copy as a new record filled from the one whose ID they get
    /// (Add with a nonzero ID), so Copy and ViewCopy are Add.
    /// </summary>
    public enum CardFormAction
    {
        Add = 0,
        Edit = 1,
        View = 2,
        Copy = Add,
        ViewCopy = Add
    }

    /// <summary>
    /// How a card brings its owner list up to date after a save (the mode of
    /// IParentForm.SynchRecord): Record re-reads the one saved row, as every card asks.
    /// </summary>
    public enum SyncMode
    {
        Record = 0
    }
}

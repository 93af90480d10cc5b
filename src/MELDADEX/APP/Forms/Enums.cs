namespace MELDADEX.APP.Forms
{
    /// <summary>Record moves a card asks its list for; passed as int to IParentNavigator.Navigate.</summary>
    public enum NavigatorAction
    {
        CurrRecord = 0,
        FirstRecord = 1,
        PreviousRecord = 2,
        NextRecord = 3,
        LastRecord = 4
    }

    /// <summary>How much of a list is loaded: nothing yet, or all pages.</summary>
    public enum ListLoadState
    {
        None = 0,
        Full = 1
    }

    /// <summary>Why a list form raises StatusChanged.</summary>
    public enum StatusChangeReason
    {
        General = 0,
        FormLoaded,
        FormActivated,
        Clear,
        Refresh,
        Data,
        DatasetChanged,
        Filter,
        FilterChanged,
        Record,
        RecordChanged,
        RecordCount,
        CountChanged,
        RecordListLoaded,
        GridRowCountChanged,
        Page,
        LogicalChange
    }
}

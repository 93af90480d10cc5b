namespace MELDADEX.RMSPOP.DB
{
    /// <summary>The list layout under the data layer's name (the layout itself: MELDADEX.RMSPOP.Forms.rrListLayout).</summary>
    public class rrListLayout : MELDADEX.RMSPOP.Forms.rrListLayout
    {
    }

    /// <summary>
    /// A pole-display message as the data layer names it: a view of the message object
    /// (MELDADEX.RMSPOP.Forms.borPoleDisplay) whose properties read and write that object.
    /// </summary>
    public class borPoleDisplay
    {
        private readonly MELDADEX.RMSPOP.Forms.borPoleDisplay _message;

        public borPoleDisplay(MELDADEX.RMSPOP.Forms.borPoleDisplay message)
        {
            _message = message ?? new MELDADEX.RMSPOP.Forms.borPoleDisplay();
        }

        public static implicit operator borPoleDisplay(MELDADEX.RMSPOP.Forms.borPoleDisplay message)
        {
            return message == null ? null : new borPoleDisplay(message);
        }

        public string Description { get { return _message.Description; } set { _message.Description = value; } }
        public string MessageLine1 { get { return _message.MessageLine1; } set { _message.MessageLine1 = value; } }
        public string MessageLine2 { get { return _message.MessageLine2; } set { _message.MessageLine2 = value; } }
        public int EffectLine1 { get { return _message.EffectLine1; } set { _message.EffectLine1 = value; } }
        public int EffectLine2 { get { return _message.EffectLine2; } set { _message.EffectLine2 = value; } }
        public int UpdateRateLine1 { get { return _message.UpdateRateLine1; } set { _message.UpdateRateLine1 = value; } }
        public int UpdateRateLine2 { get { return _message.UpdateRateLine2; } set { _message.UpdateRateLine2 = value; } }
        public bool DateAndTimeLine1 { get { return _message.DateAndTimeLine1; } set { _message.DateAndTimeLine1 = value; } }
        public bool DateAndTimeLine2 { get { return _message.DateAndTimeLine2; } set { _message.DateAndTimeLine2 = value; } }
    }

    /// <summary>The program's shared managers under the data layer's name (MELDADEX.RMSPOP.Forms.GlobalRMS).</summary>
    public class GlobalRMS : MELDADEX.RMSPOP.Forms.GlobalRMS
    {
        protected GlobalRMS()
        {
        }
    }

    /// <summary>
    /// The grid auto-fit values under the data layer's name; the enum is
    /// MELDADEX.RMSPOP.Forms.rrGridAutoFit, beside the list layout.
    /// </summary>
    public static class rrGridAutoFit
    {
        public const MELDADEX.RMSPOP.Forms.rrGridAutoFit None = MELDADEX.RMSPOP.Forms.rrGridAutoFit.None;
        public const MELDADEX.RMSPOP.Forms.rrGridAutoFit Last = MELDADEX.RMSPOP.Forms.rrGridAutoFit.Last;
        public const MELDADEX.RMSPOP.Forms.rrGridAutoFit All = MELDADEX.RMSPOP.Forms.rrGridAutoFit.All;
    }

    /// <summary>
    /// The record-limit kinds under the data layer's name; the enum is
    /// MELDADEX.RMSPOP.Forms.rrListRecLimitType, beside the list layout.
    /// </summary>
    public static class rrListRecLimitType
    {
        public const MELDADEX.RMSPOP.Forms.rrListRecLimitType None = MELDADEX.RMSPOP.Forms.rrListRecLimitType.None;
        public const MELDADEX.RMSPOP.Forms.rrListRecLimitType MaxRec = MELDADEX.RMSPOP.Forms.rrListRecLimitType.MaxRec;
        public const MELDADEX.RMSPOP.Forms.rrListRecLimitType Full = MELDADEX.RMSPOP.Forms.rrListRecLimitType.Full;
    }
}

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>How a list's grid fits its columns to its width.</summary>
    public enum rrGridAutoFit
    {
        None = 0,
        Last = 1,
        All = 2
    }

    /// <summary>
    /// A list's record limit: None (all rows), MaxRec (at most MaxRecords rows), Full (MaxRecords
    /// rows and the filter dialog first).
    /// </summary>
    public enum rrListRecLimitType
    {
        None = 0,
        MaxRec = 1,
        Full = 2
    }

    /// <summary>The list-settings features a list offers (flags).</summary>
    [System.Flags]
    public enum rrListSettingsFeature
    {
        None = 0,
        AutoFit = 1,
        SearchBox = 2,
        Filtering = 4,
        GroupBy = 8,
        Summaries = 16,
        FixHeaders = 32,
        FixRows = 64,
        All = AutoFit | SearchBox | Filtering | GroupBy | Summaries | FixHeaders | FixRows
    }

    /// <summary>Whether a list has settings of its own.</summary>
    public enum rrListSettingsType
    {
        None = 0,
        Standard = 1
    }

    /// <summary>A list setting for child bands: as the parent band (Default), on or off.</summary>
    public enum rrGridBoolean
    {
        Default = 0,
        True = 1,
        False = 2
    }

    /// <summary>Gives a list's built-in grid layout number index (null: none).</summary>
    public delegate rrListLayout GridLayoutReader(int index);
}

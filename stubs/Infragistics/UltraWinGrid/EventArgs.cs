// Stand-in for the Infragistics WinForms grid (UltraWinGrid): the grid's event arguments and delegates.
// Written from this program's callers only.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Declares the delegates and argument classes for the grid's events. The argument classes only
    /// hold the values given to their constructors, or fixed defaults, and the cancelable ones take
    /// Cancel from CancelEventArgs.
    /// </summary>
    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
    public delegate void CellEventHandler(object sender, CellEventArgs e);
    public delegate void CancelableCellEventHandler(object sender, CancelableCellEventArgs e);
    public delegate void BeforeCellUpdateEventHandler(object sender, BeforeCellUpdateEventArgs e);
    public delegate void BandEventHandler(object sender, BandEventArgs e);
    public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);
    public delegate void CellDataErrorEventHandler(object sender, CellDataErrorEventArgs e);
    public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);
    public delegate void DoubleClickCellEventHandler(object sender, DoubleClickCellEventArgs e);
    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);
    public delegate void CancelableRowEventHandler(object sender, CancelableRowEventArgs e);
    public delegate void RowEventHandler(object sender, RowEventArgs e);

    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
        public UltraGridLayout Layout { get; }
    }

    public class InitializeRowEventArgs : EventArgs
    {
        public InitializeRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; }
    }

    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }

    /// <summary>
    /// Unlike Infragistics, this stub's class carries no Cell, although the library's cancelable
    /// cell arguments give the cell. BandEventArgs and DoubleClickRowEventArgs likewise lack the
    /// Band and Row that the library provides.
    /// </summary>
    public class CancelableCellEventArgs : CancelEventArgs
    {
    }

    public class BeforeCellUpdateEventArgs : CancelEventArgs
    {
        public BeforeCellUpdateEventArgs(UltraGridCell cell, object newValue) { Cell = cell; NewValue = newValue; }
        public UltraGridCell Cell { get; }
        public object NewValue { get; }
    }

    public class BandEventArgs : EventArgs
    {
    }

    public class AfterSelectChangeEventArgs : EventArgs
    {
    }

    public class CellDataErrorEventArgs : EventArgs
    {
        public CellDataErrorEventArgs() { RaiseErrorEvent = true; RestoreOriginalValue = true; StayInEditMode = true; }
        public bool RaiseErrorEvent { get; set; }
        public bool RestoreOriginalValue { get; set; }
        public bool StayInEditMode { get; set; }
    }

    public class DoubleClickRowEventArgs : EventArgs
    {
    }

    public class DoubleClickCellEventArgs : EventArgs
    {
        public DoubleClickCellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }

    public class BeforeRowsDeletedEventArgs : CancelEventArgs
    {
        public BeforeRowsDeletedEventArgs(bool displayPromptMsg) { DisplayPromptMsg = displayPromptMsg; }
        public bool DisplayPromptMsg { get; set; }
    }

    public class CancelableRowEventArgs : CancelEventArgs
    {
        public CancelableRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; }
    }

    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; }
    }

    /// <summary>What went wrong in a data error: where it came from and the exception.</summary>
    public class DataErrorInfo
    {
        public DataErrorInfo(Exception exception, DataErrorSource source)
        {
            Exception = exception; Source = source;
        }
        public Exception Exception { get; }
        public DataErrorSource Source { get; }
    }

    public class ErrorEventArgs : CancelEventArgs
    {
        public ErrorEventArgs(ErrorType errorType, DataErrorInfo dataErrorInfo)
        {
            ErrorType = errorType; DataErrorInfo = dataErrorInfo;
        }
        public ErrorType ErrorType { get; }
        public DataErrorInfo DataErrorInfo { get; }
    }
}

using System;
using System.Windows.Forms;

namespace MELDADEX.APP.Forms
{
    /// <summary>
    /// Shows the wait cursor while it lives (use it in a using block): on the whole application,
    /// or on one control, and puts back the cursor that was there before when disposed.
    /// </summary>
    public class WaitCursor : IDisposable
    {
        private readonly Control _control;
        private readonly Cursor _previous;
        private bool _disposed;

        public WaitCursor()
        {
            _previous = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        public WaitCursor(Control control)
            : this()
        {
            _control = control;
            if (_control != null)
            {
                _controlPrevious = _control.Cursor;
                _control.Cursor = Cursors.WaitCursor;
            }
        }

        private readonly Cursor _controlPrevious;

        public void Dispose()
        {
            if (_disposed) return;
            _disposed = true;
            if (_control != null && !_control.IsDisposed)
                _control.Cursor = _controlPrevious ?? Cursors.Default;
            Cursor.Current = _previous ?? Cursors.Default;
        }
    }
}

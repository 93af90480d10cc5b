using System;

namespace MELDADEX.APP.Forms
{
    /// <summary>Status a list form reports to its parent window (status bar texts and the reason).</summary>
    public class StatusChangeEventArgs : EventArgs
    {
        public StatusChangeEventArgs(StatusChangeReason reason)
        {
            Reason = reason;
        }

        public StatusChangeEventArgs(StatusChangeReason reason, string text)
            : this(reason)
        {
            Text = text;
        }

        public StatusChangeReason Reason { get; private set; }

        /// <summary>Main status text (for example the filter in force).</summary>
        public string Text { get; set; }

        /// <summary>Third status text (for example the record count).</summary>
        public string Text3 { get; set; }
    }

    public delegate void StatusChangeEventHandler(object sender, StatusChangeEventArgs e);

    /// <summary>A message one child form sends through the main window to the other children.</summary>
    public class FormMessageEventArgs : EventArgs
    {
        public FormMessageEventArgs(string message)
            : this(message, null)
        {
        }

        public FormMessageEventArgs(string message, object data)
        {
            Message = message;
            Data = data;
        }

        public string Message { get; private set; }

        public object Data { get; private set; }
    }
}

/*
 * Shows the program's message boxes for errors and failed validations. All of them use the same
 * caption and a single OK button. HandleError first writes the whole exception to the trace log,
 * then builds the box text from the exception's message and its first inner exception's message.
 * HandleValidation shows a warning and logs nothing. Both paths end in Show, which picks the
 * MessageBox overload by whether an owner window was given.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using MELDADEX.APP.Resources;

namespace MELDADEX.APP.Forms
{
    /// <summary>
    /// The program's standard message boxes for errors and failed validations. Errors are also
    /// written to the trace log with their stack.
    /// </summary>
    public static class Dialog
    {
        /// <summary>
        /// Error path without an owner window. The null owner makes Show use the MessageBox
        /// overload that takes no owner.
        /// </summary>
        public static void HandleError(Exception ex)
        {
            HandleError(null, ex);
        }

        public static void HandleError(IWin32Window owner, Exception ex)
        {
            // A null exception is ignored: nothing is logged and no box appears.
            if (ex == null) return;
            // Exception.ToString holds the type, message, stack trace and every nested inner
            // exception. The log is written before the modal box blocks, so the entry exists even
            // while the user has the box open.
            Trace.TraceError(ex.ToString());
            string text = ex.Message;
            // Only one level of inner exception reaches the box, and only when it has a message.
            // For example, "Save failed" with an inner "Timeout" shows "Save failed", a line
            // break, then "Timeout". Deeper inner exceptions appear only in the trace.
            if (ex.InnerException != null && !string.IsNullOrEmpty(ex.InnerException.Message))
                text = text + Environment.NewLine + ex.InnerException.Message;
            Show(owner, text, MessageBoxIcon.Error);
        }

        public static void HandleValidation(string message)
        {
            // Validation messages are not traced and have no owner window. A null or empty message
            // still opens an empty box.
            Show(null, message, MessageBoxIcon.Warning);
        }

        private static void Show(IWin32Window owner, string text, MessageBoxIcon icon)
        {
            // Both errors and warnings use this caption. If the resource entry is missing,
            // AppResource returns the key name "STORE_OPR_MANAGER" itself as the caption.
            string caption = AppResource.STORE_OPR_MANAGER;
            // With an owner, the box is modal to that window; otherwise the overload without an
            // owner is used.
            if (owner != null)
                MessageBox.Show(owner, text, caption, MessageBoxButtons.OK, icon);
            else
                MessageBox.Show(text, caption, MessageBoxButtons.OK, icon);
        }
    }
}

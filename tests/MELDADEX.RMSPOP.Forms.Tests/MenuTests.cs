/*
 * Clicks every leaf entry of the main window's menu, except those under the "Window" heading. An
 * entry fails if it opens neither a visible MDI child nor a modal window other than a message box,
 * or if an error is recorded while it runs. Errors from three sources go into one shared list:
 * trace output caught by ErrorListener, the Application.ThreadException event, and exceptions
 * thrown out of PerformClick. A timer closes modal windows while the click blocks and records each
 * window's type name once. The finally block removes the timer, handler and listener so they don't
 * reach other tests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using MELDADEX.RMSPOP.Forms;
using Xunit;

namespace MELDADEX.RMSPOP.Forms.Tests
{
    /// <summary>
    /// On a fresh store database, every entry of the main window's menu opens its form.
    /// </summary>
    public class MenuTests : IClassFixture<StoreDatabase>
    {
        [Fact]
        public void EveryMenuEntryOpensItsFormOnAFreshDatabase()
        {
            // Errors the forms handle themselves are published (ExceptionMng) to the trace.
            var errors = new List<string>();
            var listener = new ErrorListener(errors);
            Trace.Listeners.Add(listener);
            // The handler is kept in a variable so that the same delegate instance can be
            // unsubscribed in the finally block.
            System.Threading.ThreadExceptionEventHandler onThreadException = (s, e) => errors.Add(e.Exception.ToString());
            Application.ThreadException += onThreadException;
            // Closes the top modal window (lookup, card, dialog, message) and notes its type; a
            // card that keeps refusing (validation of its blank fields) is closed anyway.
            var shown = new List<string>();
            // Counts close attempts per modal window across timer ticks; it is cleared before each
            // menu entry.
            var attempts = new Dictionary<Form, int>();
            // A Windows Forms timer ticks through the UI thread's message loop, so it keeps firing
            // inside a modal window's own loop while PerformClick is still blocked.
            var closer = new Timer { Interval = 300 };
            closer.Tick += delegate
            {
                // Takes the most recently opened form that is both modal and visible, so nested
                // dialogs are closed innermost first.
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (modal == null)
                    return;
                int tries;
                attempts.TryGetValue(modal, out tries);
                // For example, on the first tick for a window the name is recorded and Close is
                // tried. On the third tick a FormClosing handler is added before Close; it is
                // added after the form's own handlers, so it sets Cancel back to false after them.
                attempts[modal] = ++tries;
                if (tries == 1)
                    shown.Add(modal.GetType().Name);
                if (tries == 3)
                    modal.FormClosing += (s, e) => e.Cancel = false;
                modal.Close();
            };
            var failures = new List<string>();
            try
            {
                using (var mdi = new frmBaseMDI())
                {
                    mdi.Show();
                    closer.Start();
                    // Leaves flattens each heading's drop-down tree, so only items without
                    // submenus are clicked.
                    var entries = mdi.Headings.Where(h => h.Key != "Window").SelectMany(h => Leaves(h.Value)).ToList();
                    // Keeps the loop from passing with nothing to check if the menu comes back
                    // empty or much smaller.
                    Assert.True(entries.Count >= 40, "menu entries: " + entries.Count);
                    foreach (ToolStripMenuItem entry in entries)
                    {
                        // Snapshots both counts so that only the errors and windows added by this
                        // entry are judged.
                        int errorCount = errors.Count, shownCount = shown.Count;
                        attempts.Clear();
                        try
                        {
                            entry.PerformClick();
                            // Lets the click's queued messages run so that forms opened through
                            // the message loop are shown before the check.
                            Application.DoEvents();
                        }
                        catch (Exception ex)
                        {
                            errors.Add(ex.ToString());
                        }
                        // A run that only recorded type names containing "MessageBox" counts as
                        // opening nothing.
                        bool opened = mdi.MdiChildren.Any(c => c.Visible) || shown.Skip(shownCount).Any(t => !t.Contains("MessageBox"));
                        if (!opened || errors.Count > errorCount)
                            failures.Add(entry.Text + " (shown: " + string.Join(", ", shown.Skip(shownCount)) + "): "
                                + (opened ? "" : "opened nothing. ") + string.Join(" | ", errors.Skip(errorCount)));
                        // Closing the children leaves no visible MDI child behind to make the next
                        // entry look as if it opened something.
                        foreach (Form child in mdi.MdiChildren)
                            child.Close();
                        Application.DoEvents();
                    }
                }
            }
            finally
            {
                closer.Dispose();
                Application.ThreadException -= onThreadException;
                Trace.Listeners.Remove(listener);
            }
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }

        /// <summary>
        /// Recursive: an item with no ToolStripMenuItem children (separators are skipped by OfType)
        /// is itself a leaf; otherwise its children's leaves are returned in menu order.
        /// </summary>
        private static IEnumerable<ToolStripMenuItem> Leaves(ToolStripMenuItem item)
        {
            var children = item.DropDownItems.OfType<ToolStripMenuItem>().ToList();
            return children.Count == 0 ? new[] { item } : children.SelectMany(Leaves);
        }

        /// <summary>
        /// Write and WriteLine both add each message as an entry of its own, so any trace output
        /// during an entry counts as an error.
        /// </summary>
        private class ErrorListener : TraceListener
        {
            private readonly List<string> _errors;

            public ErrorListener(List<string> errors)
            {
                _errors = errors;
            }

            public override void Write(string message)
            {
                _errors.Add(message);
            }

            public override void WriteLine(string message)
            {
                _errors.Add(message);
            }
        }
    }
}

/*
 * Formats an exception with a local timestamp and sends it to the trace, then appends it to a log
 * file whose path is read from configuration on every call. File writes are serialised by one
 * shared lock, and I/O or access failures go to the trace instead of reaching the caller.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// Logs exceptions: appends them to the file the appSetting "ErrorLog" names (default
    /// "errors.log" beside the program) and writes them to the trace.
    /// </summary>
    public static class ExceptionMng
    {
        /// <summary>
        /// Every Publish call shares this lock, so appends from threads of this process do not
        /// interleave; it does not coordinate with other processes.
        /// </summary>
        private static readonly object _lock = new object();

        /// <summary>The log file.</summary>
        public static string LogFile
        {
            get
            {
                string file = System.Configuration.ConfigurationManager.AppSettings["ErrorLog"];
                if (string.IsNullOrEmpty(file)) file = "errors.log";
                return Path.IsPathRooted(file) ? file : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
            }
        }

        public static void Publish(Exception ex)
        {
            if (ex == null) return;
            StringBuilder sb = new StringBuilder();
            sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)).Append(' ');
            sb.AppendLine(ex.ToString());
            string text = sb.ToString();
            // The trace gets the text first, so the entry still appears when the file write fails.
            Trace.WriteLine(text);
            try
            {
                lock (_lock)
                {
                    File.AppendAllText(LogFile, text, Encoding.UTF8);
                }
            }
            catch (IOException e)
            {
                Trace.WriteLine("The error log could not be written: " + e.Message);
            }
            catch (UnauthorizedAccessException e)
            {
                Trace.WriteLine("The error log could not be written: " + e.Message);
            }
        }
    }
}

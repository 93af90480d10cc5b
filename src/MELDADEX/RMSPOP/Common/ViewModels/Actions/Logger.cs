using System;
using System.IO;
using System.Text;

namespace MELDADEX.RMSPOP.Common.ViewModels.Actions
{
    /// <summary>
    /// Appends errors to the program's log file (MELDADEX.log beside the program). A log that
    /// cannot be written is skipped.
    /// </summary>
    public static class Logger
    {
        private static readonly object Sync = new object();

        private static string LogFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MELDADEX.log"); }
        }

        public static void WriteException(Exception ex)
        {
            if (ex == null) return;
            StringBuilder sb = new StringBuilder();
            sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")).Append(" ERROR ").AppendLine(ex.Message);
            sb.AppendLine(ex.ToString());
            lock (Sync)
            {
                try
                {
                    File.AppendAllText(LogFile, sb.ToString(), Encoding.UTF8);
                }
                catch (IOException)
                {
                    // A log that cannot be written must not turn the reported error into a new one.
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }
    }
}

using System;
using System.Diagnostics;
using System.Text;

namespace MELDADEX.APP.Common
{
    /// <summary>Opens a new message to an address in the user's mail program.</summary>
    public static class Mail
    {
        public static void NewMail(string address)
        {
            if (string.IsNullOrWhiteSpace(address)) return;
            Process.Start("mailto:" + Uri.EscapeDataString(address.Trim()).Replace("%40", "@"));
        }
    }

    /// <summary>Opens an address in the user's web browser (http:// is added when no scheme is given).</summary>
    public static class Shell
    {
        public static void OpenWeb(string url)
        {
            if (string.IsNullOrWhiteSpace(url)) return;
            string u = url.Trim();
            if (u.IndexOf("://", StringComparison.Ordinal) < 0) u = "http://" + u;
            Process.Start(u);
        }
    }

    /// <summary>Search text made safe for a DataTable filter (quotes doubled, LIKE wildcards taken literally).</summary>
    public static class SearchHelper
    {
        public static string VerifySearchText(string text)
        {
            if (string.IsNullOrEmpty(text)) return string.Empty;
            StringBuilder sb = new StringBuilder(text.Length + 8);
            foreach (char c in text.Trim())
            {
                switch (c)
                {
                    case '\'':
                        sb.Append("''");
                        break;
                    case '*':
                    case '%':
                    case '[':
                    case ']':
                        sb.Append('[').Append(c).Append(']');
                        break;
                    default:
                        sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }
    }
}

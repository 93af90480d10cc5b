using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// E-mail address checks and the small text files the lists keep beside the program.
    /// </summary>
    public static class CommonHelper
    {
        private static readonly Regex EmailPattern = new Regex(
            @"^[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+(\.[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+)*@([A-Za-z0-9]([A-Za-z0-9-]*[A-Za-z0-9])?\.)+[A-Za-z]{2,}$",
            RegexOptions.Compiled);

        /// <summary>
        /// The file CreateFile made last; lines are then appended to it.
        /// </summary>
        public static string FilePath { get; private set; }

        /// <summary>
        /// True when text is one well-formed e-mail address (surrounding blanks ignored).
        /// </summary>
        public static bool isValidEmail(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return false;
            string address = text.Trim();
            return address.Length <= 254 && EmailPattern.IsMatch(address);
        }

        /// <summary>
        /// Same check as isValidEmail, for one recipient of a list.
        /// </summary>
        public static bool ValidateEmailAddress(string address)
        {
            return isValidEmail(address);
        }

        /// <summary>
        /// Creates (or empties) the file fileName in folder and makes it FilePath.
        /// </summary>
        public static void CreateFile(string folder, string fileName)
        {
            string path = Path.Combine(LocalPath(folder), fileName);
            File.WriteAllText(path, string.Empty);
            FilePath = path;
        }

        /// <summary>
        /// The non-blank lines of a column file, trimmed; an empty array when the file is missing.
        /// </summary>
        public static string[] ReadColumnFile(string path)
        {
            path = LocalPath(path);
            if (!File.Exists(path)) return new string[0];
            List<string> lines = new List<string>();
            foreach (string line in File.ReadAllLines(path))
            {
                string column = line.Trim();
                if (column.Length > 0) lines.Add(column);
            }
            return lines.ToArray();
        }

        /// <summary>
        /// Callers build paths with '\'; where that is not the separator, read it as one (and drop
        /// the doubled separator "dir/" + "\file" gives).
        /// </summary>
        internal static string LocalPath(string path)
        {
            if (string.IsNullOrEmpty(path) || Path.DirectorySeparatorChar == '\\') return path;
            string local = path.Replace('\\', Path.DirectorySeparatorChar);
            string doubled = new string(Path.DirectorySeparatorChar, 2);
            while (local.Contains(doubled)) local = local.Replace(doubled, Path.DirectorySeparatorChar.ToString());
            return local;
        }
    }
}

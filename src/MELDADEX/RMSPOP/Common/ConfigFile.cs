using System;
using System.Collections;
using System.IO;
using System.Text;

namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// A flat "key=value" settings file (one pair a line), read into and written from a Hashtable.
    /// </summary>
    public static class ConfigFile
    {
        /// <summary>
        /// The folder the program runs from; the settings files live there.
        /// </summary>
        public static string AppPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>
        /// The pairs of the file; an empty table when the file does not exist yet. Lines without
        /// '=' and lines starting with '#' are skipped.
        /// </summary>
        public static Hashtable Read(string path)
        {
            Hashtable table = new Hashtable();
            if (!File.Exists(path)) return table;
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                if (line.Length == 0 || line[0] == '#') continue;
                int eq = line.IndexOf('=');
                if (eq <= 0) continue;
                table[line.Substring(0, eq)] = line.Substring(eq + 1);
            }
            return table;
        }

        /// <summary>
        /// Writes every pair of table to the file, replacing what it held; keys sorted.
        /// </summary>
        public static void Write(string path, Hashtable table)
        {
            if (table == null) throw new ArgumentNullException("table");
            ArrayList keys = new ArrayList(table.Keys);
            keys.Sort(StringComparer.Ordinal);
            StringBuilder sb = new StringBuilder();
            foreach (object key in keys)
            {
                string name = Convert.ToString(key);
                if (name.IndexOf('=') >= 0 || name.IndexOf('\n') >= 0)
                    throw new ArgumentException("A settings key may hold neither '=' nor a line break: " + name);
                string value = Convert.ToString(table[key]).Replace("\r", " ").Replace("\n", " ");
                sb.Append(name).Append('=').Append(value).Append(Environment.NewLine);
            }
            string folder = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(folder)) Directory.CreateDirectory(folder);
            File.WriteAllText(path, sb.ToString(), new UTF8Encoding(false));
        }
    }
}

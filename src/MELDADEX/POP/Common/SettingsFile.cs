/*
 * Keeps a settings file in memory as sections mapped by name to their name/value pairs, with names
 * ignoring case. Create(dataPath, appName) only builds the path, and Open or the parameterless
 * Create fills the map, so reads before that see no values. Settings hands out sections through
 * GetKey, which makes a missing one on demand. Each Store call on a section sets the value and has
 * Save rewrite the whole file from every section that holds a value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;

namespace MELDADEX.POP.Common
{
    /// <summary>
    /// An INI-style settings file: "[key]" sections holding "name=value" lines. Every Store… call
    /// writes the file at once.
    /// </summary>
    public class SettingsFile
    {
        /// <summary>
        /// Section names ignore case, so "[Window]" and "[window]" in one file merge into a single
        /// section.
        /// </summary>
        private readonly Dictionary<string, SettingsKey> _keys = new Dictionary<string, SettingsKey>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Built once in the constructor, so Settings returns the same indexer each time.
        /// </summary>
        private readonly KeyCollection _settings;

        internal string FilePath { get; private set; }

        private SettingsFile(string filePath)
        {
            FilePath = filePath;
            _settings = new KeyCollection(this);
        }

        /// <summary>
        /// The settings file "appName.ini" in folder dataPath (not read yet; see Open).
        /// </summary>
        public static SettingsFile Create(string dataPath, string appName)
        {
            if (string.IsNullOrEmpty(appName)) throw new ArgumentNullException("appName");
            // A null or empty dataPath falls back to the program's base folder; e.g. dataPath ""
            // and appName "Pos" give BaseDirectory plus "Pos.ini".
            string folder = string.IsNullOrEmpty(dataPath) ? AppDomain.CurrentDomain.BaseDirectory : dataPath;
            return new SettingsFile(Path.Combine(folder, appName + ".ini"));
        }

        /// <summary>
        /// The keys; a key that does not exist yet is made empty on first use.
        /// </summary>
        public KeyCollection Settings
        {
            get { return _settings; }
        }

        /// <summary>
        /// Reads the file (a file that does not exist yet holds no settings); throws when it
        /// cannot be read or is not a settings file.
        /// </summary>
        public void Open()
        {
            // Clearing first drops sections made on demand before the read; if a later line
            // throws, the sections read up to that line stay loaded.
            _keys.Clear();
            if (!File.Exists(FilePath)) return;
            SettingsKey current = null;
            int lineNo = 0;
            foreach (string raw in File.ReadAllLines(FilePath, Encoding.UTF8))
            {
                lineNo++;
                string line = raw.Trim();
                if (line.Length == 0 || line[0] == ';' || line[0] == '#') continue;
                // A bracketed line opens a section; a repeated section name returns the existing
                // one, so its values join those already read.
                if (line[0] == '[' && line[line.Length - 1] == ']')
                {
                    current = GetKey(line.Substring(1, line.Length - 2).Trim());
                    continue;
                }
                int eq = line.IndexOf('=');
                // A value line before any section, or one with no '=' or an empty name, is
                // rejected; lineNo counts every line, comments included, so the message matches
                // the file.
                if (current == null || eq <= 0)
                    throw new FormatException(string.Format("{0}, line {1}: not a setting: {2}", FilePath, lineNo, raw));
                // Splits at the first '=' and trims both sides, so "Pos = 10,20=x" stores
                // "10,20=x" under "Pos"; a repeated name keeps the last value.
                current.Values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
        }

        /// <summary>
        /// Empties the settings and writes the empty file.
        /// </summary>
        public void Create()
        {
            _keys.Clear();
            // With no sections, Save writes an empty file over any existing one.
            Save();
        }

        internal SettingsKey GetKey(string name)
        {
            SettingsKey key;
            // The first spelling of a name stays as the section's Name that Save writes.
            if (!_keys.TryGetValue(name, out key))
            {
                key = new SettingsKey(this, name);
                _keys.Add(name, key);
            }
            return key;
        }

        internal void Save()
        {
            StringBuilder sb = new StringBuilder();
            foreach (SettingsKey key in _keys.Values)
            {
                // Sections without values are left out, so sections only asked for through
                // Settings never reach the file.
                if (key.Values.Count == 0) continue;
                sb.Append('[').Append(key.Name).Append(']').AppendLine();
                foreach (KeyValuePair<string, string> v in key.Values)
                    sb.Append(v.Key).Append('=').Append(v.Value).AppendLine();
                sb.AppendLine();
            }
            string folder = Path.GetDirectoryName(FilePath);
            // Creates a missing folder so the first Store into a new data folder does not fail.
            if (!string.IsNullOrEmpty(folder)) Directory.CreateDirectory(folder);
            File.WriteAllText(FilePath, sb.ToString(), new UTF8Encoding(false));
        }

        public class KeyCollection
        {
            private readonly SettingsFile _file;

            internal KeyCollection(SettingsFile file)
            {
                _file = file;
            }

            public SettingsKey this[string name]
            {
                get
                {
                    // A null or empty name gives null rather than a section.
                    if (string.IsNullOrEmpty(name)) return null;
                    return _file.GetKey(name);
                }
            }
        }
    }

    /// <summary>
    /// One "[key]" section of a settings file: named values, read with a default.
    /// </summary>
    public class SettingsKey
    {
        private readonly SettingsFile _file;

        internal SettingsKey(SettingsFile file, string name)
        {
            _file = file;
            Name = name;
            Values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        internal string Name { get; private set; }

        internal Dictionary<string, string> Values { get; private set; }

        public bool GetSetting(string name, bool defaultValue)
        {
            string text;
            bool value;
            // Missing or unparsable text gives defaultValue; bool.TryParse ignores case, so the
            // "True"/"False" that StoreSetting writes read back.
            return Values.TryGetValue(name, out text) && bool.TryParse(text, out value) ? value : defaultValue;
        }

        public Point GetPoint(string name, Point defaultValue)
        {
            int[] n = GetNumbers(name, 2);
            return n == null ? defaultValue : new Point(n[0], n[1]);
        }

        public Size GetSize(string name, Size defaultValue)
        {
            int[] n = GetNumbers(name, 2);
            return n == null ? defaultValue : new Size(n[0], n[1]);
        }

        public void StoreSetting(string name, bool value)
        {
            Store(name, value ? "True" : "False");
        }

        public void StorePoint(string name, Point value)
        {
            // Invariant formatting matches the invariant parse in GetNumbers; e.g. Point(-5, 120)
            // is stored as "-5,120".
            Store(name, string.Format(CultureInfo.InvariantCulture, "{0},{1}", value.X, value.Y));
        }

        public void StoreSize(string name, Size value)
        {
            Store(name, string.Format(CultureInfo.InvariantCulture, "{0},{1}", value.Width, value.Height));
        }

        private void Store(string name, string value)
        {
            Values[name] = value;
            // Each single store rewrites the whole file.
            _file.Save();
        }

        private int[] GetNumbers(string name, int count)
        {
            string text;
            if (!Values.TryGetValue(name, out text)) return null;
            string[] parts = text.Split(',');
            // Exactly count comma-separated integers are needed; "10,20,30" read as a point gives
            // null, and so the caller's default.
            if (parts.Length != count) return null;
            int[] result = new int[count];
            for (int i = 0; i < count; i++)
                if (!int.TryParse(parts[i].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result[i])) return null;
            return result;
        }
    }
}

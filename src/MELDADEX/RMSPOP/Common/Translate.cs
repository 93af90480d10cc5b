using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// Translates the program's texts into the user's language. The translations come from the
    /// file "Translate.&lt;language&gt;.txt" beside the program (language = the two-letter name of
    /// the current UI culture), one "text=translation" pair a line. A text without a translation
    /// stays as it is, so without the file every text is shown as written.
    /// </summary>
    public class Translate
    {
        private readonly Dictionary<string, string> _texts = new Dictionary<string, string>(StringComparer.Ordinal);

        public Translate()
            : this(CultureInfo.CurrentUICulture)
        {
        }

        internal Translate(CultureInfo culture)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                "Translate." + culture.TwoLetterISOLanguageName + ".txt");
            if (!File.Exists(file)) return;
            foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
            {
                if (line.Length == 0 || line[0] == '#') continue;
                int eq = line.IndexOf('=');
                if (eq <= 0) continue;
                _texts[line.Substring(0, eq)] = line.Substring(eq + 1);
            }
        }

        /// <summary>
        /// The translation of text; text itself when there is none. A trailing ':' is kept
        /// apart, so "Value:" is translated through "Value".
        /// </summary>
        public string TranslateString(string text)
        {
            if (string.IsNullOrEmpty(text) || _texts.Count == 0) return text;
            string result;
            if (_texts.TryGetValue(text, out result)) return result;
            string trimmed = text.TrimEnd();
            if (trimmed.EndsWith(":") && _texts.TryGetValue(trimmed.TrimEnd(':').Trim(), out result))
                return result + ":";
            return text;
        }

        /// <summary>
        /// Translates the form's caption and the texts of all its controls.
        /// </summary>
        public void TranslateForm(Form form)
        {
            if (form == null) throw new ArgumentNullException("form");
            form.Text = TranslateString(form.Text);
            TranslateControls(form.Controls);
        }

        /// <summary>
        /// Translates the texts of the controls and of the controls they hold. Editors whose text
        /// is the data (text boxes, combos) keep it.
        /// </summary>
        public void TranslateControls(Control.ControlCollection controls)
        {
            if (controls == null) return;
            foreach (Control control in controls)
            {
                if (IsCaption(control)) control.Text = TranslateString(control.Text);
                if (control.HasChildren) TranslateControls(control.Controls);
            }
        }

        private static bool IsCaption(Control control)
        {
            return control is Label || control is ButtonBase || control is GroupBox || control is TabPage
                || control.GetType().Name.StartsWith("UltraLabel", StringComparison.Ordinal)
                || control.GetType().Name.StartsWith("UltraButton", StringComparison.Ordinal)
                || control.GetType().Name.StartsWith("UltraCheckEditor", StringComparison.Ordinal)
                || control.GetType().Name.StartsWith("UltraGroupBox", StringComparison.Ordinal);
        }
    }
}

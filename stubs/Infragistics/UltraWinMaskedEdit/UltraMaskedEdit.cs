// Stand-in for the Infragistics WinForms suite (Infragistics.Win.UltraWinMaskedEdit), written from this program's callers only.
using System;
using System.ComponentModel;
using System.Media;
using System.Text;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinMaskedEdit
{
    /// <summary>Which parts of a masked text go into its value or display.</summary>
    public enum MaskMode
    {
        Raw = 0,
        IncludeLiterals = 1,
        IncludePromptChars = 2,
        IncludeBoth = 3,
        IncludeLiteralsWithPadding = 4,
    }

    public class MaskValidationErrorEventArgs : EventArgs
    {
        public MaskValidationErrorEventArgs()
        {
            Beep = true;
            RetainFocus = true;
        }

        /// <summary>Whether to beep about the incomplete input.</summary>
        public bool Beep { get; set; }

        /// <summary>Whether the editor keeps the focus until the input is complete.</summary>
        public bool RetainFocus { get; set; }
    }

    public delegate void MaskValidationErrorEventHandler(object sender, MaskValidationErrorEventArgs e);

    /// <summary>
    /// A masked text box. The input mask uses '#' and '9' for digits, 'A'/'a' for letters or
    /// digits, '&amp;'/'C' for any character, '&gt;'/'&lt;' for case and '\' to escape a literal;
    /// other characters are literals.
    /// </summary>
    public class UltraMaskedEdit : MaskedTextBox, ISupportInitialize
    {
        private string inputMask = string.Empty;

        public UltraMaskedEdit()
        {
            TextMaskFormat = MaskFormat.IncludeLiterals;
            CutCopyMaskFormat = MaskFormat.IncludeLiterals;
        }

        /// <summary>A transparent (or partly transparent) colour keeps the default back colour, which this box can't show through.</summary>
        public override System.Drawing.Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                if (value.A < 255 && !value.IsEmpty) base.BackColor = System.Drawing.Color.Empty;
                else base.BackColor = value;
            }
        }

        public event MaskValidationErrorEventHandler MaskValidationError;

        public string InputMask
        {
            get { return inputMask; }
            set
            {
                inputMask = value ?? string.Empty;
                Mask = ToMaskedTextBoxMask(inputMask);
            }
        }

        /// <summary>The text as the data mode gives it; null (or DBNull) clears the editor.</summary>
        public object Value
        {
            get
            {
                string t = Text;
                return t;
            }
            set
            {
                Text = value == null || value is DBNull ? string.Empty : Convert.ToString(value);
            }
        }

        /// <summary>True when every position of the mask has been filled (or there is no mask).</summary>
        public bool IsFullyInput
        {
            get
            {
                if (string.IsNullOrEmpty(Mask)) return true;
                MaskedTextProvider p = MaskedTextProvider;
                if (p == null) return true;
                return p.AssignedEditPositionCount == p.EditPositionCount;
            }
        }

        public int NonAutoSizeHeight { get; set; }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (string.IsNullOrEmpty(Mask) || IsFullyInput) return;
            if (MaskedTextProvider != null && MaskedTextProvider.AssignedEditPositionCount == 0) return;
            MaskValidationErrorEventArgs args = new MaskValidationErrorEventArgs();
            MaskValidationErrorEventHandler h = MaskValidationError;
            if (h != null) h(this, args);
            if (args.Beep) SystemSounds.Beep.Play();
            if (args.RetainFocus) e.Cancel = true;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Turns this editor's mask syntax into a MaskedTextBox mask.</summary>
        internal static string ToMaskedTextBoxMask(string mask)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < mask.Length; i++)
            {
                char c = mask[i];
                switch (c)
                {
                    case '\\':
                        if (i + 1 < mask.Length)
                        {
                            sb.Append('\\').Append(mask[i + 1]);
                            i++;
                        }
                        break;
                    case '#':
                        sb.Append('0');
                        break;
                    case '9':
                    case 'A':
                    case 'a':
                    case '&':
                    case 'C':
                    case '>':
                    case '<':
                    case '?':
                        sb.Append(c);
                        break;
                    case '0':
                    case 'L':
                    case '$':
                    case '|':
                    case '.':
                    case ',':
                    case ':':
                    case '/':
                        sb.Append('\\').Append(c);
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

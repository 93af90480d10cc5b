// Stand-in for the Infragistics WinForms suite (numeric and currency editors of Infragistics.Win.UltraWinEditors), written from this program's callers only.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public enum NumericType
    {
        Integer = 0,
        Double = 1,
        Decimal = 2,
    }

    /// <summary>
    /// A spin box for numbers. Value is null (when Nullable and empty) or the number in the
    /// editor's NumericType (int, double or decimal). MinValue/MaxValue bound it (values outside
    /// are clamped); the decimals shown follow MaskInput ("nnn.nn" gives 2).
    /// </summary>
    public class UltraNumericEditorBase : NumericUpDown, ISupportInitialize
    {
        private readonly EmbeddableEditorBase editor = new EmbeddableEditorBase();
        private readonly EditorButtonHost buttons;
        private NumericType numericType = NumericType.Integer;
        private string maskInput;
        private object minValue;
        private object maxValue;
        private bool isNull;
        private bool settingValue;
        private bool updatingText;
        private AppearanceBinding appearanceBinding;

        public UltraNumericEditorBase()
        {
            base.Minimum = decimal.MinValue;
            base.Maximum = decimal.MaxValue;
            foreach (Control c in Controls)
            {
                TextBoxBase tb = c as TextBoxBase;
                if (tb != null) editor.Attach(tb);
            }
            buttons = new EditorButtonHost(this);
            PromptChar = '_';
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

        public event EventHandler AfterExitEditMode;

        public EmbeddableEditorBase Editor
        {
            get { return editor; }
        }

        public NumericType NumericType
        {
            get { return numericType; }
            set { numericType = value; ApplyDecimals(); }
        }

        public string MaskInput
        {
            get { return maskInput; }
            set { maskInput = value; ApplyDecimals(); }
        }

        /// <summary>
        /// FormatString is only stored; nothing in this class formats the shown value with it,
        /// unlike Infragistics, which uses it for the text shown while the editor is not in edit
        /// mode.
        /// </summary>
        public string FormatString { get; set; }

        public object MinValue
        {
            get { return minValue; }
            set
            {
                minValue = value;
                base.Minimum = ToDecimal(value) ?? decimal.MinValue;
            }
        }

        public object MaxValue
        {
            get { return maxValue; }
            set
            {
                maxValue = value;
                base.Maximum = ToDecimal(value) ?? decimal.MaxValue;
            }
        }

        /// <summary>The number (int, double or decimal by NumericType), or null when empty and Nullable.</summary>
        public new object Value
        {
            get
            {
                if (isNull) return Nullable ? null : Convert(0m);
                return Convert(base.Value);
            }
            set
            {
                decimal? d = ToDecimal(value);
                bool wasNull = isNull;
                object before = Value;
                settingValue = true;
                try
                {
                    if (d == null)
                    {
                        isNull = Nullable;
                        if (!Nullable) base.Value = Clamp(0m);
                        else base.Text = string.Empty;
                    }
                    else
                    {
                        isNull = false;
                        decimal c = Clamp(d.Value);
                        if (base.Value == c) UpdateEditText();
                        base.Value = c;
                    }
                }
                finally
                {
                    settingValue = false;
                }
                if (wasNull != isNull || !Equals(before, Value)) base.OnValueChanged(EventArgs.Empty);
            }
        }

        public bool Nullable { get; set; }
        /// <summary>
        /// NullText and PromptChar are only stored; an empty nullable editor here shows blank text,
        /// unlike Infragistics, which shows NullText when the value is null.
        /// </summary>
        public string NullText { get; set; }
        public char PromptChar { get; set; }
        public bool SpinWrap { get; set; }
        /// <summary>
        /// Only stored by this class, so the NumericUpDown spin buttons stay as they are, whereas
        /// in Infragistics this setting decides when the spin buttons appear.
        /// </summary>
        public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }
        public ButtonAlignment SpinButtonAlignment { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

        private AppearanceBinding Binding
        {
            get { return appearanceBinding ?? (appearanceBinding = new AppearanceBinding(this)); }
        }

        public int SelectionStart
        {
            get { return editor.SelectionStart; }
            set { editor.SelectionStart = value; }
        }

        public int SelectionLength
        {
            get { return editor.SelectionLength; }
            set { editor.SelectionLength = value; }
        }

        public override void UpButton()
        {
            if (ReadOnly) return;
            if (SpinWrap && base.Value + Increment > base.Maximum && maxValue != null && minValue != null)
            {
                Value = base.Minimum;
                return;
            }
            isNull = false;
            base.UpButton();
        }

        public override void DownButton()
        {
            if (ReadOnly) return;
            if (SpinWrap && base.Value - Increment < base.Minimum && maxValue != null && minValue != null)
            {
                Value = base.Maximum;
                return;
            }
            isNull = false;
            base.DownButton();
        }

        protected override void ValidateEditText()
        {
            if (Nullable && string.IsNullOrWhiteSpace(Text))
            {
                if (!isNull)
                {
                    isNull = true;
                    base.OnValueChanged(EventArgs.Empty);
                }
                return;
            }
            isNull = false;
            base.ValidateEditText();
        }

        protected override void UpdateEditText()
        {
            updatingText = true;
            try
            {
                if (isNull && !settingValue)
                {
                    Text = string.Empty;
                    return;
                }
                if (isNull) return;
                base.UpdateEditText();
                // The box marks its own text update as not typed; when the text did not change
                // nothing clears that mark, and the next typed text would be taken as its own.
                ChangingText = false;
            }
            finally
            {
                updatingText = false;
            }
        }

        /// <summary>
        /// Text set by code counts as typed, so Value reads it back (the box's own flag for its
        /// updates can be left set and would drop it, as when a card fills it before showing).
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                if (!updatingText) UserEdit = true;
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            EventHandler h = AfterExitEditMode;
            if (h != null) h(this, EventArgs.Empty);
        }

        public new void BeginInit()
        {
            base.BeginInit();
        }

        public new void EndInit()
        {
            base.EndInit();
            buttons.Rebuild();
            Binding.Apply();
        }

        /// <summary>
        /// Takes only the decimal places and the presence of a comma from MaskInput, unlike
        /// Infragistics, where the input mask governs what can be typed and how the text looks; no
        /// other mask character has any effect here.
        /// </summary>
        private void ApplyDecimals()
        {
            int places = numericType == NumericType.Integer ? 0 : 2;
            if (!string.IsNullOrEmpty(maskInput))
            {
                int dot = maskInput.IndexOf('.');
                if (dot >= 0)
                {
                    int n = 0;
                    for (int i = dot + 1; i < maskInput.Length; i++)
                    {
                        char c = maskInput[i];
                        if (c == 'n' || c == '#' || c == '9' || c == '0') n++;
                    }
                    places = n;
                }
                else if (numericType != NumericType.Integer && maskInput.IndexOf('{') < 0)
                {
                    places = 0;
                }
            }
            DecimalPlaces = Math.Min(places, 10);
            ThousandsSeparator = maskInput != null && maskInput.IndexOf(',') >= 0;
        }

        private decimal Clamp(decimal d)
        {
            if (d < base.Minimum) return base.Minimum;
            if (d > base.Maximum) return base.Maximum;
            return d;
        }

        /// <summary>The decimal in this editor's numeric type.</summary>
        protected object Convert(decimal d)
        {
            switch (numericType)
            {
                case NumericType.Double: return (double)d;
                case NumericType.Decimal: return d;
                default:
                    // An integer editor whose mask shows decimals keeps them.
                    if (DecimalPlaces > 0 || d > int.MaxValue || d < int.MinValue) return (double)d;
                    return (int)Math.Round(d, MidpointRounding.AwayFromZero);
            }
        }

        internal static decimal? ToDecimal(object value)
        {
            if (value == null || value is DBNull) return null;
            string s = value as string;
            if (s != null)
            {
                s = s.Trim();
                if (s.Length == 0) return null;
                decimal r;
                if (decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out r)) return r;
                if (decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out r)) return r;
                return null;
            }
            try
            {
                return System.Convert.ToDecimal(value, CultureInfo.CurrentCulture);
            }
            catch (OverflowException)
            {
                double dbl = System.Convert.ToDouble(value);
                return dbl < 0 ? decimal.MinValue : decimal.MaxValue;
            }
        }
    }

    /// <summary>A numeric editor (see <see cref="UltraNumericEditorBase"/>).</summary>
    public class UltraNumericEditor : UltraNumericEditorBase
    {
    }

    /// <summary>A numeric editor for money: Value is a decimal, shown with two decimals.</summary>
    public class UltraCurrencyEditor : UltraNumericEditorBase
    {
        public UltraCurrencyEditor()
        {
            NumericType = NumericType.Decimal;
            DecimalPlaces = 2;
            ThousandsSeparator = true;
        }

        public new decimal Value
        {
            get
            {
                object v = base.Value;
                return v == null ? 0m : System.Convert.ToDecimal(v);
            }
            set { base.Value = value; }
        }
    }
}

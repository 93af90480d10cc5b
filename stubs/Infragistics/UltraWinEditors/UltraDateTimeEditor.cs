// Stand-in for the Infragistics WinForms suite (Infragistics.Win.UltraWinEditors.UltraDateTimeEditor), written from this program's callers only.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// A date (or, with a time-only MaskInput, a time) picker whose Value may be null (shown
    /// blank). A StateEditorButton first in ButtonsLeft is the picker's check box; toggling it
    /// raises Before/AfterEditorButtonCheckStateChanged.
    /// </summary>
    public class UltraDateTimeEditor : DateTimePicker, ISupportInitialize
    {
        private readonly EditorButtonHost buttons;
        private bool isNull = true;
        private bool syncing;
        private string maskInput;
        private DateTimePickerFormat normalFormat = DateTimePickerFormat.Short;
        private string normalCustomFormat;
        private AppearanceBinding appearanceBinding;

        public UltraDateTimeEditor()
        {
            buttons = new EditorButtonHost(this);
            buttons.ButtonsLeft.CollectionChanged += delegate { SyncStateButton(); };
            buttons.AfterCheck = b => RaiseAfterCheck(b);
            isNull = false;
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

        /// <summary>
        /// No BeforeEditorButtonCheckStateChanged is raised in this stub. Infragistics raises it
        /// before a check button changes and lets the change be cancelled with
        /// BeforeCheckStateChangedEventArgs.
        /// </summary>
        public event EditorButtonEventHandler AfterEditorButtonCheckStateChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public EditorButtonsCollection ButtonsLeft
        {
            get { return buttons.ButtonsLeft; }
        }

        /// <summary>The date as a boxed DateTime, or null when empty. Setting null or DBNull empties it.</summary>
        public new object Value
        {
            get { return isNull ? null : (object)base.Value; }
            set
            {
                bool wasNull = isNull;
                DateTime before = base.Value;
                if (value == null || value is DBNull || (value is string && string.IsNullOrWhiteSpace((string)value)))
                {
                    isNull = true;
                    ShowBlank(true);
                    if (!wasNull) base.OnValueChanged(EventArgs.Empty);
                    return;
                }
                DateTime d = Convert.ToDateTime(value);
                if (d < MinDate) d = MinDate;
                if (d > MaxDate) d = MaxDate;
                isNull = false;
                ShowBlank(false);
                syncing = true;
                try
                {
                    base.Value = d;
                }
                finally
                {
                    syncing = false;
                }
                if (wasNull || before != d) base.OnValueChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// The value as the editor shows it (the date, the time or both, by its mask), whether or
        /// not the editor is on screen; empty while empty.
        /// </summary>
        public override string Text
        {
            get
            {
                if (isNull) return string.Empty;
                System.Globalization.DateTimeFormatInfo f = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
                switch (normalFormat)
                {
                    case DateTimePickerFormat.Time:
                        return base.Value.ToString(f.LongTimePattern, f);
                    case DateTimePickerFormat.Custom:
                        return base.Value.ToString(normalCustomFormat, f);
                    case DateTimePickerFormat.Long:
                        return base.Value.ToString(f.LongDatePattern, f);
                    default:
                        return base.Value.ToString(f.ShortDatePattern, f);
                }
            }
            set { base.Text = value; }
        }

        /// <summary>The date (DateTimePicker's MinDate while empty).</summary>
        public DateTime DateTime
        {
            get { return isNull ? MinDate : base.Value; }
            set { Value = value; }
        }

        /// <summary>"{LOC}hh:mm:ss tt" style masks without date parts make it a time editor.</summary>
        public string MaskInput
        {
            get { return maskInput; }
            set
            {
                // The mask only chooses among the culture's short date, long time, or short date
                // plus long time layouts, by looking for the letters d, y and h. The mask's own
                // order, separators and literals are not applied as Infragistics applies them.
                maskInput = value;
                string m = (value ?? string.Empty).Replace("{LOC}", string.Empty);
                bool hasDate = m.IndexOf("d", StringComparison.OrdinalIgnoreCase) >= 0 || m.IndexOf("y", StringComparison.OrdinalIgnoreCase) >= 0;
                bool hasTime = m.IndexOf("h", StringComparison.OrdinalIgnoreCase) >= 0;
                if (hasTime && !hasDate)
                {
                    normalFormat = DateTimePickerFormat.Time;
                    ShowUpDown = true;
                }
                else if (hasTime && hasDate)
                {
                    normalFormat = DateTimePickerFormat.Custom;
                    normalCustomFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " "
                        + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
                }
                else
                {
                    normalFormat = DateTimePickerFormat.Short;
                }
                ShowBlank(isNull);
            }
        }
        /// <summary>
        /// PromptChar and the two button display styles are only stored. The Infragistics editor
        /// shows the prompt character in unfilled mask positions, while this picker never reads it.
        /// </summary>
        public char PromptChar { get; set; } = '_';
        public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }
        public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }

        private AppearanceBinding Binding
        {
            get { return appearanceBinding ?? (appearanceBinding = new AppearanceBinding(this)); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            SyncStateButton();
            Binding.Apply();
        }

        private StateEditorButton StateButton
        {
            get { return buttons.ButtonsLeft.Count > 0 ? buttons.ButtonsLeft[0] as StateEditorButton : null; }
        }

        private void SyncStateButton()
        {
            if (syncing) return;
            StateEditorButton sb = StateButton;
            syncing = true;
            try
            {
                ShowCheckBox = sb != null;
                if (sb != null) base.Checked = sb.Checked;
            }
            finally
            {
                syncing = false;
            }
        }

        private void ShowBlank(bool blank)
        {
            if (blank)
            {
                Format = DateTimePickerFormat.Custom;
                CustomFormat = " ";
            }
            else
            {
                Format = normalFormat;
                CustomFormat = normalCustomFormat;
            }
        }

        private void RaiseAfterCheck(StateEditorButton b)
        {
            EditorButtonEventHandler h = AfterEditorButtonCheckStateChanged;
            if (h != null) h(this, new EditorButtonEventArgs(b));
        }

        protected override void OnValueChanged(EventArgs e)
        {
            if (syncing) return;
            StateEditorButton sb = StateButton;
            if (sb != null && ShowCheckBox && sb.Checked != base.Checked)
            {
                CheckState next = base.Checked ? CheckState.Checked : CheckState.Unchecked;
                syncing = true;
                try { sb.CheckState = next; } finally { syncing = false; }
                RaiseAfterCheck(sb);
                return;
            }
            if (isNull)
            {
                isNull = false;
                ShowBlank(false);
            }
            base.OnValueChanged(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                Value = null;
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }
    }
}

// Stand-in for the Infragistics WinForms suite (Infragistics.Win.UltraWinEditors.UltraCheckEditor), written from this program's callers only.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>A check box (Checked, CheckState and their events are the check box's own).</summary>
    public class UltraCheckEditor : CheckBox, ISupportInitialize
    {
        private AppearanceBinding appearanceBinding;

        public UltraCheckEditor()
        {
            CheckAlign = ContentAlignment.MiddleLeft;
        }

        /// <summary>Raised when Checked or CheckState changes (as CheckStateChanged).</summary>
        public event EventHandler ValueChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new Appearance Appearance
        {
            get { return Binding.Appearance; }
            set { Binding.Appearance = value; }
        }

        private AppearanceBinding Binding
        {
            get { return appearanceBinding ?? (appearanceBinding = new AppearanceBinding(this)); }
        }

        public Color BackColorInternal
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        /// <summary>The check state as a value: true, false, or DBNull when indeterminate.</summary>
        public object Value
        {
            get
            {
                if (CheckState == CheckState.Indeterminate) return DBNull.Value;
                return Checked;
            }
            set
            {
                if (value == null || value is DBNull) CheckState = ThreeState ? CheckState.Indeterminate : CheckState.Unchecked;
                else Checked = Convert.ToBoolean(value);
            }
        }

        public Appearance CheckedAppearance { get; set; } = new Appearance();
        public Appearance HotTrackAppearance { get; set; } = new Appearance();
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public bool UseAppStyling { get; set; } = true;
        public DefaultableBoolean UseOsThemes { get; set; }
        public UIElementButtonStyle ButtonStyle { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public bool WrapText { get; set; }
        public Color ImageTransparentColor { get; set; }
        public object GlyphInfo { get; set; }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);
            EventHandler h = ValueChanged;
            if (h != null) h(this, EventArgs.Empty);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Binding.Apply();
        }
    }
}

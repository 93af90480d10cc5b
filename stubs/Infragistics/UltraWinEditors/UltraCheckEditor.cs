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

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Binding.Apply();
        }
    }
}

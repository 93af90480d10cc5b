// Stand-in for the Infragistics WinForms suite (Infragistics.Win.Misc.UltraLabel), written from this program's callers only.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>A label. Its appearance's colours, image and alignment show on the label.</summary>
    public class UltraLabel : Label, ISupportInitialize
    {
        private AppearanceBinding appearanceBinding;

        public UltraLabel()
        {
            AutoSize = false;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Appearance Appearance
        {
            get { return Binding.Appearance; }
            set { Binding.Appearance = value; }
        }

        private AppearanceBinding Binding
        {
            get { return appearanceBinding ?? (appearanceBinding = new AppearanceBinding(this)); }
        }

        public UIElementBorderStyle BorderStyleInner { get; set; }
        public Color ImageTransparentColor { get; set; }
        public bool WrapText { get; set; } = true;
        public bool UseAppStyling { get; set; } = true;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Binding.Apply();
        }
    }
}

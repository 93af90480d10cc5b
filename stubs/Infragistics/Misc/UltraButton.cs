// Stand-in for the Infragistics WinForms suite (Infragistics.Win.Misc.UltraButton), written from this program's callers only.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>A push button; usable as a form's AcceptButton or CancelButton.</summary>
    public class UltraButton : Button, IButtonControl, ISupportInitialize
    {
        private AppearanceBinding appearanceBinding;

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
        /// <summary>
        /// This stub only stores these settings and nothing reads them, whereas Infragistics uses
        /// them to change how the button draws.
        /// </summary>
        public UIElementButtonStyle ButtonStyle { get; set; }
        public bool SupportThemes { get; set; } = true;
        public Size ImageSize { get; set; } = new Size(16, 16);
        public DefaultableBoolean UseOsThemes { get; set; }
        public bool AcceptsFocus { get; set; } = true;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Binding.Apply();
        }
    }
}

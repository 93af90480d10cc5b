// Stand-in for the Infragistics WinForms suite (Infragistics.Win.Misc.UltraGroupBox), written from this program's callers only.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>
    /// BorderStyle is only stored here; Infragistics draws the chosen border.
    /// </summary>
    public enum GroupBoxBorderStyle
    {
        Default = 0,
        None = 1,
        Rectangular3D = 2,
        RectangularSolid = 3,
        RectangularInset = 4,
        RoundedSolid = 5,
        RoundedInset = 6,
        Rounded = 7,
        HeaderSolid = 8,
        HeaderDouble = 9,
        RectangularDoubleSolid = 10,
        RoundedCompleted = 11,
    }

    public enum GroupBoxViewStyle
    {
        Default = 0,
        Office2000 = 1,
        Office2003 = 2,
        Office2007 = 3,
        VisualStudio2005 = 4,
        XP = 5,
    }

    /// <summary>A group box.</summary>
    public class UltraGroupBox : GroupBox, ISupportInitialize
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
        public GroupBoxBorderStyle BorderStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Binding.Apply();
        }
    }
}

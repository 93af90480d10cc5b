// Stand-in for the Infragistics WinForms suite: shows an Appearance on a WinForms control, written from this program's callers only.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>
    /// Keeps a control showing its <see cref="Appearance"/>: fore and back colour, font style, and
    /// for labels and buttons the image (an Image, or a key or index into the control's image
    /// list) and text alignment. Later changes to the appearance show at once; a colour set back
    /// to empty gives the control its default again.
    /// </summary>
    internal sealed class AppearanceBinding
    {
        private readonly Control control;
        private Appearance appearance;
        private bool foreSet;
        private bool backSet;
        private bool imageSet;

        public AppearanceBinding(Control control)
        {
            this.control = control;
            Appearance = new Appearance();
        }

        public Appearance Appearance
        {
            get { return appearance; }
            set
            {
                if (appearance != null) appearance.Changed -= OnChanged;
                appearance = value ?? new Appearance();
                appearance.Changed += OnChanged;
                Apply();
            }
        }

        private void OnChanged(object sender, EventArgs e)
        {
            Apply();
        }

        public void Apply()
        {
            Appearance a = appearance;
            if (!a.ForeColor.IsEmpty)
            {
                control.ForeColor = a.ForeColor;
                foreSet = true;
            }
            else if (foreSet)
            {
                control.ResetForeColor();
                foreSet = false;
            }
            if (!a.BackColor.IsEmpty)
            {
                try
                {
                    control.BackColor = a.BackColor;
                    backSet = true;
                }
                catch (ArgumentException)
                {
                    // A transparent colour on a control that can't show one: keep the default.
                }
            }
            else if (backSet)
            {
                control.ResetBackColor();
                backSet = false;
            }
            a.FontData.ApplyTo(control);

            Label label = control as Label;
            ButtonBase button = control as ButtonBase;
            if (label == null && button == null) return;
            Image img = ResolveImage(a.Image, label != null ? label.ImageList : button.ImageList);
            if (img != null || imageSet)
            {
                if (label != null) label.Image = img;
                else button.Image = img;
                imageSet = img != null;
            }
            ContentAlignment? align = null;
            switch (a.TextHAlign)
            {
                case HAlign.Left: align = ContentAlignment.MiddleLeft; break;
                case HAlign.Center: align = ContentAlignment.MiddleCenter; break;
                case HAlign.Right: align = ContentAlignment.MiddleRight; break;
            }
            if (align.HasValue)
            {
                if (label != null) label.TextAlign = align.Value;
                else button.TextAlign = align.Value;
            }
        }

        private static Image ResolveImage(object image, ImageList list)
        {
            Image img = image as Image;
            if (img != null || image == null || list == null) return img;
            if (image is int && (int)image >= 0 && (int)image < list.Images.Count) return list.Images[(int)image];
            string key = image as string;
            if (key != null && list.Images.ContainsKey(key)) return list.Images[key];
            return null;
        }
    }
}

// Stand-in for the Infragistics WinForms suite (Infragistics.Win.Appearance), written from this program's callers only.
using System;
using System.ComponentModel;
using System.Drawing;

namespace Infragistics.Win
{
    /// <summary>
    /// A bag of look settings (colours, image, alignment, font). Only a few are read back by the
    /// controls of this stand-in (ForeColor, BackColor, Image); the rest are kept as given.
    /// </summary>
    [Serializable]
    public class Appearance
    {
        private readonly FontData fontData = new FontData();

        public Appearance()
        {
            ForeColor = Color.Empty;
            BackColor = Color.Empty;
            BackColor2 = Color.Empty;
            BorderColor = Color.Empty;
        }

        /// <summary>The key only names the appearance; nothing here reads it.</summary>
        public Appearance(string key) : this()
        {
        }

        /// <summary>Raised when a property shown by the controls (colours, image, alignment) changes.</summary>
        internal event EventHandler Changed;

        private void OnChanged()
        {
            EventHandler h = Changed;
            if (h != null) h(this, EventArgs.Empty);
        }
        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; OnChanged(); }
        }

        private Color foreColor;
        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; OnChanged(); }
        }

        private Color backColor;

        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Alpha BorderAlpha { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }

        /// <summary>An image, or a key/index into the owning control's image list.</summary>
        public object Image
        {
            get { return image; }
            set { image = value; OnChanged(); }
        }

        private object image;
        public HAlign ImageHAlign { get; set; }
        public VAlign ImageVAlign { get; set; }
        public HAlign TextHAlign
        {
            get { return textHAlign; }
            set { textHAlign = value; OnChanged(); }
        }

        private HAlign textHAlign;

        public TextTrimming TextTrimming { get; set; }

        public string TextHAlignAsString
        {
            get { return TextHAlign.ToString(); }
            set { TextHAlign = ParseEnum(value, HAlign.Default); }
        }

        public string TextVAlignAsString { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public FontData FontData
        {
            get { return fontData; }
        }

        private static T ParseEnum<T>(string text, T fallback) where T : struct
        {
            T result;
            if (!string.IsNullOrEmpty(text) && Enum.TryParse(text, true, out result)) return result;
            return fallback;
        }
    }

    /// <summary>Font settings of an <see cref="Appearance"/>.</summary>
    [Serializable]
    public class FontData
    {
        public DefaultableBoolean Bold { get; set; }

        internal void ApplyTo(System.Windows.Forms.Control control)
        {
            if (Bold == DefaultableBoolean.Default) return;
            Font f = control.Font;
            control.Font = new Font(f.FontFamily.Name, f.SizeInPoints, Apply(f.Style, FontStyle.Bold, Bold));
        }

        private static FontStyle Apply(FontStyle style, FontStyle flag, DefaultableBoolean value)
        {
            if (value == DefaultableBoolean.True) return style | flag;
            if (value == DefaultableBoolean.False) return style & ~flag;
            return style;
        }
    }
}

// Stand-in for the Infragistics WinForms suite (Infragistics.Win.Misc.UltraPanel), written from this program's callers only.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>A panel whose child controls go into its <see cref="ClientArea"/>.</summary>
    public class UltraPanel : Panel, ISupportInitialize
    {
        private readonly Panel clientArea = new Panel();
        private AppearanceBinding appearanceBinding;

        public UltraPanel()
        {
            clientArea.Dock = DockStyle.Fill;
            clientArea.Name = "ClientArea";
            clientArea.BackColor = System.Drawing.Color.Transparent;
            Controls.Add(clientArea);
        }

        /// <summary>The inner panel that holds the panel's content.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel ClientArea
        {
            get { return clientArea; }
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

        public new UIElementBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default
                    ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        private UIElementBorderStyle borderStyle;

        /// <summary>
        /// The client area takes a new size at once, not at the next layout: its anchored children,
        /// placed while the designer code runs, keep their distances to its edges.
        /// </summary>
        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            clientArea.Bounds = DisplayRectangle;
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

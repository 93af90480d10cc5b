// Stand-in for the Infragistics WinForms suite (Infragistics.Win.Misc.UltraFlowLayoutManager), written from this program's callers only.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>
    /// Lays out the controls of a container one after another, wrapping at the container's width.
    /// </summary>
    public class UltraFlowLayoutManager : Component, ISupportInitialize
    {
        private Control container;

        public UltraFlowLayoutManager()
        {
        }

        public UltraFlowLayoutManager(IContainer components) : this()
        {
            if (components != null) components.Add(this);
        }

        public Control ContainerControl
        {
            get { return container; }
            set
            {
                if (container != null) container.Layout -= OnContainerLayout;
                container = value;
                if (container != null) container.Layout += OnContainerLayout;
            }
        }

        public int HorizontalGap { get; set; } = 5;
        public int VerticalGap { get; set; } = 5;
        public Padding Margins { get; set; } = new Padding(5);
        public Orientation Orientation { get; set; } = Orientation.Horizontal;
        public bool WrapItems { get; set; } = true;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            PerformLayout();
        }

        private bool laying;

        public void PerformLayout()
        {
            if (container == null || laying) return;
            laying = true;
            try
            {
                LayOut();
            }
            finally
            {
                laying = false;
            }
        }

        private void LayOut()
        {
            int x = Margins.Left, y = Margins.Top, rowHeight = 0;
            int right = container.ClientSize.Width - Margins.Right;
            foreach (Control c in container.Controls)
            {
                if (!c.Visible) continue;
                if (WrapItems && x > Margins.Left && x + c.Width > right)
                {
                    x = Margins.Left;
                    y += rowHeight + VerticalGap;
                    rowHeight = 0;
                }
                c.Location = new Point(x, y);
                x += c.Width + HorizontalGap;
                if (c.Height > rowHeight) rowHeight = c.Height;
            }
        }

        private void OnContainerLayout(object sender, LayoutEventArgs e)
        {
            PerformLayout();
        }
    }
}

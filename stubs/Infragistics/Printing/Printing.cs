// Stand-in for the Infragistics WinForms printing pieces (Infragistics.Win.Printing: page sections,
// header/footer events, the print preview dialog), written from this program's callers only.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Infragistics.Win.Printing
{
    public delegate void HeaderFooterPrintingEventHandler(object sender, HeaderFooterPrintingEventArgs e);
    public delegate void PrintingEventHandler(object sender, PrintingEventArgs e);

    /// <summary>Space kept free around a page section's text, in hundredths of an inch.</summary>
    public class Margins
    {
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int Left { get; set; }
        public int Right { get; set; }
    }

    /// <summary>
    /// The header of each printed page: two texts (centre, right; "\n" breaks a
    /// line). "[Page #]", "[Date Printed]" and "[Time Printed]" are replaced when printed.
    /// </summary>
    public class PageSection
    {
        public PageSection()
        {
            Margins = new Margins();
        }

        public string TextCenter { get; set; }
        public string TextRight { get; set; }
        public Margins Margins { get; }

        /// <summary>The text with its place holders filled in for this page.</summary>
        internal static string Fill(string text, int page)
        {
            if (string.IsNullOrEmpty(text)) return string.Empty;
            return text.Replace("[Page #]", page.ToString())
                .Replace("[Date Printed]", DateTime.Now.ToShortDateString())
                .Replace("[Time Printed]", DateTime.Now.ToShortTimeString())
                .Replace("[User Name]", Environment.UserName);
        }

        /// <summary>Draws the two texts in the band and returns the band's height.</summary>
        internal float Draw(Graphics g, RectangleF band, Font font, int page)
        {
            string c = Fill(TextCenter, page), r = Fill(TextRight, page);
            if (c.Length == 0 && r.Length == 0) return 0;
            RectangleF inner = new RectangleF(band.Left + Margins.Left, band.Top + Margins.Top,
                Math.Max(1, band.Width - Margins.Left - Margins.Right), band.Height);
            float h = 0;
            foreach (var part in new[] { Tuple.Create(c, StringAlignment.Center), Tuple.Create(r, StringAlignment.Far) })
            {
                if (part.Item1.Length == 0) continue;
                using (StringFormat sf = new StringFormat { Alignment = part.Item2 })
                {
                    SizeF size = g.MeasureString(part.Item1, font, (int)inner.Width, sf);
                    g.DrawString(part.Item1, font, Brushes.Black, inner, sf);
                    h = Math.Max(h, size.Height);
                }
            }
            return h + Margins.Top + Margins.Bottom;
        }
    }

    public class HeaderFooterPrintingEventArgs : EventArgs
    {
        public HeaderFooterPrintingEventArgs(Graphics graphics)
        {
            Graphics = graphics;
        }

        /// <summary>The page's graphics, to draw more into the header.</summary>
        public Graphics Graphics { get; }
    }

    public class PrintingEventArgs : CancelEventArgs
    {
    }

    /// <summary>
    /// A preview window for a print document. Its Print button raises Printing; when that is not
    /// cancelled the document is printed. A grid print document is previewed from pictures of its
    /// pages, so no printer is needed to look at them.
    /// </summary>
    public class UltraPrintPreviewDialog : Form
    {
        private readonly Panel pagesPanel = new Panel();
        private readonly ToolStrip tools = new ToolStrip();
        private PrintDocument document;

        public UltraPrintPreviewDialog()
        {
            Text = "Print Preview";
            Size = new Size(900, 700);
            StartPosition = FormStartPosition.CenterParent;
            pagesPanel.Dock = DockStyle.Fill;
            pagesPanel.AutoScroll = true;
            pagesPanel.BackColor = SystemColors.AppWorkspace;
            ToolStripButton print = new ToolStripButton("Print");
            print.Click += (s, e) => OnPrintClicked();
            ToolStripButton close = new ToolStripButton("Close");
            close.Click += (s, e) => Close();
            tools.Items.Add(print);
            tools.Items.Add(close);
            Controls.Add(pagesPanel);
            Controls.Add(tools);
        }

        public UltraPrintPreviewDialog(IContainer container) : this()
        {
            container?.Add(this);
        }

        public event PrintingEventHandler Printing;

        public PrintDocument Document
        {
            get { return document; }
            set { document = value; }
        }

        private void OnPrintClicked()
        {
            PrintingEventArgs e = new PrintingEventArgs();
            Printing?.Invoke(this, e);
            if (e.Cancel || document == null) return;
            try
            {
                document.Print();
            }
            catch (InvalidPrinterException ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            ShowPages();
        }

        private void ShowPages()
        {
            foreach (Control c in pagesPanel.Controls) c.Dispose();
            pagesPanel.Controls.Clear();
            if (document == null) return;
            Infragistics.Win.UltraWinGrid.UltraGridPrintDocument grid = document as Infragistics.Win.UltraWinGrid.UltraGridPrintDocument;
            if (grid == null)
            {
                PrintPreviewControl preview = new PrintPreviewControl { Dock = DockStyle.Fill, Document = document };
                pagesPanel.Controls.Add(preview);
                return;
            }
            int y = 10;
            foreach (Bitmap page in grid.RenderPages())
            {
                PictureBox box = new PictureBox
                {
                    Image = page,
                    SizeMode = PictureBoxSizeMode.AutoSize,
                    Location = new Point(10, y),
                    BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle,
                };
                pagesPanel.Controls.Add(box);
                y += page.Height + 10;
            }
        }
    }
}

namespace Infragistics.Win.UltraWinPrintPreviewDialog
{
    /// <summary>How much of a page the preview shows at once.</summary>
    public enum PreviewZoomMode
    {
        WholePage,
        PageWidth,
        Standard,
    }
}

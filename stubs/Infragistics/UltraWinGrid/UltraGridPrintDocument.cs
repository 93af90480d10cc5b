// Stand-in for the Infragistics WinForms grid's print document (UltraWinGrid.UltraGridPrintDocument),
// written from this program's callers only. It prints the grid's shown rows as a plain table with
// System.Drawing printing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using Infragistics.Win.Printing;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Prints a grid: on each page the header section (PageHeaderPrinting lets the caller draw more
    /// into it), then the column captions and as many rows as fit.
    /// FitWidthToPages 1 (or more) narrows the columns to the page width.
    /// </summary>
    public class UltraGridPrintDocument : PrintDocument
    {
        private List<UltraGridColumn> columns;
        private List<UltraGridRow> rows;
        private int nextRow;
        private int page;
        private bool rendering;

        public UltraGridPrintDocument()
        {
            Header = new PageSection();
        }

        public UltraGridPrintDocument(IContainer container) : this()
        {
            container?.Add(this);
        }

        public event HeaderFooterPrintingEventHandler PageHeaderPrinting;

        public UltraGrid Grid { get; set; }
        public PageSection Header { get; }
        public int FitWidthToPages { get; set; }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            columns = new List<UltraGridColumn>();
            rows = new List<UltraGridRow>();
            nextRow = 0;
            page = 0;
            if (Grid == null) return;
            foreach (UltraGridColumn c in Grid.DisplayLayout.Bands[0].Columns)
            {
                if (!c.Hidden) columns.Add(c);
            }
            columns.Sort((a, b) => a.Header.VisiblePosition.CompareTo(b.Header.VisiblePosition));
            foreach (UltraGridRow r in Grid.Rows)
            {
                if (!r.Hidden && !r.IsFilteredOut) rows.Add(r);
            }
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            if (e.Cancel) return;
            page++;
            Graphics g = e.Graphics;
            Font font = Grid != null ? Grid.Font : SystemFonts.DefaultFont;
            if (!rendering && Type.GetType("Mono.Runtime") != null)
            {
                // Mono's printer graphics place text in points but lines in hundredths of an inch,
                // and drop text drawn in a box: drawn in points scaled to hundredths, both agree (the
                // font enlarged as much as the scale shrinks it).
                g.PageUnit = GraphicsUnit.Point;
                g.ScaleTransform(0.72f, 0.72f);
                font = new Font(font.FontFamily, font.SizeInPoints / 0.72f, font.Style);
            }
            RectangleF area = e.MarginBounds;
            float y = area.Top;

            float headerHeight = Header.Draw(g, new RectangleF(area.Left, y, area.Width, area.Height), font, page);
            HeaderFooterPrintingEventArgs he = new HeaderFooterPrintingEventArgs(g);
            PageHeaderPrinting?.Invoke(this, he);
            y += headerHeight + 4;

            if (columns != null && columns.Count > 0)
            {
                float[] widths = ColumnWidths(area.Width);
                float lineHeight = font.GetHeight(g) + 4;
                using (Font bold = new Font(font, FontStyle.Bold))
                {
                    DrawLine(g, bold, area.Left, y, widths, lineHeight, c => c.Header.Caption, true);
                }
                y += lineHeight;
                while (nextRow < rows.Count && y + lineHeight <= area.Bottom)
                {
                    UltraGridRow r = rows[nextRow++];
                    DrawLine(g, font, area.Left, y, widths, lineHeight, c => r.Cells[c].Text, false);
                    y += lineHeight;
                }
            }
            e.HasMorePages = rows != null && nextRow < rows.Count;
        }

        /// <summary>
        /// The pages as pictures (1 pixel = 1/100 inch), drawn without a printer: used by the preview
        /// where no printer is installed.
        /// </summary>
        internal List<Bitmap> RenderPages()
        {
            List<Bitmap> pages = new List<Bitmap>();
            PageSettings settings;
            Rectangle bounds, margins;
            try
            {
                settings = (PageSettings)DefaultPageSettings.Clone();
                bounds = settings.Bounds;
                System.Drawing.Printing.Margins m = settings.Margins;
                margins = new Rectangle(m.Left, m.Top, bounds.Width - m.Left - m.Right, bounds.Height - m.Top - m.Bottom);
            }
            catch (Exception)
            {
                settings = null;
                bounds = new Rectangle(0, 0, 850, 1100);
                margins = new Rectangle(100, 100, 650, 900);
            }
            if (settings == null)
            {
                try { settings = new PageSettings(); } catch (Exception) { return pages; }
            }
            OnBeginPrint(new PrintEventArgs());
            rendering = true;
            bool more = true;
            while (more && pages.Count < 500)
            {
                Bitmap b = new Bitmap(Math.Max(1, bounds.Width), Math.Max(1, bounds.Height));
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(Color.White);
                    PrintPageEventArgs e = new PrintPageEventArgs(g, margins, bounds, settings);
                    OnPrintPage(e);
                    more = e.HasMorePages && !e.Cancel;
                }
                pages.Add(b);
            }
            rendering = false;
            OnEndPrint(new PrintEventArgs());
            return pages;
        }

        private float[] ColumnWidths(float pageWidth)
        {
            float[] w = new float[columns.Count];
            float total = 0;
            for (int i = 0; i < w.Length; i++)
            {
                w[i] = Math.Max(20, columns[i].Width);
                total += w[i];
            }
            // Any FitWidthToPages above 0 squeezes all columns onto one page width, and columns
            // wider than the page are squeezed even at 0, whereas in the Infragistics grid the
            // value is the number of pages the printed width may span and 0 turns fitting off.
            if (total > 0 && (FitWidthToPages > 0 || total > pageWidth))
            {
                float f = pageWidth / total;
                for (int i = 0; i < w.Length; i++) w[i] *= f;
            }
            return w;
        }

        private void DrawLine(Graphics g, Font font, float x, float y, float[] widths, float h, Func<UltraGridColumn, string> text, bool header)
        {
            using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter, LineAlignment = StringAlignment.Center })
            {
                for (int i = 0; i < columns.Count; i++)
                {
                    RectangleF cell = new RectangleF(x, y, widths[i], h);
                    if (header) g.FillRectangle(Brushes.Gainsboro, cell);
                    g.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
                    string s = text(columns[i]) ?? string.Empty;
                    sf.Alignment = !header && IsNumber(columns[i].DataType) && columns[i].ValueList == null ? StringAlignment.Far : StringAlignment.Near;
                    g.DrawString(s, font, Brushes.Black, new RectangleF(cell.X + 2, cell.Y, Math.Max(1, cell.Width - 4), cell.Height), sf);
                    x += widths[i];
                }
            }
        }

        private static bool IsNumber(Type t)
        {
            TypeCode tc = Type.GetTypeCode(t);
            return tc >= TypeCode.SByte && tc <= TypeCode.Decimal;
        }
    }
}

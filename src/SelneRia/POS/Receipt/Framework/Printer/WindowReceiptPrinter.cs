/*
 * Prints through System.Drawing printing. Output builds a PrintDocument whose PrintPage handler
 * hands each sheet to a PageWriter. The PageWriter remembers the receipt page and line it reached,
 * so each call draws as many lines as fit and reports whether more remain. Each line is drawn
 * segment by segment, at a horizontal position of column count times the width of one default-font
 * character. Widened fonts are drawn as stretched glyph outlines, and reversed segments as white
 * text on a bar in the font's colour.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace SelneRia.POS.Receipt.Framework.Printer
{
    /// <summary>
    /// Prints on a Windows printer by its name (the default printer for an empty name): each
    /// receipt page on its own sheet (a long page goes on over several), in the receipt's fonts,
    /// with the columns placed on a fixed character grid.
    /// </summary>
    public class WindowReceiptPrinter : ReceiptPrinterBase
    {
        private readonly string _printerName;

        public WindowReceiptPrinter(string printerName)
        {
            _printerName = printerName;
        }

        internal override void Output(ReceiptLayout layout)
        {
            using (PrintDocument document = new PrintDocument())
            {
                // With no name, the printer settings keep the system's default printer.
                if (!string.IsNullOrEmpty(_printerName))
                    document.PrinterSettings.PrinterName = _printerName;
                document.DocumentName = "Receipt";

                PageWriter writer = new PageWriter(layout);
                // HasMorePages set from the writer makes the framework raise PrintPage again; the
                // writer's state carries the position over between sheets.
                document.PrintPage += (sender, e) => e.HasMorePages = writer.PrintPage(e.Graphics, e.MarginBounds);
                document.Print();
            }
        }

        /// <summary>Puts the receipt's lines on sheets, one sheet after the other.</summary>
        internal sealed class PageWriter
        {
            private readonly ReceiptLayout _layout;
            /// <summary>
            /// Together with _lineIndex, the place where the next sheet resumes.
            /// </summary>
            private int _pageIndex;
            private int _lineIndex;

            public PageWriter(ReceiptLayout layout)
            {
                _layout = layout;
            }

            /// <summary>Draws the next sheet inside the bounds; true while sheets are left.</summary>
            public bool PrintPage(Graphics graphics, Rectangle bounds)
            {
                // ReceiptLayout always has at least one page, so the first call finds one.
                ReceiptPage page = _layout.Pages[_pageIndex];
                using (Font gridFont = CreateFont(_layout.DefaultFont))
                {
                    // One grid column is the average advance of "M" in the default font, measured
                    // typographically without padding; every segment's x is a multiple of it, so
                    // columns line up across fonts.
                    float column = graphics.MeasureString("MMMMMMMMMM", gridFont, PointF.Empty, StringFormat.GenericTypographic).Width / 10f;
                    float y = bounds.Top;
                    while (_lineIndex < page.Lines.Count)
                    {
                        ReceiptLine line = page.Lines[_lineIndex];
                        float height = LineHeight(graphics, line, gridFont);
                        // A line that would cross the bottom waits for the next sheet, but the
                        // first line of a sheet is always drawn, so a line taller than the sheet
                        // cannot stall printing.
                        if (y + height > bounds.Bottom && y > bounds.Top)
                            break;
                        DrawLine(graphics, line, bounds.Left, y, column);
                        y += height;
                        _lineIndex++;
                    }
                }

                // A finished receipt page ends the sheet even if space is left, so each receipt
                // page starts on a new sheet.
                if (_lineIndex >= page.Lines.Count)
                {
                    _pageIndex++;
                    _lineIndex = 0;
                }
                return _pageIndex < _layout.Pages.Count;
            }
        }

        private static float LineHeight(Graphics graphics, ReceiptLine line, Font gridFont)
        {
            // A line is as tall as the grid font or its tallest segment font, whichever is
            // greater.
            float height = gridFont.GetHeight(graphics);
            foreach (ReceiptSegment segment in line.Segments)
            {
                using (Font font = CreateFont(segment.Font))
                    height = Math.Max(height, font.GetHeight(graphics));
            }
            return height;
        }

        private static void DrawLine(Graphics graphics, ReceiptLine line, float left, float y, float column)
        {
            int position = 0;
            foreach (ReceiptSegment segment in line.Segments)
            {
                using (Font font = CreateFont(segment.Font))
                {
                    float x = left + position * column;
                    float width = segment.Text.Length * segment.Font.ScaleH * column;
                    Color color = Color.FromName(segment.Font.Color);
                    // Names that Color.FromName does not know fall back to black.
                    if (!color.IsKnownColor)
                        color = Color.Black;
                    if (segment.Font.Reverse)
                    {
                        using (Brush back = new SolidBrush(color))
                            graphics.FillRectangle(back, x, y, width, font.GetHeight(graphics));
                        // A reversed segment fills a bar in the font's colour and then draws its
                        // text in white over it.
                        color = Color.White;
                    }
                    using (Brush brush = new SolidBrush(color))
                    {
                        if (segment.Font.ScaleH > 1)
                        {
                            // A widened font: the glyph outlines stretched sideways.
                            using (GraphicsPath path = new GraphicsPath())
                            using (Matrix stretch = new Matrix())
                            {
                                // Converts the font's point size to device units at the vertical
                                // resolution, for the em size that AddString takes.
                                float emSize = font.SizeInPoints * graphics.DpiY / 72f;
                                path.AddString(segment.Text, font.FontFamily, (int)font.Style, emSize, PointF.Empty, StringFormat.GenericTypographic);
                                stretch.Translate(x, y);
                                // With the default prepend order, the path is stretched first and
                                // then moved to (x, y), so x itself is not multiplied by ScaleH.
                                stretch.Scale(segment.Font.ScaleH, 1);
                                path.Transform(stretch);
                                graphics.FillPath(brush, path);
                            }
                        }
                        else
                        {
                            graphics.DrawString(segment.Text, font, brush, x, y, StringFormat.GenericTypographic);
                        }
                    }
                }
                // Advances by the columns the segment takes, matching the layout's reservation of
                // ScaleH columns per character.
                position += segment.Text.Length * segment.Font.ScaleH;
            }
        }

        private static Font CreateFont(ReceiptFont font)
        {
            FontStyle style = FontStyle.Regular;
            if (font.Bold)
                style |= FontStyle.Bold;
            if (font.Italic)
                style |= FontStyle.Italic;
            if (font.Underline)
                style |= FontStyle.Underline;
            // Reverse and Color are not font styles; DrawLine applies them.
            return new Font(font.Name, font.Size, style, GraphicsUnit.Point);
        }
    }
}

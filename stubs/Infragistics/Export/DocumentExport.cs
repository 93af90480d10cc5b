// Stand-in for the Infragistics grid document exporter (Infragistics.Win.UltraWinGrid.DocumentExport),
// written from this program's callers only. It writes a plain PDF: the section header the caller
// builds in ExportStarted, then the grid's shown rows as a table, page after page.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Text;
using Infragistics.Documents.Reports.Report;
using Infragistics.Documents.Reports.Report.Section;

namespace Infragistics.Win.UltraWinGrid.DocumentExport
{
    public enum GridExportFileFormat { PDF, XPS }

    public enum AutoSize { None, SizeOfColumns, SizeOfColumnsAndContent }

    public class ExportStartedEventArgs : CancelEventArgs
    {
        internal ExportStartedEventArgs(ISection section)
        {
            Section = section;
        }

        /// <summary>The section the grid goes into; AddHeader gives the band repeated on each page.</summary>
        public ISection Section { get; }
    }

    public class RowExportedEventArgs : EventArgs
    {
        internal RowExportedEventArgs(UltraGridRow row) { GridRow = row; }
        public UltraGridRow GridRow { get; }
    }

    /// <summary>The arguments of a row's export; this exporter raises no event with them.</summary>
    public class DocumentExportInitializeRowEventArgs : EventArgs
    {
        internal DocumentExportInitializeRowEventArgs() { }
        public bool SkipDescendants { get; set; }
    }

    /// <summary>Writes a grid to a PDF file.</summary>
    public class UltraGridDocumentExporter : Component
    {
        public UltraGridDocumentExporter() { }

        public UltraGridDocumentExporter(IContainer container)
        {
            container?.Add(this);
        }

        public event EventHandler<ExportStartedEventArgs> ExportStarted;
        public event EventHandler<RowExportedEventArgs> RowExported;

        public PageOrientation TargetPaperOrientation { get; set; }
        public AutoSize AutoSize { get; set; }

        /// <summary>Writes the grid's shown columns (in their shown order) and rows to the file.</summary>
        public void Export(UltraGrid grid, string fileName, GridExportFileFormat format)
        {
            if (grid == null) throw new ArgumentNullException(nameof(grid));
            if (string.IsNullOrEmpty(fileName)) throw new ArgumentNullException(nameof(fileName));

            // The format argument is never read, so this stub writes PDF even when XPS is asked
            // for, whereas the Infragistics exporter writes an XPS document for XPS.
            SectionModel section = new SectionModel();
            ExportStartedEventArgs se = new ExportStartedEventArgs(section);
            ExportStarted?.Invoke(this, se);
            if (se.Cancel) return;

            List<UltraGridColumn> columns = new List<UltraGridColumn>();
            // Only the first band and the top-level rows are exported here; the Infragistics
            // exporter also writes rows of child bands, which is what SkipDescendants in its row
            // event controls.
            foreach (UltraGridColumn c in grid.DisplayLayout.Bands[0].Columns)
            {
                if (!c.Hidden) columns.Add(c);
            }
            columns.Sort((a, b) => a.Header.VisiblePosition.CompareTo(b.Header.VisiblePosition));

            List<string[]> lines = new List<string[]>();
            foreach (UltraGridRow r in grid.Rows)
            {
                if (r.Hidden || r.IsFilteredOut) continue;
                string[] values = new string[columns.Count];
                for (int i = 0; i < columns.Count; i++) values[i] = r.Cells[columns[i]].Text;
                lines.Add(values);
                RowExported?.Invoke(this, new RowExportedEventArgs(r));
            }

            bool landscape = TargetPaperOrientation == PageOrientation.Landscape;
            PdfTableWriter w = new PdfTableWriter(landscape ? 792f : 612f, landscape ? 612f : 792f);
            string[] captions = new string[columns.Count];
            float[] gridWidths = new float[columns.Count];
            bool[] right = new bool[columns.Count];
            for (int i = 0; i < columns.Count; i++)
            {
                captions[i] = columns[i].Header.Caption;
                gridWidths[i] = columns[i].Width * 0.75f;
                TypeCode tc = Type.GetTypeCode(columns[i].DataType);
                right[i] = tc >= TypeCode.SByte && tc <= TypeCode.Decimal && columns[i].ValueList == null;
            }
            w.Write(fileName, section.Header, captions, gridWidths, right, lines, AutoSize == AutoSize.SizeOfColumnsAndContent);
        }
    }

    /// <summary>A small PDF writer: Helvetica text, lines and boxes, one table split over pages.</summary>
    internal sealed class PdfTableWriter
    {
        private const float Margin = 36f;
        private const float FontSize = 8f;
        private const float RowHeight = 13f;
        private readonly float pageWidth, pageHeight;
        private readonly List<StringBuilder> pages = new List<StringBuilder>();
        private readonly List<byte[]> images = new List<byte[]>();
        private readonly List<System.Drawing.Size> imageSizes = new List<System.Drawing.Size>();
        private readonly Dictionary<object, int> imageIndex = new Dictionary<object, int>();

        internal PdfTableWriter(float pageWidth, float pageHeight)
        {
            this.pageWidth = pageWidth;
            this.pageHeight = pageHeight;
        }

        internal void Write(string fileName, SectionHeaderModel header, string[] captions, float[] gridWidths, bool[] right, List<string[]> lines, bool sizeToContent)
        {
            float usable = pageWidth - 2 * Margin;
            float[] widths = new float[captions.Length];
            float total = 0;
            for (int i = 0; i < widths.Length; i++)
            {
                float w = gridWidths[i];
                if (sizeToContent || w <= 0)
                {
                    float m = TextWidth(captions[i], FontSize, true);
                    foreach (string[] l in lines) m = Math.Max(m, TextWidth(l[i], FontSize, false));
                    w = m + 6;
                }
                widths[i] = Math.Max(20, w);
                total += widths[i];
            }
            if (total > usable)
            {
                for (int i = 0; i < widths.Length; i++) widths[i] *= usable / total;
            }

            float headerHeight = header == null ? 0 : Math.Max(header.Height, 0);
            int next = 0;
            do
            {
                StringBuilder s = new StringBuilder();
                pages.Add(s);
                float top = pageHeight - Margin;
                if (header != null) DrawHeader(s, header, Margin, top, usable);
                float y = top - headerHeight - 4;
                if (captions.Length > 0) y -= DrawRow(s, Wrap(captions, widths, true), widths, new bool[captions.Length], y, true);
                bool first = true;
                while (next < lines.Count)
                {
                    List<string>[] cells = Wrap(lines[next], widths, false);
                    if (!first && y - Height(cells) < Margin) break;
                    y -= DrawRow(s, cells, widths, right, y, false);
                    next++;
                    first = false;
                }
                Text(s, pageWidth - Margin - 60, Margin / 2, "Page " + pages.Count, FontSize, false);
            }
            while (next < lines.Count);

            Save(fileName);
        }

        /// <summary>Draws a row whose cells hold these lines of text; returns its height.</summary>
        private float DrawRow(StringBuilder s, List<string>[] cells, float[] widths, bool[] right, float top, bool header)
        {
            float h = Height(cells);
            float x = Margin;
            for (int i = 0; i < widths.Length; i++)
            {
                if (header) s.AppendFormat(CultureInfo.InvariantCulture, "0.86 g {0:0.##} {1:0.##} {2:0.##} {3:0.##} re f 0 g\n", x, top - h, widths[i], h);
                s.AppendFormat(CultureInfo.InvariantCulture, "0.6 G {0:0.##} {1:0.##} {2:0.##} {3:0.##} re S 0 G\n", x, top - h, widths[i], h);
                float ty = top - RowHeight + 4;
                foreach (string t in cells[i])
                {
                    float tx = right[i] ? x + widths[i] - 2 - TextWidth(t, FontSize, header) : x + 2;
                    Text(s, tx, ty, t, FontSize, header);
                    ty -= FontSize + 2;
                }
                x += widths[i];
            }
            return h;
        }

        private static float Height(List<string>[] cells)
        {
            int n = 1;
            foreach (List<string> c in cells) n = Math.Max(n, c.Count);
            return RowHeight + (n - 1) * (FontSize + 2);
        }

        private static List<string>[] Wrap(string[] values, float[] widths, bool bold)
        {
            List<string>[] cells = new List<string>[widths.Length];
            for (int i = 0; i < widths.Length; i++) cells[i] = Wrap(values[i] ?? string.Empty, widths[i] - 4, bold);
            return cells;
        }

        /// <summary>The text in lines that fit the width: broken at spaces, and inside a word too long for a line.</summary>
        private static List<string> Wrap(string text, float width, bool bold)
        {
            List<string> result = new List<string>();
            foreach (string paragraph in text.Replace("\r", string.Empty).Split('\n'))
            {
                string line = string.Empty;
                foreach (string word in paragraph.Split(' '))
                {
                    string w = word;
                    string longer = line.Length == 0 ? w : line + " " + w;
                    if (TextWidth(longer, FontSize, bold) <= width) { line = longer; continue; }
                    if (line.Length > 0) result.Add(line);
                    while (w.Length > 1 && TextWidth(w, FontSize, bold) > width)
                    {
                        int n = w.Length - 1;
                        while (n > 1 && TextWidth(w.Substring(0, n), FontSize, bold) > width) n--;
                        result.Add(w.Substring(0, n));
                        w = w.Substring(n);
                    }
                    line = w;
                }
                result.Add(line);
            }
            return result;
        }

        private void DrawHeader(StringBuilder s, SectionHeaderModel header, float left, float top, float usable)
        {
            foreach (GridModel g in header.Grids)
            {
                float[] cw = new float[g.Columns.Count];
                float fixedTotal = 0;
                int open = 0;
                for (int i = 0; i < cw.Length; i++)
                {
                    FixedWidth fw = g.Columns[i].Width as FixedWidth;
                    if (fw != null) { cw[i] = fw.Value; fixedTotal += fw.Value; }
                    else open++;
                }
                float rest = open > 0 ? Math.Max(0, (usable - g.X - fixedTotal) / open) : 0;
                for (int i = 0; i < cw.Length; i++) if (!(g.Columns[i].Width is FixedWidth)) cw[i] = rest;

                float y = top - g.Y;
                foreach (GridRowModel r in g.Rows)
                {
                    FixedHeight fh = r.Height as FixedHeight;
                    float rh = fh != null ? fh.Value : RowHeight;
                    float x = left + g.X;
                    for (int c = 0; c < r.Cells.Count; c++)
                    {
                        float w = c < cw.Length ? cw[c] : rest;
                        float ty = y - 10;
                        Infragistics.Documents.Reports.Graphics.Image picture = r.Cells[c].Image;
                        int k = picture != null ? ImageIndexOf(picture) : -1;
                        if (k >= 0)
                        {
                            System.Drawing.Size size = imageSizes[k];
                            float scale = Math.Min(w / size.Width, rh / size.Height);
                            float iw = size.Width * scale, ih = size.Height * scale;
                            s.AppendFormat(CultureInfo.InvariantCulture, "q {0:0.##} 0 0 {1:0.##} {2:0.##} {3:0.##} cm /Im{4} Do Q\n", iw, ih, x, y - ih, k);
                        }
                        foreach (TextModel t in r.Cells[c].Texts)
                        {
                            bool bold = t.Style != null && t.Style.Font != null && t.Style.Font.Bold;
                            float size = t.Style != null && t.Style.Font != null && t.Style.Font.Size > 0 ? t.Style.Font.Size : 10f;
                            Alignment a = t.Alignment != null ? t.Alignment.Horizontal : Alignment.Left;
                            foreach (string line in t.Content.ToString().Split('\n'))
                            {
                                string l = Fit(line.TrimEnd('\r'), w, bold, size);
                                float lw = TextWidth(l, size, bold);
                                float lx = a == Alignment.Center ? x + (w - lw) / 2 : a == Alignment.Right ? x + w - lw : x;
                                Text(s, lx, ty, l, size, bold);
                                ty -= size + 2;
                            }
                        }
                        x += w;
                    }
                    y -= rh;
                }
            }
        }

        /// <summary>The picture's number among the page resources (JPEG on white), or -1 when it can't be encoded.</summary>
        private int ImageIndexOf(Infragistics.Documents.Reports.Graphics.Image picture)
        {
            int k;
            if (imageIndex.TryGetValue(picture, out k)) return k;
            k = -1;
            System.Drawing.Image source = picture.Source;
            if (source != null && source.Width > 0 && source.Height > 0)
            {
                try
                {
                    using (System.Drawing.Bitmap flat = new System.Drawing.Bitmap(source.Width, source.Height))
                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(flat))
                        {
                            g.Clear(System.Drawing.Color.White);
                            g.DrawImage(source, 0, 0, source.Width, source.Height);
                        }
                        flat.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        images.Add(ms.ToArray());
                        imageSizes.Add(new System.Drawing.Size(source.Width, source.Height));
                        k = images.Count - 1;
                    }
                }
                catch (Exception)
                {
                    k = -1;
                }
            }
            imageIndex[picture] = k;
            return k;
        }

        private static void Text(StringBuilder s, float x, float y, string text, float size, bool bold)
        {
            if (string.IsNullOrEmpty(text)) return;
            s.AppendFormat(CultureInfo.InvariantCulture, "BT /{0} {1:0.##} Tf {2:0.##} {3:0.##} Td (", bold ? "F2" : "F1", size, x, y);
            s.Append(Escape(text));
            s.Append(") Tj ET\n");
        }

        private static string Fit(string text, float width, bool bold, float size = FontSize)
        {
            if (TextWidth(text, size, bold) <= width) return text;
            while (text.Length > 0 && TextWidth(text + "...", size, bold) > width) text = text.Substring(0, text.Length - 1);
            return text.Length == 0 ? string.Empty : text + "...";
        }

        /// <summary>Approximate Helvetica width: narrow, normal and wide letters.</summary>
        private static float TextWidth(string text, float size, bool bold)
        {
            if (string.IsNullOrEmpty(text)) return 0;
            float em = 0;
            foreach (char ch in text)
            {
                if ("iljI.,:;'|!() ".IndexOf(ch) >= 0) em += 0.28f;
                else if ("mwMW@".IndexOf(ch) >= 0) em += 0.85f;
                else if (char.IsUpper(ch) || char.IsDigit(ch)) em += 0.64f;
                else em += 0.54f;
            }
            return em * size * (bold ? 1.06f : 1f);
        }

        private static string Escape(string text)
        {
            StringBuilder b = new StringBuilder();
            Encoding win = Latin1();
            foreach (char ch in text)
            {
                if (ch == '\\' || ch == '(' || ch == ')') { b.Append('\\').Append(ch); continue; }
                if (ch >= 32 && ch < 127) { b.Append(ch); continue; }
                byte[] bytes = win.GetBytes(new[] { ch });
                int v = bytes.Length == 1 ? bytes[0] : (int)'?';
                if (v < 32) v = ' ';
                b.Append('\\').Append(Convert.ToString(v, 8).PadLeft(3, '0'));
            }
            return b.ToString();
        }

        private static Encoding Latin1()
        {
            try { return Encoding.GetEncoding(1252); } catch (Exception) { return Encoding.GetEncoding("iso-8859-1"); }
        }

        private void Save(string fileName)
        {
            List<string> objects = new List<string>();
            int pageCount = pages.Count;
            // 1 catalog, 2 pages, 3 and 4 fonts, then a page and its content per page.
            StringBuilder kids = new StringBuilder();
            int firstPage = 5 + images.Count;
            for (int i = 0; i < pageCount; i++) kids.AppendFormat("{0} 0 R ", firstPage + 2 * i);
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objects.Add("<< /Type /Pages /Kids [" + kids.ToString().Trim() + "] /Count " + pageCount + " >>");
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold /Encoding /WinAnsiEncoding >>");
            StringBuilder xobjects = new StringBuilder();
            Encoding raw = Encoding.GetEncoding("iso-8859-1");
            for (int i = 0; i < images.Count; i++)
            {
                objects.Add(string.Format(CultureInfo.InvariantCulture,
                    "<< /Type /XObject /Subtype /Image /Width {0} /Height {1} /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length {2} >>\nstream\n",
                    imageSizes[i].Width, imageSizes[i].Height, images[i].Length) + raw.GetString(images[i]) + "\nendstream");
                xobjects.AppendFormat(CultureInfo.InvariantCulture, "/Im{0} {1} 0 R ", i, 5 + i);
            }
            string xobjectEntry = images.Count > 0 ? " /XObject << " + xobjects.ToString().Trim() + " >>" : string.Empty;
            for (int i = 0; i < pageCount; i++)
            {
                objects.Add(string.Format(CultureInfo.InvariantCulture,
                    "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0:0.##} {1:0.##}] /Resources << /Font << /F1 3 0 R /F2 4 0 R >>{3} >> /Contents {2} 0 R >>",
                    pageWidth, pageHeight, firstPage + 1 + 2 * i, xobjectEntry));
                string content = pages[i].ToString();
                objects.Add("<< /Length " + content.Length + " >>\nstream\n" + content + "endstream");
            }

            Encoding ascii = Encoding.GetEncoding("iso-8859-1");
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                List<long> offsets = new List<long>();
                WriteText(fs, ascii, "%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n");
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(fs.Position);
                    WriteText(fs, ascii, (i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
                }
                long xref = fs.Position;
                StringBuilder x = new StringBuilder();
                x.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
                foreach (long o in offsets) x.Append(o.ToString("0000000000", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
                x.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
                WriteText(fs, ascii, x.ToString());
            }
        }

        private static void WriteText(Stream s, Encoding e, string text)
        {
            byte[] b = e.GetBytes(text);
            s.Write(b, 0, b.Length);
        }
    }
}

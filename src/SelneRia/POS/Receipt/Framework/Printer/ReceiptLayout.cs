/*
 * Turns a receipt node tree into pages of fixed-width lines. Create first reads PROPERTIES (width
 * and page length) and FONT elements. It then splits the top-level nodes into sections and picks
 * the gift or regular ones. Each chosen section is laid out from a fresh page, headed by the
 * banners, and long pages are split last. Laying out recurses through Lay, AddRow and AddText.
 * These all append to the shared current page _page and resolve fonts through Font, which falls
 * back to the enclosing font. The result is pages of lines made of segments, each segment carrying
 * one ReceiptFont.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using SelneRia.POS.Receipt.Framework.Models.ReceiptNode;

namespace SelneRia.POS.Receipt.Framework.Printer
{
    /// <summary>
    /// A receipt laid out in lines of a fixed number of character columns, page by page, as the
    /// receipt printers print it. The receipt's PROPERTIES give WIDTH (columns, 40 by default)
    /// and LINES (lines per page, 0 for no limit); its FONT elements (by name, "" being the
    /// default font) give NAME, SIZE, BOLD, ITALIC, UNDERLINE, REVERSE, COLOR and SCALEH (a
    /// character takes that many columns). Each SUB (section) starts a page: sections whose name
    /// contains "gift" print for a gift receipt, the others otherwise (when none of the wanted
    /// kind exists, all print). In a section: ROW is a line (attributes font, align =
    /// left/center/right; COL children with width, align, font make columns, and a ROW without
    /// them wraps), LINE a rule of its char (default "-"), BARCODE a barcode, PAGEBREAK a new page.
    /// </summary>
    internal sealed class ReceiptLayout
    {
        /// <summary>
        /// Named fonts only; the unnamed FONT lives in DefaultFont and is never stored here.
        /// </summary>
        private readonly Dictionary<string, ReceiptFont> _fonts = new Dictionary<string, ReceiptFont>(StringComparer.OrdinalIgnoreCase);
        private readonly List<ReceiptPage> _pages = new List<ReceiptPage>();
        /// <summary>
        /// The page every added line goes to; NewPage replaces it, and Create calls NewPage before
        /// laying out any section, so it is set whenever Lay runs.
        /// </summary>
        private ReceiptPage _page;
        /// <summary>
        /// Section name stamped on each page NewPage creates, including pages started by PAGEBREAK.
        /// </summary>
        private string _section;

        private ReceiptLayout()
        {
            // Defaults that hold until ReadProperties overrides them; LinesPerPage stays 0,
            // meaning pages are never split.
            Width = 40;
            DefaultFont = new ReceiptFont();
        }

        public int Width { get; private set; }

        public int LinesPerPage { get; private set; }

        public ReceiptFont DefaultFont { get; private set; }

        /// <summary>Never empty: a receipt with nothing to print has one empty page.</summary>
        public IList<ReceiptPage> Pages
        {
            get { return _pages; }
        }

        /// <summary>
        /// banners are lines (e.g. "DUPLICATE") printed centred at the top of each section.
        /// </summary>
        public static ReceiptLayout Create(INode receipt, bool isGift, IList<string> banners)
        {
            if (receipt == null)
                throw new ArgumentNullException("receipt");

            ReceiptLayout layout = new ReceiptLayout();
            // Width must be known before any line is laid out, since every capacity and rule is
            // derived from it.
            layout.ReadProperties(receipt);
            layout.ReadFonts(receipt);

            List<KeyValuePair<string, List<INode>>> sections = Sections(receipt);
            // With sections "" and "gift", isGift false keeps only "", and isGift true keeps only
            // "gift".
            List<KeyValuePair<string, List<INode>>> chosen = sections.Where(s => IsGiftSection(s.Key) == isGift).ToList();
            // For example, sections "a" and "b" with isGift true match nothing, so both are
            // printed.
            if (chosen.Count == 0)
                chosen = sections;

            foreach (KeyValuePair<string, List<INode>> section in chosen)
            {
                layout._section = section.Key;
                layout.NewPage();
                // Banners are wrapped and centred in the default font like any text, so a banner
                // wider than Width takes several lines.
                if (banners != null)
                {
                    foreach (string banner in banners)
                        layout.AddText(banner, "center", layout.DefaultFont);
                }
                foreach (INode node in section.Value)
                    layout.Lay(node, layout.DefaultFont);
            }

            // Splitting runs after all layout, so pages from sections and from PAGEBREAK are both
            // cut to LinesPerPage.
            layout.SplitLongPages();
            // Every chosen section adds a page, so this only happens when the receipt has no
            // sections at all.
            if (layout._pages.Count == 0)
                layout._pages.Add(new ReceiptPage(string.Empty));
            return layout;
        }

        private static bool IsGiftSection(string name)
        {
            // The match is a case-insensitive substring, so "Gift", "GIFT_COPY" and "regift" all
            // count as gift sections.
            return name != null && name.IndexOf("gift", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private static List<KeyValuePair<string, List<INode>>> Sections(INode receipt)
        {
            List<KeyValuePair<string, List<INode>>> sections = new List<KeyValuePair<string, List<INode>>>();
            // Each run of top-level content outside a SUB becomes its own unnamed section at that
            // place, which keeps document order between loose content and SUBs.
            List<INode> loose = new List<INode>();
            foreach (INode node in receipt.Nodes)
            {
                switch (node.Name.ToUpperInvariant())
                {
                    case "PROPERTIES":
                    case "FONT":
                    case "SET":
                        // These elements never become printed content; PROPERTIES and FONT are
                        // read by ReadProperties and ReadFonts.
                        break;
                    case "SUB":
                        if (loose.Count > 0)
                        {
                            sections.Add(new KeyValuePair<string, List<INode>>(string.Empty, loose));
                            loose = new List<INode>();
                        }
                        // A SUB without a name gets the empty name, which counts as a regular
                        // section.
                        sections.Add(new KeyValuePair<string, List<INode>>(node.GetAttribute("name") ?? string.Empty, node.Nodes.ToList()));
                        break;
                    default:
                        // Whitespace-only text between elements is dropped, so indentation in the
                        // XML does not create empty sections.
                        if (node.Name != ReceiptNode.TextName || node.Text.Trim().Length > 0)
                            loose.Add(node);
                        break;
                }
            }
            if (loose.Count > 0)
                sections.Add(new KeyValuePair<string, List<INode>>(string.Empty, loose));
            return sections;
        }

        private void ReadProperties(INode receipt)
        {
            // Several PROPERTIES elements are allowed; a later value overrides an earlier one.
            foreach (INode properties in receipt.Nodes.Where(n => string.Equals(n.Name, "PROPERTIES", StringComparison.OrdinalIgnoreCase)))
            {
                foreach (INode property in properties.Nodes)
                {
                    int number;
                    // The value is trimmed and unquoted first, so "\"42\"" parses to 42, while a
                    // non-integer such as "abc" is skipped and leaves the previous value.
                    if (!int.TryParse(Unquote(property.Text), NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                        continue;
                    switch (property.Name.ToUpperInvariant())
                    {
                        case "WIDTH":
                            // A WIDTH of zero or below is ignored; a negative LINES value is
                            // clamped to 0, meaning no page limit.
                            if (number > 0)
                                Width = number;
                            break;
                        case "LINES":
                            LinesPerPage = Math.Max(0, number);
                            break;
                    }
                }
            }
        }

        private void ReadFonts(INode receipt)
        {
            List<INode> fonts = receipt.Nodes.Where(n => string.Equals(n.Name, "FONT", StringComparison.OrdinalIgnoreCase)).ToList();
            // The unnamed font is read first, so named fonts inherit its settings wherever it
            // stands in the document; only the first unnamed FONT is used.
            INode defaultFont = fonts.FirstOrDefault(f => string.IsNullOrEmpty(f.GetAttribute("name")));
            if (defaultFont != null)
                DefaultFont = ReadFont(defaultFont, DefaultFont);
            foreach (INode font in fonts)
            {
                string name = font.GetAttribute("name");
                if (!string.IsNullOrEmpty(name))
                    _fonts[name] = ReadFont(font, DefaultFont);
            }
        }

        private static ReceiptFont ReadFont(INode font, ReceiptFont basis)
        {
            // Working on a copy keeps the basis font unchanged.
            ReceiptFont result = basis.Copy();
            foreach (INode setting in font.Nodes)
            {
                string value = Unquote(setting.Text);
                bool flag;
                double number;
                // Both parses happen up front, and each setting applies only when its kind of
                // value parsed; otherwise the inherited setting stays.
                bool isFlag = bool.TryParse(value, out flag);
                bool isNumber = double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
                switch (setting.Name.ToUpperInvariant())
                {
                    case "NAME":
                        if (value.Length > 0)
                            result.Name = value;
                        break;
                    case "SIZE":
                        if (isNumber && number > 0)
                            result.Size = (float)number;
                        break;
                    case "BOLD":
                        if (isFlag)
                            result.Bold = flag;
                        break;
                    case "ITALIC":
                        if (isFlag)
                            result.Italic = flag;
                        break;
                    case "UNDERLINE":
                        if (isFlag)
                            result.Underline = flag;
                        break;
                    case "REVERSE":
                        if (isFlag)
                            result.Reverse = flag;
                        break;
                    case "COLOR":
                        if (value.Length > 0)
                            result.Color = value.StartsWith("vb", StringComparison.Ordinal) ? value.Substring(2) : value;
                        break;
                    case "SCALEH":
                        // Values below 1 are ignored; Math.Round rounds halves to even, so 2.4 and
                        // 2.5 both give 2, and 3.5 gives 4.
                        if (isNumber && number >= 1)
                            result.ScaleH = (int)Math.Round(number);
                        break;
                }
            }
            return result;
        }

        private static string Unquote(string text)
        {
            text = (text ?? string.Empty).Trim();
            // Only one matching pair of outer quotes is removed; a single quote character is kept.
            if (text.Length >= 2 && text[0] == '"' && text[text.Length - 1] == '"')
                text = text.Substring(1, text.Length - 2);
            return text;
        }

        /// <summary>
        /// A missing font attribute (null) inherits the enclosing font, an empty name selects the
        /// default font, and an unknown name quietly falls back to the enclosing font.
        /// </summary>
        private ReceiptFont Font(string name, ReceiptFont fallback)
        {
            ReceiptFont font;
            if (name == null)
                return fallback;
            if (name.Length == 0)
                return DefaultFont;
            return _fonts.TryGetValue(name, out font) ? font : fallback;
        }

        private void NewPage()
        {
            // The new page becomes the target of all following lines.
            _page = new ReceiptPage(_section);
            _pages.Add(_page);
        }

        private void Lay(INode node, ReceiptFont font)
        {
            if (node.Name == ReceiptNode.TextName)
            {
                // Loose text carries no alignment, so Align pads it on the right, giving
                // left-aligned lines.
                if (node.Text.Trim().Length > 0)
                    AddText(node.Text, null, font);
                return;
            }

            switch (node.Name.ToUpperInvariant())
            {
                case "ROW":
                    AddRow(node, font);
                    break;
                case "LINE":
                    string rule = node.GetAttribute("char");
                    // Only the first character of char is used; the rule fills exactly Width
                    // columns in the default font, whatever font encloses it.
                    char c = string.IsNullOrEmpty(rule) ? '-' : rule[0];
                    _page.Lines.Add(new ReceiptLine(new ReceiptSegment(new string(c, Width), DefaultFont)));
                    break;
                case "BARCODE":
                    string data = node.Text.Trim();
                    // The line's text is the data centred as readable text; data wider than Width
                    // is kept whole, because Align returns it unchanged.
                    _page.Lines.Add(new ReceiptLine(new ReceiptSegment(Align(data, Width, "center"), DefaultFont)) { Barcode = data });
                    break;
                case "PAGEBREAK":
                    // Later content of the same section goes on the new page.
                    NewPage();
                    break;
                case "PROPERTIES":
                case "FONT":
                case "SET":
                    break;
                default:
                    // Any other element is transparent: its children are laid out in order, using
                    // its font attribute if it has one.
                    ReceiptFont inner = Font(node.GetAttribute("font"), font);
                    foreach (INode child in node.Nodes)
                        Lay(child, inner);
                    break;
            }
        }

        private void AddRow(INode row, ReceiptFont font)
        {
            ReceiptFont rowFont = Font(row.GetAttribute("font"), font);
            string rowAlign = row.GetAttribute("align");
            // Without COL children the row's whole descendant text is wrapped like loose text, in
            // the row's font and alignment.
            if (!row.Nodes.Any(n => string.Equals(n.Name, "COL", StringComparison.OrdinalIgnoreCase)))
            {
                AddText(row.Text, rowAlign, rowFont);
                return;
            }

            List<Cell> cells = new List<Cell>();
            foreach (INode node in row.Nodes)
            {
                if (string.Equals(node.Name, "COL", StringComparison.OrdinalIgnoreCase))
                {
                    int width;
                    cells.Add(new Cell
                    {
                        Text = node.Text,
                        Width = int.TryParse(node.GetAttribute("width"), NumberStyles.Integer, CultureInfo.InvariantCulture, out width) && width > 0 ? width : 0,
                        Align = node.GetAttribute("align") ?? rowAlign,
                        Font = Font(node.GetAttribute("font"), rowFont)
                    });
                }
                else if (node.Text.Trim().Length > 0)
                {
                    // Other children with visible text become cells of automatic width, in the
                    // row's font and alignment.
                    cells.Add(new Cell { Text = node.Text, Align = rowAlign, Font = rowFont });
                }
            }

            // A width of 0 means automatic; automatic cells share whatever columns the fixed
            // widths leave.
            int fixedWidth = cells.Sum(c => c.Width);
            int autoCount = cells.Count(c => c.Width == 0);
            int remaining = Math.Max(0, Width - fixedWidth);
            for (int i = 0, auto = 0; i < cells.Count; i++)
            {
                if (cells[i].Width != 0)
                    continue;
                auto++;
                // The last automatic cell takes the rounding remainder: with Width 40, fixed 9 and
                // three automatic cells, 31 remain, giving 10, 10 and 11.
                cells[i].Width = auto == autoCount ? remaining - (remaining / autoCount) * (autoCount - 1) : remaining / autoCount;
            }

            ReceiptLine line = new ReceiptLine();
            int used = 0;
            foreach (Cell cell in cells)
            {
                // Cells are clipped at the line's end, and cells past it are dropped; with Width
                // 40 and COL widths 30 and 20, the second gets 10 columns.
                int width = Math.Min(cell.Width, Width - used);
                if (width <= 0)
                    break;
                // Capacity counts characters, not columns: width 10 at ScaleH 2 holds 5; width 1
                // at ScaleH 2 holds 0, so the cell becomes all padding.
                int capacity = width / cell.Font.ScaleH;
                string text = Clean(cell.Text);
                // Cells never wrap; longer text is cut to fit.
                if (text.Length > capacity)
                    text = text.Substring(0, capacity);
                line.Segments.Add(new ReceiptSegment(Align(text, capacity, cell.Align), cell.Font));
                // Leftover columns are padded with spaces so the next cell starts at its exact
                // column; for example, width 5 at ScaleH 2 leaves 1 column.
                if (width > capacity * cell.Font.ScaleH)
                    line.Segments.Add(new ReceiptSegment(new string(' ', width - capacity * cell.Font.ScaleH), DefaultFont));
                used += width;
            }
            _page.Lines.Add(line);
        }

        /// <summary>Wraps text at word breaks (longer words are cut) and aligns each line.</summary>
        private void AddText(string text, string align, ReceiptFont font)
        {
            // At least one character fits, even when a widened font is wider than the whole line.
            int capacity = Math.Max(1, Width / font.ScaleH);
            // Carriage returns are removed before splitting, so CRLF breaks once; each empty
            // paragraph still yields one blank padded line.
            string[] paragraphs = (text ?? string.Empty).Replace("\r", string.Empty).Split('\n');
            foreach (string paragraph in paragraphs)
            {
                foreach (string piece in Wrap(Clean(paragraph), capacity))
                    _page.Lines.Add(new ReceiptLine(new ReceiptSegment(Align(piece, capacity, align), font)));
            }
        }

        private static IEnumerable<string> Wrap(string text, int capacity)
        {
            // Text that fits, including empty text, is returned as one line.
            if (text.Length <= capacity)
            {
                yield return text;
                yield break;
            }

            StringBuilder line = new StringBuilder();
            foreach (string word in text.Split(' '))
            {
                string rest = word;
                // A word that does not fit after a separating space closes the current line.
                if (line.Length > 0 && line.Length + 1 + rest.Length > capacity)
                {
                    yield return line.ToString();
                    line.Clear();
                }
                // With capacity 4, "abcdefghij" gives lines "abcd" and "efgh", and "ij" opens the
                // next line.
                while (rest.Length > capacity)
                {
                    if (line.Length > 0)
                    {
                        yield return line.ToString();
                        line.Clear();
                    }
                    yield return rest.Substring(0, capacity);
                    rest = rest.Substring(capacity);
                }
                if (line.Length > 0)
                    line.Append(' ');
                line.Append(rest);
            }
            if (line.Length > 0)
                yield return line.ToString();
        }

        private static string Clean(string text)
        {
            // Tabs and line breaks become spaces, so a cell or paragraph stays on one line.
            return (text ?? string.Empty).Replace("\t", " ").Replace("\r", string.Empty).Replace("\n", " ");
        }

        private static string Align(string text, int width, string align)
        {
            // Longer text is returned unchanged; callers cut or wrap it to the width first.
            if (text.Length >= width)
                return text;
            switch ((align ?? string.Empty).ToLowerInvariant())
            {
                case "right":
                    return text.PadLeft(width);
                case "center":
                case "centre":
                    // An odd gap puts the extra space on the right: width 10 and 3 characters give
                    // 3 spaces left and 4 right.
                    int left = (width - text.Length) / 2;
                    return new string(' ', left) + text + new string(' ', width - text.Length - left);
                default:
                    // A missing or unknown alignment pads on the right, which aligns the text
                    // left.
                    return text.PadRight(width);
            }
        }

        private void SplitLongPages()
        {
            if (LinesPerPage <= 0)
                return;
            // The inserted page is checked on the next pass, so 25 lines at LinesPerPage 10 become
            // pages of 10, 10 and 5.
            for (int i = 0; i < _pages.Count; i++)
            {
                ReceiptPage page = _pages[i];
                if (page.Lines.Count <= LinesPerPage)
                    continue;
                // Overflow pages keep the section name of the page they came from.
                ReceiptPage next = new ReceiptPage(page.Section);
                next.Lines.AddRange(page.Lines.Skip(LinesPerPage));
                page.Lines.RemoveRange(LinesPerPage, page.Lines.Count - LinesPerPage);
                _pages.Insert(i + 1, next);
            }
        }

        private sealed class Cell
        {
            public string Text;
            /// <summary>
            /// 0 until AddRow shares out the free columns.
            /// </summary>
            public int Width;
            public string Align;
            public ReceiptFont Font;
        }
    }

    /// <summary>A font of a receipt; ScaleH is how many columns one character takes.</summary>
    internal sealed class ReceiptFont
    {
        public ReceiptFont()
        {
            // Used when the receipt has no unnamed FONT, and as the basis of every named font.
            Name = "Courier New";
            Size = 10;
            Color = "Black";
            ScaleH = 1;
        }

        public string Name { get; set; }
        public float Size { get; set; }
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool Underline { get; set; }
        public bool Reverse { get; set; }
        public string Color { get; set; }
        public int ScaleH { get; set; }

        public ReceiptFont Copy()
        {
            // A shallow copy is enough because all members are strings or value types.
            return (ReceiptFont)MemberwiseClone();
        }
    }

    /// <summary>A run of text in one font.</summary>
    internal sealed class ReceiptSegment
    {
        public ReceiptSegment(string text, ReceiptFont font)
        {
            Text = text;
            Font = font;
        }

        public string Text { get; private set; }
        public ReceiptFont Font { get; private set; }
    }

    /// <summary>One printed line; Barcode holds the data of a barcode line.</summary>
    internal sealed class ReceiptLine
    {
        private readonly List<ReceiptSegment> _segments = new List<ReceiptSegment>();

        public ReceiptLine()
        {
        }

        public ReceiptLine(ReceiptSegment segment)
        {
            _segments.Add(segment);
        }

        public List<ReceiptSegment> Segments
        {
            get { return _segments; }
        }

        public string Barcode { get; set; }

        public string Text
        {
            // Joins the segments as laid out, without the widening that PlainText adds.
            get { return string.Concat(_segments.Select(s => s.Text)); }
        }

        /// <summary>
        /// The line for a printer of one plain font: a character of a widened font is followed
        /// by spaces for the columns it takes, so the columns stay where they are.
        /// </summary>
        public string PlainText
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (ReceiptSegment segment in _segments)
                {
                    if (segment.Font.ScaleH <= 1)
                    {
                        sb.Append(segment.Text);
                        continue;
                    }
                    foreach (char c in segment.Text)
                        sb.Append(c).Append(' ', segment.Font.ScaleH - 1);
                }
                return sb.ToString();
            }
        }
    }

    /// <summary>The lines of one printed page and the section they come from.</summary>
    internal sealed class ReceiptPage
    {
        private readonly List<ReceiptLine> _lines = new List<ReceiptLine>();

        public ReceiptPage(string section)
        {
            // A null section is stored as the empty name, which is never a gift section.
            Section = section ?? string.Empty;
        }

        public string Section { get; private set; }

        public List<ReceiptLine> Lines
        {
            get { return _lines; }
        }
    }
}

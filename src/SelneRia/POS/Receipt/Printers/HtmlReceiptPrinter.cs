/*
 * Renders a laid-out receipt as HTML strings. The base printer calls Output with a ReceiptLayout,
 * and each page becomes a div of line divs whose segments are HTML-encoded and wrapped in a span
 * only when their font differs from the layout default. In normal mode each page becomes its own
 * document, and a head stylesheet carries the receipt and barcode classes. In e-mail mode every
 * page goes into one document, and the same styles are written inline on each element instead.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using SelneRia.POS.Receipt.Framework.Models.ReceiptNode;
using SelneRia.POS.Receipt.Framework.Printer;

namespace SelneRia.POS.Receipt.Printers
{
    /// <summary>
    /// Prints a receipt as HTML: one HTML document per receipt page in HtmlPages, the text in the
    /// receipt's columns (white-space kept) and fonts. For an e-mail receipt all pages go into
    /// one document, separated by rules, styled inline as mail readers need.
    /// </summary>
    public class HtmlReceiptPrinter : ReceiptPrinterBase
    {
        /// <summary>
        /// Fixed at construction; it selects both the one-document output and the inline styling in
        /// Document, AppendPage and SegmentStyle.
        /// </summary>
        private readonly bool _isEmailReceipt;
        /// <summary>
        /// The same list instance is always returned by HtmlPages, and Output empties it first, so
        /// it holds only the last print's documents.
        /// </summary>
        private readonly List<string> _htmlPages = new List<string>();

        public HtmlReceiptPrinter(bool isEmailReceipt)
        {
            _isEmailReceipt = isEmailReceipt;
        }

        /// <summary>The pages of the last print; at least one after a print.</summary>
        public List<string> HtmlPages
        {
            get { return _htmlPages; }
        }

        /// <summary>The title of the HTML documents; "Receipt" when not set.</summary>
        internal string Title { get; set; }

        /// <summary>Prints the gift sections (isGift) or the regular ones.</summary>
        public void Print(INode receipt, bool isGift)
        {
            Print(receipt, isGift, false);
        }

        internal override void Output(ReceiptLayout layout)
        {
            _htmlPages.Clear();
            if (_isEmailReceipt)
            {
                StringBuilder body = new StringBuilder();
                // A rule goes between pages, never before the first, so three pages give two
                // rules; with no pages the e-mail document still has an empty body.
                for (int i = 0; i < layout.Pages.Count; i++)
                {
                    if (i > 0)
                        body.Append("<hr>\n");
                    AppendPage(body, layout, layout.Pages[i]);
                }
                _htmlPages.Add(Document(layout, body.ToString()));
                return;
            }

            foreach (ReceiptPage page in layout.Pages)
            {
                StringBuilder body = new StringBuilder();
                AppendPage(body, layout, page);
                _htmlPages.Add(Document(layout, body.ToString()));
            }
        }

        /// <summary>
        /// Wraps a finished body in a full document; the title is HTML-encoded, and the stylesheet
        /// is left out for e-mail because AppendPage already styles inline.
        /// </summary>
        private string Document(ReceiptLayout layout, string body)
        {
            StringBuilder html = new StringBuilder();
            html.Append("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\">");
            html.Append("<title>").Append(WebUtility.HtmlEncode(string.IsNullOrEmpty(Title) ? "Receipt" : Title)).Append("</title>");
            if (!_isEmailReceipt)
            {
                html.Append("<style>body{margin:8px;background:#fff;color:#000}")
                    .Append(".receipt{").Append(ReceiptStyle(layout)).Append("}")
                    .Append(".barcode{font-family:'Libre Barcode 39',monospace;font-size:28pt}</style>");
            }
            html.Append("</head>\n<body>\n").Append(body).Append("</body></html>");
            return html.ToString();
        }

        /// <summary>
        /// Single quotes are stripped from the font name so it cannot close the quoted family name.
        /// The invariant culture keeps a size such as 9.5 as "9.5pt" in every locale. The width is
        /// the layout's character count, so 42 gives 42ch; white-space:pre keeps the padding spaces
        /// that line up the columns.
        /// </summary>
        private static string ReceiptStyle(ReceiptLayout layout)
        {
            return string.Format(CultureInfo.InvariantCulture,
                "font-family:'{0}',monospace;font-size:{1}pt;white-space:pre;line-height:1.25;width:{2}ch",
                layout.DefaultFont.Name.Replace("'", string.Empty), layout.DefaultFont.Size, layout.Width);
        }

        private void AppendPage(StringBuilder html, ReceiptLayout layout, ReceiptPage page)
        {
            if (_isEmailReceipt)
                html.Append("<div style=\"").Append(ReceiptStyle(layout)).Append("\">\n");
            else
                html.Append("<div class=\"receipt\">\n");

            foreach (ReceiptLine line in page.Lines)
            {
                // Barcode lines skip segments entirely; the value is framed in asterisks, the Code
                // 39 start/stop character, and only the non-e-mail class applies the barcode font.
                if (line.Barcode != null)
                {
                    html.Append(_isEmailReceipt ? "<div style=\"text-align:center\">" : "<div class=\"barcode\" style=\"text-align:center\">")
                        .Append(WebUtility.HtmlEncode("*" + line.Barcode + "*")).Append("</div>\n");
                    continue;
                }

                html.Append("<div>");
                foreach (ReceiptSegment segment in line.Segments)
                {
                    // An empty style means the segment matches the default font, so its text is
                    // written bare, without a span.
                    string style = SegmentStyle(segment.Font, layout.DefaultFont, segment.Text.Length);
                    if (style.Length > 0)
                        html.Append("<span style=\"").Append(style).Append("\">");
                    html.Append(WebUtility.HtmlEncode(segment.Text));
                    if (style.Length > 0)
                        html.Append("</span>");
                }
                html.Append("</div>\n");
            }
            html.Append("</div>\n");
        }

        /// <summary>
        /// Builds only the CSS that differs from the default font. For the font-family both quote
        /// kinds are removed, because the result is placed inside a double-quoted style attribute.
        /// A null Color is written as Black, and because it does not equal "Black" it still emits
        /// color:Black. Reverse paints the colour as the background behind white text.
        /// </summary>
        private static string SegmentStyle(ReceiptFont font, ReceiptFont defaultFont, int length)
        {
            StringBuilder style = new StringBuilder();
            if (font.Name != defaultFont.Name)
                style.AppendFormat("font-family:'{0}',monospace;", font.Name.Replace("'", string.Empty).Replace("\"", string.Empty));
            if (font.Size != defaultFont.Size)
                style.AppendFormat(CultureInfo.InvariantCulture, "font-size:{0}pt;", font.Size);
            if (font.Bold)
                style.Append("font-weight:bold;");
            if (font.Italic)
                style.Append("font-style:italic;");
            if (font.Underline)
                style.Append("text-decoration:underline;");
            string color = WebUtility.HtmlEncode(font.Color ?? "Black");
            if (font.Reverse)
                style.Append("background:").Append(color).Append(";color:#fff;");
            else if (!string.Equals(font.Color, "Black", System.StringComparison.OrdinalIgnoreCase))
                style.Append("color:").Append(color).Append(';');
            // A transform does not change layout, so inline-block with width = length × ScaleH
            // reserves the room; 5 characters at ScaleH 2 give width:10ch and scaleX(2) from the
            // left edge.
            if (font.ScaleH > 1)
                style.AppendFormat(CultureInfo.InvariantCulture,
                    "display:inline-block;width:{0}ch;transform:scaleX({1});transform-origin:left;", length * font.ScaleH, font.ScaleH);
            return style.ToString();
        }
    }
}

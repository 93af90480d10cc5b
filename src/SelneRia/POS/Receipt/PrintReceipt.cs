using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using SelneRia.POS.Receipt.Builders;
using SelneRia.POS.Receipt.Printers;

namespace SelneRia.POS.Receipt
{
    /// <summary>Turns a final receipt into HTML for showing it.</summary>
    public class PrintReceipt
    {
        /// <summary>The HTML pages of the receipt's regular (not gift) sections.</summary>
        public static List<string> RenderToHtml(string receiptXml)
        {
            HtmlReceiptPrinter printer = new HtmlReceiptPrinter(false);
            printer.Print(XMLReceiptBuilder.Instance.SerializeDocument(receiptXml), false);
            return printer.HtmlPages;
        }

        /// <summary>The receipt turned into HTML by an XSL stylesheet, given as its text.</summary>
        public string TransformToHtml(string receiptXml, string xsl)
        {
            XslCompiledTransform transform = new XslCompiledTransform();
            using (XmlReader stylesheet = XmlReader.Create(new StringReader(xsl)))
                transform.Load(stylesheet);
            using (XmlReader receipt = XmlReader.Create(new StringReader(receiptXml)))
            using (StringWriter html = new StringWriter())
            {
                transform.Transform(receipt, null, html);
                return html.ToString();
            }
        }
    }
}

using System;
using System.Xml.Linq;
using SelneRia.POS.Receipt.Framework.Models.ReceiptNode;

namespace SelneRia.POS.Receipt.Builders
{
    /// <summary>
    /// Reads a final receipt (XML whose root element is XML) into a tree of nodes the receipt
    /// printers print.
    /// </summary>
    public class XMLReceiptBuilder
    {
        private static readonly XMLReceiptBuilder _instance = new XMLReceiptBuilder();

        public static XMLReceiptBuilder Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Throws XmlException for text that is not XML and FormatException for XML whose root is
        /// not XML.
        /// </summary>
        public INode SerializeDocument(string receiptXml)
        {
            if (receiptXml == null)
                throw new ArgumentNullException("receiptXml");

            XDocument document = XDocument.Parse(receiptXml);
            if (document.Root == null || document.Root.Name.LocalName != "XML")
                throw new FormatException("The root element of a receipt must be XML.");
            return Read(document.Root);
        }

        private static ReceiptNode Read(XElement element)
        {
            ReceiptNode node = new ReceiptNode(element.Name.LocalName, null);
            foreach (XAttribute attribute in element.Attributes())
                node.SetAttribute(attribute.Name.LocalName, attribute.Value);

            foreach (XNode child in element.Nodes())
            {
                XElement childElement = child as XElement;
                if (childElement != null)
                {
                    node.Add(Read(childElement));
                    continue;
                }
                XText text = child as XText;
                if (text != null)
                    node.Add(new ReceiptNode(ReceiptNode.TextName, text.Value));
            }
            return node;
        }
    }
}

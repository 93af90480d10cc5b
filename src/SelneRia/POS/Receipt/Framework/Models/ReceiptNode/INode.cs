using System.Collections.Generic;

namespace SelneRia.POS.Receipt.Framework.Models.ReceiptNode
{
    /// <summary>
    /// One node of a receipt: an element of the receipt XML (XML, PROPERTIES, FONT, SUB, ROW,
    /// COL, LINE, BARCODE, PAGEBREAK …) or a piece of text ("#text").
    /// </summary>
    public interface INode
    {
        string Name { get; }

        /// <summary>A text node's text; for an element, the text of all its descendants.</summary>
        string Text { get; }

        IList<INode> Nodes { get; }

        /// <summary>Null when the element has no such attribute.</summary>
        string GetAttribute(string name);
    }
}

using System;
using System.Xml;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Thin wrapper over one XmlDocument. Nodes made through it belong to that document and can be
    /// appended only within it.
    /// </summary>
    public class XML
    {
        /// <summary>
        /// Holds the last SelectSingleNode result. Every XML* lookup overwrites it, so concurrent
        /// lookups on one instance overwrite each other's result.
        /// </summary>
        private XmlNode objNode;
        private XmlDocument m_objDOMDocument;
        public XML()
        {
            m_objDOMDocument = new XmlDocument();
        }
        public XML(string strXML)
        {
            m_objDOMDocument = new XmlDocument();
            // LoadXml throws XmlException on malformed or empty text, so this constructor fails
            // rather than giving an empty document.
            m_objDOMDocument.LoadXml(strXML);
        }
        public XmlDocument DocumentNode
        {
            set
            {
                // After the document is replaced, Node calls create nodes owned by the new one.
                // Nodes made earlier cannot be appended to it.
                m_objDOMDocument = value;
            }
        }
        /// <summary>
        /// Document Element gets the root element of the DOMDocument.
        /// Setting it appends the passed node to the DOMDocument.
        /// </summary>
        public XmlNode DocumentElement
        {
            get
            {
                // Returns the root element, skipping any XML declaration, comment or other
                // node that comes before it.
                return m_objDOMDocument.DocumentElement;
            }
            set
            {
                // An XmlDocument takes only one element child, so appending a second root throws
                // InvalidOperationException.
                m_objDOMDocument.AppendChild(value);
            }
        }
        /// <summary>
        /// CreateDocumentElement method will create a new element with the
        /// given name and append it to the DOMDocument.
        /// </summary> 
        public XmlNode CreateDocumentElement(string strNode)
        {
            // The same one-root rule applies here: calling this on a document that already has a
            // root element throws.
            return m_objDOMDocument.AppendChild(Node(strNode));
        }
        /// <summary>
        /// AddChildNode method will set the passed strName element as child
        /// node of the passed Current Node i.e., objCurrentNode "CREATE THIS NODE"
        /// and set it to the passed objCurrentNode objCurrentNode.AppendChild(objChildNode)
        /// </summary>
        public XmlNode AddChildNode(XmlNode objCurrentNode, string strName)
        {
            return objCurrentNode.AppendChild(Node(strName));

        }
        /// <summary>
        /// AddChildNode method will set the passed childnode as the child node 
        /// for the passed node (objCurrentNode) node.
        /// </summary>
        public XmlNode AddChildNode(XmlNode objCurrentNode, XmlNode objChildNode)
        {
            return objCurrentNode.AppendChild(objChildNode);
        }
        /// <summary>
        /// Node method will set the passed strName element as the name
        /// for the current node and pass the element representation to the
        /// reciever.
        /// </summary>
        /// <param name="strName">Name for the Node</param>
        public XmlNode Node(string strName)
        {
            // The empty namespace URI puts the element in no namespace.
            return m_objDOMDocument.CreateNode(XmlNodeType.Element, strName, "");
        }
        /// <summary>
        /// Node method with 2 param is used to create a name along with a value
        /// for the Node and return the
        /// representation of the node back to the Caller
        /// </summary>
        /// <param name="strName">Name for the Node</param>
        /// <param name="Value">Text (Value) for the Node</param>
        /// <returns></returns>
        public XmlNode Node(string strName, string Value)
        {
            XmlNode objNode = m_objDOMDocument.CreateNode(XmlNodeType.Element, strName, "");
            // InnerText replaces any children with one text node and escapes markup, so "<a>" is
            // stored as text, not parsed.
            objNode.InnerText = Value;
            return objNode;
        }
        /// <summary>
        /// Element method will create and set the Name and Value to the given node
        /// and return it to the Caller
        /// </summary>
        /// <param name="Name">Name to be set for the Node</param>
        /// <param name="Value">Value for the Node the Name</param>
        /// <returns></returns>
        public XmlNode Element(string Name, string Value)
        {
            XmlNode objNode = Node(Name, Value);
            return objNode;
        }
        /// <summary>
        /// XMLString will return the value for the passed node 
        /// if the given node has some text available with it.
        /// </summary>
        public string XMLString(XmlNode objCurrentNode, string Tag)
        {
            // Tag is an XPath expression relative to objCurrentNode. Only the first match is read,
            // and invalid syntax throws XPathException.
            objNode = objCurrentNode.SelectSingleNode(Tag);
            // A missing node and an empty one both return "", so callers cannot tell them apart.
            if (objNode != null)
                return objNode.InnerText;
            else
                return "";
        }
        /// <summary>
        /// XMLBoolean method return the value for the passed node
        /// if the given value is available for the node the method will
        /// check for the value if the value contains True then method
        /// will return true else it will return False
        /// </summary>
        public bool XMLBoolean(XmlNode objCurrentNode, string Tag)
        {
            objNode = objCurrentNode.SelectSingleNode(Tag);
            if (objNode != null)
            {
                // Convert.ToBoolean accepts only "True" or "False" in any case, with surrounding
                // whitespace allowed. Empty text, "1" or "yes" throw FormatException rather than
                // returning false.
                if (System.Convert.ToBoolean(objNode.InnerText))
                    return true;
            }
            // A missing node reads as false.
            return false;
        }
        /// <summary>
        /// XMLChild will return the child node matching the tag.
        /// if no such child exists, null will be returned
        /// </summary>
        public XmlNode XMLChild(XmlNode objCurrentNode, string Tag)
        {
            objNode = objCurrentNode.SelectSingleNode(Tag);
            if (objNode != null)
                return objNode;
            else
                return null;
        }
        /// <summary>
        /// ConfigOptions gets the full xml data as a string
        /// </summary>
        public string XMLConfigOptions
        {
            get
            {
                // The whole document as one unindented string, including any XML declaration.
                return m_objDOMDocument.InnerXml.ToString();
            }
        }
    }
}

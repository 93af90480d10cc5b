/*
 * Holds one node of a parsed receipt in memory: a name, an ordered list of child nodes, attributes
 * whose keys ignore case, and, for a text node, its own text. An element builds its Text each time
 * it is read by joining its children's Text in order, recursing down the tree, so nothing is
 * cached.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace SelneRia.POS.Receipt.Framework.Models.ReceiptNode
{
    /// <summary>A node of a receipt as XMLReceiptBuilder reads it.</summary>
    internal sealed class ReceiptNode : INode
    {
        /// <summary>
        /// Only a node with exactly this name returns its stored text; the name check is
        /// case-sensitive.
        /// </summary>
        public const string TextName = "#text";

        private readonly List<INode> _nodes = new List<INode>();
        /// <summary>
        /// Keys ignore case, so "Font" and "font" name the same attribute, and SetAttribute with an
        /// existing key replaces its value.
        /// </summary>
        private readonly Dictionary<string, string> _attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly string _text;

        internal ReceiptNode(string name, string text)
        {
            Name = name;
            _text = text;
        }

        public string Name { get; private set; }

        public IList<INode> Nodes
        {
            get { return _nodes; }
        }

        public string Text
        {
            get
            {
                // Any other node ignores the text it was built with and answers with its
                // children's text instead.
                if (Name == TextName)
                    return _text;
                StringBuilder sb = new StringBuilder();
                foreach (INode node in _nodes)
                    sb.Append(node.Text);
                return sb.ToString();
            }
        }

        public string GetAttribute(string name)
        {
            string value;
            return _attributes.TryGetValue(name, out value) ? value : null;
        }

        internal void SetAttribute(string name, string value)
        {
            _attributes[name] = value;
        }

        internal void Add(ReceiptNode node)
        {
            _nodes.Add(node);
        }
    }
}

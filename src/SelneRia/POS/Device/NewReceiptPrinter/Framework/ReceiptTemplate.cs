using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace SelneRia.POS.Device.NewReceiptPrinter.Framework
{
    /// <summary>
    /// A receipt template and how it is filled in. The root element is XML. Its SET elements
    /// (name, type vbLong / vbdouble / vbBoolean / text, the value as content, a quoted value
    /// losing its quotes) are the receipt's variables. Everything else is copied to the final
    /// receipt, where
    /// - {path} in text or attribute values prints a value: a parameter, a variable or the item of
    ///   a FOR, followed by member names, e.g. {Store.Name}, {Entry.Item.Price}; {path:format} uses
    ///   a .NET format string; {{ and }} print braces; a path that leads nowhere prints nothing;
    /// - &lt;IF condition="…"&gt; keeps its content when the condition holds, and an &lt;ELSE&gt;
    ///   right after it keeps its content when it does not;
    /// - &lt;FOR each="path" as="name"&gt; repeats its content for each item of a list, the item
    ///   being known by the name given in as (by default the path itself).
    /// A condition compares values (=, &lt;&gt;, &lt;, &gt;, &lt;=, &gt;=; numbers as numbers,
    /// anything else as text ignoring case) and joins comparisons with and, or, not and brackets.
    /// A name that is not a value stands for itself, so Transaction.Type = transactionSales works;
    /// alone it counts as false. A value alone holds when it is not empty, zero or false.
    /// </summary>
    internal sealed class ReceiptTemplate
    {
        private readonly XDocument _document;
        private readonly Dictionary<string, object> _variables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        private ReceiptTemplate(XDocument document)
        {
            _document = document;
        }

        public IDictionary<string, object> Variables
        {
            get { return _variables; }
        }

        public static ReceiptTemplate Parse(string template)
        {
            XDocument document = XDocument.Parse(template);
            if (document.Root == null || document.Root.Name.LocalName != "XML")
                throw new FormatException("The root element of a receipt template must be XML.");

            ReceiptTemplate result = new ReceiptTemplate(document);
            foreach (XElement set in document.Root.Elements("SET"))
            {
                string name = (string)set.Attribute("name") ?? (string)set.Attribute("description");
                if (!string.IsNullOrEmpty(name))
                    result._variables[name.Trim()] = SetValue(set.Value.Trim(), (string)set.Attribute("type"));
            }
            return result;
        }

        /// <summary>The final receipt XML for these parameters.</summary>
        public string Render(IDictionary<string, object> parameters, CultureInfo culture)
        {
            TemplateScope scope = new TemplateScope(parameters, _variables, culture);
            XElement root = CopyElement(_document.Root, scope);
            FillChildren(_document.Root, root, scope);
            return new XDocument(root).ToString();
        }

        private static void FillChildren(XElement source, XElement target, TemplateScope scope)
        {
            bool? lastCondition = null;
            foreach (XNode node in source.Nodes())
            {
                XText text = node as XText;
                if (text != null)
                {
                    target.Add(new XText(scope.Substitute(text.Value)));
                    lastCondition = null;
                    continue;
                }

                XElement element = node as XElement;
                if (element == null)
                    continue;

                switch (element.Name.LocalName)
                {
                    case "SET":
                        lastCondition = null;
                        break;
                    case "IF":
                        bool holds = scope.Evaluate((string)element.Attribute("condition"));
                        if (holds)
                            FillChildren(element, target, scope);
                        lastCondition = holds;
                        break;
                    case "ELSE":
                        if (lastCondition == false)
                            FillChildren(element, target, scope);
                        lastCondition = null;
                        break;
                    case "FOR":
                        string each = (string)element.Attribute("each");
                        string name = (string)element.Attribute("as") ?? each;
                        foreach (object item in scope.ResolveList(each))
                        {
                            scope.Push(name, item);
                            FillChildren(element, target, scope);
                            scope.Pop();
                        }
                        lastCondition = null;
                        break;
                    default:
                        XElement copy = CopyElement(element, scope);
                        FillChildren(element, copy, scope);
                        target.Add(copy);
                        lastCondition = null;
                        break;
                }
            }
        }

        private static XElement CopyElement(XElement element, TemplateScope scope)
        {
            return new XElement(element.Name,
                element.Attributes().Select(a => new XAttribute(a.Name, scope.Substitute(a.Value))));
        }

        private static object SetValue(string text, string type)
        {
            if (text.Length >= 2 && text[0] == '"' && text[text.Length - 1] == '"')
                text = text.Substring(1, text.Length - 2);

            switch (type)
            {
                case "vbLong":
                    long number;
                    return long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? (object)number : text;
                case "vbdouble":
                    double real;
                    return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out real) ? (object)real : text;
                case "vbBoolean":
                    bool flag;
                    return bool.TryParse(text, out flag) ? (object)flag : text;
                default:
                    return text;
            }
        }
    }
}

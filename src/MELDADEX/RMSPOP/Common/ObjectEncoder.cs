using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// Turns an object into the XML text stored in the database (list settings, layouts, filters,
    /// POS profiles) and back, with the XmlSerializer.
    /// </summary>
    public static class ObjectEncoder
    {
        public static string ToString(object value)
        {
            if (value == null) throw new ArgumentNullException("value");
            XmlSerializer serializer = new XmlSerializer(value.GetType());
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            settings.Encoding = new UTF8Encoding(false);
            StringBuilder sb = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(sb, settings))
            {
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add(string.Empty, string.Empty);
                serializer.Serialize(writer, value, ns);
            }
            return sb.ToString();
        }

        /// <summary>
        /// The object of type type the text holds; throws when the text is not one.
        /// </summary>
        public static object Parse(string text, Type type)
        {
            if (type == null) throw new ArgumentNullException("type");
            if (string.IsNullOrEmpty(text)) throw new ArgumentException("No data to decode.", "text");
            XmlSerializer serializer = new XmlSerializer(type);
            using (StringReader reader = new StringReader(text))
            {
                return serializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// Like Parse, but gives defaultValue when the text is empty or not an object of type.
        /// </summary>
        public static object TryParse(string text, Type type, object defaultValue)
        {
            if (string.IsNullOrEmpty(text)) return defaultValue;
            try
            {
                return Parse(text, type);
            }
            catch (InvalidOperationException)
            {
                return defaultValue;
            }
            catch (XmlException)
            {
                return defaultValue;
            }
        }
    }
}

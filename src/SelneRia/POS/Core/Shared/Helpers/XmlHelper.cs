using System.Text;
using System.Xml;

namespace SelneRia.POS.Core.Shared.Helpers
{
    public static class XmlHelper
    {
        /// <summary>
        /// Removes the characters XML 1.0 does not allow (control characters other than tab, line
        /// feed and carriage return, lone surrogates, U+FFFE and U+FFFF), so the text parses.
        /// Null gives null.
        /// </summary>
        public static string CleanInvalidXmlChars(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;

            StringBuilder sb = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (char.IsHighSurrogate(c) && i + 1 < text.Length && char.IsLowSurrogate(text[i + 1]))
                {
                    sb.Append(c).Append(text[i + 1]);
                    i++;
                }
                else if (XmlConvert.IsXmlChar(c))
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }
}

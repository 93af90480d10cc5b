/*
 * Fills brace fields in item masks from a caller's Hashtable, and handles the running-number field
 * of a lookup code. AutoFindCode strips that field and reports its position and digit count,
 * GetLastLookupCodeNumber reads the highest number already used in the Item table for a prefix,
 * and AutoCreateCode inserts a zero-padded number at a position. Alongside this, public properties
 * are copied by reflection, and a small JSON writer and reader turn simple and plain nested
 * objects into text and back. The reader builds dictionaries, strings, booleans and decimals,
 * which Build then converts to the target property types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace GlobalRMS
{
    /// <summary>
    /// Builds item texts from the masks of the item wizard and mask profiles. A mask is text with
    /// fields in braces: "{D}-{C}-{N}" with D = department code, C = category code; the caller's
    /// Hashtable gives each field's value (keys are case-sensitive: "D" code, "d" name). "{N}" is
    /// the running number of a lookup code ("{N3}": three digits; without a count the caller's
    /// N value, default 5). Also copies and (de)serializes the wizard's item objects.
    /// </summary>
    public class DbMaskGenerator
    {
        /// <summary>The mask with every field the table has replaced by its value; other text stays.</summary>
        public string AutoCreateText(string mask, Hashtable values)
        {
            // A null mask gives an empty string; an empty mask is returned as it is.
            if (string.IsNullOrEmpty(mask)) return mask ?? string.Empty;
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < mask.Length)
            {
                // Each pass takes the next '{' and the first '}' after it, so "{a{b}" yields the
                // key "a{b".
                int open = mask.IndexOf('{', i);
                int close = open < 0 ? -1 : mask.IndexOf('}', open + 1);
                // When a brace is unmatched, the rest of the mask is copied unchanged, including
                // the lone '{'.
                if (open < 0 || close < 0)
                {
                    sb.Append(mask, i, mask.Length - i);
                    break;
                }
                sb.Append(mask, i, open - i);
                string key = mask.Substring(open + 1, close - open - 1);
                // The exact key is tried first, then the reduced key "N" for count fields only.
                // Trace: with "{N3}", a table without "N3" but with N = 42 gives "42". A field
                // found under neither key is written back with its braces.
                string field = FieldKey(key);
                if (values != null && values.ContainsKey(key))
                    sb.Append(Convert.ToString(values[key], CultureInfo.CurrentCulture));
                else if (values != null && field != key && values.ContainsKey(field))
                    sb.Append(Convert.ToString(values[field], CultureInfo.CurrentCulture));
                else
                    sb.Append(mask, open, close - open + 1);
                i = close + 1;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Finds the running-number field "{N}" in code. When found, code loses the field, initDigit
        /// becomes its position (0-based) and lastDigit its number of digits (the field's count, or
        /// the table's N value, or 5), and "N" is returned. Without the field, addNumber puts the
        /// number at the end; otherwise "" is returned and code is unchanged.
        /// </summary>
        public string AutoFindCode(ref string code, Hashtable values, ref int initDigit, ref int lastDigit, bool addNumber)
        {
            // A null code is replaced by an empty string, which the caller sees through ref.
            code = code ?? string.Empty;
            int defaultDigits = 5;
            // The default digit count is the table's N value when it parses as a positive integer;
            // otherwise it stays 5.
            if (values != null && values.ContainsKey("N"))
            {
                int n;
                if (int.TryParse(Convert.ToString(values["N"], CultureInfo.InvariantCulture), out n) && n > 0) defaultDigits = n;
            }
            int open = -1, close = -1;
            // Only the first N field counts, and other fields such as {D} are skipped. When a '{'
            // has no closing brace, the scan stops and later braces are not examined.
            for (int p = code.IndexOf('{'); p >= 0; p = code.IndexOf('{', p + 1))
            {
                int c = code.IndexOf('}', p + 1);
                if (c < 0) break;
                if (FieldKey(code.Substring(p + 1, c - p - 1)) == "N")
                {
                    open = p;
                    close = c;
                    break;
                }
            }
            // When there is no N field and addNumber is set, the number goes at the end of code
            // with the default digit count, and code is unchanged.
            if (open < 0)
            {
                if (!addNumber) return string.Empty;
                initDigit = code.Length;
                lastDigit = defaultDigits;
                return "N";
            }
            // This takes the text between "{N" and "}": "{N3}" gives "3", and "{N}" gives "",
            // which falls back to the default. "{N0}" and counts too large for an int also fall
            // back.
            string count = code.Substring(open + 2, close - open - 2);
            int digits;
            lastDigit = int.TryParse(count, out digits) && digits > 0 ? digits : defaultDigits;
            initDigit = open;
            // The whole field is removed, so "AB{N3}X" becomes "ABX" with initDigit 2 and
            // lastDigit 3.
            code = code.Remove(open, close - open + 1);
            return "N";
        }

        /// <summary>
        /// The highest running number already used by item lookup codes that start with startCode
        /// followed by digits digits (of the items of one matrix class when classID is not 0).
        /// </summary>
        public int GetLastLookupCodeNumber(string startCode, int digits, int classID)
        {
            // With no digit count nothing is queried, and 0 is returned.
            if (digits <= 0) return 0;
            startCode = startCode ?? string.Empty;
            // The LIKE wildcards '[', '%' and '_' in the prefix are bracketed so they match
            // literally. Then one [0-9] is added per digit, plus a trailing '%'. For example,
            // "A_1" with 3 digits becomes "A[_]1[0-9][0-9][0-9]%".
            StringBuilder like = new StringBuilder();
            foreach (char ch in startCode)
            {
                if (ch == '[' || ch == '%' || ch == '_') like.Append('[').Append(ch).Append(']');
                else like.Append(ch);
            }
            for (int i = 0; i < digits; i++) like.Append("[0-9]");
            like.Append('%');
            // A classID of 0 searches all items; any other value limits the search to items joined
            // to that matrix class.
            string sql = "SELECT Item.ItemLookupCode FROM Item " +
                         (classID != 0 ? "INNER JOIN ItemClassComponent ON Item.ID = ItemClassComponent.ItemID AND ItemClassComponent.ItemClassID = @ClassID " : "") +
                         "WHERE Item.ItemLookupCode LIKE @Pattern";
            int max = 0;
            // The query opens its own connection from DbRms.Session, so the session must already
            // be opened with OpenSession, and the read is outside any caller transaction.
            using (SqlConnection cn = new SqlConnection(DbRms.Session.ConnectionString))
            {
                cn.Open();
                using (SqlCommand cmd = new SqlCommand(sql, cn))
                {
                    cmd.Parameters.AddWithValue("@Pattern", like.ToString());
                    if (classID != 0) cmd.Parameters.AddWithValue("@ClassID", classID);
                    using (SqlDataReader rd = cmd.ExecuteReader())
                    {
                        while (rd.Read())
                        {
                            string code = Convert.ToString(rd.GetValue(0), CultureInfo.InvariantCulture);
                            // Codes too short to hold the prefix and the digits are skipped before
                            // Substring is called.
                            if (code.Length < startCode.Length + digits) continue;
                            int n;
                            // Only the digits characters after the prefix are parsed, and
                            // NumberStyles.None rejects signs and spaces. With prefix "A" and 4
                            // digits, both "A0012X" and "A00123" count as 12.
                            if (int.TryParse(code.Substring(startCode.Length, digits), NumberStyles.None, CultureInfo.InvariantCulture, out n) && n > max)
                                max = n;
                        }
                    }
                }
            }
            return max;
        }

        /// <summary>
        /// code with number inserted at position initDigit, padded with zeros to digits digits
        /// (more when the number is longer; maxDigit then gets the longer count).
        /// </summary>
        public string AutoCreateCode(string code, int number, int initDigit, int digits, ref int maxDigit)
        {
            code = code ?? string.Empty;
            // Example: number 7 with 3 digits gives "007". Number 1234 with 3 digits stays "1234"
            // and raises maxDigit to 4 when it was lower. A digit count of 0 or less is treated as
            // 1.
            string text = number.ToString(CultureInfo.InvariantCulture).PadLeft(Math.Max(digits, 1), '0');
            if (text.Length > maxDigit) maxDigit = text.Length;
            // The insert position is clamped into the code, so out-of-range positions fall at the
            // start or the end.
            if (initDigit < 0) initDigit = 0;
            if (initDigit > code.Length) initDigit = code.Length;
            return code.Insert(initDigit, text);
        }

        /// <summary>
        /// Copies every public property of source to the property of the same name and type of
        /// target that can be written; returns target.
        /// </summary>
        public object CopyPropertyValue(object source, object target)
        {
            // When either object is null, target is returned untouched.
            if (source == null || target == null) return target;
            foreach (PropertyInfo sp in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Indexers, properties with no public setter, and target types that cannot hold
                // the source type are skipped without an error.
                if (!sp.CanRead || sp.GetIndexParameters().Length > 0) continue;
                PropertyInfo tp = target.GetType().GetProperty(sp.Name, BindingFlags.Public | BindingFlags.Instance);
                if (tp == null || !tp.CanWrite || tp.GetIndexParameters().Length > 0 || tp.GetSetMethod() == null) continue;
                if (!tp.PropertyType.IsAssignableFrom(sp.PropertyType)) continue;
                tp.SetValue(target, sp.GetValue(source, null), null);
            }
            return target;
        }

        /// <summary>
        /// The object as JSON text: its public read-write properties of simple types (numbers,
        /// text, dates, enums) and of plain nested objects; lists, tables and events are left out.
        /// </summary>
        public string SerializeObject(object value, Type type)
        {
            StringBuilder sb = new StringBuilder();
            WriteValue(sb, value, type ?? (value == null ? typeof(object) : value.GetType()), 0);
            return sb.ToString();
        }

        /// <summary>A new object of type with the properties the JSON text gives.</summary>
        public object DeserializeObject(string text, Type type)
        {
            // Text that is null or only whitespace parses to null, so the result is null rather
            // than an empty object.
            if (type == null) throw new ArgumentNullException("type");
            int pos = 0;
            object parsed = JsonParse(text ?? string.Empty, ref pos);
            return Build(parsed, type);
        }

        /// <summary>
        /// Reduces "N" followed only by digits to "N": "N3" becomes "N", while "Nx" and "n3" stay
        /// as they are. A lone "N" also comes back as "N".
        /// </summary>
        private static string FieldKey(string key)
        {
            if (key.Length > 1 && key[0] == 'N')
            {
                for (int i = 1; i < key.Length; i++)
                    if (!char.IsDigit(key[i])) return key;
                return "N";
            }
            return key;
        }

        /// <summary>
        /// Nullable types are unwrapped first, so int? counts as simple.
        /// </summary>
        private static bool IsSimple(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(Guid);
        }

        /// <summary>
        /// A plain object is a concrete class with a public parameterless constructor that is not a
        /// collection, delegate or component. Only such types are written as JSON objects or
        /// created by Build.
        /// </summary>
        private static bool IsPlainObject(Type t)
        {
            return t.IsClass && !t.IsAbstract && t != typeof(string) && !typeof(IEnumerable).IsAssignableFrom(t)
                   && !typeof(Delegate).IsAssignableFrom(t) && !typeof(System.ComponentModel.IComponent).IsAssignableFrom(t)
                   && t.GetConstructor(Type.EmptyTypes) != null;
        }

        /// <summary>
        /// Both WriteValue and Build use this filter, so the properties written are the same ones
        /// read back.
        /// </summary>
        private static IEnumerable<PropertyInfo> Members(Type t)
        {
            foreach (PropertyInfo p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!p.CanRead || !p.CanWrite || p.GetIndexParameters().Length > 0 || p.GetSetMethod() == null) continue;
                if (IsSimple(p.PropertyType) || IsPlainObject(p.PropertyType)) yield return p;
            }
        }

        /// <summary>
        /// The branch is chosen from the runtime type of the value. Enums are written as numbers
        /// and dates in the round-trip "o" format. Objects nested deeper than 8 levels, and values
        /// of any other type, are written as null, which also ends reference cycles.
        /// </summary>
        private static void WriteValue(StringBuilder sb, object value, Type type, int depth)
        {
            if (value == null) { sb.Append("null"); return; }
            Type t = value.GetType();
            if (t == typeof(string) || t == typeof(Guid) || t == typeof(char))
                WriteString(sb, Convert.ToString(value, CultureInfo.InvariantCulture));
            else if (t == typeof(DateTime))
                WriteString(sb, ((DateTime)value).ToString("o", CultureInfo.InvariantCulture));
            else if (t == typeof(bool))
                sb.Append((bool)value ? "true" : "false");
            else if (t.IsEnum)
                sb.Append(Convert.ToInt64(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));
            else if (t.IsPrimitive || t == typeof(decimal))
                sb.Append(Convert.ToString(value, CultureInfo.InvariantCulture));
            else if (depth < 8 && IsPlainObject(t))
            {
                sb.Append('{');
                bool first = true;
                foreach (PropertyInfo p in Members(t))
                {
                    if (!first) sb.Append(',');
                    first = false;
                    WriteString(sb, p.Name);
                    sb.Append(':');
                    WriteValue(sb, p.GetValue(value, null), p.PropertyType, depth + 1);
                }
                sb.Append('}');
            }
            else
                sb.Append("null");
        }

        private static void WriteString(StringBuilder sb, string s)
        {
            sb.Append('"');
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    default:
                        if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4", CultureInfo.InvariantCulture));
                        else sb.Append(c);
                        break;
                }
            }
            sb.Append('"');
        }

        /// <summary>
        /// A JSON object becomes a new instance, but only for plain types; otherwise the result is
        /// null. Properties missing from the text keep the values their constructor gives. Numbers
        /// arrive as decimal and are converted by ChangeType.
        /// </summary>
        private static object Build(object parsed, Type type)
        {
            if (parsed == null) return null;
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            Dictionary<string, object> obj = parsed as Dictionary<string, object>;
            if (obj != null)
            {
                if (!IsPlainObject(t)) return null;
                object target = Activator.CreateInstance(t);
                foreach (PropertyInfo p in Members(t))
                {
                    object v;
                    if (obj.TryGetValue(p.Name, out v)) p.SetValue(target, Build(v, p.PropertyType), null);
                }
                return target;
            }
            string s = parsed as string;
            // A non-string value read into a string property is turned into text, so decimal 5
            // becomes "5".
            if (t == typeof(string)) return s ?? Convert.ToString(parsed, CultureInfo.InvariantCulture);
            if (t == typeof(DateTime)) return DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            if (t == typeof(Guid)) return new Guid(s);
            if (t == typeof(char)) return string.IsNullOrEmpty(s) ? '\0' : s[0];
            if (t.IsEnum) return Enum.ToObject(t, Convert.ToInt64(parsed, CultureInfo.InvariantCulture));
            if (t == typeof(object)) return parsed;
            return Convert.ChangeType(parsed, t, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// This parser understands objects, quoted strings, true, false, null and numbers, but has
        /// no arrays. It skips any whitespace, commas and colons between members.
        /// </summary>
        private static object JsonParse(string s, ref int i)
        {
            while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
            if (i >= s.Length) return null;
            char c = s[i];
            if (c == '{')
            {
                Dictionary<string, object> obj = new Dictionary<string, object>(StringComparer.Ordinal);
                i++;
                while (true)
                {
                    while (i < s.Length && (char.IsWhiteSpace(s[i]) || s[i] == ',')) i++;
                    // Reaching the end of the text inside an object throws.
                    if (i >= s.Length) throw new FormatException("Unterminated object.");
                    if (s[i] == '}') { i++; return obj; }
                    // Keys must be quoted strings; any other token fails the cast.
                    string key = (string)JsonParse(s, ref i);
                    while (i < s.Length && (char.IsWhiteSpace(s[i]) || s[i] == ':')) i++;
                    obj[key] = JsonParse(s, ref i);
                }
            }
            if (c == '"')
            {
                StringBuilder sb = new StringBuilder();
                i++;
                while (i < s.Length && s[i] != '"')
                {
                    if (s[i] == '\\' && i + 1 < s.Length)
                    {
                        i++;
                        switch (s[i])
                        {
                            case 'n': sb.Append('\n'); break;
                            case 'r': sb.Append('\r'); break;
                            case 't': sb.Append('\t'); break;
                            case 'u': sb.Append((char)int.Parse(s.Substring(i + 1, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture)); i += 4; break;
                            default: sb.Append(s[i]); break;
                        }
                    }
                    else sb.Append(s[i]);
                    i++;
                }
                // This steps past the closing quote; an unterminated string simply ends at the end
                // of the text.
                i++;
                return sb.ToString();
            }
            // A bare token runs until a comma, a '}' or whitespace. Any word other than null, true
            // or false must parse as a decimal, or a FormatException is thrown.
            int start = i;
            while (i < s.Length && s[i] != ',' && s[i] != '}' && !char.IsWhiteSpace(s[i])) i++;
            string word = s.Substring(start, i - start);
            if (word == "null") return null;
            if (word == "true") return true;
            if (word == "false") return false;
            return decimal.Parse(word, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}

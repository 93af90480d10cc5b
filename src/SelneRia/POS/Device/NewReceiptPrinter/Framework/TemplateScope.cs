/*
 * Resolves dotted template paths and turns what it finds into printed text. Names are searched in
 * a fixed order: the FOR items pushed so far (innermost first), then the parameters, then the
 * variables. Resolve takes the longest leading part that is a known name and walks the remaining
 * parts through Member. ResolveList, Text, Substitute and Evaluate all start from Resolve. Push
 * and Pop must pair around each repetition, because Pop always drops the last item pushed.
 * TemplateValue keeps the IParameter and member a value was read through, so Text can let that
 * parameter format it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using SelneRia.POS.Device.NewReceiptPrinter.Framework.Models.ReceiptData.Parameter;

namespace SelneRia.POS.Device.NewReceiptPrinter.Framework
{
    /// <summary>
    /// The names a template can print while it is filled in: the items of the FOR elements being
    /// repeated (innermost first), then the parameters, then the variables.
    /// </summary>
    internal sealed class TemplateScope
    {
        /// <summary>
        /// Either dictionary may be case-sensitive; TryKey still finds a name in any case.
        /// </summary>
        private readonly IDictionary<string, object> _parameters;
        private readonly IDictionary<string, object> _variables;
        /// <summary>
        /// Used as a stack whose end is the innermost FOR item. Searching from the end lets an
        /// inner item hide an outer item, parameter or variable of the same name.
        /// </summary>
        private readonly List<KeyValuePair<string, object>> _items = new List<KeyValuePair<string, object>>();

        public TemplateScope(IDictionary<string, object> parameters, IDictionary<string, object> variables, CultureInfo culture)
        {
            // Null dictionaries become empty ones, so TryKey never has to handle null.
            _parameters = parameters ?? new Dictionary<string, object>();
            _variables = variables ?? new Dictionary<string, object>();
            Culture = culture ?? CultureInfo.CurrentCulture;
        }

        public CultureInfo Culture { get; private set; }

        public void Push(string name, object item)
        {
            // A null name is stored as an empty string, so the key comparisons in TryName never
            // meet null.
            _items.Add(new KeyValuePair<string, object>(name ?? string.Empty, item));
        }

        public void Pop()
        {
            // With nothing pushed, RemoveAt(-1) throws ArgumentOutOfRangeException, so every Pop
            // must follow its own Push.
            _items.RemoveAt(_items.Count - 1);
        }

        /// <summary>
        /// Finds the value of a dotted path. The longest leading part that is a known name wins
        /// (so "Report.Tax" finds the parameter of that name before Report's member Tax); the rest
        /// are member names.
        /// </summary>
        public TemplateValue Resolve(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
                return TemplateValue.NotFound;

            // Example: "Entry.Item.Price" is tried as "Entry.Item.Price", then "Entry.Item", then
            // "Entry". If only "Entry" is known, Member reads Item and then Price.
            string[] parts = path.Trim().Split('.');
            for (int count = parts.Length; count >= 1; count--)
            {
                object value;
                if (!TryName(string.Join(".", parts, 0, count), out value))
                    continue;

                // A value reached by name has no owner; only a member read through an IParameter
                // gets one.
                TemplateValue result = new TemplateValue(value, null, null);
                // The first known name settles the path. If a later member is missing the loop
                // stops with NotFound, and shorter names are not tried.
                for (int i = count; i < parts.Length && result.Found; i++)
                    result = Member(result.Value, parts[i]);
                return result;
            }
            return TemplateValue.NotFound;
        }

        /// <summary>The items of a list value; a single value is a list of one, nothing is empty.</summary>
        public IEnumerable<object> ResolveList(string path)
        {
            TemplateValue value = Resolve(path);
            if (!value.Found || value.Value == null)
                yield break;

            // A string is IEnumerable of chars, so it is yielded whole rather than letter by
            // letter.
            IEnumerable list = value.Value as IEnumerable;
            if (list == null || value.Value is string)
            {
                yield return value.Value;
                yield break;
            }
            foreach (object item in list)
                yield return item;
        }

        /// <summary>The text a value prints as, following its parameter's format.</summary>
        public string Text(TemplateValue value, string format)
        {
            if (!value.Found || value.Value == null)
                return string.Empty;

            IFormattable formattable = value.Value as IFormattable;
            // A format written in the field goes before the owner's FormatValue. Example: decimal
            // 3.5 with "0.00" prints 3.50, using Culture's decimal separator.
            if (!string.IsNullOrEmpty(format) && formattable != null)
                return formattable.ToString(format, Culture);
            // The owning parameter formats its own member; Entry, for example, returns empty text
            // for decimals on a gift receipt.
            if (value.Owner != null)
                return value.Owner.FormatValue(value.Member, value.Value, Culture);
            // Parameters and lists have no text of their own, so a field naming one prints
            // nothing.
            if (value.Value is IParameter || (value.Value is IEnumerable && !(value.Value is string)))
                return string.Empty;
            return ParameterFormat.Format(value.Value, null, Culture);
        }

        /// <summary>Replaces each {path} or {path:format} of the text by its value.</summary>
        public string Substitute(string text)
        {
            // Text with no braces is returned as the same instance, without building a copy.
            if (string.IsNullOrEmpty(text) || (text.IndexOf('{') < 0 && text.IndexOf('}') < 0))
                return text;

            StringBuilder sb = new StringBuilder(text.Length);
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                // A doubled "{{" or "}}" prints as one brace.
                if ((c == '{' || c == '}') && i + 1 < text.Length && text[i + 1] == c)
                {
                    sb.Append(c);
                    i += 2;
                    continue;
                }
                if (c == '{')
                {
                    int end = text.IndexOf('}', i + 1);
                    // A "{" with no later "}" falls through and is copied as it is; a lone "}" is
                    // copied the same way.
                    if (end > i)
                    {
                        string field = text.Substring(i + 1, end - i - 1);
                        string format = null;
                        // The split is at the first colon only, so a format may itself contain
                        // colons. Example: "{Time:HH:mm}" gives the field "Time" and the format
                        // "HH:mm".
                        int colon = field.IndexOf(':');
                        if (colon >= 0)
                        {
                            format = field.Substring(colon + 1);
                            field = field.Substring(0, colon);
                        }
                        sb.Append(Text(Resolve(field), format));
                        i = end + 1;
                        continue;
                    }
                }
                sb.Append(c);
                i++;
            }
            return sb.ToString();
        }

        /// <summary>Whether an IF condition holds; an empty condition does not.</summary>
        public bool Evaluate(string condition)
        {
            // A blank condition is false and never reaches TemplateCondition.
            if (string.IsNullOrWhiteSpace(condition))
                return false;
            return new TemplateCondition(condition, this).Evaluate();
        }

        private bool TryName(string name, out object value)
        {
            for (int i = _items.Count - 1; i >= 0; i--)
            {
                if (string.Equals(_items[i].Key, name, StringComparison.OrdinalIgnoreCase))
                {
                    value = _items[i].Value;
                    return true;
                }
            }
            // When no item matches, parameters win over variables of the same name.
            return TryKey(_parameters, name, out value) || TryKey(_variables, name, out value);
        }

        private static bool TryKey(IDictionary<string, object> values, string name, out object value)
        {
            // The exact lookup runs first and respects the dictionary's own comparer. The
            // case-insensitive scan then takes the first key it enumerates, even if several keys
            // differ only by case.
            if (values.TryGetValue(name, out value))
                return true;
            foreach (KeyValuePair<string, object> pair in values)
            {
                if (string.Equals(pair.Key, name, StringComparison.OrdinalIgnoreCase))
                {
                    value = pair.Value;
                    return true;
                }
            }
            value = null;
            return false;
        }

        private static TemplateValue Member(object owner, string name)
        {
            // A null reached partway down a path, such as a null Item, makes the whole path
            // NotFound.
            if (owner == null)
                return TemplateValue.NotFound;

            IParameter parameter = owner as IParameter;
            if (parameter != null)
            {
                object value;
                // The owner and member name are kept so Text can send the value through that
                // parameter's FormatValue.
                return parameter.TryGetValue(name, out value) ? new TemplateValue(value, parameter, name) : TemplateValue.NotFound;
            }

            IDictionary dictionary = owner as IDictionary;
            if (dictionary != null)
            {
                foreach (DictionaryEntry entry in dictionary)
                {
                    // Keys are compared as invariant-culture strings with case ignored, so a
                    // non-string key can still be named in a path.
                    if (string.Equals(Convert.ToString(entry.Key, CultureInfo.InvariantCulture), name, StringComparison.OrdinalIgnoreCase))
                        return new TemplateValue(entry.Value, null, null);
                }
                return TemplateValue.NotFound;
            }

            // IgnoreCase lets "price" find Price. Indexers are skipped because they need
            // arguments, and public fields are tried only after properties.
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase;
            PropertyInfo property = owner.GetType().GetProperty(name, flags);
            if (property != null && property.CanRead && property.GetIndexParameters().Length == 0)
                return new TemplateValue(property.GetValue(owner, null), null, null);

            FieldInfo field = owner.GetType().GetField(name, flags);
            if (field != null)
                return new TemplateValue(field.GetValue(owner), null, null);

            return TemplateValue.NotFound;
        }
    }

    /// <summary>A value found for a template path, with the parameter it was read from (if any).</summary>
    internal sealed class TemplateValue
    {
        /// <summary>
        /// One shared instance whose Found is false and whose other properties are null.
        /// </summary>
        public static readonly TemplateValue NotFound = new TemplateValue();

        private TemplateValue()
        {
        }

        /// <summary>
        /// Every value built here counts as found, even a null one, so "found but null" stays
        /// distinct from NotFound.
        /// </summary>
        public TemplateValue(object value, IParameter owner, string member)
        {
            Found = true;
            Value = value;
            Owner = owner;
            Member = member;
        }

        public bool Found { get; private set; }
        public object Value { get; private set; }
        public IParameter Owner { get; private set; }
        public string Member { get; private set; }
    }
}

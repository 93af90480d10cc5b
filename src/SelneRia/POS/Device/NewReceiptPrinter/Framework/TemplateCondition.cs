/*
 * Evaluates a receipt template's IF condition by splitting it into tokens and parsing them by
 * recursive descent. Or calls And, And calls Not, Not calls Comparison and Comparison calls
 * Primary, so comparisons bind tightest, then not, then and, then or. All of these methods share
 * the _position cursor over _tokens, and Evaluate requires every token to be used. Each operand
 * keeps its value and its text, so a comparison can be numeric or textual, and Truth turns any
 * operand into a bool. Names are looked up in the TemplateScope given to the constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using SelneRia.POS.Device.NewReceiptPrinter.Framework.Models.ReceiptData.Parameter;

namespace SelneRia.POS.Device.NewReceiptPrinter.Framework
{
    /// <summary>
    /// Works out an IF condition of a receipt template (see ReceiptTemplate for the rules).
    /// </summary>
    internal sealed class TemplateCondition
    {
        private readonly List<string> _tokens;
        private readonly TemplateScope _scope;
        /// <summary>
        /// The index of the next unread token; Accept and Primary only move it forward.
        /// </summary>
        private int _position;

        public TemplateCondition(string condition, TemplateScope scope)
        {
            _tokens = Tokenize(condition);
            _scope = scope;
        }

        /// <summary>
        /// Anything left over is an error: for "a b", Or stops after a, so b throws.
        /// </summary>
        public bool Evaluate()
        {
            bool result = Truth(Or());
            if (_position < _tokens.Count)
                throw new FormatException(string.Format("Unexpected '{0}' in the receipt condition.", _tokens[_position]));
            return result;
        }

        private Operand Or()
        {
            Operand left = And();
            while (Accept("or") || Accept("||"))
            {
                Operand right = And();
                // Both sides are parsed before Truth is applied, so the right side's tokens are
                // used even when the left side is already true. "a and b or c" groups as (a and b)
                // or c.
                left = Operand.Of(Truth(left) || Truth(right));
            }
            return left;
        }

        private Operand And()
        {
            Operand left = Not();
            while (Accept("and") || Accept("&&"))
            {
                Operand right = Not();
                left = Operand.Of(Truth(left) && Truth(right));
            }
            return left;
        }

        private Operand Not()
        {
            // not takes the comparison after it, so "not a = b" means not (a = b), and it can
            // repeat, as in not not a.
            if (Accept("not") || Accept("!"))
                return Operand.Of(!Truth(Not()));
            return Comparison();
        }

        private Operand Comparison()
        {
            Operand left = Primary();
            // Pairs such as "<=" are already single tokens and Accept matches whole tokens, so "<"
            // never takes half of "<=". Only one operator is taken, so "a = b = c" leaves a "="
            // that Evaluate rejects.
            string[] operators = { "=", "==", "<>", "!=", "<", ">", "<=", ">=" };
            foreach (string op in operators)
            {
                if (Accept(op))
                    return Operand.Of(Compare(left, op, Primary()));
            }
            return left;
        }

        private Operand Primary()
        {
            if (_position >= _tokens.Count)
                throw new FormatException("The receipt condition ends too early.");

            string token = _tokens[_position++];
            if (token == "(")
            {
                Operand inner = Or();
                if (!Accept(")"))
                    throw new FormatException("A ')' is missing in the receipt condition.");
                return inner;
            }
            // A quoted literal loses its quotes, and the inner text is both its value and its
            // text: 'abc' gives abc.
            if (token[0] == '"' || token[0] == '\'')
                return new Operand { Found = true, Value = token.Substring(1, token.Length - 2), Text = token.Substring(1, token.Length - 2) };

            decimal number;
            // Only tokens that start with a digit are tried as numbers; "12x" fails to parse and
            // is looked up as a name.
            if (char.IsDigit(token[0]) && decimal.TryParse(token, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                return new Operand { Found = true, Value = number, Text = token };
            if (string.Equals(token, "true", StringComparison.OrdinalIgnoreCase))
                return Operand.Of(true);
            if (string.Equals(token, "false", StringComparison.OrdinalIgnoreCase))
                return Operand.Of(false);

            TemplateValue value = _scope.Resolve(token);
            // An unknown name keeps the token as its text, so it compares as itself
            // (Transaction.Type = transactionSales), while Truth counts it as false.
            if (!value.Found)
                return new Operand { Found = false, Text = token };
            return new Operand { Found = true, Value = value.Value, Text = _scope.Text(value, null) };
        }

        private bool Compare(Operand left, string op, Operand right)
        {
            decimal a, b;
            int order;
            // The order is numeric when both sides read as numbers, so 10 > 9 holds. Otherwise it
            // is text order ignoring case, where "10" sorts before "9".
            if (Number(left, out a) && Number(right, out b))
                order = a.CompareTo(b);
            else
                order = string.Compare(left.Text ?? string.Empty, right.Text ?? string.Empty, StringComparison.OrdinalIgnoreCase);

            switch (op)
            {
                case "=":
                case "==":
                    return order == 0;
                case "<>":
                case "!=":
                    return order != 0;
                case "<":
                    return order < 0;
                case ">":
                    return order > 0;
                case "<=":
                    return order <= 0;
                default:
                    return order >= 0;
            }
        }

        private bool Number(Operand operand, out decimal number)
        {
            number = 0;
            // Bools and enums always compare by text. Other values count as numbers when their
            // text parses, so a text of "12" against the literal 12 compares as 12 = 12.
            if (!operand.Found || operand.Value == null || operand.Value is bool || operand.Value is Enum)
                return false;
            if (ParameterFormat.IsNumber(operand.Value))
            {
                number = Convert.ToDecimal(operand.Value, CultureInfo.InvariantCulture);
                return true;
            }
            return decimal.TryParse(operand.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out number);
        }

        private static bool Truth(Operand operand)
        {
            // A string is false when it is empty, "0" or "false", a number when it is zero, and a
            // list when it yields no item; any other found value is true.
            if (!operand.Found || operand.Value == null)
                return false;
            object value = operand.Value;
            if (value is bool)
                return (bool)value;
            if (ParameterFormat.IsNumber(value))
                return Convert.ToDecimal(value, CultureInfo.InvariantCulture) != 0;
            string text = value as string;
            if (text != null)
                return text.Length > 0 && text != "0" && !string.Equals(text, "false", StringComparison.OrdinalIgnoreCase);
            IEnumerable list = value as IEnumerable;
            if (list != null)
                return list.GetEnumerator().MoveNext();
            return true;
        }

        private bool Accept(string token)
        {
            if (_position < _tokens.Count && string.Equals(_tokens[_position], token, StringComparison.OrdinalIgnoreCase))
            {
                _position++;
                return true;
            }
            return false;
        }

        private static List<string> Tokenize(string text)
        {
            List<string> tokens = new List<string>();
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (char.IsWhiteSpace(c))
                {
                    i++;
                }
                else if (c == '"' || c == '\'')
                {
                    // A quoted literal runs to the next quote of the same kind, with no escapes,
                    // so an apostrophe inside double quotes stays part of the text.
                    int end = text.IndexOf(c, i + 1);
                    if (end < 0)
                        throw new FormatException("A quote is not closed in the receipt condition.");
                    tokens.Add(text.Substring(i, end - i + 1));
                    i = end + 1;
                }
                else if (char.IsLetterOrDigit(c) || c == '_' || c == '.')
                {
                    int start = i;
                    // Dots belong to words, so a path like Entry.Item.Price or a number like 1.5
                    // is one token.
                    while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_' || text[i] == '.'))
                        i++;
                    tokens.Add(text.Substring(start, i - start));
                }
                else
                {
                    // Two-character operators are tried first; any other character, such as a
                    // bracket, "!" or "=", becomes a one-character token.
                    string two = i + 1 < text.Length ? text.Substring(i, 2) : null;
                    if (two == "<>" || two == "<=" || two == ">=" || two == "==" || two == "!=" || two == "&&" || two == "||")
                    {
                        tokens.Add(two);
                        i += 2;
                    }
                    else
                    {
                        tokens.Add(c.ToString());
                        i++;
                    }
                }
            }
            return tokens;
        }

        private sealed class Operand
        {
            public bool Found;
            public object Value;
            public string Text;

            public static Operand Of(bool value)
            {
                // The text is "True" or "False", which still equals a quoted 'true' or 'false'
                // because text comparison ignores case.
                return new Operand { Found = true, Value = value, Text = value.ToString() };
            }
        }
    }
}

/*
 * Evaluates price formulas by recursive descent. ParseExpression resets the shared text and
 * position, then Sum, Product, Power, Unary and Primary each handle one precedence level, calling
 * the next tighter one and advancing the same _pos. Constants and the decimal separator stay on
 * the instance across calls, so they must be set before parsing. Text left over after the
 * outermost Sum fails the formula.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace MELDADEX.RMS.BO.Interface
{
    /// <summary>
    /// The price-formula parser of the item wizard.
    /// </summary>
    public class VBExpressionParserInterop
    {
        /// <summary>
        /// Evaluates arithmetic formulas such as "C * 1.5 + 2" or "(P - RC) / P * 100": numbers,
        /// named constants (AddConstant, names ignore case), + - * / ^ (power, right-associative),
        /// unary minus and plus, and parentheses. Numbers use the decimal separator set with
        /// SetDecimalPoint (the current culture's by default).
        /// </summary>
        public class cbExpressionParserClass
        {
            /// <summary>
            /// Constants persist across parses; adding a name again replaces its value.
            /// </summary>
            private readonly Dictionary<string, double> _constants = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
            /// <summary>
            /// Taken once when the parser is built; DecimalSeparator reports the current culture's
            /// separator, not this field.
            /// </summary>
            private string _decimalPoint = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            private string _text;
            private int _pos;

            /// <summary>The decimal separator of the current culture.</summary>
            public string DecimalSeparator()
            {
                return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            }

            public void SetDecimalPoint(ref string decimalPoint)
            {
                if (string.IsNullOrEmpty(decimalPoint)) throw new ArgumentException("The decimal separator is empty.", "decimalPoint");
                _decimalPoint = decimalPoint;
            }

            public void AddConstant(ref string name, ref double value)
            {
                if (string.IsNullOrEmpty(name)) throw new ArgumentException("A constant needs a name.", "name");
                _constants[name] = value;
            }

            /// <summary>The value of the expression; throws a FormatException when it is not one.</summary>
            public double ParseExpression(ref string expression)
            {
                // A null expression is read as empty and so fails in Primary with "the formula
                // ends too early".
                _text = expression ?? string.Empty;
                _pos = 0;
                double value = Sum();
                SkipBlanks();
                // Trailing text fails: "2 3" stops after the 2 and throws "unexpected '3'" at
                // position 3.
                if (_pos < _text.Length) throw Error("unexpected '" + _text[_pos] + "'");
                return value;
            }

            private double Sum()
            {
                // The loop makes + and - left-associative: "10 - 4 - 3" is (10 - 4) - 3 = 3.
                double value = Product();
                while (true)
                {
                    SkipBlanks();
                    if (Take('+')) value += Product();
                    else if (Take('-')) value -= Product();
                    else return value;
                }
            }

            private double Product()
            {
                double value = Power();
                while (true)
                {
                    SkipBlanks();
                    if (Take('*')) value *= Power();
                    else if (Take('/'))
                    {
                        double divisor = Power();
                        // A zero divisor throws instead of giving an infinite or NaN result.
                        if (divisor == 0) throw new DivideByZeroException("Division by zero in the formula \"" + _text + "\".");
                        value /= divisor;
                    }
                    else return value;
                }
            }

            private double Power()
            {
                double value = Unary();
                SkipBlanks();
                // Recursing on the right makes ^ right-associative, "2^3^2" = 2^9 = 512; Unary
                // binds tighter, so "-2^2" = (-2)^2 = 4 and "2^-1" = 0.5.
                if (Take('^')) return Math.Pow(value, Power());
                return value;
            }

            private double Unary()
            {
                SkipBlanks();
                // Signs nest: "--3" is 3.
                if (Take('-')) return -Unary();
                if (Take('+')) return Unary();
                return Primary();
            }

            private double Primary()
            {
                SkipBlanks();
                if (_pos >= _text.Length) throw Error("the formula ends too early");
                if (Take('('))
                {
                    double value = Sum();
                    SkipBlanks();
                    if (!Take(')')) throw Error("')' expected");
                    return value;
                }
                char c = _text[_pos];
                // A number may start with the separator itself, so ".5" with separator "." reads
                // as 0.5.
                if (char.IsDigit(c) || _text.IndexOf(_decimalPoint, _pos, StringComparison.Ordinal) == _pos)
                    return Number();
                if (char.IsLetter(c) || c == '_')
                {
                    int start = _pos;
                    while (_pos < _text.Length && (char.IsLetterOrDigit(_text[_pos]) || _text[_pos] == '_')) _pos++;
                    string name = _text.Substring(start, _pos - start);
                    double value;
                    if (!_constants.TryGetValue(name, out value)) throw Error("unknown name '" + name + "'");
                    return value;
                }
                throw Error("unexpected '" + c + "'");
            }

            private double Number()
            {
                int start = _pos;
                while (_pos < _text.Length && char.IsDigit(_text[_pos])) _pos++;
                // Only one separator is taken: with separator ",", "1,5" reads as 1.5, while
                // "1,5,2" leaves ",2", which ParseExpression then rejects.
                if (_text.IndexOf(_decimalPoint, _pos, StringComparison.Ordinal) == _pos)
                {
                    _pos += _decimalPoint.Length;
                    while (_pos < _text.Length && char.IsDigit(_text[_pos])) _pos++;
                }
                // Swapping the separator for '.' lets an invariant parse read any separator,
                // whatever its length; a lone separator fails here as a bad number.
                string digits = _text.Substring(start, _pos - start).Replace(_decimalPoint, ".");
                double value;
                if (!double.TryParse(digits, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out value))
                    throw Error("bad number '" + digits + "'");
                return value;
            }

            private bool Take(char c)
            {
                if (_pos < _text.Length && _text[_pos] == c)
                {
                    _pos++;
                    return true;
                }
                return false;
            }

            private void SkipBlanks()
            {
                while (_pos < _text.Length && char.IsWhiteSpace(_text[_pos])) _pos++;
            }

            private FormatException Error(string what)
            {
                // The position is 1-based and points where parsing stopped.
                return new FormatException("Formula \"" + _text + "\": " + what + " at position " + (_pos + 1) + ".");
            }
        }
    }
}

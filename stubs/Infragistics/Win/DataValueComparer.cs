// Stand-in for the Infragistics WinForms suite: how value lists match a data value, written from this program's callers only.
using System;
using System.Globalization;

namespace Infragistics.Win
{
    /// <summary>
    /// Compares a value given by the code with an item's DataValue. The code hands ints, enums,
    /// strings and decimals for items added with other of these types, so numbers, enums and
    /// numeric strings compare by number; enum names compare with strings; null equals DBNull.
    /// </summary>
    internal static class DataValueComparer
    {
        public static bool AreEqual(object a, object b)
        {
            bool aNull = a == null || a is DBNull;
            bool bNull = b == null || b is DBNull;
            if (aNull || bNull) return aNull && bNull;
            if (ReferenceEquals(a, b) || a.Equals(b)) return true;
            if (a is string && b is string) return false;

            decimal da, db;
            bool na = TryNumber(a, out da);
            bool nb = TryNumber(b, out db);
            if (na && nb) return da == db;

            if (a is Enum && b is string) return string.Equals(a.ToString(), ((string)b).Trim(), StringComparison.OrdinalIgnoreCase);
            if (b is Enum && a is string) return string.Equals(b.ToString(), ((string)a).Trim(), StringComparison.OrdinalIgnoreCase);

            if (a is string || b is string)
                return string.Equals(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.Ordinal);
            return false;
        }

        private static bool TryNumber(object o, out decimal d)
        {
            d = 0;
            if (o is Enum)
            {
                d = Convert.ToDecimal(Convert.ChangeType(o, Enum.GetUnderlyingType(o.GetType())));
                return true;
            }
            switch (Type.GetTypeCode(o.GetType()))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Decimal:
                case TypeCode.Boolean:
                    d = Convert.ToDecimal(o);
                    return true;
                case TypeCode.Double:
                case TypeCode.Single:
                    try { d = Convert.ToDecimal(o); return true; } catch (OverflowException) { return false; }
                case TypeCode.String:
                    string s = ((string)o).Trim();
                    return s.Length > 0 && decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out d);
            }
            return false;
        }
    }
}

// Stands in for SQL Server's client (System.Data.SqlClient) over SQLite (Mono.Data.Sqlite):
// SQL Server's types — which .NET type a declared column type gives, how values go into SQLite
// and how they come back.
using System.Collections.Generic;
using System.Globalization;

namespace System.Data.SqlClient
{
    /// <summary>
    /// Maps declared SQL Server type names to .NET types and converts values both ways. ToSqlite
    /// turns a parameter value into what SQLite stores, and FromDatabase turns a stored value back
    /// into the declared column's .NET type.
    /// </summary>
    internal static class TSqlTypes
    {
        /// <summary>The one text form dates are stored in: it sorts as the dates do.</summary>
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

        private static readonly string[] DateFormats =
        {
            "yyyy-MM-dd HH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.fff",
            "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyyMMdd", "yyyyMMdd HH:mm:ss",
            "yyyy-MM-dd HH:mm:ss.FFFFFFFK", "yyyy-MM-ddTHH:mm:ss.FFFFFFFK"
        };

        private static readonly Dictionary<string, Type> Map = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase)
        {
            { "int", typeof(int) }, { "integer", typeof(int) }, { "bigint", typeof(long) }, { "smallint", typeof(short) },
            { "tinyint", typeof(byte) }, { "bit", typeof(bool) },
            { "money", typeof(decimal) }, { "smallmoney", typeof(decimal) }, { "decimal", typeof(decimal) }, { "numeric", typeof(decimal) },
            { "float", typeof(double) }, { "real", typeof(float) },
            { "datetime", typeof(DateTime) }, { "smalldatetime", typeof(DateTime) }, { "date", typeof(DateTime) },
            { "datetime2", typeof(DateTime) },
            { "uniqueidentifier", typeof(Guid) },
            { "image", typeof(byte[]) }, { "varbinary", typeof(byte[]) }, { "binary", typeof(byte[]) }, { "rowversion", typeof(byte[]) },
            { "timestamp", typeof(byte[]) },
            { "char", typeof(string) }, { "varchar", typeof(string) }, { "nchar", typeof(string) }, { "nvarchar", typeof(string) },
            { "text", typeof(string) }, { "ntext", typeof(string) }, { "xml", typeof(string) }, { "sysname", typeof(string) }
        };

        public static bool Known(string baseType)
        {
            return Map.ContainsKey(baseType);
        }

        public static bool IsText(string baseType)
        {
            Type t;
            return baseType != null && Map.TryGetValue(baseType, out t) && t == typeof(string);
        }

        public static bool IsDate(string baseType)
        {
            Type t;
            return baseType != null && Map.TryGetValue(baseType, out t) && t == typeof(DateTime);
        }

        /// <summary>The .NET type SQL Server gives a column of this declared type, or null.</summary>
        public static Type ClrType(string declared)
        {
            if (string.IsNullOrEmpty(declared))
            {
                return null;
            }
            string b = TSqlTranslator.BaseType(declared);
            Type t;
            if (b == "float")
            {
                // float(1..24) is a real
                int p = declared.IndexOf('(');
                int n;
                if (p > 0 && int.TryParse(declared.Substring(p + 1).TrimEnd(')', ' '), out n) && n <= 24)
                {
                    return typeof(float);
                }
            }
            return Map.TryGetValue(b, out t) ? t : null;
        }

        /// <summary>Data type precedence (SQL Server's order) for the numeric and date types; -1 for others.</summary>
        public static int Rank(string type)
        {
            switch (type == null ? "" : TSqlTranslator.BaseType(type))
            {
                // All date types share one rank here, so Combine keeps whichever comes first,
                // whereas SQL Server ranks datetime2 above datetime above smalldatetime above
                // date.
                case "datetime": case "datetime2": case "smalldatetime": case "date": return 20;
                case "float": return 19;
                case "real": return 18;
                case "decimal": case "numeric": return 17;
                case "money": return 16;
                case "smallmoney": return 15;
                case "bigint": return 14;
                case "int": case "integer": return 13;
                case "smallint": return 12;
                case "tinyint": return 11;
                case "bit": return 10;
                default: return -1;
            }
        }

        /// <summary>The T-SQL type of a parameter value, as SQL Server infers it for AddWithValue.</summary>
        public static string TypeOfValue(object v)
        {
            if (v == null || v is DBNull)
            {
                return null;
            }
            // SqlClient infers an enum from its underlying type (a long-based enum becomes
            // bigint), but here every enum is int.
            if (v is Enum)
            {
                return "int";
            }
            switch (Type.GetTypeCode(v.GetType()))
            {
                case TypeCode.String: case TypeCode.Char: return "nvarchar";
                case TypeCode.Int32: case TypeCode.UInt16: return "int";
                case TypeCode.Int64: case TypeCode.UInt32: case TypeCode.UInt64: return "bigint";
                case TypeCode.Int16: case TypeCode.SByte: return "smallint";
                case TypeCode.Byte: return "tinyint";
                case TypeCode.Boolean: return "bit";
                case TypeCode.Decimal: return "decimal";
                case TypeCode.Double: return "float";
                case TypeCode.Single: return "real";
                case TypeCode.DateTime: return "datetime";
            }
            if (v is Guid)
            {
                return "uniqueidentifier";
            }
            if (v is byte[])
            {
                return "varbinary";
            }
            // A TimeSpan falls through to null here, where SqlClient infers time.
            return null;
        }

        public static string TypeOfSqlDbType(SqlDbType t)
        {
            switch (t)
            {
                case SqlDbType.Int: return "int";
                case SqlDbType.BigInt: return "bigint";
                case SqlDbType.SmallInt: return "smallint";
                case SqlDbType.TinyInt: return "tinyint";
                case SqlDbType.Bit: return "bit";
                case SqlDbType.Money: return "money";
                case SqlDbType.SmallMoney: return "smallmoney";
                case SqlDbType.Decimal: return "decimal";
                case SqlDbType.Float: return "float";
                case SqlDbType.Real: return "real";
                // SmallDateTime, Date and DateTime2 collapse to datetime, Timestamp to varbinary,
                // and every unlisted type (Time, DateTimeOffset, Variant) to nvarchar, whereas SQL
                // Server keeps each distinct.
                case SqlDbType.DateTime: case SqlDbType.SmallDateTime: case SqlDbType.Date: case SqlDbType.DateTime2: return "datetime";
                case SqlDbType.UniqueIdentifier: return "uniqueidentifier";
                case SqlDbType.Image: case SqlDbType.VarBinary: case SqlDbType.Binary: case SqlDbType.Timestamp: return "varbinary";
                case SqlDbType.Xml: return "xml";
                default: return "nvarchar";
            }
        }

        /// <summary>A .NET value as it is stored in SQLite: dates as sortable text, bits 0/1, decimals as numbers, Guids as text.</summary>
        public static object ToSqlite(object v, string tsqlType)
        {
            if (v == null || v is DBNull)
            {
                return DBNull.Value;
            }
            if (tsqlType != null && !(v is byte[]))
            {
                // a declared SqlDbType converts the value as SQL Server would
                Type target = ClrType(tsqlType);
                if (target != null && target != v.GetType() && !(v is Enum && target == typeof(int)))
                {
                    v = FromDatabase(v is Enum ? (object)Convert.ToInt64(v) : v, target);
                }
            }
            if (v is Enum)
            {
                return Convert.ToInt64(v);
            }
            if (v is DateTime)
            {
                // Dates keep only whole milliseconds, cut rather than rounded (12:00:00.0019
                // becomes .001), whereas SQL Server's datetime rounds to 1/300 second.
                return ((DateTime)v).ToString(DateFormat, CultureInfo.InvariantCulture);
            }
            if (v is bool)
            {
                return (bool)v ? 1L : 0L;
            }
            if (v is decimal)
            {
                decimal d = (decimal)v;
                if (d == decimal.Truncate(d) && d >= long.MinValue && d <= long.MaxValue)
                {
                    return (long)d;
                }
                // A fractional decimal is stored as a double, so digits beyond double precision
                // are lost, unlike SQL Server's exact decimal.
                return (double)d;
            }
            if (v is float)
            {
                return (double)(float)v;
            }
            if (v is Guid)
            {
                return ((Guid)v).ToString("D");
            }
            if (v is char)
            {
                return v.ToString();
            }
            if (v is int || v is short || v is byte || v is sbyte || v is ushort || v is uint)
            {
                return Convert.ToInt64(v);
            }
            if (v is TimeSpan)
            {
                return ((TimeSpan)v).ToString();
            }
            return v;
        }

        /// <summary>A value read from SQLite as the given .NET type (the declared column type's).</summary>
        public static object FromDatabase(object v, Type target)
        {
            if (v == null || v is DBNull)
            {
                return DBNull.Value;
            }
            if (target == null || target == typeof(object) || v.GetType() == target)
            {
                return v;
            }
            CultureInfo inv = CultureInfo.InvariantCulture;
            if (target == typeof(string))
            {
                if (v is DateTime)
                {
                    return ((DateTime)v).ToString(DateFormat, inv);
                }
                if (v is byte[])
                {
                    return System.Text.Encoding.UTF8.GetString((byte[])v);
                }
                if (v is bool)
                {
                    return (bool)v ? "1" : "0";
                }
                return Convert.ToString(v, inv);
            }
            if (target == typeof(DateTime))
            {
                if (v is string)
                {
                    return ParseDate((string)v);
                }
                if (v is double || v is long)
                {
                    // SQL Server counts days from 1900-01-01
                    return new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v));
                }
            }
            if (target == typeof(Guid))
            {
                if (v is byte[])
                {
                    return new Guid((byte[])v);
                }
                return new Guid(Convert.ToString(v, inv));
            }
            if (target == typeof(byte[]))
            {
                if (v is string)
                {
                    return System.Text.Encoding.UTF8.GetBytes((string)v);
                }
                if (v is long)
                {
                    byte[] b = BitConverter.GetBytes((long)v);
                    Array.Reverse(b);
                    return b;
                }
            }
            if (target == typeof(bool))
            {
                if (v is string)
                {
                    string s = ((string)v).Trim();
                    if (string.Equals(s, "true", StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                    if (string.Equals(s, "false", StringComparison.OrdinalIgnoreCase))
                    {
                        return false;
                    }
                    return decimal.Parse(s, NumberStyles.Float, inv) != 0;
                }
                return Convert.ToDouble(v, inv) != 0;
            }
            if (v is string && (target == typeof(decimal) || target == typeof(double) || target == typeof(float) ||
                                target == typeof(int) || target == typeof(long) || target == typeof(short) || target == typeof(byte)))
            {
                string s = ((string)v).Trim();
                if (s.Length == 0)
                {
                    // This throws for every numeric target, whereas SQL Server converts '' to 0
                    // for int and float.
                    throw new InvalidCastException("Conversion failed when converting '' to a number.");
                }
                decimal d;
                if (decimal.TryParse(s, NumberStyles.Float, inv, out d))
                {
                    v = d;
                }
                else
                {
                    v = double.Parse(s, NumberStyles.Float, inv);
                }
            }
            if (v is bool)
            {
                v = (bool)v ? 1L : 0L;
            }
            if (target == typeof(int) || target == typeof(long) || target == typeof(short) || target == typeof(byte))
            {
                // SQL Server truncates toward zero when a number becomes an integer type
                if (v is double || v is float || v is decimal)
                {
                    v = decimal.Truncate(Convert.ToDecimal(v, inv));
                }
            }
            if (target == typeof(decimal) && v is double)
            {
                return Convert.ToDecimal((double)v);
            }
            return Convert.ChangeType(v, target, inv);
        }

        public static DateTime ParseDate(string s)
        {
            DateTime d;
            if (DateTime.TryParseExact(s.Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
            {
                return d;
            }
            if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
            {
                return d;
            }
            throw new InvalidCastException("Conversion failed when converting date and/or time from character string '" + s + "'.");
        }
    }
}

// Stands in for SQL Server's client (System.Data.SqlClient) over SQLite (Mono.Data.Sqlite):
// the T-SQL functions SQLite lacks, written in C# and registered with SQLite, and LIKE with
// SQL Server's [a-z] / [^…] classes and its case-insensitive default collation.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    internal static class TSqlFunctions
    {
        private static bool registered;
        private static readonly object Gate = new object();

        public static void Register()
        {
            lock (Gate)
            {
                if (registered)
                {
                    return;
                }
                foreach (Type type in typeof(TSqlFunctions).GetNestedTypes(Reflection.BindingFlags.NonPublic))
                {
                    if (type.IsSubclassOf(typeof(SqliteFunction)))
                    {
                        SqliteFunction.RegisterFunction(type);
                    }
                }
                registered = true;
            }
        }

        private static bool Null(object o)
        {
            return o == null || o is DBNull;
        }

        private static string S(object o)
        {
            return o is byte[] ? Encoding.UTF8.GetString((byte[])o) : Convert.ToString(o, CultureInfo.InvariantCulture);
        }

        private static long L(object o)
        {
            return Convert.ToInt64(TSqlTypes.FromDatabase(o, typeof(long)), CultureInfo.InvariantCulture);
        }

        private static DateTime D(object o)
        {
            return (DateTime)TSqlTypes.FromDatabase(o, typeof(DateTime));
        }

        private static string Date(DateTime d)
        {
            return d.ToString(TSqlTypes.DateFormat, CultureInfo.InvariantCulture);
        }

        [SqliteFunction(Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
        private sealed class GetDate : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return Date(DateTime.Now);
            }
        }

        [SqliteFunction(Name = "GETUTCDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
        private sealed class GetUtcDate : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return Date(DateTime.UtcNow);
            }
        }

        [SqliteFunction(Name = "SYSDATETIME", Arguments = 0, FuncType = FunctionType.Scalar)]
        private sealed class SysDateTime : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return Date(DateTime.Now);
            }
        }

        /// <summary>LEN: characters without the trailing blanks.</summary>
        [SqliteFunction(Name = "LEN", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class Len : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return Null(args[0]) ? (object)DBNull.Value : (long)S(args[0]).TrimEnd(' ').Length;
            }
        }

        [SqliteFunction(Name = "DATALENGTH", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class DataLength : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (Null(args[0]))
                {
                    return DBNull.Value;
                }
                // Every string counts as two bytes a character, as nvarchar does; SQL Server gives
                // one byte a character for varchar, so DATALENGTH of a varchar 'abc' is 3 there
                // and 6 here.
                return args[0] is byte[] ? ((byte[])args[0]).Length : (long)S(args[0]).Length * 2;
            }
        }

        /// <summary>CHARINDEX(find, in[, start]): 1-based, 0 when not found, ignoring case.</summary>
        [SqliteFunction(Name = "CHARINDEX", Arguments = -1, FuncType = FunctionType.Scalar)]
        private sealed class CharIndex : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (Null(args[0]) || Null(args[1]))
                {
                    return DBNull.Value;
                }
                int start = args.Length > 2 && !Null(args[2]) ? Math.Max(1, (int)L(args[2])) : 1;
                string s = S(args[1]);
                if (start > s.Length)
                {
                    return 0L;
                }
                // An empty search string gives the start position here, because IndexOf finds it
                // at once; SQL Server's CHARINDEX gives 0 for it.
                return (long)(s.IndexOf(S(args[0]), start - 1, StringComparison.OrdinalIgnoreCase) + 1);
            }
        }

        [SqliteFunction(Name = "TSQL_LEFT", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class Left : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (Null(args[0]) || Null(args[1]))
                {
                    return DBNull.Value;
                }
                string s = S(args[0]);
                // A negative length is clamped to 0, so the result is an empty string, while SQL
                // Server's LEFT and RIGHT raise an invalid length error.
                int n = (int)Math.Max(0, L(args[1]));
                return n >= s.Length ? s : s.Substring(0, n);
            }
        }

        [SqliteFunction(Name = "TSQL_RIGHT", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class Right : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (Null(args[0]) || Null(args[1]))
                {
                    return DBNull.Value;
                }
                string s = S(args[0]);
                int n = (int)Math.Max(0, L(args[1]));
                return n >= s.Length ? s : s.Substring(s.Length - n);
            }
        }

        [SqliteFunction(Name = "SPACE", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class Space : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                // A negative count gives an empty string here; SQL Server's SPACE gives NULL for
                // it.
                return Null(args[0]) ? (object)DBNull.Value : new string(' ', (int)Math.Max(0, L(args[0])));
            }
        }

        [SqliteFunction(Name = "REPLICATE", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class Replicate : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (Null(args[0]) || Null(args[1]))
                {
                    return DBNull.Value;
                }
                StringBuilder sb = new StringBuilder();
                // A count of zero or less runs the loop no times and gives an empty string; SQL
                // Server's REPLICATE gives NULL for a negative count.
                for (long i = 0; i < L(args[1]); i++)
                {
                    sb.Append(S(args[0]));
                }
                return sb.ToString();
            }
        }

        [SqliteFunction(Name = "NEWID", Arguments = 0, FuncType = FunctionType.Scalar)]
        private sealed class NewId : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return Guid.NewGuid().ToString("D");
            }
        }

        [SqliteFunction(Name = "ISNUMERIC", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class IsNumeric : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (Null(args[0]))
                {
                    return 0L;
                }
                if (!(args[0] is string))
                {
                    return args[0] is byte[] ? 0L : 1L;
                }
                decimal d;
                return decimal.TryParse(S(args[0]).Trim(), NumberStyles.Float | NumberStyles.AllowCurrencySymbol | NumberStyles.AllowThousands,
                    CultureInfo.InvariantCulture, out d) ? 1L : 0L;
            }
        }

        [SqliteFunction(Name = "ISDATE", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class IsDate : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (Null(args[0]) || !(args[0] is string))
                {
                    return 0L;
                }
                DateTime d;
                return DateTime.TryParse(S(args[0]), CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? 1L : 0L;
            }
        }

        [SqliteFunction(Name = "FLOOR", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class Floor : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (Null(args[0]))
                {
                    return DBNull.Value;
                }
                return args[0] is long ? args[0] : Math.Floor(Convert.ToDouble(args[0], CultureInfo.InvariantCulture));
            }
        }

        [SqliteFunction(Name = "CEILING", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class Ceiling : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (Null(args[0]))
                {
                    return DBNull.Value;
                }
                return args[0] is long ? args[0] : Math.Ceiling(Convert.ToDouble(args[0], CultureInfo.InvariantCulture));
            }
        }

        [SqliteFunction(Name = "POWER", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class Power : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (Null(args[0]) || Null(args[1]))
                {
                    return DBNull.Value;
                }
                // The result is always a double, so POWER(2, -1) gives 0.5 here, while SQL Server
                // returns the type of the first argument and gives 0 for it.
                return Math.Pow(Convert.ToDouble(args[0], CultureInfo.InvariantCulture), Convert.ToDouble(args[1], CultureInfo.InvariantCulture));
            }
        }

        [SqliteFunction(Name = "YEAR", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class Year : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return Null(args[0]) ? (object)DBNull.Value : (long)D(args[0]).Year;
            }
        }

        [SqliteFunction(Name = "MONTH", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class Month : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return Null(args[0]) ? (object)DBNull.Value : (long)D(args[0]).Month;
            }
        }

        [SqliteFunction(Name = "DAY", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class Day : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return Null(args[0]) ? (object)DBNull.Value : (long)D(args[0]).Day;
            }
        }

        private static string Part(object o)
        {
            string p = S(o).ToLowerInvariant();
            switch (p)
            {
                case "yy": case "yyyy": return "year";
                case "qq": case "q": return "quarter";
                case "mm": case "m": return "month";
                case "dy": case "y": return "dayofyear";
                case "dd": case "d": return "day";
                case "wk": case "ww": return "week";
                case "dw": case "w": return "weekday";
                case "hh": return "hour";
                case "mi": case "n": return "minute";
                case "ss": case "s": return "second";
                case "ms": return "millisecond";
                default: return p;
            }
        }

        [SqliteFunction(Name = "DATEADD", Arguments = 3, FuncType = FunctionType.Scalar)]
        private sealed class DateAdd : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (Null(args[1]) || Null(args[2]))
                {
                    return DBNull.Value;
                }
                DateTime d = D(args[2]);
                long n = L(args[1]);
                switch (Part(args[0]))
                {
                    case "year": return Date(d.AddYears((int)n));
                    case "quarter": return Date(d.AddMonths((int)n * 3));
                    case "month": return Date(d.AddMonths((int)n));
                    case "dayofyear": case "day": case "weekday": return Date(d.AddDays(n));
                    case "week": return Date(d.AddDays(n * 7));
                    case "hour": return Date(d.AddHours(n));
                    case "minute": return Date(d.AddMinutes(n));
                    case "second": return Date(d.AddSeconds(n));
                    case "millisecond": return Date(d.AddMilliseconds(n));
                }
                throw new ArgumentException("DATEADD: unknown date part " + S(args[0]));
            }
        }

        [SqliteFunction(Name = "DATEDIFF", Arguments = 3, FuncType = FunctionType.Scalar)]
        private sealed class DateDiff : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (Null(args[1]) || Null(args[2]))
                {
                    return DBNull.Value;
                }
                DateTime a = D(args[1]);
                DateTime b = D(args[2]);
                // SQL Server counts the boundaries crossed
                switch (Part(args[0]))
                {
                    case "year": return (long)(b.Year - a.Year);
                    case "quarter": return (long)((b.Year * 4 + (b.Month - 1) / 3) - (a.Year * 4 + (a.Month - 1) / 3));
                    case "month": return (long)((b.Year * 12 + b.Month) - (a.Year * 12 + a.Month));
                    case "dayofyear": case "day": case "weekday": return (long)(b.Date - a.Date).TotalDays;
                    case "week": return (long)((b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).TotalDays / 7);
                    case "hour": return (long)(Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour;
                    case "minute": return (long)(Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute;
                    case "second": return (long)(Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond;
                    case "millisecond": return (long)(b - a).TotalMilliseconds;
                }
                throw new ArgumentException("DATEDIFF: unknown date part " + S(args[0]));
            }

            private static long Trunc(DateTime d, long unit)
            {
                return d.Ticks - d.Ticks % unit;
            }
        }

        [SqliteFunction(Name = "DATEPART", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class DatePart : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (Null(args[1]))
                {
                    return DBNull.Value;
                }
                DateTime d = D(args[1]);
                switch (Part(args[0]))
                {
                    case "year": return (long)d.Year;
                    case "quarter": return (long)((d.Month - 1) / 3 + 1);
                    case "month": return (long)d.Month;
                    case "dayofyear": return (long)d.DayOfYear;
                    case "day": return (long)d.Day;
                    // The week always starts on Sunday here, whatever SET DATEFIRST would say in
                    // SQL Server.
                    case "week": return (long)CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                    // Sunday is always 1 and Saturday 7, which matches SQL Server only under its
                    // us_english default of DATEFIRST 7; SET DATEFIRST has no effect here.
                    case "weekday": return (long)d.DayOfWeek + 1;
                    case "hour": return (long)d.Hour;
                    case "minute": return (long)d.Minute;
                    case "second": return (long)d.Second;
                    case "millisecond": return (long)d.Millisecond;
                }
                throw new ArgumentException("DATEPART: unknown date part " + S(args[0]));
            }
        }

        [SqliteFunction(Name = "DATENAME", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class DateName : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (Null(args[1]))
                {
                    return DBNull.Value;
                }
                DateTime d = D(args[1]);
                switch (Part(args[0]))
                {
                    // Month and weekday names always come from the invariant culture, so they are
                    // English; SQL Server names them in the session's language.
                    case "month": return d.ToString("MMMM", CultureInfo.InvariantCulture);
                    case "weekday": return d.ToString("dddd", CultureInfo.InvariantCulture);
                }
                return new DatePart().Invoke(args).ToString();
            }
        }

        /// <summary>CONVERT(type, x[, style]) and CAST to the types SQLite's CAST gets wrong (dates, bits, Guids, text).</summary>
        [SqliteFunction(Name = "TSQL_CONVERT", Arguments = -1, FuncType = FunctionType.Scalar)]
        private sealed class ConvertTo : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (Null(args[1]))
                {
                    return DBNull.Value;
                }
                string type = S(args[0]).ToLowerInvariant();
                string b = TSqlTranslator.BaseType(type);
                int style = args.Length > 2 && !Null(args[2]) ? (int)L(args[2]) : 0;
                object v = args[1];
                if (TSqlTypes.IsDate(b))
                {
                    DateTime d = v is string ? ParseStyled((string)v, style) : D(v);
                    return Date(b == "date" ? d.Date : d);
                }
                if (b == "bit")
                {
                    return (bool)TSqlTypes.FromDatabase(v, typeof(bool)) ? 1L : 0L;
                }
                if (b == "uniqueidentifier")
                {
                    return ((Guid)TSqlTypes.FromDatabase(v, typeof(Guid))).ToString("D");
                }
                if (TSqlTypes.IsText(b))
                {
                    string s;
                    if (v is string && args.Length > 2 && LooksLikeDate((string)v))
                    {
                        s = DateStyle(TSqlTypes.ParseDate((string)v), style);
                    }
                    else if (v is double)
                    {
                        s = ((double)v).ToString("0.################", CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        s = S(v);
                    }
                    int p = type.IndexOf('(');
                    int n;
                    if (p > 0 && int.TryParse(type.Substring(p + 1).TrimEnd(')'), out n) && s.Length > n)
                    {
                        s = s.Substring(0, n);
                    }
                    return s;
                }
                Type target = TSqlTypes.ClrType(type);
                object r = TSqlTypes.FromDatabase(v, target ?? typeof(string));
                return TSqlTypes.ToSqlite(r, null);
            }

            private static bool LooksLikeDate(string s)
            {
                return s.Length >= 10 && s[4] == '-' && s[7] == '-';
            }

            private static DateTime ParseStyled(string s, int style)
            {
                if (style == 103 || style == 3)
                {
                    return DateTime.ParseExact(s.Trim(), style == 103 ? "dd/MM/yyyy" : "dd/MM/yy", CultureInfo.InvariantCulture);
                }
                if (style == 101 || style == 1)
                {
                    return DateTime.ParseExact(s.Trim(), style == 101 ? "MM/dd/yyyy" : "MM/dd/yy", CultureInfo.InvariantCulture);
                }
                return TSqlTypes.ParseDate(s);
            }

            private static string DateStyle(DateTime d, int style)
            {
                CultureInfo inv = CultureInfo.InvariantCulture;
                switch (style)
                {
                    case 101: return d.ToString("MM/dd/yyyy", inv);
                    case 1: return d.ToString("MM/dd/yy", inv);
                    case 103: return d.ToString("dd/MM/yyyy", inv);
                    case 3: return d.ToString("dd/MM/yy", inv);
                    case 104: return d.ToString("dd.MM.yyyy", inv);
                    case 108: return d.ToString("HH:mm:ss", inv);
                    case 112: return d.ToString("yyyyMMdd", inv);
                    case 111: return d.ToString("yyyy/MM/dd", inv);
                    case 120: return d.ToString("yyyy-MM-dd HH:mm:ss", inv);
                    case 121: return d.ToString("yyyy-MM-dd HH:mm:ss.fff", inv);
                    case 126: return d.ToString("yyyy-MM-ddTHH:mm:ss.fff", inv);
                    // Any style not listed above, such as 105, falls to this format, while SQL
                    // Server has its own format for each style; and SQL Server pads a one-digit
                    // day with a space, so January 1 reads 'Jan  1 2020' there and 'Jan 1 2020'
                    // here.
                    default: return d.ToString("MMM d yyyy h:mmtt", inv);
                }
            }
        }

        /// <summary>
        /// Text compares as under SQL Server's default collation: ignoring case (of every letter,
        /// not only A-Z as SQLite's own NOCASE), in culture order. The schema's text columns are
        /// declared COLLATE NOCASE.
        /// </summary>
        [SqliteFunction(Name = "NOCASE", FuncType = FunctionType.Collation)]
        private sealed class NoCase : SqliteFunction
        {
            public override int Compare(string param1, string param2)
            {
                return string.Compare(param1, param2, CultureInfo.InvariantCulture, CompareOptions.IgnoreCase);
            }
        }

        /// <summary>LIKE as SQL Server's: % _ [abc] [a-z] [^…], ignoring case (and an ESCAPE character).</summary>
        [SqliteFunction(Name = "like", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class Like2 : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return Like.Match(args[0], args[1], null);
            }
        }

        [SqliteFunction(Name = "like", Arguments = 3, FuncType = FunctionType.Scalar)]
        private sealed class Like3 : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return Like.Match(args[0], args[1], Null(args[2]) ? null : S(args[2]));
            }
        }

        private static class Like
        {
            private static readonly Dictionary<string, Text.RegularExpressions.Regex> Cache =
                new Dictionary<string, Text.RegularExpressions.Regex>();

            public static object Match(object pattern, object value, string escape)
            {
                if (Null(pattern) || Null(value))
                {
                    return DBNull.Value;
                }
                string p = S(pattern);
                string key = (escape ?? "") + "\u0001" + p;
                Text.RegularExpressions.Regex re;
                lock (Cache)
                {
                    if (!Cache.TryGetValue(key, out re))
                    {
                        re = new Text.RegularExpressions.Regex(ToRegex(p, escape),
                            Text.RegularExpressions.RegexOptions.IgnoreCase | Text.RegularExpressions.RegexOptions.Singleline |
                            Text.RegularExpressions.RegexOptions.CultureInvariant);
                        Cache[key] = re;
                    }
                }
                return re.IsMatch(S(value)) ? 1L : 0L;
            }

            private static string ToRegex(string p, string escape)
            {
                StringBuilder sb = new StringBuilder("^");
                for (int i = 0; i < p.Length; i++)
                {
                    char c = p[i];
                    if (escape != null && escape.Length == 1 && c == escape[0] && i + 1 < p.Length)
                    {
                        sb.Append(Text.RegularExpressions.Regex.Escape(p[++i].ToString()));
                        continue;
                    }
                    if (c == '%')
                    {
                        sb.Append(".*");
                    }
                    else if (c == '_')
                    {
                        sb.Append('.');
                    }
                    else if (c == '[')
                    {
                        int end = p.IndexOf(']', i + 1);
                        if (end < 0)
                        {
                            sb.Append("\\[");
                            continue;
                        }
                        string set = p.Substring(i + 1, end - i - 1);
                        bool neg = set.StartsWith("^");
                        if (neg)
                        {
                            set = set.Substring(1);
                        }
                        StringBuilder cls = new StringBuilder(neg ? "[^" : "[");
                        foreach (char ch in set)
                        {
                            cls.Append(ch == '-' ? "-" : ch == '\\' || ch == ']' || ch == '[' || ch == '^' ? "\\" + ch : ch.ToString());
                        }
                        cls.Append(']');
                        sb.Append(cls);
                        i = end;
                    }
                    else
                    {
                        sb.Append(Text.RegularExpressions.Regex.Escape(c.ToString()));
                    }
                }
                sb.Append('$');
                return sb.ToString();
            }
        }

        /// <summary>xml.value('xpath', 'type'): the first node's text (XPath over the stored XML).</summary>
        [SqliteFunction(Name = "TSQL_XML_VALUE", Arguments = 3, FuncType = FunctionType.Scalar)]
        private sealed class XmlValue : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (Null(args[0]) || S(args[0]).Trim().Length == 0)
                {
                    return DBNull.Value;
                }
                XmlNode node = Select(S(args[0]), S(args[1]));
                if (node == null)
                {
                    return DBNull.Value;
                }
                string text = node is XmlAttribute ? node.Value : node.InnerText;
                string type = S(args[2]).ToLowerInvariant();
                Type target = TSqlTypes.ClrType(type);
                if (target == null || target == typeof(string))
                {
                    return text;
                }
                return TSqlTypes.ToSqlite(TSqlTypes.FromDatabase(text, target), null);
            }
        }

        [SqliteFunction(Name = "TSQL_XML_EXIST", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class XmlExist : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (Null(args[0]))
                {
                    return DBNull.Value;
                }
                return Select(S(args[0]), S(args[1])) != null ? 1L : 0L;
            }
        }

        /// <summary>xml.nodes('xpath'): the matching nodes as a JSON array of their XML, for json_each.</summary>
        [SqliteFunction(Name = "TSQL_XML_NODES", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class XmlNodes : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                StringBuilder sb = new StringBuilder("[");
                if (!Null(args[0]) && S(args[0]).Trim().Length > 0)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(S(args[0]));
                    foreach (XmlNode n in doc.SelectNodes(XPath(S(args[1]))))
                    {
                        if (sb.Length > 1)
                        {
                            sb.Append(',');
                        }
                        sb.Append('"').Append((NodeMark + n.OuterXml).Replace("\\", "\\\\").Replace("\"", "\\\"")
                            .Replace("\r", "\\r").Replace("\n", "\\n").Replace("\t", "\\t")).Append('"');
                    }
                }
                return sb.Append(']').ToString();
            }
        }

        /// <summary>Marks the XML of a node nodes() gave: its paths start at the node.</summary>
        private const string NodeMark = "<?tsql-node?>";

        /// <summary>The XPath 1.0 that .NET evaluates: data(x) is string(x).</summary>
        private static string XPath(string path)
        {
            return path.Replace("data(", "string(");
        }

        private static XmlNode Select(string xml, string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            path = XPath(path);
            // a stored document is queried from its document node; a node from nodes() from the node itself
            XmlNode context = doc.FirstChild is XmlProcessingInstruction && doc.FirstChild.Name == "tsql-node" &&
                              !path.StartsWith("/") && !path.StartsWith("(/")
                ? (XmlNode)doc.DocumentElement
                : doc;
            if (path.StartsWith("string(") && path.EndsWith(")"))
            {
                path = path.Substring(7, path.Length - 8);
            }
            return context.SelectSingleNode(path);
        }
    }
}

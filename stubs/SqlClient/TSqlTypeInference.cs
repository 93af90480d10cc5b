// Stands in for SQL Server's client (System.Data.SqlClient) over SQLite (Mono.Data.Sqlite):
// works out the T-SQL type of expressions, as SQL Server does, from the declared column types,
// literals, parameters and functions. It serves two ends: string '+' becomes '||' where an
// operand is text, and computed result columns come back in SQL Server's .NET type
// (COUNT(*) and CASE … THEN 1 as Int32, SUM(money) as Decimal …).
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace System.Data.SqlClient
{
    /// <summary>
    /// Types T-SQL expressions from the token list. CollectScope first records the tables, aliases
    /// and derived tables in the statement. Walk then types every expression and marks string '+'
    /// tokens. Run records each select list's item types, keeping the outermost list's as the
    /// result column types unless it holds a star. The rules differ from SQL Server's in the places
    /// noted below.
    /// </summary>
    internal sealed class TypeInference
    {
        private readonly List<Tok> t;
        private readonly ITSqlContext ctx;
        private readonly List<string> tables = new List<string>();
        private readonly Dictionary<string, string> aliasTable = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, int> derived = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<int> resolving = new HashSet<int>();

        private static readonly HashSet<string> IntFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "COUNT", "LEN", "LENGTH", "CHARINDEX", "DATEDIFF", "DATEPART", "YEAR", "MONTH", "DAY", "ISNUMERIC", "DATALENGTH",
            "INSTR", "CHANGES", "ISDATE", "SIGN", "TSQL_XML_EXIST", "ROW_NUMBER", "RANK", "DENSE_RANK", "UNICODE", "ASCII"
        };

        private static readonly HashSet<string> TextFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "UPPER", "LOWER", "LTRIM", "RTRIM", "TRIM", "SUBSTRING", "SUBSTR", "REPLACE", "TSQL_LEFT", "TSQL_RIGHT", "SPACE",
            "REPLICATE", "STR", "CONCAT", "REVERSE", "STUFF", "DATENAME", "TSQL_XML_NODES", "HEX", "QUOTENAME", "CHAR", "NCHAR",
            "GROUP_CONCAT", "PRINTF", "FORMAT"
        };

        private static readonly HashSet<string> SameAsArgument = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SUM", "MAX", "MIN", "AVG", "ABS", "ROUND", "FLOOR", "CEILING", "IFNULL", "COALESCE", "NULLIF"
        };

        public TypeInference(List<Tok> tokens, ITSqlContext context)
        {
            t = tokens;
            ctx = context;
        }

        public void Run(TranslatedStatement ts)
        {
            CollectScope();
            Walk(0, t.Count);
            int[] depth = Depths();
            List<int[]> lists = TSqlTranslator.SelectLists(t);
            int returning = -1;
            for (int i = 0; i < t.Count; i++)
            {
                if (depth[i] == 0 && t[i].Is("RETURNING"))
                {
                    returning = i;
                }
            }
            if (returning >= 0)
            {
                lists.Insert(0, new[] { returning + 1, t.Count });
            }
            bool outerDone = false;
            foreach (int[] list in lists)
            {
                bool outer = !outerDone && depth[list[0] - 1] == 0 && (returning >= 0 || !t[0].Is("INSERT"));
                List<string> types = new List<string>();
                List<bool> unnamed = new List<bool>();
                bool star = false;
                foreach (int[] item in TSqlTokens.SplitCommas(t, list[0], list[1]))
                {
                    Item it = Parse(item[0], item[1]);
                    star |= it.Star;
                    types.Add(it.Type);
                    unnamed.Add(it.Name == null);
                    string old;
                    if (it.Name != null && (!ts.NamedTypes.TryGetValue(it.Name, out old) || old == null))
                    {
                        ts.NamedTypes[it.Name] = it.Type;
                    }
                }
                if (outer)
                {
                    outerDone = true;
                    if (!star)
                    {
                        ts.ItemTypes = types;
                        ts.ItemUnnamed = unnamed;
                    }
                }
            }
        }

        private int[] Depths()
        {
            int[] d = new int[t.Count];
            int depth = 0;
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].IsOp(")"))
                {
                    depth--;
                }
                d[i] = depth;
                if (t[i].IsOp("("))
                {
                    depth++;
                }
            }
            return d;
        }

        private sealed class Item
        {
            public string Name;
            public string Type;
            public bool Star;
        }

        private Item Parse(int s, int e)
        {
            Item it = new Item();
            if (s >= e)
            {
                return it;
            }
            if (e - s == 1 && t[s].IsOp("*") || (e - s == 3 && t[s + 2].IsOp("*")))
            {
                it.Star = true;
                return it;
            }
            int exprEnd = e;
            if (e - s >= 3 && t[e - 2].Is("AS"))
            {
                it.Name = t[e - 1].Name;
                exprEnd = e - 2;
            }
            else if (e - s >= 2 && (t[e - 1].IsName || t[e - 1].K == TK.Str) && !IsKeyword(t[e - 1]) &&
                     !t[e - 2].IsOp(".") && (t[e - 2].K != TK.Op || t[e - 2].IsOp(")")))
            {
                it.Name = t[e - 1].Name;
                exprEnd = e - 1;
            }
            else if (t[e - 1].IsName && (e - s == 1 || t[e - 2].IsOp(".")))
            {
                it.Name = t[e - 1].Name;
            }
            it.Type = Expr(s, exprEnd);
            return it;
        }

        private static bool IsKeyword(Tok tk)
        {
            return tk.K == TK.Word && (tk.Is("END") || tk.Is("NULL") || tk.Is("AS") || tk.Is("ELSE") || tk.Is("THEN"));
        }

        private static bool IsReserved(Tok tk)
        {
            return tk.K == TK.Word && Reserved.Contains(tk.T);
        }

        private static readonly HashSet<string> Reserved = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "ON", "JOIN", "INNER", "LEFT", "RIGHT", "OUTER", "FULL",
            "CROSS", "GROUP", "BY", "ORDER", "HAVING", "UNION", "ALL", "EXCEPT", "INTERSECT", "AS", "IS", "IN", "LIKE",
            "BETWEEN", "EXISTS", "INSERT", "INTO", "VALUES", "UPDATE", "SET", "DELETE", "DISTINCT", "ASC", "DESC", "LIMIT",
            "WHEN", "THEN", "ELSE", "END", "ESCAPE", "WITH", "OFFSET", "RETURNING", "COLLATE", "NOCASE", "USING", "DEFAULT"
        };

        private void CollectScope()
        {
            for (int i = 0; i < t.Count; i++)
            {
                Tok tk = t[i];
                if (tk.IsOp("(") && i + 1 < t.Count && t[i + 1].Is("SELECT"))
                {
                    int close = TSqlTokens.Close(t, i);
                    int k = close + 1;
                    if (k < t.Count && t[k].Is("AS"))
                    {
                        k++;
                    }
                    if (k < t.Count && t[k].IsName && !IsReserved(t[k]))
                    {
                        derived[t[k].Name] = i + 1;
                    }
                    continue;
                }
                if (!tk.IsName || IsReserved(tk) || (i > 0 && t[i - 1].IsOp(".")) ||
                    (i + 1 < t.Count && (t[i + 1].IsOp(".") || t[i + 1].IsOp("("))))
                {
                    continue;
                }
                if (ctx.Columns(tk.Name) == null)
                {
                    continue;
                }
                if (!tables.Contains(tk.Name, StringComparer.OrdinalIgnoreCase))
                {
                    tables.Add(tk.Name);
                }
                aliasTable[tk.Name] = tk.Name;
                int a = i + 1;
                if (a < t.Count && t[a].Is("AS"))
                {
                    a++;
                }
                if (a < t.Count && t[a].IsName && !IsReserved(t[a]) && !(a + 1 < t.Count && t[a + 1].IsOp(".")))
                {
                    aliasTable[t[a].Name] = tk.Name;
                }
            }
        }

        private bool StartsOperand(int i)
        {
            Tok tk = t[i];
            switch (tk.K)
            {
                case TK.Str:
                case TK.Num:
                case TK.Param:
                case TK.Var:
                case TK.Ident:
                    return true;
                case TK.Word:
                    return tk.Is("CASE") || tk.Is("NULL") || !TSqlTranslatorKeywords.Contains(tk.T);
                default:
                    return tk.IsOp("(") || ((tk.IsOp("-") || tk.IsOp("~")) && i + 1 < t.Count && StartsOperand(i + 1));
            }
        }

        private static readonly HashSet<string> TSqlTranslatorKeywords = new HashSet<string>(Reserved, StringComparer.OrdinalIgnoreCase)
        {
            "TOP", "CASE", "PRIMARY", "KEY", "TABLE", "CREATE", "VIEW", "INDEX", "OUTPUT", "NATURAL", "CROSS", "APPLY"
        };

        /// <summary>Goes through [s, e), typing every expression (and so marking string '+').</summary>
        private void Walk(int s, int e)
        {
            int i = s;
            while (i < e)
            {
                int before = i;
                if (StartsOperand(i))
                {
                    Chain(ref i, e);
                }
                if (i == before)
                {
                    i++;
                }
            }
        }

        /// <summary>The type of the expression starting at s; the rest of [s, e) is walked too.</summary>
        private string Expr(int s, int e)
        {
            if (s >= e)
            {
                return null;
            }
            int i = s;
            string type = StartsOperand(i) ? Chain(ref i, e) : null;
            Walk(i, e);
            return type;
        }

        private static bool IsArith(Tok tk)
        {
            return tk.K == TK.Op && (tk.T == "+" || tk.T == "-" || tk.T == "*" || tk.T == "/" || tk.T == "%" || tk.T == "||" ||
                                     tk.T == "&" || tk.T == "|" || tk.T == "^");
        }

        private static bool IsTextType(string type)
        {
            return type != null && TSqlTypes.IsText(TSqlTranslator.BaseType(type));
        }

        private string Chain(ref int i, int e)
        {
            List<string> types = new List<string>();
            List<Tok> plus = new List<Tok>();
            bool concat = false;
            types.Add(Operand(ref i, e));
            while (i < e && IsArith(t[i]))
            {
                Tok op = t[i];
                if (i + 1 >= e || !StartsOperand(i + 1))
                {
                    break;
                }
                i++;
                if (op.T == "+")
                {
                    plus.Add(op);
                }
                if (op.T == "||")
                {
                    concat = true;
                }
                types.Add(Operand(ref i, e));
            }
            if (types.Count == 1)
            {
                return types[0];
            }
            // Unlike SQL Server, where int plus varchar converts the text to int and adds (1 + '2'
            // is 3), any '+' chain with a text operand becomes concatenation here, giving '12'
            // typed nvarchar.
            if (concat || (plus.Count > 0 && types.Any(IsTextType)))
            {
                foreach (Tok p in plus)
                {
                    p.Concat = true;
                }
                return "nvarchar";
            }
            return Combine(types);
        }

        /// <summary>The type SQL Server gives a mix of types: the highest precedence; text only if all are text.</summary>
        private static string Combine(IEnumerable<string> types)
        {
            string best = null;
            string first = null;
            foreach (string ty in types)
            {
                if (ty == null)
                {
                    continue;
                }
                if (first == null)
                {
                    first = ty;
                }
                if (TSqlTypes.Rank(ty) > TSqlTypes.Rank(best))
                {
                    best = ty;
                }
            }
            return best ?? first;
        }

        private string Operand(ref int i, int e)
        {
            Tok tk = t[i];
            if (tk.IsOp("-") || tk.IsOp("~") || tk.IsOp("+"))
            {
                i++;
                return i < e ? Operand(ref i, e) : null;
            }
            switch (tk.K)
            {
                case TK.Str:
                    i++;
                    return "varchar";
                case TK.Num:
                    i++;
                    return NumberType(tk.T);
                case TK.Param:
                    i++;
                    return ctx.ParameterType(tk.T.Substring(1));
                case TK.Var:
                    i++;
                    return null;
            }
            if (tk.Is("NULL"))
            {
                i++;
                return null;
            }
            if (tk.IsOp("("))
            {
                int close = TSqlTokens.Close(t, i);
                string type = Group(i + 1, close);
                i = close + 1;
                return type;
            }
            if (tk.Is("CASE"))
            {
                int end = CaseEnd(i);
                string type = Case(i + 1, end);
                i = end + 1;
                return type;
            }
            if (tk.IsName)
            {
                int j = i;
                List<Tok> parts = new List<Tok> { t[j] };
                while (j + 2 < t.Count && t[j + 1].IsOp(".") && t[j + 2].IsName)
                {
                    parts.Add(t[j + 2]);
                    j += 2;
                }
                if (j + 1 < t.Count && t[j + 1].IsOp("(") && t[j].K == TK.Word)
                {
                    int close = TSqlTokens.Close(t, j + 1);
                    string type = Function(t[j].T, j + 2, close);
                    i = close + 1;
                    if (i < t.Count && t[i].Is("OVER") && i + 1 < t.Count && t[i + 1].IsOp("("))
                    {
                        int over = TSqlTokens.Close(t, i + 1);
                        Walk(i + 2, over);
                        i = over + 1;
                    }
                    return type;
                }
                i = j + 1;
                return ColumnType(parts);
            }
            i++;
            return null;
        }

        private static string NumberType(string text)
        {
            if (text.StartsWith("X'", StringComparison.OrdinalIgnoreCase))
            {
                return "varbinary";
            }
            if (text.IndexOf('e') >= 0 || text.IndexOf('E') >= 0)
            {
                return "float";
            }
            if (text.IndexOf('.') >= 0)
            {
                return "numeric";
            }
            long n;
            if (long.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out n))
            {
                // SQL Server types an integer literal above 2147483647 as numeric, but here it
                // becomes bigint, so 3000000000 reads back as Int64 rather than Decimal.
                return n <= int.MaxValue ? "int" : "bigint";
            }
            return "numeric";
        }

        private string Group(int s, int e)
        {
            if (s < e && t[s].Is("SELECT"))
            {
                Walk(s, e);
                return SubqueryType(s);
            }
            List<int[]> parts = TSqlTokens.SplitCommas(t, s, e);
            List<string> types = parts.Select(p => Expr(p[0], p[1])).ToList();
            return types.Count == 1 ? types[0] : null;
        }

        /// <summary>The type of the first item of the SELECT at index sel.</summary>
        private string SubqueryType(int sel)
        {
            Dictionary<string, string> d;
            List<string> order;
            ItemTypes(sel, out d, out order);
            return order.Count > 0 ? order[0] : null;
        }

        private void ItemTypes(int sel, out Dictionary<string, string> named, out List<string> order)
        {
            named = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            order = new List<string>();
            if (!resolving.Add(sel))
            {
                return;
            }
            try
            {
                foreach (int[] list in TSqlTranslator.SelectLists(t))
                {
                    int at = list[0] - 1;
                    if (t[at].Is("DISTINCT") || t[at].Is("ALL"))
                    {
                        at--;
                    }
                    if (at != sel)
                    {
                        continue;
                    }
                    foreach (int[] item in TSqlTokens.SplitCommas(t, list[0], list[1]))
                    {
                        Item it = Parse(item[0], item[1]);
                        order.Add(it.Type);
                        if (it.Name != null && !named.ContainsKey(it.Name))
                        {
                            named[it.Name] = it.Type;
                        }
                    }
                    break;
                }
            }
            finally
            {
                resolving.Remove(sel);
            }
        }

        private int CaseEnd(int i)
        {
            int depth = 0;
            for (int j = i; j < t.Count; j++)
            {
                if (t[j].Is("CASE"))
                {
                    depth++;
                }
                else if (t[j].Is("END"))
                {
                    depth--;
                    if (depth == 0)
                    {
                        return j;
                    }
                }
            }
            throw new SqlException("CASE without END", null);
        }

        private string Case(int s, int e)
        {
            List<string> results = new List<string>();
            int depth = 0;
            int caseDepth = 0;
            int start = s;
            bool result = false;
            for (int j = s; j <= e; j++)
            {
                bool boundary = j == e;
                if (!boundary)
                {
                    if (t[j].IsOp("("))
                    {
                        depth++;
                    }
                    else if (t[j].IsOp(")"))
                    {
                        depth--;
                    }
                    else if (t[j].Is("CASE"))
                    {
                        caseDepth++;
                    }
                    else if (t[j].Is("END"))
                    {
                        caseDepth--;
                    }
                    boundary = depth == 0 && caseDepth == 0 && (t[j].Is("WHEN") || t[j].Is("THEN") || t[j].Is("ELSE"));
                }
                if (boundary)
                {
                    string type = Expr(start, j);
                    if (result)
                    {
                        results.Add(type);
                    }
                    result = j < e && (t[j].Is("THEN") || t[j].Is("ELSE"));
                    start = j + 1;
                }
            }
            return Combine(results);
        }

        private string Function(string name, int s, int e)
        {
            string f = name.ToUpperInvariant();
            List<string> args = new List<string>();
            if (f == "CAST")
            {
                int asAt = TSqlTokens.FindLast(t, s, e, x => x.Is("AS"));
                if (asAt > 0)
                {
                    Walk(s, asAt);
                    return TSqlTokens.Text(t, asAt + 1, e).Replace(" ", "").ToLowerInvariant();
                }
            }
            List<int[]> parts = s < e ? TSqlTokens.SplitCommas(t, s, e) : new List<int[]>();
            foreach (int[] p in parts)
            {
                if (p[1] - p[0] == 1 && t[p[0]].IsOp("*"))
                {
                    args.Add(null);
                    continue;
                }
                int from = p[0];
                if (from < p[1] && t[from].Is("DISTINCT"))
                {
                    from++;
                }
                args.Add(Expr(from, p[1]));
            }
            if (f == "COUNT_BIG")
            {
                return "bigint";
            }
            if (IntFunctions.Contains(f))
            {
                return "int";
            }
            if (TextFunctions.Contains(f))
            {
                return "nvarchar";
            }
            if (f == "GETDATE" || f == "GETUTCDATE" || f == "DATEADD" || f == "SYSDATETIME")
            {
                return "datetime";
            }
            if (f == "NEWID")
            {
                return "uniqueidentifier";
            }
            if (f == "LAST_INSERT_ROWID")
            {
                return "numeric";
            }
            // SQL Server's POWER returns the type of its first argument (POWER(2, 3) is an int),
            // but here it is always float, as SQRT, EXP, LOG, RAND and PI rightly are.
            if (f == "POWER" || f == "SQRT" || f == "EXP" || f == "LOG" || f == "RAND" || f == "PI")
            {
                return "float";
            }
            if ((f == "TSQL_CONVERT" && parts.Count >= 1) || (f == "TSQL_XML_VALUE" && parts.Count == 3))
            {
                int[] p = f == "TSQL_CONVERT" ? parts[0] : parts[2];
                return t[p[0]].K == TK.Str ? t[p[0]].Name.ToLowerInvariant() : null;
            }
            if (f == "IIF" && args.Count == 3)
            {
                return Combine(new[] { args[1], args[2] });
            }
            if (f == "SUM" || f == "AVG")
            {
                string a = args.Count > 0 ? args[0] : null;
                string b = a == null ? null : TSqlTranslator.BaseType(a);
                if (b == "tinyint" || b == "smallint" || b == "bit")
                {
                    return "int";
                }
                return b == "real" ? "float" : a;
            }
            if (SameAsArgument.Contains(f))
            {
                // ISNULL gives its first argument's type, COALESCE the highest of all
                if (f == "IFNULL")
                {
                    return args.Count > 0 && args[0] != null ? args[0] : args.Count > 1 ? args[1] : null;
                }
                return f == "COALESCE" ? Combine(args) : args.Count > 0 ? args[0] : null;
            }
            return null;
        }

        private string ColumnType(List<Tok> parts)
        {
            string column = parts[parts.Count - 1].Name;
            if (parts.Count >= 2)
            {
                string qualifier = parts[parts.Count - 2].Name;
                int sel;
                if (derived.TryGetValue(qualifier, out sel))
                {
                    return DerivedColumn(sel, column);
                }
                string table;
                if (aliasTable.TryGetValue(qualifier, out table))
                {
                    return Lookup(table, column);
                }
                // A qualifier naming no known table, alias or derived table gives a null type
                // here, where SQL Server rejects the statement because the identifier cannot be
                // bound.
                return null;
            }
            // An unqualified name found in more than one table takes its type from the first table
            // in statement order, whereas SQL Server rejects it as ambiguous.
            foreach (string table in tables)
            {
                string type = Lookup(table, column);
                if (type != null)
                {
                    return type;
                }
            }
            foreach (int sel in derived.Values)
            {
                string type = DerivedColumn(sel, column);
                if (type != null)
                {
                    return type;
                }
            }
            return null;
        }

        private string DerivedColumn(int sel, string column)
        {
            Dictionary<string, string> named;
            List<string> order;
            ItemTypes(sel, out named, out order);
            string type;
            return named.TryGetValue(column, out type) ? type : null;
        }

        private string Lookup(string table, string column)
        {
            Dictionary<string, string> cols = ctx.Columns(table);
            string type;
            return cols != null && cols.TryGetValue(column, out type) ? type : null;
        }
    }
}

// Stands in for SQL Server's client (System.Data.SqlClient) over SQLite (Mono.Data.Sqlite):
// turns the T-SQL the program sends into SQLite by general rules (not per statement).
using System.Collections.Generic;

namespace System.Data.SqlClient
{
    /// <summary>One SQLite statement made from a T-SQL statement, with what is known of its result columns.</summary>
    internal sealed class TranslatedStatement
    {
        public string Sql;
        public string Original;
        public bool ChangesSchema;
        /// <summary>Names of the parameters (lower case, without '@') the statement uses.</summary>
        public List<string> Parameters = new List<string>();
        /// <summary>Per item of the outermost select list (null when it holds a '*'): T-SQL type or null.</summary>
        public List<string> ItemTypes;
        /// <summary>Per item of the outermost select list: true when SQL Server gives the column no name.</summary>
        public List<bool> ItemUnnamed;
        /// <summary>Types of the named items of every select list in the statement.</summary>
        public Dictionary<string, string> NamedTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>What the translator needs to know of the database and the command's parameters.</summary>
    internal interface ITSqlContext
    {
        /// <summary>Column name → declared type of a table or view, or null when there is no such table.</summary>
        Dictionary<string, string> Columns(string table);

        /// <summary>T-SQL type of a parameter's value (name lower case, without '@'), or null.</summary>
        string ParameterType(string name);
    }

    internal static partial class TSqlTranslator
    {
        private static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "ON", "JOIN", "INNER", "LEFT", "RIGHT", "OUTER", "FULL",
            "CROSS", "APPLY", "GROUP", "BY", "ORDER", "HAVING", "UNION", "ALL", "EXCEPT", "INTERSECT", "AS", "IS",
            "IN", "LIKE", "BETWEEN", "EXISTS", "INSERT", "INTO", "VALUES", "UPDATE", "SET", "DELETE", "DISTINCT",
            "TOP", "ASC", "DESC", "LIMIT", "CASE", "WHEN", "THEN", "ELSE", "END", "ESCAPE", "WITH", "NULL", "OFFSET",
            "CREATE", "TABLE", "VIEW", "INDEX", "DROP", "ALTER", "ADD", "PRIMARY", "KEY", "FOREIGN", "REFERENCES",
            "DEFAULT", "CONSTRAINT", "UNIQUE", "CHECK", "COLLATE", "OUTPUT", "RETURNING", "PERCENT", "TIES", "USING",
            "NATURAL", "FOR", "GO"
        };

        private static readonly HashSet<string> Hints = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "NOLOCK", "READUNCOMMITTED", "UPDLOCK", "ROWLOCK", "HOLDLOCK", "INDEX", "READPAST", "TABLOCK", "TABLOCKX",
            "PAGLOCK", "XLOCK", "NOWAIT", "SERIALIZABLE", "REPEATABLEREAD", "READCOMMITTED", "FORCESEEK", "NOEXPAND",
            "READCOMMITTEDLOCK", "FORCESCAN"
        };

        private static readonly HashSet<string> DateParts = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "DATEADD", "DATEDIFF", "DATEPART", "DATENAME"
        };

        public static SqlException NotMapped(string why, string statement)
        {
            return new SqlException("T-SQL the SQLite stand-in does not map (" + why + "): " + statement, null);
        }

        /// <summary>Translates one T-SQL statement (see TSqlTokens.Split) into SQLite statements.</summary>
        public static List<TranslatedStatement> Translate(List<Tok> statement, ITSqlContext ctx)
        {
            string original = TSqlTokens.Text(statement);
            return new List<TranslatedStatement>(TranslateStatement(new List<Tok>(statement), original, ctx));
        }

        private static IEnumerable<TranslatedStatement> TranslateStatement(List<Tok> t, string original, ITSqlContext ctx)
        {
            string first = t[0].K == TK.Word ? t[0].T.ToUpperInvariant() : "";
            switch (first)
            {
                case "SELECT":
                case "INSERT":
                case "UPDATE":
                case "DELETE":
                case "WITH":
                    return new[] { Dml(t, original, ctx) };
                case "SET":
                    if (t.Count >= 2 && t[1].K == TK.Word)
                    {
                        string opt = t[1].T.ToUpperInvariant();
                        if (opt == "NOCOUNT" || opt == "IDENTITY_INSERT" || opt.StartsWith("ANSI_") || opt == "QUOTED_IDENTIFIER" ||
                            opt == "XACT_ABORT" || opt == "ARITHABORT" || opt == "CONCAT_NULL_YIELDS_NULL" || opt == "NUMERIC_ROUNDABORT" ||
                            opt == "DATEFORMAT" || opt == "LANGUAGE")
                        {
                            // SET options such as NOCOUNT, XACT_ABORT, ANSI_* or DATEFORMAT
                            // produce no statement here, so they have no effect on later
                            // statements. SQL Server applies them to the session; for example, SET
                            // NOCOUNT ON stops the row-count messages.
                            return new TranslatedStatement[0];
                        }
                    }
                    throw NotMapped("SET of a variable", original);
                case "PRINT":
                case "USE":
                    // PRINT and USE produce no statement. On SQL Server, PRINT sends its text to
                    // the client as an informational message, and USE switches the connection's
                    // current database.
                    return new TranslatedStatement[0];
                case "TRUNCATE":
                    if (t.Count == 3 && t[1].Is("TABLE"))
                    {
                        // TRUNCATE TABLE becomes an ordinary DELETE FROM. SQL Server's TRUNCATE
                        // TABLE also resets the table's identity seed, which this rewrite does not
                        // do.
                        List<Tok> del = new List<Tok> { new Tok(TK.Word, "DELETE"), new Tok(TK.Word, "FROM"), t[2] };
                        return new[] { Dml(del, original, ctx) };
                    }
                    break;
                case "CREATE":
                case "ALTER":
                case "DROP":
                    return Ddl(t, original, ctx);
                case "BEGIN":
                case "COMMIT":
                case "ROLLBACK":
                    if (t.Count <= 2 || (t.Count == 3 && t[2].K != TK.Op))
                    {
                        // A third token such as a transaction or savepoint name is dropped, so
                        // ROLLBACK TRANSACTION name always ends the whole transaction here. On SQL
                        // Server, rolling back to a savepoint name undoes only the work done since
                        // that savepoint.
                        string verb = first == "BEGIN" ? "BEGIN TRANSACTION" : first;
                        return new[] { new TranslatedStatement { Sql = verb, Original = original } };
                    }
                    break;
            }
            throw NotMapped("statement kind", original);
        }

        /// <summary>SELECT / INSERT / UPDATE / DELETE.</summary>
        private static TranslatedStatement Dml(List<Tok> t, string original, ITSqlContext ctx)
        {
            TranslatedStatement ts = new TranslatedStatement { Original = original };
            t = Expressions(t, original, ts);
            JoinDml(t, original);
            if (t[0].Is("INSERT") && t.Count > 1 && !t[1].Is("INTO"))
            {
                t.Insert(1, new Tok(TK.Word, "INTO"));
            }
            if (t[0].Is("DELETE") && t.Count > 1 && !t[1].Is("FROM"))
            {
                if (t[1].Is("TOP"))
                {
                    throw NotMapped("DELETE TOP", original);
                }
                t.Insert(1, new Tok(TK.Word, "FROM"));
            }
            if (t[0].Is("DELETE") || t[0].Is("UPDATE"))
            {
                if (t[1].Is("TOP") || (t.Count > 2 && t[2].Is("TOP")))
                {
                    throw NotMapped("UPDATE/DELETE TOP", original);
                }
            }
            Output(t, original);
            Top(t, original);
            AliasEquals(t, original);
            JoinScope(t, ctx);
            TypeInference inf = new TypeInference(t, ctx);
            inf.Run(ts);
            ts.Sql = TSqlTokens.Text(t);
            return ts;
        }

        private static List<Tok> W(params string[] words)
        {
            List<Tok> l = new List<Tok>();
            foreach (string w in words)
            {
                l.AddRange(TSqlTokens.Tokenize(w));
            }
            return l;
        }

        /// <summary>Token-level rewrites inside expressions: functions, identity, hints, dbo., parameters, XML methods.</summary>
        private static List<Tok> Expressions(List<Tok> t, string original, TranslatedStatement ts)
        {
            List<Tok> o = new List<Tok>();
            for (int i = 0; i < t.Count; i++)
            {
                Tok tk = t[i];
                Tok next = i + 1 < t.Count ? t[i + 1] : null;
                bool call = next != null && next.IsOp("(");
                // dbo. / [dbo]. prefix
                if (tk.IsName && string.Equals(tk.Name, "dbo", StringComparison.OrdinalIgnoreCase) && next != null && next.IsOp("."))
                {
                    i++;
                    continue;
                }
                if (tk.K == TK.Param)
                {
                    string name = tk.T.Substring(1).ToLowerInvariant();
                    if (next != null && next.IsOp("=") && o.Count > 0 && (o[o.Count - 1].Is("SELECT") || o[o.Count - 1].IsOp(",")) &&
                        t[0].Is("SELECT"))
                    {
                        throw NotMapped("assignment to a variable", original);
                    }
                    if (!ts.Parameters.Contains(name))
                    {
                        ts.Parameters.Add(name);
                    }
                    o.Add(new Tok(TK.Param, "@" + name));
                    continue;
                }
                if (tk.K == TK.Var)
                {
                    string v = tk.T.ToUpperInvariant();
                    if (v == "@@IDENTITY")
                    {
                        // @@IDENTITY and SCOPE_IDENTITY() both become last_insert_rowid(). On SQL
                        // Server they can differ: when a trigger inserts into another identity
                        // table, @@IDENTITY gives the trigger's value and SCOPE_IDENTITY gives the
                        // statement's own.
                        o.AddRange(W("last_insert_rowid", "(", ")"));
                        continue;
                    }
                    if (v == "@@ROWCOUNT")
                    {
                        // SQLite's changes() counts only rows changed by the last INSERT, UPDATE
                        // or DELETE. SQL Server's @@ROWCOUNT also reflects the rows returned by
                        // the last SELECT.
                        o.AddRange(W("changes", "(", ")"));
                        continue;
                    }
                    if (v == "@@TRANCOUNT")
                    {
                        // @@TRANCOUNT is always 0 here, even inside BEGIN TRANSACTION. SQL Server
                        // gives the number of transactions open on the connection.
                        o.Add(new Tok(TK.Num, "0"));
                        continue;
                    }
                    throw NotMapped(tk.T, original);
                }
                if (tk.Is("CURRENT_TIMESTAMP") && !call)
                {
                    // SQLite's CURRENT_TIMESTAMP is UTC; SQL Server's is local time
                    o.AddRange(W("GETDATE", "(", ")"));
                    continue;
                }
                if (tk.K == TK.Word && call)
                {
                    string f = tk.T.ToUpperInvariant();
                    int close = TSqlTokens.Close(t, i + 1);
                    if (f == "SCOPE_IDENTITY" && close == i + 2)
                    {
                        o.AddRange(W("last_insert_rowid", "(", ")"));
                        i = close;
                        continue;
                    }
                    if (f == "IDENT_CURRENT" && close == i + 3 && t[i + 2].K == TK.Str)
                    {
                        o.AddRange(W("(", "SELECT", "seq", "FROM", "sqlite_sequence", "WHERE", "name", "="));
                        o.Add(new Tok(TK.Str, "'" + t[i + 2].Name.Replace("dbo.", "").Replace("'", "''") + "'"));
                        o.AddRange(W("COLLATE", "NOCASE", ")"));
                        i = close;
                        continue;
                    }
                    if (f == "ISNULL")
                    {
                        o.Add(new Tok(TK.Word, "IFNULL"));
                        continue;
                    }
                    if (f == "LEFT" || f == "RIGHT")
                    {
                        o.Add(new Tok(TK.Word, "TSQL_" + f));
                        continue;
                    }
                    if (f == "CURRENT_TIMESTAMP")
                    {
                        o.Add(new Tok(TK.Word, "GETDATE"));
                        continue;
                    }
                    if (DateParts.Contains(f) && i + 2 < t.Count && t[i + 2].K == TK.Word)
                    {
                        // DATEADD(day, …): the date part becomes a string for the C# function.
                        o.Add(tk);
                        o.Add(next);
                        o.Add(new Tok(TK.Str, "'" + t[i + 2].T.ToLowerInvariant() + "'"));
                        i += 2;
                        continue;
                    }
                    if (f == "CONVERT")
                    {
                        // CONVERT(type, x[, style]) → TSQL_CONVERT('type', x[, style])
                        List<int[]> args = TSqlTokens.SplitCommas(t, i + 2, close);
                        string type = TypeText(t, args[0][0], args[0][1]);
                        o.AddRange(W("TSQL_CONVERT", "("));
                        o.Add(new Tok(TK.Str, "'" + type + "'"));
                        o.Add(new Tok(TK.Op, ","));
                        List<Tok> rest = Expressions(t.GetRange(args[1][0], close - args[1][0]), original, ts);
                        o.AddRange(rest);
                        o.Add(new Tok(TK.Op, ")"));
                        i = close;
                        continue;
                    }
                    if (f == "CAST")
                    {
                        int asAt = TSqlTokens.FindLast(t, i + 2, close, x => x.Is("AS"));
                        if (asAt < 0)
                        {
                            throw NotMapped("CAST without AS", original);
                        }
                        string type = TypeText(t, asAt + 1, close);
                        string b = BaseType(type);
                        List<Tok> inner = Expressions(t.GetRange(i + 2, asAt - i - 2), original, ts);
                        if (TSqlTypes.IsDate(b) || b == "bit" || b == "uniqueidentifier" || TSqlTypes.IsText(b))
                        {
                            // SQLite's CAST would give dates a number and bits no 0/1: the C# conversion does it.
                            o.AddRange(W("TSQL_CONVERT", "("));
                            o.Add(new Tok(TK.Str, "'" + type + "'"));
                            o.Add(new Tok(TK.Op, ","));
                            o.AddRange(inner);
                            o.Add(new Tok(TK.Op, ")"));
                        }
                        else
                        {
                            o.Add(tk);
                            o.Add(next);
                            o.AddRange(inner);
                            o.Add(new Tok(TK.Word, "AS"));
                            o.AddRange(TSqlTokens.Tokenize(SqliteTypeText(type)));
                            o.Add(new Tok(TK.Op, ")"));
                        }
                        i = close;
                        continue;
                    }
                }
                // table hints: WITH (NOLOCK …) or (NOLOCK) after a table name
                if ((tk.Is("WITH") && call && i + 2 < t.Count && Hints.Contains(t[i + 2].T)) ||
                    (tk.IsOp("(") && next != null && next.K == TK.Word && Hints.Contains(next.T) && o.Count > 0 &&
                     o[o.Count - 1].IsName && !Keywords.Contains(o[o.Count - 1].T)))
                {
                    // Table hints such as NOLOCK, UPDLOCK or TABLOCKX are removed, so they have
                    // none of the locking or isolation effects they have on SQL Server.
                    i = TSqlTokens.Close(t, tk.IsOp("(") ? i : i + 1);
                    continue;
                }
                // x.value('xpath', 'type') and x.nodes('xpath') on XML columns
                if (tk.IsOp(".") && next != null && next.K == TK.Word && i + 2 < t.Count && t[i + 2].IsOp("(") &&
                    (next.Is("value") || next.Is("nodes") || next.Is("exist") || next.Is("query")))
                {
                    int start = o.Count - 1;
                    while (start >= 2 && o[start - 1].IsOp(".") && o[start - 2].IsName)
                    {
                        start -= 2;
                    }
                    List<Tok> target = o.GetRange(start, o.Count - start);
                    o.RemoveRange(start, o.Count - start);
                    int close = TSqlTokens.Close(t, i + 2);
                    List<Tok> args = Expressions(t.GetRange(i + 3, close - i - 3), original, ts);
                    string m = next.T.ToLowerInvariant();
                    if (m == "query")
                    {
                        throw NotMapped("XML query()", original);
                    }
                    o.AddRange(W(m == "value" ? "TSQL_XML_VALUE" : m == "nodes" ? "TSQL_XML_NODES" : "TSQL_XML_EXIST", "("));
                    o.AddRange(target);
                    o.Add(new Tok(TK.Op, ","));
                    o.AddRange(args);
                    o.Add(new Tok(TK.Op, ")"));
                    i = close;
                    continue;
                }
                o.Add(tk);
            }
            Apply(o, original);
            return o;
        }

        /// <summary>CROSS/OUTER APPLY x.nodes('…') AS T(N) → json_each over the nodes.</summary>
        private static void Apply(List<Tok> o, string original)
        {
            for (int i = 0; i + 1 < o.Count; i++)
            {
                if ((o[i].Is("CROSS") || o[i].Is("OUTER")) && o[i + 1].Is("APPLY"))
                {
                    bool outer = o[i].Is("OUTER");
                    if (!(i + 3 < o.Count && o[i + 2].Is("TSQL_XML_NODES") && o[i + 3].IsOp("(")))
                    {
                        throw NotMapped("APPLY other than over XML nodes()", original);
                    }
                    int close = TSqlTokens.Close(o, i + 3);
                    List<Tok> call = o.GetRange(i + 2, close - i - 1);
                    int j = close + 1;
                    if (j < o.Count && o[j].Is("AS"))
                    {
                        j++;
                    }
                    if (!(j < o.Count && o[j].IsName && j + 1 < o.Count && o[j + 1].IsOp("(")))
                    {
                        throw NotMapped("nodes() without a table alias T(N)", original);
                    }
                    Tok alias = o[j];
                    int aliasClose = TSqlTokens.Close(o, j + 1);
                    if (aliasClose != j + 3 || !o[j + 2].IsName)
                    {
                        throw NotMapped("nodes() alias with other than one column", original);
                    }
                    // T(N): the node column N is json_each's 'value' column
                    Tok column = o[j + 2];
                    for (int k = 0; k + 2 < o.Count; k++)
                    {
                        if (o[k].IsName && string.Equals(o[k].Name, alias.Name, StringComparison.OrdinalIgnoreCase) &&
                            o[k + 1].IsOp(".") && o[k + 2].IsName &&
                            string.Equals(o[k + 2].Name, column.Name, StringComparison.OrdinalIgnoreCase))
                        {
                            o[k + 2] = new Tok(TK.Word, "value");
                        }
                    }
                    List<Tok> repl = new List<Tok>();
                    repl.AddRange(W(outer ? "LEFT" : "INNER", "JOIN", "json_each", "("));
                    repl.AddRange(call);
                    repl.Add(new Tok(TK.Op, ")"));
                    repl.Add(new Tok(TK.Word, "AS"));
                    repl.Add(alias);
                    repl.AddRange(W("ON", "1", "=", "1"));
                    o.RemoveRange(i, aliasClose - i + 1);
                    o.InsertRange(i, repl);
                }
            }
        }

        /// <summary>Text of a T-SQL type written as tokens ("nvarchar(100)").</summary>
        private static string TypeText(List<Tok> t, int s, int e)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = s; i < e; i++)
            {
                sb.Append(t[i].K == TK.Ident ? t[i].Name : t[i].T);
            }
            return sb.ToString().ToLowerInvariant();
        }

        public static string BaseType(string type)
        {
            int p = type.IndexOf('(');
            return (p < 0 ? type : type.Substring(0, p)).Trim().ToLowerInvariant();
        }

        /// <summary>A T-SQL type as SQLite accepts it: "(max)" dropped.</summary>
        private static string SqliteTypeText(string type)
        {
            return type.Replace("(max)", "").Replace("(MAX)", "");
        }

        /// <summary>OUTPUT INSERTED.x in INSERT/UPDATE/DELETE → RETURNING x.</summary>
        private static void Output(List<Tok> t, string original)
        {
            int at = TSqlTokens.Find(t, 0, t.Count, x => x.Is("OUTPUT"));
            if (at < 0)
            {
                return;
            }
            int end = at + 1;
            while (end < t.Count && !t[end].Is("VALUES") && !t[end].Is("SELECT") && !t[end].Is("WHERE") && !t[end].Is("FROM") &&
                   !t[end].Is("DEFAULT"))
            {
                end++;
            }
            List<Tok> cols = new List<Tok>();
            for (int i = at + 1; i < end; i++)
            {
                if ((t[i].Is("INSERTED") || t[i].Is("DELETED")) && i + 1 < end && t[i + 1].IsOp("."))
                {
                    i++;
                    continue;
                }
                if (t[i].Is("INTO"))
                {
                    throw NotMapped("OUTPUT INTO", original);
                }
                cols.Add(t[i]);
            }
            t.RemoveRange(at, end - at);
            t.Add(new Tok(TK.Word, "RETURNING"));
            t.AddRange(cols);
        }

        /// <summary>SELECT [DISTINCT] TOP n … → SELECT [DISTINCT] … LIMIT n at the end of that query.</summary>
        private static void Top(List<Tok> t, string original)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("SELECT"))
                {
                    continue;
                }
                int at = i + 1;
                if (at < t.Count && (t[at].Is("DISTINCT") || t[at].Is("ALL")))
                {
                    at++;
                }
                if (!(at < t.Count && t[at].Is("TOP")))
                {
                    continue;
                }
                List<Tok> count;
                int after;
                if (at + 1 < t.Count && t[at + 1].IsOp("("))
                {
                    int close = TSqlTokens.Close(t, at + 1);
                    count = t.GetRange(at + 1, close - at);
                    after = close + 1;
                }
                else if (at + 1 < t.Count && (t[at + 1].K == TK.Num || t[at + 1].K == TK.Param))
                {
                    count = new List<Tok> { t[at + 1] };
                    after = at + 2;
                }
                else
                {
                    throw NotMapped("TOP without a count", original);
                }
                if (after < t.Count && (t[after].Is("PERCENT") || t[after].Is("WITH")))
                {
                    throw NotMapped("TOP PERCENT / WITH TIES", original);
                }
                // end of this query: the ')' closing the group it stands in, or the statement's end
                int end = TSqlTokens.End(t, after, x => x.Is("UNION") || x.Is("EXCEPT") || x.Is("INTERSECT"));
                // TOP limits only its part of a UNION: SELECT * FROM (part LIMIT n) UNION …
                bool branch = end < t.Count && t[end].K == TK.Word;
                List<Tok> limit = new List<Tok> { new Tok(TK.Word, "LIMIT") };
                limit.AddRange(count);
                if (branch)
                {
                    limit.Add(new Tok(TK.Op, ")"));
                }
                t.InsertRange(end, limit);
                t.RemoveRange(at, after - at);
                if (branch)
                {
                    t.InsertRange(i, W("SELECT", "*", "FROM", "("));
                    i += 4;
                }
            }
        }

        /// <summary>Select items written "alias = expr" → "expr AS alias".</summary>
        private static void AliasEquals(List<Tok> t, string original)
        {
            foreach (int[] list in SelectLists(t))
            {
                List<int[]> items = TSqlTokens.SplitCommas(t, list[0], list[1]);
                for (int k = items.Count - 1; k >= 0; k--)
                {
                    int s = items[k][0];
                    int e = items[k][1];
                    if (e - s >= 3 && (t[s].IsName || t[s].K == TK.Str) && !Keywords.Contains(t[s].T) && t[s + 1].IsOp("="))
                    {
                        Tok alias = t[s].K == TK.Str ? new Tok(TK.Ident, "[" + t[s].Name.Replace("]", "]]") + "]") : t[s];
                        t.Insert(e, alias);
                        t.Insert(e, new Tok(TK.Word, "AS"));
                        t.RemoveRange(s, 2);
                    }
                }
            }
        }

        private static readonly HashSet<string> SelectListEnd = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "FROM", "INTO", "WHERE", "GROUP", "ORDER", "UNION", "EXCEPT", "INTERSECT", "HAVING", "LIMIT"
        };

        /// <summary>[start, end) of the item list of every SELECT, innermost last.</summary>
        internal static List<int[]> SelectLists(List<Tok> t)
        {
            List<int[]> lists = new List<int[]>();
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("SELECT"))
                {
                    continue;
                }
                int s = i + 1;
                if (s < t.Count && (t[s].Is("DISTINCT") || t[s].Is("ALL")))
                {
                    s++;
                }
                int e = TSqlTokens.End(t, s, x => x.K == TK.Word && SelectListEnd.Contains(x.T));
                lists.Add(new[] { s, e });
            }
            return lists;
        }
    }
}

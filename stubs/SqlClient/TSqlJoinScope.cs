// Stands in for SQL Server's client (System.Data.SqlClient) over SQLite (Mono.Data.Sqlite):
// SQL Server resolves a bare column name in a JOIN's ON condition among the tables joined so
// far; SQLite looks at every table of the FROM clause and may find the name ambiguous. Such a
// name is qualified with the one table joined so far that has it.
using System.Collections.Generic;

namespace System.Data.SqlClient
{
    internal static partial class TSqlTranslator
    {
        private static readonly HashSet<string> FromEnd = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "WHERE", "GROUP", "ORDER", "HAVING", "UNION", "EXCEPT", "INTERSECT", "LIMIT", "RETURNING", "SET"
        };

        private static readonly HashSet<string> JoinWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "JOIN", "INNER", "LEFT", "RIGHT", "FULL", "OUTER", "CROSS", "ON", "NATURAL"
        };

        private sealed class Source
        {
            public string Qualifier;
            public Dictionary<string, string> Columns;
        }

        private static void JoinScope(List<Tok> t, ITSqlContext ctx)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Is("FROM"))
                {
                    FromClause(t, i + 1, ctx);
                }
            }
        }

        private static void FromClause(List<Tok> t, int s, ITSqlContext ctx)
        {
            int e = TSqlTokens.End(t, s, x => x.K == TK.Word && FromEnd.Contains(x.T));
            List<Source> all = new List<Source>();
            List<int[]> ons = new List<int[]>();
            List<int> onScope = new List<int>();
            int i = s;
            while (i < e)
            {
                // a table or derived table, and its alias
                Source src = new Source();
                if (t[i].IsOp("("))
                {
                    i = TSqlTokens.Close(t, i) + 1;
                }
                else if (t[i].IsName)
                {
                    src.Qualifier = t[i].Name;
                    src.Columns = ctx.Columns(t[i].Name);
                    i++;
                    while (i + 1 < e && t[i].IsOp(".") && t[i + 1].IsName)
                    {
                        i += 2;
                    }
                    if (i < e && t[i].IsOp("("))
                    {
                        // a table-valued function (json_each …)
                        src.Columns = null;
                        i = TSqlTokens.Close(t, i) + 1;
                    }
                }
                else
                {
                    return;
                }
                if (i < e && t[i].Is("AS"))
                {
                    i++;
                }
                if (i < e && t[i].IsName && !JoinWords.Contains(t[i].T) && !Keywords.Contains(t[i].T))
                {
                    src.Qualifier = t[i].Name;
                    i++;
                }
                all.Add(src);
                // up to the next table: an ON condition, or a comma / join keyword
                while (i < e && (t[i].IsOp(",") || (t[i].K == TK.Word && JoinWords.Contains(t[i].T) && !t[i].Is("ON"))))
                {
                    i++;
                }
                if (i < e && t[i].Is("ON"))
                {
                    int c = i + 1;
                    int d = 0;
                    while (c < e)
                    {
                        if (t[c].IsOp("("))
                        {
                            d++;
                        }
                        else if (t[c].IsOp(")"))
                        {
                            d--;
                        }
                        else if (d == 0 && (t[c].IsOp(",") || (t[c].K == TK.Word && JoinWords.Contains(t[c].T) && !t[c].Is("ON"))))
                        {
                            break;
                        }
                        c++;
                    }
                    ons.Add(new[] { i + 1, c });
                    onScope.Add(all.Count);
                    i = c;
                    while (i < e && (t[i].IsOp(",") || (t[i].K == TK.Word && JoinWords.Contains(t[i].T) && !t[i].Is("ON"))))
                    {
                        i++;
                    }
                }
            }
            for (int k = 0; k < ons.Count; k++)
            {
                Qualify(t, ons[k][0], ons[k][1], all, onScope[k]);
            }
        }

        private static void Qualify(List<Tok> t, int s, int e, List<Source> all, int inScope)
        {
            for (int i = 0; i < inScope; i++)
            {
                if (all[i].Columns == null || all[i].Qualifier == null)
                {
                    // While a derived table, a table-valued function or a table with no known
                    // column set is among the sources joined so far, this stub leaves every bare
                    // name in the ON condition as written. SQLite may then report such a name as
                    // ambiguous where SQL Server would resolve it.
                    return;
                }
            }
            for (int j = s; j < e; j++)
            {
                if (t[j].IsOp("(") && j + 1 < e && t[j + 1].Is("SELECT"))
                {
                    j = TSqlTokens.Close(t, j);
                    continue;
                }
                Tok tk = t[j];
                if (!tk.IsName || Keywords.Contains(tk.T) || (j > 0 && t[j - 1].IsOp(".")) ||
                    (j + 1 < t.Count && (t[j + 1].IsOp(".") || t[j + 1].IsOp("("))))
                {
                    continue;
                }
                Source owner = null;
                int owners = 0;
                for (int i = 0; i < inScope; i++)
                {
                    if (all[i].Columns.ContainsKey(tk.Name))
                    {
                        owner = all[i];
                        owners++;
                    }
                }
                bool elsewhere = false;
                for (int i = inScope; i < all.Count; i++)
                {
                    elsewhere |= all[i].Columns == null || all[i].Columns.ContainsKey(tk.Name);
                }
                if (owners == 1 && elsewhere)
                {
                    t.Insert(j, new Tok(TK.Op, "."));
                    t.Insert(j, new Tok(TK.Ident, "[" + owner.Qualifier.Replace("]", "]]") + "]"));
                    j += 2;
                    e += 2;
                }
            }
        }
    }
}

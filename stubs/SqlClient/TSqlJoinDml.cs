// Stands in for SQL Server's client (System.Data.SqlClient) over SQLite (Mono.Data.Sqlite):
// T-SQL's UPDATE … FROM … JOIN and DELETE … FROM … JOIN in the forms SQLite takes:
//   UPDATE A SET … FROM T A INNER JOIN B ON c WHERE w  →  UPDATE T AS A SET … FROM B WHERE (c) AND (w)
//   DELETE A FROM T A INNER JOIN B ON c WHERE w        →  DELETE FROM T WHERE rowid IN (SELECT A.rowid FROM T A … WHERE w)
using System.Collections.Generic;

namespace System.Data.SqlClient
{
    internal static partial class TSqlTranslator
    {
        private static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The first source of a FROM list at s: its table name, alias, and where it ends.</summary>
        private static bool FirstSource(List<Tok> t, int s, int e, out string table, out string alias, out int end)
        {
            table = alias = null;
            end = s;
            if (s >= e || !t[s].IsName)
            {
                return false;
            }
            table = t[s].Name;
            int i = s + 1;
            if (i < e && t[i].Is("AS"))
            {
                i++;
            }
            if (i < e && t[i].IsName && !Keywords.Contains(t[i].T) && !JoinWords.Contains(t[i].T))
            {
                alias = t[i].Name;
                i++;
            }
            end = i;
            return true;
        }

        private static void JoinDml(List<Tok> t, string original)
        {
            if (t.Count < 4)
            {
                return;
            }
            if (t[0].Is("UPDATE"))
            {
                UpdateFrom(t, original);
            }
            else if (t[0].Is("DELETE"))
            {
                DeleteFrom(t, original);
            }
        }

        private static void UpdateFrom(List<Tok> t, string original)
        {
            if (!t[1].IsName || !t[2].Is("SET"))
            {
                return;
            }
            string target = t[1].Name;
            int from = TSqlTokens.Find(t, 3, t.Count, x => x.Is("FROM"));
            if (from < 0)
            {
                return;
            }
            int where = TSqlTokens.Find(t, from + 1, t.Count, x => x.Is("WHERE") || x.Is("RETURNING"));
            int fromEnd = where < 0 ? t.Count : where;
            string table, alias;
            int end;
            if (!FirstSource(t, from + 1, fromEnd, out table, out alias, out end))
            {
                return;
            }
            bool first = Same(target, alias ?? table) || (alias == null && Same(target, table));
            if (!first)
            {
                // the target is not in the FROM list (SQLite's form already), or not its first table
                if (TSqlTokens.Find(t, from + 1, fromEnd, x => x.IsName && (Same(x.Name, target))) >= 0)
                {
                    // SQL Server accepts an UPDATE whose target alias names a later table of the
                    // FROM list. This stub stops with an error when the target appears anywhere in
                    // that list but not first. When the target is not in the list at all, it
                    // leaves the statement as written.
                    throw NotMapped("UPDATE whose target is not the first table of its FROM", original);
                }
                return;
            }
            List<Tok> rest;
            List<Tok> condition = null;
            if (end == fromEnd)
            {
                rest = null;
            }
            else if (t[end].IsOp(","))
            {
                rest = t.GetRange(end + 1, fromEnd - end - 1);
            }
            else
            {
                int j = end;
                if (t[j].Is("INNER"))
                {
                    j++;
                }
                if (!t[j].Is("JOIN"))
                {
                    // SQL Server runs UPDATE … FROM with a LEFT, RIGHT, FULL or CROSS join right
                    // after the target. Here, anything after the first source other than a comma
                    // or an INNER JOIN stops translation with an error.
                    throw NotMapped("UPDATE … FROM with an outer join on its target", original);
                }
                int on = TSqlTokens.Find(t, j + 1, fromEnd, x => x.Is("ON"));
                if (on < 0)
                {
                    throw NotMapped("UPDATE … FROM join without ON", original);
                }
                int condEnd = TSqlTokens.Find(t, on + 1, fromEnd, x => x.IsOp(",") || x.Is("JOIN") || x.Is("INNER") || x.Is("LEFT") ||
                                                                        x.Is("RIGHT") || x.Is("FULL") || x.Is("CROSS"));
                if (condEnd < 0)
                {
                    condEnd = fromEnd;
                }
                rest = t.GetRange(j + 1, on - j - 1);
                condition = t.GetRange(on + 1, condEnd - on - 1);
                if (condEnd < fromEnd)
                {
                    rest.AddRange(t.GetRange(condEnd, fromEnd - condEnd));
                }
            }
            List<Tok> o = new List<Tok> { t[0], new Tok(TK.Ident, Quote(table)) };
            if (alias != null)
            {
                o.Add(new Tok(TK.Word, "AS"));
                o.Add(new Tok(TK.Ident, Quote(alias)));
            }
            // SET a.col = … : SQLite names the target's columns bare
            List<Tok> set = t.GetRange(2, from - 2);
            for (int k = 1; k + 2 < set.Count; k++)
            {
                bool itemStart = set[k - 1].Is("SET") || set[k - 1].IsOp(",");
                if (itemStart && set[k].IsName && set[k + 1].IsOp(".") && set[k + 2].IsName &&
                    (Same(set[k].Name, target) || Same(set[k].Name, table)))
                {
                    set.RemoveRange(k, 2);
                }
            }
            o.AddRange(set);
            if (rest != null && rest.Count > 0)
            {
                o.Add(new Tok(TK.Word, "FROM"));
                o.AddRange(rest);
            }
            List<Tok> whereClause = where < 0 ? new List<Tok>() : t.GetRange(where, t.Count - where);
            if (condition != null)
            {
                List<Tok> w = W("WHERE", "(");
                w.AddRange(condition);
                w.Add(new Tok(TK.Op, ")"));
                if (whereClause.Count > 0 && whereClause[0].Is("WHERE"))
                {
                    int ret = TSqlTokens.Find(whereClause, 1, whereClause.Count, x => x.Is("RETURNING"));
                    int we = ret < 0 ? whereClause.Count : ret;
                    w.AddRange(W("AND", "("));
                    w.AddRange(whereClause.GetRange(1, we - 1));
                    w.Add(new Tok(TK.Op, ")"));
                    w.AddRange(whereClause.GetRange(we, whereClause.Count - we));
                }
                else
                {
                    w.AddRange(whereClause);
                }
                whereClause = w;
            }
            o.AddRange(whereClause);
            t.Clear();
            t.AddRange(o);
        }

        private static void DeleteFrom(List<Tok> t, string original)
        {
            int k = 1;
            if (t[k].Is("FROM"))
            {
                k++;
            }
            if (!(k + 1 < t.Count && t[k].IsName && t[k + 1].Is("FROM")))
            {
                return;
            }
            string target = t[k].Name;
            int from = k + 1;
            int where = TSqlTokens.Find(t, from + 1, t.Count, x => x.Is("WHERE"));
            int fromEnd = where < 0 ? t.Count : where;
            string table = target;
            for (int i = from + 1; i + 1 < fromEnd; i++)
            {
                // "Table Alias" / "Table AS Alias" naming the target
                int a = t[i + 1].Is("AS") ? i + 2 : i + 1;
                if (t[i].IsName && a < fromEnd && t[a].IsName && Same(t[a].Name, target) && !(i > 0 && t[i - 1].IsOp(".")))
                {
                    table = t[i].Name;
                    break;
                }
            }
            List<Tok> o = W("DELETE", "FROM");
            o.Add(new Tok(TK.Ident, Quote(table)));
            o.AddRange(W("WHERE", "rowid", "IN", "(", "SELECT"));
            o.Add(new Tok(TK.Ident, Quote(target)));
            o.AddRange(W(".", "rowid"));
            o.AddRange(t.GetRange(from, t.Count - from));
            o.Add(new Tok(TK.Op, ")"));
            t.Clear();
            t.AddRange(o);
        }
    }
}

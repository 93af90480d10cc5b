// Stands in for SQL Server's client (System.Data.SqlClient) over SQLite (Mono.Data.Sqlite):
// the T-SQL tokenizer and statement splitter the translator works on.
using System.Collections.Generic;
using System.Text;

namespace System.Data.SqlClient
{
    internal enum TK
    {
        Word,   // identifier or keyword
        Ident,  // [bracketed] or "quoted" identifier
        Str,    // 'string' (an N prefix is dropped)
        Num,    // number or 0x binary literal
        Param,  // @name
        Var,    // @@name
        Op      // punctuation and operators
    }

    internal sealed class Tok
    {
        public TK K;
        public string T;
        /// <summary>Set on a '+' that joins text operands: it is written as '||'.</summary>
        public bool Concat;

        public Tok(TK k, string t)
        {
            K = k;
            T = t;
        }

        public bool Is(string word)
        {
            return K == TK.Word && string.Equals(T, word, StringComparison.OrdinalIgnoreCase);
        }

        public bool IsOp(string op)
        {
            return K == TK.Op && T == op;
        }

        public bool IsName
        {
            get { return K == TK.Word || K == TK.Ident; }
        }

        /// <summary>The identifier without brackets or quotes.</summary>
        public string Name
        {
            get
            {
                if (K == TK.Ident)
                {
                    return T.Substring(1, T.Length - 2).Replace("]]", "]").Replace("\"\"", "\"");
                }
                if (K == TK.Str)
                {
                    return T.Substring(1, T.Length - 2).Replace("''", "'");
                }
                return T;
            }
        }

        public override string ToString()
        {
            return Concat ? "||" : T;
        }
    }

    internal static class TSqlTokens
    {
        public static List<Tok> Tokenize(string sql)
        {
            List<Tok> list = new List<Tok>();
            int i = 0;
            int n = sql.Length;
            while (i < n)
            {
                char c = sql[i];
                if (char.IsWhiteSpace(c))
                {
                    i++;
                    continue;
                }
                if (c == '-' && i + 1 < n && sql[i + 1] == '-')
                {
                    while (i < n && sql[i] != '\n')
                    {
                        i++;
                    }
                    continue;
                }
                if (c == '/' && i + 1 < n && sql[i + 1] == '*')
                {
                    int end = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? n : end + 2;
                    continue;
                }
                // An N prefix is dropped and a literal without one keeps every character, unlike
                // SQL Server, which converts a literal without N to the database code page.
                if ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\'')
                {
                    i++;
                    c = '\'';
                }
                if (c == '\'')
                {
                    int j = i + 1;
                    while (true)
                    {
                        if (j >= n)
                        {
                            throw new SqlException("Unclosed quotation mark", null);
                        }
                        if (sql[j] == '\'')
                        {
                            if (j + 1 < n && sql[j + 1] == '\'')
                            {
                                j += 2;
                                continue;
                            }
                            break;
                        }
                        j++;
                    }
                    list.Add(new Tok(TK.Str, sql.Substring(i, j - i + 1)));
                    i = j + 1;
                    continue;
                }
                // Double quotes always make an identifier here, unlike SQL Server, where they make
                // a string when QUOTED_IDENTIFIER is OFF.
                if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    int j = i + 1;
                    while (true)
                    {
                        if (j >= n)
                        {
                            throw new SqlException("Unclosed identifier", null);
                        }
                        if (sql[j] == close)
                        {
                            if (j + 1 < n && sql[j + 1] == close)
                            {
                                j += 2;
                                continue;
                            }
                            break;
                        }
                        j++;
                    }
                    string inner = sql.Substring(i + 1, j - i - 1);
                    if (c == '"')
                    {
                        inner = inner.Replace("\"\"", "\"");
                    }
                    list.Add(new Tok(TK.Ident, "[" + inner.Replace("]", "]]") + "]"));
                    i = j + 1;
                    continue;
                }
                if (c == '0' && i + 1 < n && (sql[i + 1] == 'x' || sql[i + 1] == 'X'))
                {
                    int j = i + 2;
                    while (j < n && Uri.IsHexDigit(sql[j]))
                    {
                        j++;
                    }
                    string hex = sql.Substring(i + 2, j - i - 2);
                    if (hex.Length % 2 == 1)
                    {
                        hex = "0" + hex;
                    }
                    list.Add(new Tok(TK.Num, "X'" + hex + "'"));
                    i = j;
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
                {
                    int j = i;
                    while (j < n && (char.IsDigit(sql[j]) || sql[j] == '.'))
                    {
                        j++;
                    }
                    if (j < n && (sql[j] == 'e' || sql[j] == 'E') && j + 1 < n &&
                        (char.IsDigit(sql[j + 1]) || ((sql[j + 1] == '+' || sql[j + 1] == '-') && j + 2 < n && char.IsDigit(sql[j + 2]))))
                    {
                        j += 2;
                        while (j < n && char.IsDigit(sql[j]))
                        {
                            j++;
                        }
                    }
                    list.Add(new Tok(TK.Num, sql.Substring(i, j - i)));
                    i = j;
                    continue;
                }
                if (c == '@')
                {
                    int j = i + 1;
                    bool var = j < n && sql[j] == '@';
                    if (var)
                    {
                        j++;
                    }
                    while (j < n && IsWordChar(sql[j]))
                    {
                        j++;
                    }
                    list.Add(new Tok(var ? TK.Var : TK.Param, sql.Substring(i, j - i)));
                    i = j;
                    continue;
                }
                if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    int j = i;
                    while (j < n && IsWordChar(sql[j]))
                    {
                        j++;
                    }
                    list.Add(new Tok(TK.Word, sql.Substring(i, j - i)));
                    i = j;
                    continue;
                }
                if (i + 1 < n)
                {
                    string two = sql.Substring(i, 2);
                    if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "||" || two == "!<" || two == "!>")
                    {
                        list.Add(new Tok(TK.Op, two == "!<" ? ">=" : two == "!>" ? "<=" : two));
                        i += 2;
                        continue;
                    }
                }
                list.Add(new Tok(TK.Op, c.ToString()));
                i++;
            }
            return list;
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$';
        }

        /// <summary>The index of the ')' matching the '(' at open.</summary>
        public static int Close(List<Tok> t, int open)
        {
            int depth = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].IsOp("("))
                {
                    depth++;
                }
                else if (t[i].IsOp(")"))
                {
                    depth--;
                    if (depth == 0)
                    {
                        return i;
                    }
                }
            }
            throw new SqlException("Unbalanced parentheses", null);
        }

        /// <summary>The first index in [s, e) outside parentheses whose token matches, or -1.</summary>
        public static int Find(List<Tok> t, int s, int e, Func<Tok, bool> match)
        {
            int depth = 0;
            for (int i = s; i < e; i++)
            {
                if (t[i].IsOp("("))
                {
                    depth++;
                }
                else if (t[i].IsOp(")"))
                {
                    depth--;
                }
                else if (depth == 0 && match(t[i]))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>As Find, the last such index.</summary>
        public static int FindLast(List<Tok> t, int s, int e, Func<Tok, bool> match)
        {
            int found = -1;
            int at = s;
            while (at < e && (at = Find(t, at, e, match)) >= 0)
            {
                found = at;
                at++;
            }
            return found;
        }

        /// <summary>
        /// Where the clause or query starting at s ends: at the first token outside parentheses that
        /// stop matches, at the ')' closing the group it stands in, or at the end.
        /// </summary>
        public static int End(List<Tok> t, int s, Func<Tok, bool> stop)
        {
            int depth = 0;
            for (int j = s; j < t.Count; j++)
            {
                if (t[j].IsOp("("))
                {
                    depth++;
                }
                else if (t[j].IsOp(")"))
                {
                    if (depth == 0)
                    {
                        return j;
                    }
                    depth--;
                }
                else if (depth == 0 && stop(t[j]))
                {
                    return j;
                }
            }
            return t.Count;
        }

        /// <summary>Splits [s, e) at the commas outside parentheses.</summary>
        public static List<int[]> SplitCommas(List<Tok> t, int s, int e)
        {
            List<int[]> parts = new List<int[]>();
            int depth = 0;
            int start = s;
            for (int i = s; i < e; i++)
            {
                if (t[i].IsOp("("))
                {
                    depth++;
                }
                else if (t[i].IsOp(")"))
                {
                    depth--;
                }
                else if (depth == 0 && t[i].IsOp(","))
                {
                    parts.Add(new[] { start, i });
                    start = i + 1;
                }
            }
            parts.Add(new[] { start, e });
            return parts;
        }

        public static string Text(List<Tok> t)
        {
            return Text(t, 0, t.Count);
        }

        public static string Text(List<Tok> t, int s, int e)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = s; i < e; i++)
            {
                if (i > s)
                {
                    sb.Append(' ');
                }
                sb.Append(t[i].ToString());
            }
            return sb.ToString();
        }

        /// <summary>
        /// Splits a batch into statements: at ';' and where a new statement begins without one, as
        /// T-SQL allows ("INSERT … VALUES (…) SELECT SCOPE_IDENTITY()").
        /// </summary>
        public static List<List<Tok>> Split(List<Tok> tokens)
        {
            List<List<Tok>> result = new List<List<Tok>>();
            List<Tok> cur = new List<Tok>();
            int depth = 0;
            bool sawSelect = false;
            bool sawValues = false;
            bool inBlock = false;
            for (int i = 0; i < tokens.Count; i++)
            {
                Tok tk = tokens[i];
                if (tk.IsOp("("))
                {
                    depth++;
                }
                else if (tk.IsOp(")"))
                {
                    depth--;
                }
                if (depth == 0 && tk.IsOp(";") && !inBlock)
                {
                    if (cur.Count > 0)
                    {
                        result.Add(cur);
                    }
                    cur = new List<Tok>();
                    sawSelect = sawValues = false;
                    continue;
                }
                if (depth == 0 && cur.Count > 0 && tk.K == TK.Word && !inBlock)
                {
                    string first = cur[0].T.ToUpperInvariant();
                    bool dml = first == "SELECT" || first == "INSERT" || first == "UPDATE" || first == "DELETE";
                    bool split = false;
                    string w = tk.T.ToUpperInvariant();
                    if (dml && (w == "INSERT" || w == "UPDATE" || w == "DELETE" || w == "DECLARE" || w == "IF" ||
                                w == "TRUNCATE" || w == "CREATE" || w == "DROP" || w == "ALTER" || w == "EXEC" || w == "EXECUTE"))
                    {
                        Tok prev = cur[cur.Count - 1];
                        // "ON DELETE CASCADE" and the like do not occur at depth 0 in DML.
                        split = !(prev.Is("ON") || prev.Is("FOR"));
                    }
                    else if (dml && w == "SET" && first != "UPDATE")
                    {
                        split = true;
                    }
                    else if (dml && w == "SELECT")
                    {
                        Tok prev = cur[cur.Count - 1];
                        bool setOp = prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT");
                        if (first == "UPDATE" || first == "DELETE")
                        {
                            split = true;
                        }
                        else if (first == "INSERT")
                        {
                            split = sawValues || (sawSelect && !setOp);
                        }
                        else
                        {
                            split = sawSelect && !setOp;
                        }
                    }
                    else if (!dml && (first == "SET" || first == "PRINT") && cur.Count > 1 &&
                             (w == "SELECT" || w == "INSERT" || w == "UPDATE" || w == "DELETE" || w == "SET" || w == "CREATE"))
                    {
                        split = true;
                    }
                    if (split)
                    {
                        result.Add(cur);
                        cur = new List<Tok>();
                        sawSelect = sawValues = false;
                    }
                }
                if (depth == 0 && tk.Is("SELECT"))
                {
                    sawSelect = true;
                }
                if (depth == 0 && tk.Is("VALUES"))
                {
                    sawValues = true;
                }
                // A trigger body: BEGIN … END holds its own ';'.
                if (cur.Count > 0 && cur[0].Is("CREATE") && tk.Is("BEGIN"))
                {
                    inBlock = true;
                }
                else if (inBlock && tk.Is("END"))
                {
                    inBlock = false;
                }
                cur.Add(tk);
            }
            if (cur.Count > 0)
            {
                result.Add(cur);
            }
            return result;
        }
    }
}

/*
 * Builds one parameterized SELECT from a list view and runs it against the store database named by
 * DbRms.Session.ConnectionString, filling a DataSet table named after the view's table. Each
 * public fill goes through Fill, which calls BuildSelect. BuildSelect strips SELECT and DISTINCT
 * from the query text, appends the join, collects WHERE parts from the query's filters, the system
 * and user filter conditions and an optional key condition, then adds TOP and ORDER BY. All
 * parameters gather in one list, and Param names each new one from that list's count. Text
 * scanners (TopLevelIndex, ResultColumn, MainAlias) read the select text while skipping quotes,
 * brackets and parentheses. GetList separately reads lookup tables into recLookup arrays.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

namespace GlobalRMS
{
    /// <summary>
    /// Runs the lists: turns an rrTableView (query, system and user filters, sort, record limit)
    /// into one SELECT with parameters and fills the grid's DataSet; fills the value lists of the
    /// filter dialogs.
    /// </summary>
    public class DbSelect
    {
        /// <summary>Fills the view's rows into ds, in the table named after the view's table.</summary>
        public void FillList(DataSet ds, rrTableView view)
        {
            // With no extra condition, Fill passes withLimit true, so the view's record limit can
            // apply.
            Fill(ds, view, null, null);
        }

        /// <summary>Fills the one row whose key is id (a refreshed copy after an edit).</summary>
        public void FillListByID(DataSet ds, rrTableView view, int id)
        {
            // The key condition goes in as extraWhere, so no TOP is added. For a select item
            // "A.RECID as ID" and key "ID", the condition reads "A.RECID = @RecordID".
            Fill(ds, view, KeyExpression(view, view.Table.Key) + " = @RecordID", new SqlParameter("@RecordID", id));
        }

        /// <summary>
        /// Fills the rows matching one "flag:column:valueType:value" entry (valueType 1: a number,
        /// otherwise text), for example "1:ID:1:42" or "1:AccountNumber:2:C100".
        /// </summary>
        public void FillListByKeyColumn(DataSet ds, rrTableView view, string keyParam)
        {
            // A count of 4 keeps further colons inside the value, so "1:Code:2:A:B" gives the
            // value "A:B". A null keyParam splits into one part and throws.
            string[] parts = (keyParam ?? string.Empty).Split(new[] { ':' }, 4);
            if (parts.Length < 4) throw new ArgumentException("Expected flag:column:valueType:value.", "keyParam");
            // The flag in parts[0] is never read. With type "1", a value that is not a whole
            // number makes Convert throw.
            object value = parts[2].Trim() == "1" ? (object)Convert.ToInt64(parts[3], CultureInfo.InvariantCulture) : parts[3];
            // The column is resolved through KeyExpression, and as with FillListByID no record
            // limit applies.
            Fill(ds, view, KeyExpression(view, parts[1]) + " = @KeyValue", new SqlParameter("@KeyValue", value));
        }

        /// <summary>As FillList; returns the statement that was run.</summary>
        public string FillListNew(DataSet ds, rrTableView view)
        {
            // The returned text holds only parameter names such as @fs0, never their values.
            return Fill(ds, view, null, null);
        }

        /// <summary>The rows of a lookup table (ID, code, name) or the distinct values of one field.</summary>
        public recLookup[] GetList(rrTable table)
        {
            // A null table gives null rather than an empty array.
            if (table == null) return null;
            List<recLookup> list = new List<recLookup>();
            string sql;
            if (table.DistinctField)
            {
                // Distinct mode reads only CodeColumn, drops NULL and empty values and sorts by
                // the value itself.
                string f = Bracket(table.CodeColumn);
                sql = "SELECT DISTINCT " + f + " AS Code FROM " + Bracket(table.Name) + " WHERE " + f + " IS NOT NULL AND " + f +
                      " <> '' ORDER BY " + f;
            }
            else
            {
                // The aliases ID, Code and Name are the column names the loop below reads.
                sql = "SELECT " + Bracket(table.Key) + " AS ID, " + Bracket(table.CodeColumn) + " AS Code, " + Bracket(table.NameColumn) +
                      " AS Name FROM " + Bracket(table.Name) + " ORDER BY " + Bracket(table.CodeColumn);
            }
            // The names are inserted through Bracket, which leaves names that are already
            // bracketed, dotted or contain '(' unchanged.
            DataTable dt = new DataTable(table.Name);
            using (SqlConnection cn = new SqlConnection(DbRms.Session.ConnectionString))
            {
                cn.Open();
                using (SqlCommand cmd = new SqlCommand(sql, cn))
                {
                    new SqlDataAdapter(cmd).Fill(dt);
                }
            }
            // n numbers the distinct values 1, 2, 3… in the order the query returns them, because
            // that query has no key column.
            int n = 0;
            foreach (DataRow r in dt.Rows)
            {
                recLookup rec = new recLookup();
                rec.Code = Convert.ToString(r["Code"], CultureInfo.CurrentCulture);
                if (table.DistinctField)
                {
                    // For values "A" and "B", the records get IDs 1 and 2, and Name copies Code.
                    rec.ID = ++n;
                    rec.Name = rec.Code;
                }
                else
                {
                    // A NULL key becomes 0.
                    rec.ID = r["ID"] == DBNull.Value ? 0 : Convert.ToInt32(r["ID"], CultureInfo.InvariantCulture);
                    rec.Name = Convert.ToString(r["Name"], CultureInfo.CurrentCulture);
                }
                // In both modes Tag holds the code.
                rec.Tag = rec.Code;
                list.Add(rec);
            }
            return list.ToArray();
        }

        /// <summary>
        /// Fill is the shared path of every list fill; it opens and disposes its own connection per
        /// call.
        /// </summary>
        private static string Fill(DataSet ds, rrTableView view, string extraWhere, SqlParameter extraParam)
        {
            if (ds == null) throw new ArgumentNullException("ds");
            if (view == null) throw new ArgumentNullException("view");
            List<SqlParameter> ps = new List<SqlParameter>();
            if (extraParam != null) ps.Add(extraParam);
            // Only a fill without an extra condition may get TOP, so fetching by key always
            // reaches the row even when it lies beyond the limit.
            string sql = BuildSelect(view, extraWhere, ps, extraWhere == null);
            using (SqlConnection cn = new SqlConnection(DbRms.Session.ConnectionString))
            {
                cn.Open();
                using (SqlCommand cmd = new SqlCommand(sql, cn))
                {
                    // The extra parameter is first in ps, so the generated filter parameters start
                    // at @fs1 or @fu1 instead of index 0.
                    foreach (SqlParameter p in ps) cmd.Parameters.Add(p);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    // If ds already has this table, the rows are added to it. Where the table has
                    // a primary key, the adapter updates a row with the same key instead of adding
                    // a duplicate.
                    da.Fill(ds, view.Table.Name);
                }
            }
            // The SQL text is returned after the connection has been disposed.
            return sql;
        }

        /// <summary>
        /// SELECT [TOP n] select-list FROM … [join] WHERE fixed filters AND system filters AND user
        /// filters [AND extra] ORDER BY the applied order or the sort column. Values go into ps.
        /// </summary>
        internal static string BuildSelect(rrTableView view, string extraWhere, List<SqlParameter> ps, bool withLimit)
        {
            rrQuery q = view.Query;
            string body = (q.Select ?? string.Empty).Trim();
            // Removing the leading keyword lets DISTINCT and TOP be placed correctly. "SELECT
            // DISTINCT A.Code FROM Item A" with a limit of 500 becomes "SELECT DISTINCT TOP 500
            // A.Code FROM Item A".
            if (body.StartsWith("SELECT ", StringComparison.OrdinalIgnoreCase)) body = body.Substring(7).TrimStart();
            string distinct = string.Empty;
            if (body.StartsWith("DISTINCT ", StringComparison.OrdinalIgnoreCase))
            {
                distinct = "DISTINCT ";
                body = body.Substring(9).TrimStart();
            }
            // The join text is placed after the whole body, which includes its FROM clause.
            if (!string.IsNullOrEmpty(q.Join)) body = body + " " + q.Join.Trim();

            List<string> where = new List<string>();
            // The parentheses stop an OR inside the query's own filters from binding with the
            // conditions ANDed after it. Text that is only whitespace is skipped.
            if (!string.IsNullOrEmpty(q.Filters) && q.Filters.Trim().Length > 0) where.Add("(" + q.Filters.Trim() + ")");
            // The prefix only marks where a parameter came from. Uniqueness comes from the running
            // count, so with one extra parameter the first system condition uses @fs1.
            string syst = Conditions(view.SystFilters, ps, "s");
            if (syst.Length > 0) where.Add(syst);
            string user = Conditions(view.UserFilters, ps, "u");
            if (user.Length > 0) where.Add(user);
            if (!string.IsNullOrEmpty(extraWhere)) where.Add(extraWhere);

            StringBuilder sql = new StringBuilder("SELECT ");
            sql.Append(distinct);
            // All three conditions must hold for TOP: the caller allows it, the view has WithLimit
            // set, and MaxRecords is positive. Zero or a negative MaxRecords means no limit.
            if (withLimit && view.WithLimit && view.MaxRecords > 0)
                sql.Append("TOP ").Append(view.MaxRecords.ToString(CultureInfo.InvariantCulture)).Append(' ');
            sql.Append(body);
            if (where.Count > 0)
            {
                // If the body already has its own top-level WHERE, the new conditions are joined
                // to it with AND. A WHERE inside parentheses, such as one in a subquery, does not
                // count.
                sql.Append(TopLevelIndex(body, "WHERE") >= 0 ? " AND " : " WHERE ");
                sql.Append(string.Join(" AND ", where.ToArray()));
            }
            // An ORDER BY written in the query wins, and the view's sort is added only when there
            // is none at top level.
            if (TopLevelIndex(body, "ORDER BY") < 0)
            {
                string order = OrderBy(view);
                if (order.Length > 0) sql.Append(" ORDER BY ").Append(order);
            }
            return sql.ToString();
        }

        private static string OrderBy(rrTableView view)
        {
            // A non-null SortOrder replaces SortColumn, even when it is empty. An empty SortOrder
            // gives an empty string, so no ORDER BY is added.
            rrQueryOrderEntry[] order = view.SortOrder;
            if (order != null)
            {
                List<string> parts = new List<string>();
                foreach (rrQueryOrderEntry e in order)
                {
                    // For the select "A.Code, A.Name AS Title", a descending entry on Title gives
                    // "2 DESC". A column that is not found is sorted by its bracketed name.
                    int pos = ResultColumnPosition(view.Query.Select, e.Column);
                    parts.Add((pos > 0 ? pos.ToString(CultureInfo.InvariantCulture) : Bracket(e.Column)) + (e.Descending ? " DESC" : " ASC"));
                }
                return string.Join(", ", parts.ToArray());
            }
            string sort = view.SortColumn;
            if (string.IsNullOrEmpty(sort)) return string.Empty;
            // Names containing '.', '(' or ',' are treated as finished ORDER BY text and returned
            // unchanged.
            if (sort.IndexOf('.') < 0 && sort.IndexOf('(') < 0 && sort.IndexOf(',') < 0)
            {
                // A bare result-column name is sorted by its position, which every engine reads
                // the same way even when joined tables share the column name.
                int pos = ResultColumnPosition(view.Query.Select, sort);
                if (pos > 0) return pos.ToString(CultureInfo.InvariantCulture);
            }
            // A bare name that is not in the select list is returned without brackets.
            return sort;
        }

        /// <summary>
        /// The 1-based position in the select list of the result column named column (its alias,
        /// or the last part of a column reference), or 0 when not found (for example behind "A.*").
        /// </summary>
        internal static int ResultColumnPosition(string select, string column)
        {
            string expression;
            return ResultColumn(select, column, out expression);
        }

        /// <summary>As ResultColumnPosition; expression gets the item's SQL expression (without its alias).</summary>
        private static int ResultColumn(string select, string column, out string expression)
        {
            expression = null;
            if (string.IsNullOrEmpty(select) || string.IsNullOrEmpty(column)) return 0;
            string body = select.Trim();
            if (body.StartsWith("SELECT ", StringComparison.OrdinalIgnoreCase)) body = body.Substring(7).TrimStart();
            if (body.StartsWith("DISTINCT ", StringComparison.OrdinalIgnoreCase)) body = body.Substring(9).TrimStart();
            int from = TopLevelIndex(body, "FROM");
            // Only the text before the top-level FROM is the select list.
            if (from >= 0) body = body.Substring(0, from);
            string wanted = Unquote(column);
            List<string> items = new List<string>();
            int depth = 0, start = 0;
            char quote = '\0';
            // The loop splits only on commas outside parentheses, quotes and brackets. "A.ID,
            // ISNULL(A.Qty, 0) AS Qty, [B,C]" gives three items.
            for (int i = 0; i < body.Length; i++)
            {
                char ch = body[i];
                // Inside a quoted span, every character up to the closing mark is skipped; for '['
                // the closing mark is ']'.
                if (quote != '\0') { if (ch == quote) quote = '\0'; continue; }
                if (ch == '\'' || ch == '"') quote = ch;
                else if (ch == '[') quote = ']';
                else if (ch == '(') depth++;
                else if (ch == ')') depth--;
                else if (ch == ',' && depth == 0) { items.Add(body.Substring(start, i - start)); start = i + 1; }
            }
            items.Add(body.Substring(start));
            for (int n = 0; n < items.Count; n++)
            {
                string item = items[n].Trim();
                int asPos = -1;
                // The loop walks to the last top-level AS. In "CAST(A.Qty AS int) AS Qty", the
                // inner AS is skipped because it sits inside parentheses.
                for (int k = TopLevelIndex(item, "AS"); k >= 0; )
                {
                    asPos = k;
                    int next = TopLevelIndex(item.Substring(k + 2), "AS");
                    k = next < 0 ? -1 : k + 2 + next;
                }
                string name;
                if (asPos >= 0) name = item.Substring(asPos + 2);
                else
                {
                    // Without AS, the name is the text after the last space or dot, so "A.Code"
                    // gives "Code". "A.*" gives "*", which never matches.
                    int sp = Math.Max(item.LastIndexOf(' '), item.LastIndexOf('.'));
                    name = sp >= 0 ? item.Substring(sp + 1) : item;
                }
                // Both names are compared without case, after brackets and quotes are removed.
                if (string.Equals(Unquote(name), wanted, StringComparison.OrdinalIgnoreCase))
                {
                    // For an aliased item the expression is the text before AS; otherwise it is
                    // the whole item.
                    expression = asPos >= 0 ? item.Substring(0, asPos).Trim() : item;
                    return n + 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// "[A].[Code]" becomes "Code". A name ending in a quote keeps its dot, so a quoted alias
        /// that contains a dot stays whole.
        /// </summary>
        private static string Unquote(string name)
        {
            name = name.Trim();
            int dot = name.LastIndexOf('.');
            if (dot >= 0 && !name.EndsWith("'") && !name.EndsWith("\"")) name = name.Substring(dot + 1);
            return name.Trim().Trim('[', ']', '\'', '"').Trim();
        }

        /// <summary>
        /// The conditions as one bracketed SQL condition: AND within a group, OR between groups
        /// (a condition with LogicalOr starts a group). Empty text when there are none.
        /// </summary>
        internal static string Conditions(rrFilterConditions filters, List<SqlParameter> ps, string prefix)
        {
            // An empty result makes BuildSelect add nothing for this filter set.
            if (filters == null || filters.Count == 0) return string.Empty;
            // The conditions a, b and c, with c marked LogicalOr, give "((a AND b) OR (c))". The
            // LogicalOr of the first condition has no effect.
            StringBuilder sb = new StringBuilder("((");
            for (int i = 0; i < filters.Count; i++)
            {
                rrFilterCondition c = filters[i];
                if (i > 0) sb.Append(c.LogicalOr ? ") OR (" : " AND ");
                sb.Append(Condition(c, ps, prefix));
            }
            sb.Append("))");
            return sb.ToString();
        }

        private static string Condition(rrFilterCondition c, List<SqlParameter> ps, string prefix)
        {
            // A condition without a column becomes always true, so the AND and OR grouping stays
            // valid.
            if (c.Column == null || string.IsNullOrEmpty(c.Column.Name)) return "1 = 1";
            // The column name goes into the SQL exactly as written, without brackets.
            string col = c.Column.Name;
            bool text = c.Column.IsText;
            object raw = c.Value;
            // A text lookup keeps the picked item's text in Value2 (Value is the list position).
            if (c.Column.Type == rrTableColumnType.Lookup && c.Column.SourceColumnType == typeof(string) && c.Value2 != null)
                raw = c.Value2;
            object v1 = SqlValue(c.Column, raw);
            object v2 = SqlValue(c.Column, c.Value2);
            string sql;
            switch (c.Operator)
            {
                case rrFilterComparisionOperator.empty:
                    // Text columns also count '' as empty.
                    sql = text ? "(" + col + " IS NULL OR " + col + " = '')" : col + " IS NULL";
                    break;
                case rrFilterComparisionOperator.betweenIncluded:
                    // On a Date column, the upper bound of a picked day becomes 23:59:59 of that
                    // day, so the whole day is included.
                    sql = col + " BETWEEN " + Param(ps, prefix, v1) + " AND " + Param(ps, prefix, EndOfDay(c.Column, v2));
                    break;
                case rrFilterComparisionOperator.like:
                    if (v1 is string)
                    {
                        string s = (string)v1;
                        // A value with no wildcard becomes a starts-with match: "C10" gives
                        // "C10%". A value that already contains % or _ is used as written.
                        if (s.IndexOf('%') < 0 && s.IndexOf('_') < 0) s = s + "%";
                        sql = col + " LIKE " + Param(ps, prefix, s);
                    }
                    else
                        sql = Compare(col, "=", v1, ps, prefix);
                    break;
                case rrFilterComparisionOperator.notEqual:
                    // An empty value means "has any value", not a comparison with NULL.
                    sql = v1 == DBNull.Value ? col + " IS NOT NULL" : Compare(col, "<>", v1, ps, prefix);
                    break;
                case rrFilterComparisionOperator.less:
                    sql = Compare(col, "<", v1, ps, prefix);
                    break;
                case rrFilterComparisionOperator.lessEqual:
                    // On a Date column, "<=" takes in the whole picked day.
                    sql = Compare(col, "<=", EndOfDay(c.Column, v1), ps, prefix);
                    break;
                case rrFilterComparisionOperator.grater:
                    // On a Date column, ">" compares with 23:59:59 of the picked day, so rows from
                    // that day itself are left out.
                    sql = Compare(col, ">", EndOfDay(c.Column, v1), ps, prefix);
                    break;
                case rrFilterComparisionOperator.graterEqual:
                    sql = Compare(col, ">=", v1, ps, prefix);
                    break;
                default:
                    // A date equality becomes a half-open range from midnight of the day up to the
                    // next midnight, so rows with a time of day still match.
                    if (v1 == DBNull.Value)
                        sql = text ? "(" + col + " IS NULL OR " + col + " = '')" : col + " IS NULL";
                    else if (c.Column.Type == rrTableColumnType.Date && v1 is DateTime)
                        sql = "(" + col + " >= " + Param(ps, prefix, ((DateTime)v1).Date) + " AND " + col + " < " +
                              Param(ps, prefix, ((DateTime)v1).Date.AddDays(1)) + ")";
                    else
                        sql = col + " = " + Param(ps, prefix, v1);
                    break;
            }
            // NOT wraps the finished condition, including any IS NULL form.
            return c.LogicalNot ? "NOT (" + sql + ")" : sql;
        }

        private static string Compare(string col, string op, object value, List<SqlParameter> ps, string prefix)
        {
            return col + " " + op + " " + Param(ps, prefix, value);
        }

        private static string Param(List<SqlParameter> ps, string prefix, object value)
        {
            // Names come from the list's count: with two parameters already in the list, prefix
            // "u" gives "@fu2".
            string name = "@f" + prefix + ps.Count.ToString(CultureInfo.InvariantCulture);
            ps.Add(new SqlParameter(name, value ?? DBNull.Value));
            return name;
        }

        /// <summary>The filter value as the database compares it: booleans as bits, text as text.</summary>
        private static object SqlValue(rrTableColumn col, object value)
        {
            // null and DBNull both become DBNull, which the operators test for their IS NULL
            // forms.
            if (value == null || value == DBNull.Value) return DBNull.Value;
            // bool and enum values are converted before the column type is looked at.
            if (value is bool) return (bool)value ? 1 : 0;
            if (value is Enum) return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            switch (col.Type)
            {
                case rrTableColumnType.Logical:
                case rrTableColumnType.Bit:
                case rrTableColumnType.Bool:
                    string s = value as string;
                    // For logical columns the strings "true" (in any case) and "1" give 1, and any
                    // other string gives 0. Non-strings give 1 when they are not zero.
                    if (s != null) return s.Equals("true", StringComparison.OrdinalIgnoreCase) || s == "1" ? 1 : 0;
                    return Convert.ToInt32(value, CultureInfo.InvariantCulture) != 0 ? 1 : 0;
                case rrTableColumnType.Date:
                case rrTableColumnType.DateTime:
                    // Date text is parsed in the current culture; text that cannot be parsed
                    // throws FormatException.
                    if (value is string) return DateTime.Parse((string)value, CultureInfo.CurrentCulture);
                    return value;
                default:
                    return value;
            }
        }

        /// <summary>For date columns the upper bound of a day includes the whole day.</summary>
        private static object EndOfDay(rrTableColumn col, object value)
        {
            // Only Date columns are widened; DateTime columns keep the exact time they were given.
            if (col.Type == rrTableColumnType.Date && value is DateTime)
                return ((DateTime)value).Date.AddDays(1).AddTicks(-TimeSpan.TicksPerSecond);
            return value;
        }

        /// <summary>
        /// The SQL expression of a result column for a WHERE: as written when it is qualified or an
        /// expression; else the select-list expression the column comes from ("A.RECID as ID" gives
        /// A.RECID); else the name qualified with the alias of the query's first table.
        /// </summary>
        internal static string KeyExpression(rrTableView view, string column)
        {
            // An empty key throws and names the list's table.
            if (string.IsNullOrEmpty(column)) throw new InvalidOperationException("The list " + view.Table.Name + " has no key column.");
            // Qualified names and expressions are used as given.
            if (column.IndexOf('.') >= 0 || column.IndexOf('(') >= 0) return column;
            string expression;
            // Only a source expression containing a dot is used, so a plain "RECID AS ID" falls
            // through to the alias rule below.
            if (ResultColumn(view.Query.Select, column, out expression) > 0 && !string.IsNullOrEmpty(expression)
                && expression.IndexOf('.') >= 0) return expression;
            // For "SELECT Code FROM Item I" and the column "ID", the result is "I.[ID]". Without a
            // FROM it is "[ID]".
            string alias = MainAlias(view.Query.Select);
            return alias == null ? Bracket(column) : alias + "." + Bracket(column);
        }

        /// <summary>The alias (or name) of the first table after the top-level FROM, or null.</summary>
        internal static string MainAlias(string select)
        {
            if (string.IsNullOrEmpty(select)) return null;
            int from = TopLevelIndex(select, "FROM");
            if (from < 0) return null;
            int i = from + 4;
            string rest = select.Substring(i).TrimStart();
            string table;
            int pos;
            // For a derived table, the scan skips to the matching ')'. Its name stays null, so
            // only an alias after it can be returned.
            if (rest.StartsWith("("))
            {
                int depth = 0;
                pos = 0;
                for (; pos < rest.Length; pos++)
                {
                    if (rest[pos] == '(') depth++;
                    else if (rest[pos] == ')' && --depth == 0) break;
                }
                table = null;
                pos++;
            }
            else
            {
                pos = 0;
                while (pos < rest.Length && !char.IsWhiteSpace(rest[pos]) && rest[pos] != ',') pos++;
                table = rest.Substring(0, pos);
            }
            string after = pos < rest.Length ? rest.Substring(pos).TrimStart() : string.Empty;
            string[] words = after.Split(new[] { ' ', '\t', '\r', '\n', ',' }, StringSplitOptions.RemoveEmptyEntries);
            int w = 0;
            // An optional AS before the alias is skipped.
            if (words.Length > 0 && words[0].Equals("AS", StringComparison.OrdinalIgnoreCase)) w = 1;
            // "FROM Item I INNER JOIN …" gives "I". "FROM Item WHERE …" gives "Item", because
            // WHERE is a keyword.
            if (words.Length > w && !IsKeyword(words[w])) return words[w];
            return table;
        }

        private static bool IsKeyword(string word)
        {
            // The comparison is case-insensitive through the invariant upper-case form.
            switch (word.ToUpperInvariant())
            {
                case "INNER":
                case "LEFT":
                case "RIGHT":
                case "FULL":
                case "OUTER":
                case "CROSS":
                case "JOIN":
                case "WHERE":
                case "ORDER":
                case "GROUP":
                case "ON":
                case "WITH":
                case "UNION":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>Position of a keyword outside brackets, quotes and parentheses, or -1.</summary>
        internal static int TopLevelIndex(string sql, string keyword)
        {
            int depth = 0;
            char quote = '\0';
            for (int i = 0; i < sql.Length; i++)
            {
                char ch = sql[i];
                if (quote != '\0')
                {
                    // A doubled quote inside a string closes the span and reopens it at once, so
                    // the scan stays inside the string.
                    if (ch == quote) quote = '\0';
                    continue;
                }
                if (ch == '\'' || ch == '"') { quote = ch; continue; }
                if (ch == '[') { quote = ']'; continue; }
                if (ch == '(') { depth++; continue; }
                if (ch == ')') { depth--; continue; }
                if (depth != 0) continue;
                // The match must start and end on a word boundary, so "FROM" is not found inside
                // "FROMDATE" or "@FROM".
                if ((i == 0 || !IsWordChar(sql[i - 1])) && string.Compare(sql, i, keyword, 0, keyword.Length, StringComparison.OrdinalIgnoreCase) == 0
                    && (i + keyword.Length >= sql.Length || !IsWordChar(sql[i + keyword.Length])))
                    return i;
            }
            return -1;
        }

        private static bool IsWordChar(char c)
        {
            // '@' and '#' count as word characters, so names of variables and temporary tables are
            // never split into keywords.
            return char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#';
        }

        private static string Bracket(string name)
        {
            // "Code" becomes "[Code]", while "A.Code", "[Code]" and "COUNT(*)" stay as they are.
            if (string.IsNullOrEmpty(name) || name.StartsWith("[") || name.IndexOf('.') >= 0 || name.IndexOf('(') >= 0) return name;
            return "[" + name + "]";
        }
    }
}

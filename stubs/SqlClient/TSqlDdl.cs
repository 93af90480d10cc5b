// Stands in for SQL Server's client (System.Data.SqlClient) over SQLite (Mono.Data.Sqlite):
// T-SQL DDL (CREATE/ALTER/DROP of tables, views, indexes) as SQLite takes it. The declared
// T-SQL type names are kept in the SQLite schema, so results come back in SQL Server's types.
using System.Collections.Generic;
using System.Linq;

namespace System.Data.SqlClient
{
    internal static partial class TSqlTranslator
    {
        private const string NowExpr = "strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime')";
        private const string GuidExpr = "(lower(hex(randomblob(4))) || '-' || lower(hex(randomblob(2))) || '-' || " +
            "lower(hex(randomblob(2))) || '-' || lower(hex(randomblob(2))) || '-' || lower(hex(randomblob(6))))";

        private static IEnumerable<TranslatedStatement> Ddl(List<Tok> t, string original, ITSqlContext ctx)
        {
            List<Tok> o = new List<Tok>();
            // drop dbo. prefixes and ON [PRIMARY] / TEXTIMAGE_ON … storage clauses
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].IsName && string.Equals(t[i].Name, "dbo", StringComparison.OrdinalIgnoreCase) && i + 1 < t.Count && t[i + 1].IsOp("."))
                {
                    i++;
                    continue;
                }
                if ((t[i].Is("ON") || t[i].Is("TEXTIMAGE_ON") || t[i].Is("FILESTREAM_ON")) && i + 1 < t.Count && t[i + 1].IsName &&
                    (string.Equals(t[i + 1].Name, "PRIMARY", StringComparison.OrdinalIgnoreCase) || t[i].Is("TEXTIMAGE_ON") || t[i].Is("FILESTREAM_ON")))
                {
                    i++;
                    continue;
                }
                if (t[i].Is("CLUSTERED") || t[i].Is("NONCLUSTERED"))
                {
                    continue;
                }
                o.Add(t[i]);
            }
            t = o;
            List<TranslatedStatement> result = new List<TranslatedStatement>();
            if (t.Count >= 3 && t[0].Is("CREATE") && t[1].Is("TABLE"))
            {
                result.AddRange(CreateTable(t, original));
            }
            else if (t.Count >= 3 && t[0].Is("CREATE") && (t[1].Is("VIEW") || (t[1].Is("OR") && t.Count > 3)))
            {
                int asAt = t.FindIndex(x => x.Is("AS"));
                // SQL Server accepts CREATE OR ALTER VIEW. Here any CREATE OR … statement is
                // refused as not mapped.
                if (asAt < 0 || t[1].Is("OR"))
                {
                    throw NotMapped("view", original);
                }
                TranslatedStatement body = Dml(t.GetRange(asAt + 1, t.Count - asAt - 1), original, ctx);
                body.Sql = TSqlTokens.Text(t, 0, asAt + 1) + " " + body.Sql;
                body.ChangesSchema = true;
                body.Parameters.Clear();
                result.Add(body);
            }
            else if (t.Count >= 3 && t[0].Is("CREATE") && (t[1].Is("INDEX") || (t[1].Is("UNIQUE") && t[2].Is("INDEX"))))
            {
                // the key columns only: INCLUDE (…), WITH (…) and filters are SQL Server's storage matters
                int open = t.FindIndex(x => x.IsOp("("));
                int close = TSqlTokens.Close(t, open);
                result.Add(Schema(TSqlTokens.Text(t, 0, close + 1), original));
            }
            else if (t.Count >= 4 && t[0].Is("ALTER") && t[1].Is("TABLE") && t[3].Is("ADD"))
            {
                if (t.Count > 4 && (t[4].Is("CONSTRAINT") || t[4].Is("PRIMARY") || t[4].Is("FOREIGN") || t[4].Is("UNIQUE") || t[4].Is("CHECK")))
                {
                    throw NotMapped("ALTER TABLE ADD CONSTRAINT", original);
                }
                string table = t[2].Name;
                // Each added column becomes its own statement, because SQLite's ADD COLUMN takes
                // one column where T-SQL's ADD takes a list.
                foreach (int[] def in TSqlTokens.SplitCommas(t, 4, t.Count))
                {
                    ColumnDef c = Column(t.GetRange(def[0], def[1] - def[0]), original);
                    if (c.Identity)
                    {
                        throw NotMapped("adding an IDENTITY column", original);
                    }
                    result.Add(Schema("ALTER TABLE " + Quote(table) + " ADD COLUMN " + c.Sql, original));
                    if (c.RowVersion)
                    {
                        result.AddRange(RowVersionTriggers(table, c.Name, original));
                    }
                }
            }
            else if (t.Count >= 3 && t[0].Is("ALTER") && t[1].Is("TABLE") && t.Count >= 5 && t[3].Is("DROP") && t[4].Is("COLUMN"))
            {
                result.Add(Schema(TSqlTokens.Text(t), original));
            }
            else if (t.Count >= 3 && t[0].Is("DROP") && (t[1].Is("TABLE") || t[1].Is("VIEW") || t[1].Is("INDEX")))
            {
                if (t[1].Is("INDEX") && t.Count >= 5 && t[3].Is("ON"))
                {
                    // SQL Server names an index within its table (DROP INDEX ix ON t). SQLite
                    // index names are unique across the database, so the ON part is left out.
                    result.Add(Schema("DROP INDEX " + t[2].T, original));
                }
                else
                {
                    // SQLite's DROP takes one name, so DROP TABLE IF EXISTS a, b becomes DROP
                    // TABLE IF EXISTS a and DROP TABLE IF EXISTS b.
                    foreach (int[] part in TSqlTokens.SplitCommas(t, t[2].Is("IF") ? 4 : 2, t.Count))
                    {
                        result.Add(Schema(TSqlTokens.Text(t, 0, t[2].Is("IF") ? 4 : 2) + " " + TSqlTokens.Text(t, part[0], part[1]), original));
                    }
                }
            }
            else
            {
                throw NotMapped("DDL", original);
            }
            return result;
        }

        private static TranslatedStatement Schema(string sql, string original)
        {
            return new TranslatedStatement { Sql = sql, Original = original, ChangesSchema = true };
        }

        private static string Quote(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }

        private sealed class ColumnDef
        {
            public string Name;
            public string Sql;
            public bool Identity;
            public bool PrimaryKey;
            public bool RowVersion;
        }

        private static IEnumerable<TranslatedStatement> CreateTable(List<Tok> t, string original)
        {
            string table = t[2].Name;
            int open = 3;
            if (!(open < t.Count && t[open].IsOp("(")))
            {
                throw NotMapped("CREATE TABLE without a column list", original);
            }
            int close = TSqlTokens.Close(t, open);
            for (int i = close + 1; i < t.Count; i++)
            {
                if (t[i].Is("WITH") && i + 1 < t.Count && t[i + 1].IsOp("("))
                {
                    i = TSqlTokens.Close(t, i + 1);
                    continue;
                }
                throw NotMapped("CREATE TABLE option " + t[i].T, original);
            }
            List<ColumnDef> columns = new List<ColumnDef>();
            List<string> constraints = new List<string>();
            List<string> tableKey = null;
            foreach (int[] part in TSqlTokens.SplitCommas(t, open + 1, close))
            {
                List<Tok> def = t.GetRange(part[0], part[1] - part[0]);
                if (def.Count == 0)
                {
                    continue;
                }
                int k = 0;
                if (def[0].Is("CONSTRAINT"))
                {
                    k = 2;
                }
                if (k < def.Count && (def[k].Is("PRIMARY") || def[k].Is("UNIQUE") || def[k].Is("FOREIGN") || def[k].Is("CHECK") ||
                                      def[k].Is("INDEX")))
                {
                    if (def[k].Is("INDEX"))
                    {
                        continue;
                    }
                    List<Tok> c = TableConstraint(def);
                    if (def[k].Is("PRIMARY"))
                    {
                        int p = c.FindIndex(x => x.IsOp("("));
                        tableKey = TSqlTokens.SplitCommas(c, p + 1, TSqlTokens.Close(c, p))
                            .Select(r => c[r[0]].Name).ToList();
                    }
                    constraints.Add(TSqlTokens.Text(c));
                    continue;
                }
                columns.Add(Column(def, original));
            }
            List<ColumnDef> identity = columns.Where(c => c.Identity).ToList();
            if (identity.Count > 1)
            {
                throw NotMapped("two IDENTITY columns", original);
            }
            if (identity.Count == 1)
            {
                ColumnDef id = identity[0];
                if (tableKey != null)
                {
                    if (tableKey.Count != 1 || !string.Equals(tableKey[0], id.Name, StringComparison.OrdinalIgnoreCase))
                    {
                        throw NotMapped("an IDENTITY column that is not the whole primary key", original);
                    }
                    // SQLite allows AUTOINCREMENT only on a column declared INTEGER PRIMARY KEY.
                    // The table-level key on the identity column is therefore removed here and set
                    // on the column instead.
                    constraints.RemoveAll(c => c.IndexOf("PRIMARY", StringComparison.OrdinalIgnoreCase) >= 0 &&
                                               c.IndexOf("KEY", StringComparison.OrdinalIgnoreCase) >= 0 &&
                                               !c.StartsWith("FOREIGN", StringComparison.OrdinalIgnoreCase) &&
                                               c.IndexOf("FOREIGN", StringComparison.OrdinalIgnoreCase) < 0);
                }
                if (!id.PrimaryKey)
                {
                    // Unlike SQL Server, where an IDENTITY column need not be a key, the identity
                    // column always becomes the primary key here.
                    id.Sql += " PRIMARY KEY AUTOINCREMENT";
                }
            }
            string sql = "CREATE TABLE " + Quote(table) + " (" +
                string.Join(", ", columns.Select(c => c.Sql).Concat(constraints)) + ")";
            List<TranslatedStatement> result = new List<TranslatedStatement> { Schema(sql, original) };
            foreach (ColumnDef c in columns.Where(c => c.RowVersion))
            {
                result.AddRange(RowVersionTriggers(table, c.Name, original));
            }
            return result;
        }

        /// <summary>PRIMARY KEY (a ASC, …) WITH (…) → PRIMARY KEY (a ASC, …).</summary>
        private static List<Tok> TableConstraint(List<Tok> def)
        {
            List<Tok> o = new List<Tok>();
            for (int i = 0; i < def.Count; i++)
            {
                if (def[i].Is("WITH") && i + 1 < def.Count && def[i + 1].IsOp("("))
                {
                    i = TSqlTokens.Close(def, i + 1);
                    continue;
                }
                o.Add(def[i]);
            }
            return o;
        }

        /// <summary>A rowversion column: SQL Server sets a new value on every insert and update.</summary>
        private static IEnumerable<TranslatedStatement> RowVersionTriggers(string table, string column, string original)
        {
            string q = Quote(table);
            string c = Quote(column);
            yield return Schema("CREATE TRIGGER " + Quote(table + "_" + column + "_ins") + " AFTER INSERT ON " + q +
                " FOR EACH ROW BEGIN UPDATE " + q + " SET " + c + " = randomblob(8) WHERE rowid = NEW.rowid; END", original);
            // SQL Server's rowversion values rise across the database with each change. These are
            // random 8-byte values, so they show that a row changed but cannot be ordered. Also,
            // SQL Server refuses an explicit write to the column, while here an update that sets
            // it keeps the written value.
            yield return Schema("CREATE TRIGGER " + Quote(table + "_" + column + "_upd") + " AFTER UPDATE ON " + q +
                " FOR EACH ROW WHEN NEW." + c + " IS OLD." + c + " BEGIN UPDATE " + q + " SET " + c +
                " = randomblob(8) WHERE rowid = NEW.rowid; END", original);
        }

        /// <summary>One column definition: T-SQL type kept, IDENTITY → INTEGER PRIMARY KEY AUTOINCREMENT, text NOCASE.</summary>
        private static ColumnDef Column(List<Tok> def, string original)
        {
            ColumnDef c = new ColumnDef { Name = def[0].Name };
            if (def.Count < 2 || !def[1].IsName)
            {
                throw NotMapped("column " + c.Name + " without a type (computed column?)", original);
            }
            int i = 2;
            string type = def[1].Name.ToLowerInvariant();
            if (i < def.Count && def[i].IsOp("("))
            {
                int close = TSqlTokens.Close(def, i);
                string args = TSqlTokens.Text(def, i + 1, close).Replace(" ", "");
                if (!string.Equals(args, "max", StringComparison.OrdinalIgnoreCase))
                {
                    type += "(" + args + ")";
                }
                i = close + 1;
            }
            string b = BaseType(type);
            if (b == "timestamp" || b == "rowversion")
            {
                type = "rowversion";
                c.RowVersion = true;
            }
            if (!TSqlTypes.Known(b))
            {
                throw NotMapped("column type " + type, original);
            }
            bool collate = false;
            List<string> rest = new List<string>();
            for (; i < def.Count; i++)
            {
                Tok tk = def[i];
                if (tk.Is("IDENTITY"))
                {
                    c.Identity = true;
                    if (i + 1 < def.Count && def[i + 1].IsOp("("))
                    {
                        // The seed and increment are skipped. IDENTITY(100, 10) still numbers 1,
                        // 2, 3 … (one above the largest used), where SQL Server would give 100,
                        // 110, 120 ….
                        i = TSqlTokens.Close(def, i + 1);
                    }
                    continue;
                }
                if (tk.Is("ROWGUIDCOL") || tk.Is("SPARSE"))
                {
                    continue;
                }
                if (tk.Is("NOT") && i + 2 < def.Count && def[i + 1].Is("FOR") && def[i + 2].Is("REPLICATION"))
                {
                    i += 2;
                    continue;
                }
                if (tk.Is("PRIMARY") && i + 1 < def.Count && def[i + 1].Is("KEY"))
                {
                    c.PrimaryKey = true;
                    rest.Add("PRIMARY KEY");
                    i++;
                    continue;
                }
                if (tk.Is("COLLATE") && i + 1 < def.Count)
                {
                    collate = true;
                    string name = def[i + 1].Name;
                    rest.Add("COLLATE " + (name.IndexOf("_CS", StringComparison.OrdinalIgnoreCase) >= 0 ||
                                           name.IndexOf("BIN", StringComparison.OrdinalIgnoreCase) >= 0 ? "BINARY" : "NOCASE"));
                    i++;
                    continue;
                }
                if (tk.Is("DEFAULT") && i + 1 < def.Count)
                {
                    int end;
                    if (def[i + 1].IsOp("("))
                    {
                        end = TSqlTokens.Close(def, i + 1) + 1;
                    }
                    else if (def[i + 1].K == TK.Word && i + 2 < def.Count && def[i + 2].IsOp("("))
                    {
                        end = TSqlTokens.Close(def, i + 2) + 1;
                    }
                    else if (def[i + 1].IsOp("-") && i + 2 < def.Count)
                    {
                        end = i + 3;
                    }
                    else
                    {
                        end = i + 2;
                    }
                    rest.Add("DEFAULT (" + DefaultExpr(def.GetRange(i + 1, end - i - 1), original) + ")");
                    i = end - 1;
                    continue;
                }
                // SQL Server enforces these constraints. Here the clause is skipped up to the next
                // NOT, NULL, DEFAULT or CONSTRAINT, so nothing is checked.
                if (tk.Is("REFERENCES") || tk.Is("CHECK"))
                {
                    // foreign keys and checks are left to the program, as the plainest working form
                    int j = i + 1;
                    while (j < def.Count && !(def[j].Is("NOT") || def[j].Is("NULL") || def[j].Is("DEFAULT") || def[j].Is("CONSTRAINT")))
                    {
                        if (def[j].IsOp("("))
                        {
                            j = TSqlTokens.Close(def, j);
                        }
                        j++;
                    }
                    i = j - 1;
                    continue;
                }
                if (tk.Is("CONSTRAINT") && i + 1 < def.Count)
                {
                    i++;
                    continue;
                }
                rest.Add(tk.T);
            }
            if (c.Identity)
            {
                if (b != "int" && b != "bigint" && b != "smallint" && b != "tinyint" && b != "integer" && b != "numeric" && b != "decimal")
                {
                    throw NotMapped("IDENTITY on " + type, original);
                }
                // INTEGER replaces the declared T-SQL type, so a bigint or decimal identity column
                // does not keep its T-SQL type name in the schema.
                type = "INTEGER";
                int pk = rest.IndexOf("PRIMARY KEY");
                if (pk >= 0)
                {
                    rest[pk] = "PRIMARY KEY AUTOINCREMENT";
                }
            }
            if (!collate && (TSqlTypes.IsText(b) || b == "uniqueidentifier"))
            {
                rest.Add("COLLATE NOCASE");
            }
            c.Sql = Quote(c.Name) + " " + type + (rest.Count > 0 ? " " + string.Join(" ", rest) : "");
            return c;
        }

        /// <summary>A DEFAULT value: constants as written; getdate()/newid() as SQLite expressions.</summary>
        private static string DefaultExpr(List<Tok> e, string original)
        {
            List<string> o = new List<string>();
            for (int i = 0; i < e.Count; i++)
            {
                if (e[i].K == TK.Word && i + 2 < e.Count && e[i + 1].IsOp("(") && e[i + 2].IsOp(")"))
                {
                    string f = e[i].T.ToUpperInvariant();
                    if (f == "GETDATE" || f == "SYSDATETIME" || f == "CURRENT_TIMESTAMP")
                    {
                        o.Add(NowExpr);
                    }
                    else if (f == "GETUTCDATE" || f == "SYSUTCDATETIME")
                    {
                        o.Add("strftime('%Y-%m-%d %H:%M:%f', 'now')");
                    }
                    else if (f == "NEWID" || f == "NEWSEQUENTIALID")
                    {
                        // SQL Server's NEWSEQUENTIALID gives ordered GUIDs. Here it gets the same
                        // random text as NEWID.
                        o.Add(GuidExpr);
                    }
                    else
                    {
                        throw NotMapped("DEFAULT " + e[i].T + "()", original);
                    }
                    i += 2;
                    continue;
                }
                if (e[i].Is("CURRENT_TIMESTAMP"))
                {
                    o.Add(NowExpr);
                    continue;
                }
                if (e[i].K == TK.Word && !e[i].Is("NULL"))
                {
                    throw NotMapped("DEFAULT " + e[i].T, original);
                }
                o.Add(e[i].T);
            }
            return string.Join(" ", o);
        }
    }
}

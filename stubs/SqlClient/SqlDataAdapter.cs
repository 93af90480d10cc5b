// Stands in for SQL Server's client (System.Data.SqlClient) over SQLite (Mono.Data.Sqlite):
// fills DataSets and DataTables from a command's result sets, as SQL Server's adapter names
// and types them ("Table", "Table1" …; unnamed columns "Column1" …; a repeated name "ID1").
using System.Collections.Generic;

namespace System.Data.SqlClient
{
    public sealed class SqlDataAdapter : IDisposable
    {
        public SqlDataAdapter(SqlCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        private SqlCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet)
        {
            return Fill(dataSet, "Table");
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            List<ResultSet> results = Run();
            int rows = 0;
            for (int k = 0; k < results.Count; k++)
            {
                string name = k == 0 ? srcTable : srcTable + k;
                DataTable table = dataSet.Tables.Contains(name) ? dataSet.Tables[name] : dataSet.Tables.Add(name);
                rows += Load(table, results[k]);
            }
            return rows;
        }

        public int Fill(DataTable dataTable)
        {
            List<ResultSet> results = Run();
            return results.Count == 0 ? 0 : Load(dataTable, results[0]);
        }

        public void Dispose()
        {
        }

        /// <summary>Runs the select command, opening its connection for the time if it is closed (as SQL Server's adapter does).</summary>
        private List<ResultSet> Run()
        {
            if (SelectCommand == null)
            {
                throw new InvalidOperationException("The SelectCommand property has not been initialized before calling 'Fill'.");
            }
            SqlConnection conn = SelectCommand.Connection;
            bool open = conn != null && conn.State == ConnectionState.Closed;
            if (open)
            {
                conn.Open();
            }
            try
            {
                int affected;
                return SelectCommand.Run("Fill", out affected);
            }
            finally
            {
                if (open)
                {
                    conn.Close();
                }
            }
        }

        private static int Load(DataTable table, ResultSet rs)
        {
            int n = rs.Names.Length;
            DataColumn[] columns = new DataColumn[n];
            HashSet<string> used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            int unnamed = 0;
            for (int i = 0; i < n; i++)
            {
                string name = rs.Names[i];
                if (string.IsNullOrEmpty(name))
                {
                    name = "Column" + (++unnamed);
                }
                string unique = name;
                for (int k = 1; used.Contains(unique); k++)
                {
                    unique = name + k;
                }
                used.Add(unique);
                columns[i] = table.Columns.Contains(unique) ? table.Columns[unique] : table.Columns.Add(unique, rs.Types[i]);
            }
            table.BeginLoadData();
            try
            {
                foreach (object[] values in rs.Rows)
                {
                    // Every result row is added as a new row, so with a primary key a repeated key
                    // fails at EndLoadData; SqlClient's adapter updates the row already in the
                    // table instead.
                    DataRow row = table.NewRow();
                    for (int i = 0; i < n; i++)
                    {
                        row[columns[i]] = values[i];
                    }
                    table.Rows.Add(row);
                }
            }
            finally
            {
                table.EndLoadData();
            }
            table.AcceptChanges();
            return rs.Rows.Count;
        }
    }
}

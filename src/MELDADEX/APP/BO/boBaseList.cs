using System;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.APP.Forms;

namespace MELDADEX.APP.BO
{
    /// <summary>
    /// A list read in pages: the query runs when page 0 is loaded, and Data then holds the rows of
    /// the page asked for. State is Full once rows were read, None while the query found nothing.
    /// </summary>
    public class boBaseList
    {
        private readonly string _connectionString;
        private readonly string _selectSql;
        private DataTable _all;

        public boBaseList(string connectionString, string selectSql, int pageSize)
        {
            if (pageSize <= 0) throw new ArgumentOutOfRangeException("pageSize");
            _connectionString = connectionString;
            _selectSql = selectSql;
            PageSize = pageSize;
            State = ListLoadState.None;
        }

        public int PageSize { get; private set; }

        /// <summary>Number of pages of the last query (at least 1).</summary>
        public int Pages
        {
            get { return _all == null || _all.Rows.Count == 0 ? 1 : (_all.Rows.Count + PageSize - 1) / PageSize; }
        }

        public ListLoadState State { get; private set; }

        /// <summary>The rows of the page last loaded.</summary>
        public DataTable Data { get; private set; }

        public void Load(int page)
        {
            if (_all == null || page == 0)
            {
                DataTable table = new DataTable();
                using (SqlConnection cn = new SqlConnection(_connectionString))
                {
                    cn.Open();
                    new SqlDataAdapter(new SqlCommand(_selectSql, cn)).Fill(table);
                }
                _all = table;
            }
            if (page < 0 || page >= Pages) page = 0;

            DataTable data = _all.Clone();
            int first = page * PageSize;
            for (int i = first; i < _all.Rows.Count && i < first + PageSize; i++)
                data.ImportRow(_all.Rows[i]);
            Data = data;
            State = _all.Rows.Count > 0 ? ListLoadState.Full : ListLoadState.None;
        }
    }
}

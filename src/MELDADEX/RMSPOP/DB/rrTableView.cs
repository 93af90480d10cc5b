using System;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// A list's query without the word SELECT: the select list and FROM part ("A.ID, A.Code FROM
    /// Category A"), extra joins, fixed filter text, and the aliases of the related tables it
    /// names ("A;D").
    /// </summary>
    public class rrQuery
    {
        public rrQuery(string select)
        {
            Select = select;
        }

        public string Select { get; set; }
        public string Join { get; set; }
        public string Filters { get; set; }
        public string Related { get; set; }
    }

    /// <summary>One ORDER BY entry: a result column and its direction.</summary>
    public class rrQueryOrderEntry
    {
        public rrQueryOrderEntry(string column, bool descending)
        {
            Column = column;
            Descending = descending;
        }

        public string Column { get; private set; }
        public bool Descending { get; private set; }
    }

    /// <summary>What a list asks of its query besides the rows: whether the filter dialog comes first.</summary>
    public class rrTableQueryBase
    {
        public bool ShowFilterFirst { get; set; }
    }

    /// <summary>
    /// What one list shows of its table: the query, the fixed (system) and the user's filters, the
    /// sort, and the record limit. GlobalRMS.DbRms.Select turns it into the SELECT that fills the
    /// grid.
    /// </summary>
    public class rrTableView : rrTableQueryBase
    {
        private rrQuery _query;
        private rrFilterConditions _systFilters = new rrFilterConditions();
        private readonly rrFilterConditions _userFilters = new rrFilterConditions();
        private rrQueryOrderEntry[] _order;

        public rrTableView(rrTable table)
        {
            if (table == null) throw new ArgumentNullException("table");
            Table = table;
            SortColumn = table.Key;
            FilterColumn = table.Key;
        }

        public rrTable Table { get; private set; }

        /// <summary>The list's own query; the table's default query until a list sets one.</summary>
        public rrQuery Query
        {
            get
            {
                if (_query == null) _query = new rrQuery(Table.Select ?? ("* FROM [" + Table.Name + "]"));
                return _query;
            }
            set { _query = value; }
        }

        /// <summary>The default sort column ("A.Code"); also the column the quick search needs sorted.</summary>
        public string SortColumn { get; set; }

        /// <summary>The column the filter dialog starts on.</summary>
        public string FilterColumn { get; set; }

        /// <summary>The index the default sort follows (informational; the database picks its plan).</summary>
        public string DatabaseIndex { get; set; }

        /// <summary>The record limit: at most this many rows while WithLimit (≤ 0: no limit).</summary>
        public int MaxRecords { get; set; }

        public bool WithLimit { get; set; }

        /// <summary>Fixed filters of the list, always applied.</summary>
        public rrFilterConditions SystFilters
        {
            get { return _systFilters; }
            set { _systFilters = value ?? new rrFilterConditions(); }
        }

        /// <summary>The user's filters from the filter dialog.</summary>
        public rrFilterConditions UserFilters
        {
            get { return _userFilters; }
        }

        public bool HasUserFilters
        {
            get { return _userFilters.Count > 0; }
        }

        /// <summary>The grid column the list sorts on first: the sort column without its alias.</summary>
        public string KeyColumn
        {
            get
            {
                string col = SortColumn;
                if (string.IsNullOrEmpty(col)) return Table.Key;
                int dot = col.LastIndexOf('.');
                return (dot >= 0 ? col.Substring(dot + 1) : col).Trim('[', ']');
            }
        }

        /// <summary>
        /// Sets the server-side order used while a record limit applies; a null entry (or none)
        /// returns to SortColumn.
        /// </summary>
        public void ApplySortOrder(rrQueryOrderEntry[] order)
        {
            _order = order == null ? null : Array.FindAll(order, o => o != null && !string.IsNullOrEmpty(o.Column));
            if (_order != null && _order.Length == 0) _order = null;
        }

        /// <summary>The applied order, or null for the default sort.</summary>
        internal rrQueryOrderEntry[] SortOrder
        {
            get { return _order; }
        }
    }
}

// Stand-in for the Infragistics WinForms grid (UltraWinGrid): columns, headers, the sorted-columns
// collection and the column filters. Written from this program's callers only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// A column of a band, made from one property of the bound list's items. Hidden, Width,
    /// Header.Caption, Header.VisiblePosition, Format and CellActivation act on the column shown.
    /// </summary>
    public class UltraGridColumn
    {
        private bool hidden;
        private int width = 100;
        private string format;
        private Activation cellActivation = Activation.AllowEdit;
        private IValueList valueList;
        private ColumnStyle style;
        private int minWidth, maxWidth;

        internal UltraGridColumn(UltraGridBand band, string key, PropertyDescriptor property)
        {
            Band = band;
            Key = key;
            Property = property;
            Header = new ColumnHeader(this);
            CellAppearance = new Appearance();
            Nullable = Nullable.Automatic;
        }

        internal PropertyDescriptor Property { get; set; }
        internal DataGridViewColumn ViewColumn { get; set; }
        internal SortIndicator sortIndicator;
        internal bool IsGroupByColumnInternal;

        internal UltraGrid Grid => Band?.Grid;

        public string Key { get; }
        public UltraGridBand Band { get; }
        public UltraGridLayout Layout => Band?.Layout;
        public ColumnHeader Header { get; }

        /// <summary>Position of the column in its band's Columns (the order of the bound list's properties).</summary>
        public int Index => Band == null ? -1 : Band.Columns.IndexOf(this);

        /// <summary>The value type of the column (the underlying type of a nullable).</summary>
        public Type DataType
        {
            get
            {
                if (Property == null) return typeof(object);
                Type t = Property.PropertyType;
                return System.Nullable.GetUnderlyingType(t) ?? t;
            }
        }

        public bool Hidden
        {
            get { return hidden; }
            set { hidden = value; Grid?.SyncColumn(this); }
        }

        public int Width
        {
            get { return ViewColumn != null ? ViewColumn.Width : width; }
            set
            {
                width = value;
                if (ViewColumn != null && value > 0)
                {
                    try { ViewColumn.Width = value; } catch (ArgumentException) { }
                }
            }
        }

        public int MinWidth
        {
            get { return minWidth; }
            set { minWidth = value; Grid?.SyncColumn(this); }
        }

        public int MaxWidth
        {
            get { return maxWidth; }
            set { maxWidth = value; Grid?.SyncColumn(this); }
        }

        internal int StoredWidth => width;

        public string Format
        {
            get { return format; }
            set { format = value; Grid?.SyncColumn(this); }
        }

        public Activation CellActivation
        {
            get { return cellActivation; }
            set { cellActivation = value; Grid?.SyncColumn(this); }
        }

        /// <summary>Values shown through this list: a cell shows the item's DisplayText for its DataValue.</summary>
        public IValueList ValueList
        {
            get { return valueList; }
            set { valueList = value; Grid?.SyncColumn(this); }
        }

        public ColumnStyle Style
        {
            get { return style; }
            set { style = value; Grid?.SyncColumn(this); }
        }

        /// <summary>Sort direction; setting Ascending or Descending makes it a sorted column, None removes it.</summary>
        public SortIndicator SortIndicator
        {
            get { return sortIndicator; }
            set
            {
                if (Band == null) { sortIndicator = value; return; }
                if (value == SortIndicator.Ascending || value == SortIndicator.Descending)
                {
                    Band.SortedColumns.Add(this, value == SortIndicator.Descending);
                }
                else
                {
                    Band.SortedColumns.Remove(this);
                    sortIndicator = value;
                }
            }
        }

        public bool IsGroupByColumn => IsGroupByColumnInternal;
        public bool IsVisibleInLayout => !hidden && (Band == null || !Band.Hidden);
        /// <summary>
        /// These settings are plain stored values that this class never passes to a grid sync,
        /// unlike the ones above; in Infragistics, for example, MaxLength limits how many
        /// characters a cell takes and CellAppearance styles the column's cells.
        /// </summary>
        public ExcludeFromColumnChooser ExcludeFromColumnChooser { get; set; }
        public object Tag { get; set; }
        public bool ProportionalResize { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public MaskMode MaskDisplayMode { get; set; }
        public string MaskInput { get; set; }
        public int MaxLength { get; set; }
        public Nullable Nullable { get; set; }
        public object DefaultCellValue { get; set; }
        public Appearance CellAppearance { get; set; }

        /// <summary>Sizes the column to its content.</summary>
        public void PerformAutoResize()
        {
            Grid?.AutoResizeColumnOf(this);
        }

        internal void ResetSettings()
        {
            hidden = false;
            format = null;
            cellActivation = Activation.AllowEdit;
            valueList = null;
            style = ColumnStyle.Default;
            sortIndicator = SortIndicator.None;
            IsGroupByColumnInternal = false;
            Header.ResetSettings();
            Grid?.SyncColumn(this);
        }

        public override string ToString() => Key;
    }

    /// <summary>The header of a column: its caption and place among the shown columns.</summary>
    public class ColumnHeader
    {
        private string caption;
        private int pendingPosition = -1;

        internal ColumnHeader(UltraGridColumn column)
        {
            Column = column;
            Appearance = new Appearance();
            Enabled = true;
        }

        public UltraGridColumn Column { get; }

        /// <summary>The header text; the column key until set.</summary>
        public string Caption
        {
            get { return caption ?? Column.Key; }
            set { caption = value; Column.Grid?.SyncColumn(Column); }
        }

        /// <summary>Place among the columns, left to right. Setting it moves the column there (others shift).</summary>
        public int VisiblePosition
        {
            get
            {
                UltraGrid g = Column.Grid;
                if (g != null)
                {
                    int p = g.PositionOf(Column);
                    if (p >= 0) return p;
                }
                return pendingPosition >= 0 ? pendingPosition : Column.Index;
            }
            set
            {
                UltraGrid g = Column.Grid;
                if (g != null && g.PositionOf(Column) >= 0)
                {
                    g.MoveColumnTo(Column, value);
                    return;
                }
                pendingPosition = value;
            }
        }

        internal void ClearPending()
        {
            pendingPosition = -1;
        }

        internal int PendingPosition => pendingPosition;

        /// <summary>
        /// This class only stores these settings; in Infragistics, Fixed can keep the column in
        /// place while the grid scrolls sideways, and CheckBoxVisibility can put a check box in the
        /// header.
        /// </summary>
        public object Tag { get; set; }
        public bool Fixed { get; set; }
        public HeaderCheckBoxVisibility CheckBoxVisibility { get; set; }
        public bool Enabled { get; set; }
        public Appearance Appearance { get; set; }

        internal void ResetSettings()
        {
            caption = null;
            pendingPosition = -1;
        }
    }

    /// <summary>The columns of a band, by key (any case) or by index.</summary>
    public class ColumnsCollection : IEnumerable<UltraGridColumn>
    {
        private readonly UltraGridBand band;
        private readonly List<UltraGridColumn> items = new List<UltraGridColumn>();

        internal ColumnsCollection(UltraGridBand band) { this.band = band; }

        public int Count => items.Count;

        public UltraGridColumn this[int index] => items[index];

        public UltraGridColumn this[string key]
        {
            get
            {
                UltraGridColumn c = Find(key);
                if (c == null) throw new ArgumentException("Key not found: '" + key + "'. Parameter name: key");
                return c;
            }
        }

        public bool Exists(string key) => Find(key) != null;

        public int IndexOf(UltraGridColumn column) => items.IndexOf(column);

        internal UltraGridColumn Find(string key)
        {
            if (key == null) return null;
            foreach (UltraGridColumn c in items)
            {
                if (string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)) return c;
            }
            return null;
        }

        internal void SetAll(List<UltraGridColumn> columns)
        {
            items.Clear();
            items.AddRange(columns);
        }

        internal List<UltraGridColumn> ToList() => new List<UltraGridColumn>(items);

        public IEnumerator<UltraGridColumn> GetEnumerator() => ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// The columns the band's rows are sorted by, first key first. Changing it re-sorts the rows
    /// (unless the header click action says the sorting is done outside the grid).
    /// </summary>
    public class SortedColumnsCollection : IEnumerable<UltraGridColumn>
    {
        private readonly UltraGridBand band;
        private readonly List<UltraGridColumn> items = new List<UltraGridColumn>();

        internal SortedColumnsCollection(UltraGridBand band) { this.band = band; }

        public int Count => items.Count;

        public UltraGridColumn this[int index] => items[index];

        public int Add(string key, bool descending)
        {
            return Add(band.Columns[key], descending);
        }

        public int Add(UltraGridColumn column, bool descending)
        {
            return Add(column, descending, false);
        }

        /// <summary>Adds the column as the last sort key (or changes its direction when it is one already).</summary>
        public int Add(UltraGridColumn column, bool descending, bool groupBy)
        {
            if (column == null) throw new ArgumentNullException(nameof(column));
            column.sortIndicator = descending ? SortIndicator.Descending : SortIndicator.Ascending;
            column.IsGroupByColumnInternal = groupBy;
            if (!items.Contains(column)) items.Add(column);
            band.OnSortChanged();
            return items.IndexOf(column);
        }

        public void Remove(UltraGridColumn column)
        {
            if (column == null) return;
            if (items.Remove(column))
            {
                column.sortIndicator = SortIndicator.None;
                column.IsGroupByColumnInternal = false;
                band.OnSortChanged();
            }
        }

        public void Clear()
        {
            ClearInternal();
            band.OnSortChanged();
        }

        internal void ClearInternal()
        {
            foreach (UltraGridColumn c in items)
            {
                c.sortIndicator = SortIndicator.None;
                c.IsGroupByColumnInternal = false;
            }
            items.Clear();
        }

        /// <summary>Makes the column the only sort key (a header click in single-sort mode).</summary>
        internal void SetSingle(UltraGridColumn column, bool descending)
        {
            ClearInternal();
            column.sortIndicator = descending ? SortIndicator.Descending : SortIndicator.Ascending;
            items.Add(column);
            band.OnSortChanged();
        }

        internal void RemoveMissing(ColumnsCollection columns)
        {
            items.RemoveAll(c => columns.IndexOf(c) < 0);
        }

        public IEnumerator<UltraGridColumn> GetEnumerator() => new List<UltraGridColumn>(items).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The filters of a band's columns, one per column key (made when first asked for).</summary>
    public class ColumnFiltersCollection : IEnumerable<ColumnFilter>
    {
        private readonly UltraGridBand band;
        private readonly Dictionary<string, ColumnFilter> items = new Dictionary<string, ColumnFilter>(StringComparer.OrdinalIgnoreCase);

        internal ColumnFiltersCollection(UltraGridBand band) { this.band = band; }

        public ColumnFilter this[string key]
        {
            get
            {
                ColumnFilter f;
                if (!items.TryGetValue(key, out f))
                {
                    f = new ColumnFilter(band, key);
                    items[key] = f;
                }
                return f;
            }
        }

        /// <summary>Removes every condition of every column: all rows pass again.</summary>
        public void ClearAllFilters()
        {
            foreach (ColumnFilter f in items.Values)
            {
                f.FilterConditions.ClearSilently();
            }
            band.OnFiltersChanged();
        }

        internal bool HasConditions
        {
            get
            {
                foreach (ColumnFilter f in items.Values)
                {
                    if (f.FilterConditions.Count > 0) return true;
                }
                return false;
            }
        }

        /// <summary>True when the row passes every column's conditions.</summary>
        internal bool Passes(UltraGridRow row, FilterComparisonType comparisonType)
        {
            foreach (ColumnFilter f in items.Values)
            {
                if (f.FilterConditions.Count == 0) continue;
                if (!band.Columns.Exists(f.Key)) continue;
                if (!f.Passes(row.Cells[f.Key].Value, comparisonType)) return false;
            }
            return true;
        }

        public IEnumerator<ColumnFilter> GetEnumerator() => new List<ColumnFilter>(items.Values).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The conditions on one column; a row passes when its cell meets them.</summary>
    public class ColumnFilter
    {
        internal ColumnFilter(UltraGridBand band, string key)
        {
            Band = band;
            Key = key;
            FilterConditions = new FilterConditionsCollection(this);
        }

        internal UltraGridBand Band { get; }
        internal string Key { get; }
        public FilterConditionsCollection FilterConditions { get; }

        /// <summary>A value passes when it meets every condition.</summary>
        internal bool Passes(object value, FilterComparisonType comparisonType)
        {
            foreach (FilterCondition c in FilterConditions)
            {
                if (!c.Meets(value, comparisonType)) return false;
            }
            return true;
        }
    }

    public class FilterConditionsCollection : IEnumerable<FilterCondition>
    {
        private readonly ColumnFilter filter;
        private readonly List<FilterCondition> items = new List<FilterCondition>();

        internal FilterConditionsCollection(ColumnFilter filter) { this.filter = filter; }

        public int Count => items.Count;

        public FilterCondition Add(FilterComparisionOperator comparisionOperator, object compareValue)
        {
            FilterCondition c = new FilterCondition(comparisionOperator, compareValue);
            items.Add(c);
            filter.Band.OnFiltersChanged();
            return c;
        }

        public void Clear()
        {
            items.Clear();
            filter.Band.OnFiltersChanged();
        }

        internal void ClearSilently()
        {
            items.Clear();
        }

        public IEnumerator<FilterCondition> GetEnumerator() => new List<FilterCondition>(items).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>One comparison a cell value must meet.</summary>
    public class FilterCondition
    {
        public FilterCondition(FilterComparisionOperator comparisionOperator, object compareValue)
        {
            ComparisionOperator = comparisionOperator;
            CompareValue = compareValue;
        }

        public FilterComparisionOperator ComparisionOperator { get; }
        public object CompareValue { get; }

        internal bool Meets(object value, FilterComparisonType comparisonType)
        {
            StringComparison sc = comparisonType == FilterComparisonType.CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            string text = (value == null || value is DBNull) ? string.Empty : Convert.ToString(value);
            string what = (CompareValue == null || CompareValue is DBNull) ? string.Empty : Convert.ToString(CompareValue);
            switch (ComparisionOperator)
            {
                case FilterComparisionOperator.Contains: return text.IndexOf(what, sc) >= 0;
                case FilterComparisionOperator.DoesNotContain: return text.IndexOf(what, sc) < 0;
                case FilterComparisionOperator.StartsWith: return text.StartsWith(what, sc);
                case FilterComparisionOperator.DoesNotStartWith: return !text.StartsWith(what, sc);
                case FilterComparisionOperator.EndsWith: return text.EndsWith(what, sc);
                case FilterComparisionOperator.DoesNotEndWith: return !text.EndsWith(what, sc);
                case FilterComparisionOperator.Like: return Like(text, what, sc);
                case FilterComparisionOperator.NotLike: return !Like(text, what, sc);
                case FilterComparisionOperator.Match: return System.Text.RegularExpressions.Regex.IsMatch(text, what);
                case FilterComparisionOperator.DoesNotMatch: return !System.Text.RegularExpressions.Regex.IsMatch(text, what);
            }
            int cmp = RowComparer.CompareValues(value, CompareValue, sc);
            switch (ComparisionOperator)
            {
                case FilterComparisionOperator.Equals: return cmp == 0;
                case FilterComparisionOperator.NotEquals: return cmp != 0;
                case FilterComparisionOperator.LessThan: return cmp < 0;
                case FilterComparisionOperator.LessThanOrEqualTo: return cmp <= 0;
                case FilterComparisionOperator.GreaterThan: return cmp > 0;
                case FilterComparisionOperator.GreaterThanOrEqualTo: return cmp >= 0;
            }
            return true;
        }

        private static bool Like(string text, string pattern, StringComparison sc)
        {
            string rx = "^" + System.Text.RegularExpressions.Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$";
            var opt = sc == StringComparison.Ordinal ? System.Text.RegularExpressions.RegexOptions.None : System.Text.RegularExpressions.RegexOptions.IgnoreCase;
            return System.Text.RegularExpressions.Regex.IsMatch(text, rx, opt);
        }
    }

    /// <summary>Orders rows by the band's sorted columns.</summary>
    internal sealed class RowComparer : IComparer<UltraGridRow>
    {
        private readonly List<UltraGridColumn> columns;

        internal RowComparer(IEnumerable<UltraGridColumn> columns)
        {
            this.columns = new List<UltraGridColumn>(columns);
        }

        public int Compare(UltraGridRow x, UltraGridRow y)
        {
            foreach (UltraGridColumn c in columns)
            {
                int r = CompareValues(x.Cells[c.Key].Value, y.Cells[c.Key].Value, StringComparison.CurrentCultureIgnoreCase);
                if (r != 0) return c.SortIndicator == SortIndicator.Descending ? -r : r;
            }
            return x.ListIndex.CompareTo(y.ListIndex);
        }

        /// <summary>Nulls first; same-typed values by their own order; numbers by value; else by text.</summary>
        internal static int CompareValues(object a, object b, StringComparison sc)
        {
            bool an = a == null || a is DBNull, bn = b == null || b is DBNull;
            if (an || bn) return an == bn ? 0 : (an ? -1 : 1);
            if (a.GetType() == b.GetType() && a is IComparable ca) return ca.CompareTo(b);
            if (IsNumber(a) && IsNumber(b))
            {
                try { return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b)); }
                catch (OverflowException) { return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b)); }
            }
            if (a is DateTime da)
            {
                DateTime db;
                if (DateTime.TryParse(Convert.ToString(b), out db)) return da.CompareTo(db);
            }
            if (IsNumber(a) && !IsNumber(b))
            {
                decimal d;
                if (decimal.TryParse(Convert.ToString(b), out d)) return Convert.ToDecimal(a).CompareTo(d);
            }
            return string.Compare(Convert.ToString(a), Convert.ToString(b), sc);
        }

        private static bool IsNumber(object o)
        {
            return o is int || o is long || o is short || o is byte || o is decimal || o is double || o is float
                || o is uint || o is ulong || o is ushort || o is sbyte;
        }
    }
}

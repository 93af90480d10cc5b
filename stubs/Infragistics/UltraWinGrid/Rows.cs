// Stand-in for the Infragistics WinForms grid (UltraWinGrid): rows, cells, their collections and the
// selection. Written from this program's callers only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// A row of the grid: one item of the bound list (ListObject; a DataRowView for a DataTable), or
    /// of a child band's list under its parent row. Cells read and write that item.
    /// </summary>
    public class UltraGridRow : IDisposable
    {
        private CellsCollection cells;
        private bool hidden;
        private Activation activation = Activation.AllowEdit;

        internal UltraGridRow(UltraGrid grid, UltraGridBand band, object listObject, int listIndex)
        {
            Grid = grid;
            Band = band;
            ListObject = listObject;
            ListIndex = listIndex;
            CellAppearance = new Appearance();
        }

        internal UltraGrid Grid { get; }
        internal int IndexInternal = -1;
        internal bool FilteredOut;
        internal bool AddRowPending;
        internal bool TemplateRow;
        internal bool Initialized;
        internal bool Dirty;
        internal Dictionary<UltraGridColumn, object> UnboundValues;
        internal bool ExpandedInternal;
        /// <summary>The rows of the child bands, read from the item when first asked for.</summary>
        internal List<UltraGridRow> ChildRows;

        public UltraGridBand Band { get; }

        /// <summary>The item of the bound list behind the row (DataRowView for DataTable/DataView sources).</summary>
        public object ListObject { get; internal set; }

        /// <summary>Position of the item in the bound list.</summary>
        public int ListIndex { get; internal set; }

        /// <summary>Position of the row in the grid's Rows (the order shown).</summary>
        public int Index => IndexInternal;

        public CellsCollection Cells => cells ?? (cells = new CellsCollection(this));

        public bool IsDataRow => !TemplateRow;
        public bool IsAddRow => AddRowPending || TemplateRow;
        public bool IsTemplateAddRow => TemplateRow;
        public bool IsFilteredOut => FilteredOut;
        public bool IsActiveRow => Grid != null && Grid.ActiveRow == this;
        public bool IsExpanded => ExpandedInternal;
        public bool Expanded
        {
            get { return ExpandedInternal; }
            set { if (ExpandedInternal == value) return; ExpandedInternal = value; Grid?.ShowExpansion(); }
        }
        public UltraGridRow ParentRow { get; internal set; }

        public bool Hidden
        {
            get { return hidden; }
            set { hidden = value; Grid?.SyncRowVisibility(this); }
        }

        public bool Selected
        {
            get { return Grid != null && Grid.IsRowSelected(this); }
            set { Grid?.SetRowSelected(this, value); }
        }

        public Activation Activation
        {
            get { return activation; }
            set { activation = value; Grid?.SyncRowActivation(this); }
        }

        public Appearance CellAppearance { get; set; }
        public ShowExpansionIndicator ExpansionIndicator { get; set; }

        public bool HasChild() => Grid != null && Grid.ChildRowsOf(this).Count > 0;

        /// <summary>The rows under this row, one entry per child band.</summary>
        public ChildBandsCollection ChildBands
        {
            get
            {
                List<UltraGridRow> rows = Grid?.ChildRowsOf(this) ?? new List<UltraGridRow>();
                return new ChildBandsCollection(rows.ConvertAll(r => r.Band).Distinct()
                    .Select(band => new UltraGridChildBand(new RowsCollection(rows.FindAll(r => r.Band == band)))).ToArray());
            }
        }
        public bool HasParent() => ParentRow != null;

        public UltraGridRow GetChild(ChildRow child)
        {
            List<UltraGridRow> l = Grid?.ChildRowsOf(this);
            if (l == null || l.Count == 0) return null;
            return child == ChildRow.First ? l[0] : l[l.Count - 1];
        }

        /// <summary>Makes this the active row.</summary>
        public bool Activate()
        {
            if (Grid == null) return false;
            Grid.ActiveRow = this;
            return Grid.ActiveRow == this;
        }

        public UltraGridRow GetSibling(SiblingRow sibling) => GetSibling(sibling, false);

        /// <summary>A neighbour row among those shown (filtered-out and hidden rows are skipped).</summary>
        public UltraGridRow GetSibling(SiblingRow sibling, bool spanBands)
        {
            if (Grid == null) return null;
            List<UltraGridRow> rows = ParentRow == null ? Grid.Rows.ToList() : Grid.ChildRowsOf(ParentRow).FindAll(r => r.Band == Band);
            Predicate<UltraGridRow> shown = r => !r.Hidden && !r.IsFilteredOut;
            switch (sibling)
            {
                case SiblingRow.First: return rows.Find(shown);
                case SiblingRow.Last: return rows.FindLast(shown);
                case SiblingRow.Next:
                    for (int i = Index + 1; i < rows.Count; i++) if (shown(rows[i])) return rows[i];
                    return null;
                case SiblingRow.Previous:
                    for (int i = Index - 1; i >= 0 && i < rows.Count; i--) if (shown(rows[i])) return rows[i];
                    return null;
            }
            return null;
        }

        public bool HasNextSibling(bool spanBands) => GetSibling(SiblingRow.Next, spanBands) != null;

        /// <summary>Moves the row to its place under the current sort.</summary>
        public void RefreshSortPosition()
        {
            Grid?.Resort();
        }

        public void Dispose()
        {
            cells = null;
        }

        public override string ToString() => "Row " + Index;
    }

    public class ChildBandsCollection
    {
        internal ChildBandsCollection(UltraGridChildBand[] all) { All = all; }

        public UltraGridChildBand[] All { get; }
    }

    /// <summary>The rows of one band under a parent row.</summary>
    public class UltraGridChildBand
    {
        internal UltraGridChildBand(RowsCollection rows) { Rows = rows; }

        public RowsCollection Rows { get; }
    }

    /// <summary>The rows of the grid in the order shown (sorted when the band is sorted).</summary>
    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly UltraGrid grid;

        internal RowsCollection(UltraGrid grid)
        {
            this.grid = grid;
            FixedRows = new FixedRowsCollection();
        }

        internal RowsCollection(List<UltraGridRow> rows)
        {
            this.grid = null;
            fixedList = rows;
            FixedRows = new FixedRowsCollection();
        }

        private readonly List<UltraGridRow> fixedList;

        private List<UltraGridRow> List => fixedList ?? grid.RowList;

        public int Count => List.Count;

        public UltraGridRow this[int index] => List[index];

        public FixedRowsCollection FixedRows { get; }

        public object[] All
        {
            get
            {
                List<UltraGridRow> l = List;
                object[] a = new object[l.Count];
                for (int i = 0; i < a.Length; i++) a[i] = l[i];
                return a;
            }
        }

        /// <summary>Moves the row to this position of the rows shown.</summary>
        public void Move(UltraGridRow row, int index)
        {
            grid?.MoveRow(row, index);
        }

        public void ExpandAll(bool recursive) { grid?.ExpandAll(List, true, recursive); }

        /// <summary>Drops the cell objects kept for the rows; they are made again when asked for.</summary>
        public void DeallocateCells(bool recursive)
        {
            foreach (UltraGridRow r in List) r.Dispose();
        }

        internal List<UltraGridRow> ToList() => new List<UltraGridRow>(List);

        internal UltraGridRow[] ToArray() => List.ToArray();

        public IEnumerator<UltraGridRow> GetEnumerator() => ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public enum RefreshRow { FireInitializeRow, ReloadData, RefreshDisplay }

    /// <summary>Rows fixed at the top or bottom; the stand-in fixes none.</summary>
    public class FixedRowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly List<UltraGridRow> items = new List<UltraGridRow>();

        public int Count => items.Count;

        public IEnumerator<UltraGridRow> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The cells of a row, by column key (any case) or column index.</summary>
    public class CellsCollection : IEnumerable<UltraGridCell>
    {
        private readonly UltraGridRow row;
        private readonly Dictionary<UltraGridColumn, UltraGridCell> made = new Dictionary<UltraGridColumn, UltraGridCell>();

        internal CellsCollection(UltraGridRow row) { this.row = row; }

        public int Count => row.Band.Columns.Count;

        public UltraGridCell this[string key] => Get(row.Band.Columns[key]);

        public UltraGridCell this[int index] => Get(row.Band.Columns[index]);

        public UltraGridCell this[UltraGridColumn column] => Get(column);

        private UltraGridCell Get(UltraGridColumn column)
        {
            UltraGridCell c;
            if (!made.TryGetValue(column, out c))
            {
                c = new UltraGridCell(row, column);
                made[column] = c;
            }
            return c;
        }

        public IEnumerator<UltraGridCell> GetEnumerator()
        {
            List<UltraGridCell> l = new List<UltraGridCell>();
            foreach (UltraGridColumn c in row.Band.Columns) l.Add(Get(c));
            return l.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// The cell of a row and a column. Value reads the bound item's property; setting it writes the
    /// item (BeforeCellUpdate may cancel it, AfterCellUpdate follows).
    /// </summary>
    public class UltraGridCell
    {
        private Activation activation = Activation.AllowEdit;
        private ColumnStyle style;
        private IValueList valueList;
        private bool hidden;

        internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            Row = row;
            Column = column;
        }

        public UltraGridRow Row { get; }
        public UltraGridColumn Column { get; }

        internal UltraGrid Grid => Row.Grid;

        public object Value
        {
            get { return Grid == null ? null : Grid.GetCellValue(this); }
            set { Grid?.SetCellValue(this, value, true); }
        }

        /// <summary>The value as shown (the editor's text while the cell is being edited).</summary>
        public string Text => Grid == null ? Convert.ToString(Value) : Grid.GetCellText(this);

        /// <summary>Writes the value; storeInUndo is accepted and has no further effect here.</summary>
        public void SetValue(object value, bool storeInUndo)
        {
            Grid?.SetCellValue(this, value, true);
        }

        public Activation Activation
        {
            get { return activation; }
            set { activation = value; Grid?.SyncCellActivation(this); }
        }

        public ColumnStyle Style
        {
            get { return style; }
            set { style = value; }
        }

        /// <summary>A value list for this cell only (instead of the column's).</summary>
        public IValueList ValueList
        {
            get { return valueList; }
            set { valueList = value; Grid?.RefreshRowView(Row); }
        }

        public bool Hidden
        {
            get { return hidden; }
            set { hidden = value; Grid?.RefreshRowView(Row); }
        }

        public bool Selected
        {
            get { return Grid != null && Grid.IsCellSelected(this); }
            set { Grid?.SetCellSelected(this, value); }
        }

        public bool IsActiveCell => Grid != null && Grid.ActiveCell == this;

        /// <summary>True when the cell can be edited: editing allowed for the grid, column, row and cell.</summary>
        public bool CanEnterEditMode => Grid != null && Grid.CanEdit(this);

        /// <summary>The editor the cell edits with (the grid's editing control while in edit mode).</summary>
        public EmbeddableEditorBase EditorResolved => Grid?.GetEditor(this);

        public EmbeddableEditorBase Editor { get; set; }

        public Component EditorComponent { get; set; }

        /// <summary>Makes this the active cell.</summary>
        public bool Activate()
        {
            if (Grid == null) return false;
            Grid.ActiveCell = this;
            return Grid.ActiveCell == this;
        }

        /// <summary>Drops the edit in progress, or the value being written (in AfterCellUpdate), and shows the value the item holds.</summary>
        public void CancelUpdate()
        {
            Grid?.CancelCellEdit(this);
        }

        public override string ToString() => Text;

        public override bool Equals(object obj)
        {
            UltraGridCell o = obj as UltraGridCell;
            return o != null && o.Row == Row && o.Column == Column;
        }

        public override int GetHashCode() => Row.GetHashCode() ^ Column.GetHashCode();
    }

    /// <summary>What is selected in the grid.</summary>
    public class Selected
    {
        internal Selected(UltraGrid grid)
        {
            Rows = new SelectedRowsCollection(grid);
        }

        public SelectedRowsCollection Rows { get; }
    }

    /// <summary>The selected rows, in the order shown.</summary>
    public class SelectedRowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly UltraGrid grid;

        internal SelectedRowsCollection(UltraGrid grid) { this.grid = grid; }

        private List<UltraGridRow> List => grid.GetSelectedRows();

        public int Count => List.Count;

        public void Clear() => grid.ClearRowSelection();

        public IEnumerator<UltraGridRow> GetEnumerator() => List.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

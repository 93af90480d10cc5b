// Stand-in for the Infragistics WinForms grid (UltraWinGrid): the display layout, its override
// settings, group-by box and bands. Written from this program's callers only.
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// The layout of a grid: its bands (band 0 holds the columns built from the bound list) and the
    /// override settings. Behavioural settings (AutoFitStyle, Override.AllowUpdate, CellClickAction,
    /// HeaderClickAction …) are applied to the grid when they change.
    /// </summary>
    public class UltraGridLayout
    {
        private readonly BandsCollection bands;
        private AutoFitStyle autoFitStyle;

        internal UltraGridLayout(UltraGrid grid)
        {
            Grid = grid;
            bands = new BandsCollection(this);
            Override = new UltraGridOverride(this);
            GroupByBox = new GroupByBox();
            BandsSerializer = new BandsSerializer(this);
            Appearance = new Appearance();
        }

        /// <summary>The grid this layout belongs to (null for a combo's layout).</summary>
        internal UltraGrid Grid { get; }

        internal UltraCombo Combo { get; set; }

        public BandsCollection Bands => bands;
        public UltraGridOverride Override { get; }
        public GroupByBox GroupByBox { get; }
        public BandsSerializer BandsSerializer { get; }

        /// <summary>The rows of band 0, as the grid shows them.</summary>
        public RowsCollection Rows => Grid?.Rows;

        /// <summary>The grid's root element, for hit tests (ElementFromPoint → GetContext).</summary>
        public UIElement UIElement => Grid?.GetMainElement();

        public AutoFitStyle AutoFitStyle
        {
            get { return autoFitStyle; }
            set { autoFitStyle = value; Grid?.ApplyAutoFit(); }
        }

        public Appearance Appearance { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
        public ViewStyle ViewStyle { get; set; } = ViewStyle.MultiBand;
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public TabNavigation TabNavigation { get; set; }
        public bool UseFixedHeaders { get; set; }
        public RowConnectorStyle RowConnectorStyle { get; set; }
        public Scrollbars Scrollbars { get; set; }

        /// <summary>Back to the state of a fresh grid: default settings, the columns shown again, no sort.</summary>
        public void Reset()
        {
            Override.ResetAll();
            autoFitStyle = AutoFitStyle.None;
            foreach (UltraGridBand band in bands)
            {
                band.ResetLayout();
            }
            Grid?.OnLayoutReset();
        }

        /// <summary>No grouping is kept by this stand-in, so there is nothing to remove.</summary>
        public void ClearGroupByColumns()
        {
            foreach (UltraGridBand band in bands)
            {
                band.ClearGroupByColumns();
            }
        }

        /// <summary>Evaluates the column filters again.</summary>
        public void RefreshFilters()
        {
            Grid?.ApplyFilters();
        }
    }

    /// <summary>
    /// Settings that apply to the whole grid (on the layout) or to one band. A band's override wins
    /// where it is set.
    /// </summary>
    public class UltraGridOverride
    {
        private readonly UltraGridLayout layout;
        private readonly UltraGridBand band;
        private DefaultableBoolean allowUpdate, allowDelete;
        private AllowAddNew allowAddNew;
        private CellClickAction cellClickAction;
        private SelectType selectTypeRow;
        private HeaderClickAction headerClickAction;
        private DefaultableBoolean rowSelectors;

        public UltraGridOverride() { }

        internal UltraGridOverride(UltraGridLayout layout) { this.layout = layout; }

        internal UltraGridOverride(UltraGridBand band) { this.band = band; }

        private void Changed() { (layout ?? band?.Layout)?.Grid?.ApplyOverride(); }

        internal void ResetAll()
        {
            allowUpdate = allowDelete = rowSelectors = DefaultableBoolean.Default;
            allowAddNew = AllowAddNew.Default;
            cellClickAction = CellClickAction.Default;
            selectTypeRow = SelectType.Default;
            headerClickAction = HeaderClickAction.Default;
            AllowRowFiltering = DefaultableBoolean.Default;
            Changed();
        }

        public DefaultableBoolean AllowUpdate { get { return allowUpdate; } set { allowUpdate = value; Changed(); } }
        public DefaultableBoolean AllowDelete { get { return allowDelete; } set { allowDelete = value; Changed(); } }
        public AllowAddNew AllowAddNew { get { return allowAddNew; } set { allowAddNew = value; Changed(); } }
        public CellClickAction CellClickAction { get { return cellClickAction; } set { cellClickAction = value; Changed(); } }
        public SelectType SelectTypeRow { get { return selectTypeRow; } set { selectTypeRow = value; Changed(); } }
        public HeaderClickAction HeaderClickAction { get { return headerClickAction; } set { headerClickAction = value; Changed(); } }
        public DefaultableBoolean RowSelectors { get { return rowSelectors; } set { rowSelectors = value; Changed(); } }

        public DefaultableBoolean AllowRowFiltering { get; set; }
        public FixedRowStyle FixedRowStyle { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public FilterUIType FilterUIType { get; set; }
        public FilterClearButtonLocation FilterClearButtonLocation { get; set; }
        public AllowMultiCellOperation AllowMultiCellOperations { get; set; }
        public SummaryDisplayAreas SummaryDisplayArea { get; set; }
        public RowFilterMode RowFilterMode { get; set; }
        public FilterEvaluationTrigger FilterEvaluationTrigger { get; set; }
        public FilterComparisonType FilterComparisonType { get; set; }
        public InvalidValueBehavior InvalidValueBehavior { get; set; }
        public AllowColSizing AllowColSizing { get; set; }
        public DefaultableBoolean CellMultiLine { get; set; }
        public AllowRowSummaries AllowRowSummaries { get; set; }
        public FilterOperandStyle FilterOperandStyle { get; set; }
        public RowSizing RowSizing { get; set; }
        public DefaultableBoolean WrapHeaderText { get; set; }
        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public HeaderStyle RowSelectorStyle { get; set; }
        public DefaultableBoolean SelectedAppearancesEnabled { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public UIElementBorderStyle BorderStyleHeader { get; set; }
        public GroupBySummaryDisplayStyle GroupBySummaryDisplayStyle { get; set; }
        public SpecialRowSeparator SpecialRowSeparator { get; set; }
        public int MinRowHeight { get; set; }
        public int CellPadding { get; set; }
        public FixedHeaderIndicator FixedHeaderIndicator { get; set; }
        public FixedRowIndicator FixedRowIndicator { get; set; }

        public Appearance RowAppearance { get; set; } = new Appearance();
        public Appearance CardAreaAppearance { get; set; } = new Appearance();
        public Appearance HeaderAppearance { get; set; } = new Appearance();
        public Appearance CellAppearance { get; set; } = new Appearance();
        public Appearance ActiveRowAppearance { get; set; } = new Appearance();
        public Appearance ActiveCellAppearance { get; set; } = new Appearance();
        public Appearance GroupByRowAppearance { get; set; } = new Appearance();
        public Appearance TemplateAddRowAppearance { get; set; } = new Appearance();
        public Appearance SelectedRowAppearance { get; set; } = new Appearance();
        public Appearance FilterRowAppearance { get; set; } = new Appearance();
    }

    /// <summary>The box above the rows where columns are dropped to group by; kept as settings only.</summary>
    public class GroupByBox
    {
        public bool Hidden { get; set; } = true;
        public UIElementBorderStyle BorderStyle { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance BandLabelAppearance { get; set; } = new Appearance();
        public Appearance PromptAppearance { get; set; } = new Appearance();
    }

    /// <summary>Takes the bands the designer writes out; band 0 is the band of the bound list.</summary>
    public class BandsSerializer
    {
        private readonly UltraGridLayout layout;

        internal BandsSerializer(UltraGridLayout layout) { this.layout = layout; }

        public void Add(UltraGridBand band)
        {
            layout.Bands.AddSerialized(band);
        }
    }

    public class BandsCollection : IEnumerable<UltraGridBand>
    {
        private readonly UltraGridLayout layout;
        private readonly List<UltraGridBand> items = new List<UltraGridBand>();

        internal BandsCollection(UltraGridLayout layout) { this.layout = layout; }

        public int Count => Math.Max(1, items.Count);

        /// <summary>
        /// Band 0 always exists (empty before the first binding); a deeper level than the grid
        /// shows has no band (null), as callers that configure each level of a tree test for.
        /// </summary>
        public UltraGridBand this[int index]
        {
            get
            {
                if (index == 0) return Band0;
                return index > 0 && index < items.Count ? items[index] : null;
            }
        }

        internal UltraGridBand Band0
        {
            get
            {
                if (items.Count == 0)
                {
                    items.Add(new UltraGridBand("Band 0", -1) { LayoutInternal = layout, IndexInternal = 0 });
                }
                return items[0];
            }
        }

        /// <summary>The band of a child list under the parent (the one made for it before, when there is one), numbered in the order made.</summary>
        internal UltraGridBand ChildBand(UltraGridBand parent, string key, List<UltraGridBand> made)
        {
            UltraGridBand b = items.Find(x => x.ParentIndex == parent.Index && x.Key == key && !made.Contains(x)) ?? new UltraGridBand(key, parent.Index) { LayoutInternal = layout };
            b.IndexInternal = made.Count + 1;
            made.Add(b);
            return b;
        }

        /// <summary>Band 0 and the child bands of the latest binding.</summary>
        internal void SetChildBands(List<UltraGridBand> made)
        {
            UltraGridBand b0 = Band0;
            items.Clear();
            items.Add(b0);
            items.AddRange(made);
        }

        internal void AddSerialized(UltraGridBand band)
        {
            band.LayoutInternal = layout;
            band.IndexInternal = items.Count;
            items.Add(band);
        }

        public IEnumerator<UltraGridBand> GetEnumerator()
        {
            UltraGridBand b0 = Band0;
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>One level of the data: its columns, sort order and column filters.</summary>
    public class UltraGridBand
    {
        private readonly ColumnsCollection columns;
        private readonly SortedColumnsCollection sortedColumns;
        private readonly ColumnFiltersCollection columnFilters;
        private bool colHeadersVisible = true;

        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
            ParentIndex = parentIndex;
            columns = new ColumnsCollection(this);
            sortedColumns = new SortedColumnsCollection(this);
            columnFilters = new ColumnFiltersCollection(this);
            Override = new UltraGridOverride(this);
        }

        internal UltraGridLayout LayoutInternal { get; set; }
        internal int IndexInternal { get; set; }
        internal int ParentIndex { get; }
        /// <summary>The property of the parent band's items that gives this band's rows.</summary>
        internal System.ComponentModel.PropertyDescriptor ListProperty { get; set; }

        public string Key { get; set; }
        public int Index => IndexInternal;
        public UltraGridLayout Layout => LayoutInternal;
        public ColumnsCollection Columns => columns;
        public SortedColumnsCollection SortedColumns => sortedColumns;
        public ColumnFiltersCollection ColumnFilters => columnFilters;
        public UltraGridOverride Override { get; }
        public bool Hidden { get; set; }
        public bool ColHeadersVisible
        {
            get { return colHeadersVisible; }
            set { colHeadersVisible = value; Grid?.ApplyOverride(); }
        }
        public bool HeaderVisible { get; set; }
        public int ColHeaderLines { get; set; } = 1;

        internal UltraGrid Grid => LayoutInternal?.Grid;

        /// <summary>The rows of this band, only those of the asked type (all rows here are data rows).</summary>
        public IEnumerable<UltraGridRow> GetRowEnumerator(GridRowType rowType)
        {
            UltraGrid grid = Grid;
            if (grid == null || rowType != GridRowType.DataRow) yield break;
            foreach (UltraGridRow row in grid.Rows.ToArray())
            {
                if (row.IsDataRow) yield return row;
            }
        }

        public void ClearGroupByColumns()
        {
            foreach (UltraGridColumn c in columns)
            {
                c.IsGroupByColumnInternal = false;
            }
        }

        public void UnfixAllHeaders()
        {
            foreach (UltraGridColumn c in columns)
            {
                c.Header.Fixed = false;
            }
        }

        internal void ResetLayout()
        {
            sortedColumns.ClearInternal();
            columnFilters.ClearAllFilters();
            foreach (UltraGridColumn c in columns)
            {
                c.ResetSettings();
            }
        }

        /// <summary>Called by the sorted-columns collection when the sort order changed.</summary>
        internal void OnSortChanged()
        {
            Grid?.OnBandSortChanged(this);
        }

        internal void OnFiltersChanged()
        {
            Grid?.ApplyFilters();
        }
    }

    /// <summary>Raises events on or off by kind.</summary>
    public class GridEventManager
    {
        private readonly HashSet<GridEventIds> disabled = new HashSet<GridEventIds>();

        public void SetEnabled(GridEventIds eventId, bool enabled)
        {
            if (enabled) disabled.Remove(eventId); else disabled.Add(eventId);
        }

        public bool IsEnabled(GridEventIds eventId) => !disabled.Contains(eventId);
    }
}

// Stand-in for the Infragistics WinForms grid (UltraWinGrid): the enumerations its callers name.
// Written from this program's callers only; the values carry the meaning the stand-in gives them.
using System;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Declares the option enums that the grid's callers set. Members without explicit values count
    /// up from 0. The [Flags] sets AllowMultiCellOperation, SummaryDisplayAreas and
    /// SpecialRowSeparator use 0 for Default and 1 for None. In AllowMultiCellOperation, All is
    /// 2|4|8|16|32|64|128 = 254, so it includes every bit except None. UltraGridState holds the
    /// grid's state as bits from 1 to 2048. GridEventIds names the events that can be switched off.
    /// </summary>
    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti, ExternalSortSingle, ExternalSortMulti, SortMultiSynchronized, SortMultiSelectByClick }
    public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
    public enum ScrollStyle { Default, Immediate, Deferred }
    public enum ViewStyleBand { Vertical, Horizontal, OutlookGroupBy }
    public enum ViewStyle { SingleBand, MultiBand }
    public enum SelectType { Default, None, Single, Extended, SingleAutoDrag, ExtendedAutoDrag }
    public enum AllowAddNew { Default, No, Yes, FixedAddRowOnTop, FixedAddRowOnBottom, TemplateOnTop, TemplateOnBottom, TemplateOnTopWithTabRepeat, TemplateOnBottomWithTabRepeat }
    public enum ExcludeFromColumnChooser { Default, True, False }
    public enum TabNavigation { NextCell, NextControl, NextControlOnLastCell }
    public enum FilterUIType { Default, HeaderIcons, FilterRow }
    public enum FilterClearButtonLocation { Default, Row, Cell, RowAndCell, Hidden, FilterCell, RowAndFilterCell, Right, RightAlignedIconBased }
    public enum FilterOperandStyle { Default, None, Disabled, Edit, Combo, DropDownList, FilterUIProvider, UseColumnEditor, SortedList, SelectedItemHighlighted }
    public enum RowSizing { Default, Fixed, Free, Sychronized, AutoFixed, AutoFree }
    public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }

    [Flags]
    public enum AllowMultiCellOperation { Default = 0, None = 1, Copy = 2, CopyWithHeaders = 4, Cut = 8, Delete = 16, Paste = 32, Undo = 64, Redo = 128, All = Copy | CopyWithHeaders | Cut | Delete | Paste | Undo | Redo }

    public enum ColumnStyle
    {
        Default, Edit, EditButton, CheckBox, TriStateCheckBox, DropDown, DropDownList, DropDownValidate, Button,
        DropDownCalendar, Date, DateWithoutDropDown, DateWithSpin, DateTime, DateTimeWithoutDropDown, DateTimeWithSpin,
        Color, Currency, CurrencyNonNegative, Double, DoubleNonNegative, DoubleWithSpin, DoubleNonNegativeWithSpin,
        Integer, IntegerNonNegative, IntegerWithSpin, IntegerNonNegativeWithSpin, Time, TimeWithSpin, FormattedText, URL, Image
    }

    public enum UltraGridAction
    {
        ExitEditMode, EnterEditMode, ToggleEditMode, CommitRow, CommitUpdate, UndoCell, UndoRow,
        AboveCell, BelowCell, PrevCell, NextCell, PrevCellByTab, NextCellByTab, FirstCellInRow, LastCellInRow,
        AboveRow, BelowRow, PrevRow, NextRow, FirstRowInBand, LastRowInBand, FirstRowInGrid, LastRowInGrid,
        DeleteRows, ActivateCell, DeactivateCell
    }

    public enum CellClickAction { Default, Edit, RowSelect, CellSelect, EditAndSelectText }
    public enum ColumnAutoSizeMode { Default, None, VisibleRows, SiblingRowsOnly, AllRowsInBand }
    public enum SortIndicator { None, Ascending, Descending, Disabled }
    public enum HeaderCheckBoxVisibility { Default, Never, Always, WhenUsingCheckEditor }
    public enum RowConnectorStyle { Default, None, Dotted, Dashed, Solid, Inset, Raised }
    public enum SiblingRow { First, Last, Next, Previous }
    public enum ChildRow { First, Last }
    public enum GridRowType { DataRow, GroupByRow }

    [Flags]
    public enum SummaryDisplayAreas { Default = 0, None = 1, Top = 2, TopFixed = 4, Bottom = 8, BottomFixed = 16, InGroupByRows = 32, GroupByRowsFooter = 64, HideDataRowFooters = 128, RootRowsFootersOnly = 256 }

    public enum AllowColSizing { Default, None, Free, Synchronized }
    public enum AllowRowSummaries { Default, False, True, BasedOnDataType, SingleSummary, SingleSummaryBasedOnDataType }
    public enum DataErrorSource { CellUpdate, RowUpdate, RowAdd, RowDelete, Unspecified }
    public enum ErrorType { Data, Generic, Printing, MaskValidation, Export }
    public enum FilterComparisionOperator { Equals, NotEquals, LessThan, LessThanOrEqualTo, GreaterThan, GreaterThanOrEqualTo, Like, NotLike, Match, DoesNotMatch, StartsWith, DoesNotStartWith, EndsWith, DoesNotEndWith, Contains, DoesNotContain, Custom }
    public enum FilterComparisonType { Default, CaseSensitive, CaseInsensitive }
    public enum FilterEvaluationTrigger { Default, OnCellValueChange, OnEnterKey, OnEnterKeyOrLeaveCell, OnEnterKeyOrLeaveRow, OnLeaveCell, OnLeaveRow }
    public enum FixedHeaderIndicator { Default, Button, None }
    public enum FixedRowIndicator { Default, Button, None }
    public enum FixedRowStyle { Default, Top, Bottom }
    public enum GroupBySummaryDisplayStyle { Default, Text, SummaryCells, SummaryCellsAlwaysBelowDescription }
    public enum InvalidValueBehavior { Default, RetainValueAndFocus, RevertValue, RevertValueAndRetainFocus }
    public enum Nullable { Automatic, Null, EmptyString, Nothing, Disallow }
    public enum RowFilterMode { Default, AllRowsInBand, SiblingRowsOnly }
    public enum Scrollbars { Default, None, Horizontal, Vertical, Both, Automatic }
    public enum ShowExpansionIndicator { Default, Always, Never, CheckOnExpand, CheckOnDisplay }

    [Flags]
    public enum SpecialRowSeparator { Default = 0, None = 1, FilterRow = 2, TemplateAddRow = 4, FixedRows = 8, SummaryRow = 16, EmptyRows = 32, All = FilterRow | TemplateAddRow | FixedRows | SummaryRow | EmptyRows }

    public enum UltraComboStyle { DropDown, DropDownList }

    /// <summary>State bits of the grid; 0 means no row and no cell is active.</summary>
    [Flags]
    public enum UltraGridState
    {
        Row = 1, Cell = 2, InEdit = 4, RowDirty = 8, CellFirst = 16, CellLast = 32, RowFirst = 64, RowLast = 128,
        AddRow = 256, HasEdit = 512, CheckBox = 1024, InEditCheckBox = 2048
    }

    /// <summary>Names the grid events that EventManager can switch off and on.</summary>
    public enum GridEventIds
    {
        InitializeLayout, InitializeRow, AfterRowActivate, AfterSelectChange, AfterSortChange, AfterCellUpdate,
        BeforeCellUpdate, CellChange, BeforeEnterEditMode, AfterExitEditMode, BeforeCellActivate, BeforeCellDeactivate,
        ClickCellButton, DoubleClickRow, DoubleClickCell, BeforeRowsDeleted, BeforeRowUpdate, AfterRowUpdate,
        AfterRowInsert, CellDataError, AfterCellListCloseUp
    }
}

/*
 * Static helpers for Infragistics UltraGrid. They find and activate rows by the IRecord ID of the
 * bound object, move between cells from the keyboard, and search, filter and sort the DataView
 * behind a CurrencyManager. They also dispose rows and the editor components of their cells. A row
 * key of 0 means "no key": rows whose object is not an IRecord report 0, and FindRowByKey never
 * matches 0. FindText, FindTextInCachedDataset and ApplySort all work from the first sorted column
 * of band 0. InitSort and CheckSort set that column when header clicks use ExternalSortSingle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.APP.Common;
using MELDADEX.RMSPOP.Common;
using Convert=System.Convert;
using Exception=System.Exception;
using DataView=System.Data.DataView;
using DataRow=System.Data.DataRow;
using DataSet=System.Data.DataSet;
using GC=System.GC;

namespace MELDADEX.RMSPOP.Forms
{
    public class GridHelper
    {
        /// <summary>
        /// A private constructor, so the class is used only through its static members.
        /// </summary>
        private GridHelper() {}

        public static object GetDataRowObject(UltraGridRow row)
        {
            // Group-by and other non-data rows give null rather than a bound object.
            if (row == null || !row.IsDataRow) return null;
            return row.ListObject;
        }
        
        public static bool ActivateRowByKey(UltraGrid g, int key, bool sort)
        {
            // The argument check throws ArgumentException with "grid" as its message.
            if (g == null) throw new ArgumentException("grid");
            UltraGridRow row = FindRowByKey(g, key);
            if (row == null) return false;        
            return ActivateRow(g, row, sort);
        }

        private static bool ActivateRow(UltraGrid g, UltraGridRow row, bool sort)
        {
            // When the row is already active only its sort position is refreshed; otherwise the
            // selection is cleared first, so that only the newly activated row is highlighted.
            if (row == g.ActiveRow) {
                if (sort) row.RefreshSortPosition();
            } else {
                g.Selected.Rows.Clear();
                if (sort) row.RefreshSortPosition();
                row.Activate();
            }
            return true;
        }

        public static UltraGridRow FindRowByKey(UltraGrid g, int key)
        {
            if (g == null) throw new ArgumentException("grid");
            // Key 0 is rejected because every row without an IRecord reports 0, and it would match
            // the first such row.
            if (key == 0) return null;

            // The active row is tried first so the common case avoids walking all rows; only
            // band-0 rows qualify, as with the loop below.
            if (g.ActiveRow != null
                && g.ActiveRow.Band.Index == 0
                && GetDataRowKey(g.ActiveRow) == key) return g.ActiveRow;

            // Walks only the data rows of band 0 and returns the first row whose ID matches.
            foreach(UltraGridRow row in g.DisplayLayout.Bands[0].GetRowEnumerator(GridRowType.DataRow)) {
                if (GetDataRowKey(row) == key) return row;
            }
            return null;
        }

        public static int GetDataRowKey(UltraGridRow row)
        {
            if (row == null) return 0;
            if (!row.IsDataRow) return 0;
            
            IRecord key = row.ListObject as IRecord;
            if (key != null) return key.ID;
            return 0;
        }

        public static void AutoResizeUltraGrid(UltraGridLayout l)
        {
            foreach(UltraGridColumn col in l.Bands[0].Columns) {
                if (col.Hidden) continue;
                // Columns carrying a Tag keep their current width.
                if (col.Tag != null) continue;
                col.PerformAutoResize();
            }
        }

        public static int FindIndexByID(CurrencyManager cm, int ID)
        {
            if (cm != null) {
                // Looks up the "ID" property by name; IBindingList.Find returns the matching
                // index, or -1 when no item matches.
                PropertyDescriptor pr = cm.GetItemProperties()["ID"];
                IBindingList list = cm.List as IBindingList;
                return list.Find(pr, ID);
            } else return -1;
        }

        /// <summary>
        /// Handles arrow keys on the active cell. Up and Down move to the same column in the
        /// adjacent row. Left and Right tab to the previous or next cell, unless the caret can
        /// still move inside the cell's text. When edit is true the new cell is put in edit mode.
        /// Any exception is swallowed.
        /// </summary>
        public static void ActiveCellKeyDown(UltraGrid g, KeyEventArgs e, bool edit)
        {
            try {
                if (g == null || g.ActiveCell == null) return;
                // The editor is resolved once, before any move, and is reused in the checks after
                // the move.
                EmbeddableEditorBase baseefitor = g.ActiveCell.EditorResolved;
                
                switch (e.KeyCode) {

                    case Keys.Down :
                        g.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        g.PerformAction(UltraGridAction.BelowCell, false, false);
                        e.Handled = true;
                        if (edit && g.ActiveCell != null && g.ActiveCell.CanEnterEditMode)
                            g.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        break;
                    case Keys.Up :
                        g.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        g.PerformAction(UltraGridAction.AboveCell, false, false);
                        e.Handled = true;
                        if (edit && g.ActiveCell != null && g.ActiveCell.CanEnterEditMode)
                            g.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        break;
                    case Keys.Right :
                        // Right is left to the editor while the caret can still move; e.g. for
                        // text "abc" with the caret at 1 and nothing selected the key returns
                        // unhandled, while at 3 it tabs to the next cell.
                        if (baseefitor != null
                            && baseefitor.IsInEditMode
                            && baseefitor.SupportsSelectableText
                            && baseefitor.TextLength > 0 
                            && baseefitor.SelectionLength == 0
                            && baseefitor.SelectionStart != baseefitor.TextLength) return;

                        g.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        g.PerformAction(UltraGridAction.NextCellByTab, false, false);
                        e.Handled = true;
                        if (g.ActiveCell != null
                            && g.ActiveCell.CanEnterEditMode
                            && baseefitor != null) {
                            if (edit) {
                                if (!baseefitor.IsInEditMode) g.PerformAction(UltraGridAction.EnterEditMode, false, false);
                            } else  {
                                if (baseefitor.IsInEditMode) g.PerformAction(UltraGridAction.ExitEditMode, false, false);
                            }
                        }
                        break;
                    case Keys.Left :
                        // The mirror of the Right case: the caret at 0, or a non-empty selection,
                        // lets Left move to the previous cell.
                        if (baseefitor != null
                            && baseefitor.IsInEditMode
                            && baseefitor.SupportsSelectableText
                            && baseefitor.TextLength > 0
                            && baseefitor.SelectionLength == 0
                            && baseefitor.SelectionStart != 0) return;

                        g.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        g.PerformAction(UltraGridAction.PrevCellByTab, false, false);
                        e.Handled = true;
                        if (g.ActiveCell != null
                            && g.ActiveCell.CanEnterEditMode
                            && baseefitor != null) {
                            if (edit) {
                                if (!baseefitor.IsInEditMode) g.PerformAction(UltraGridAction.EnterEditMode, false, false);
                            } else  {
                                if (baseefitor.IsInEditMode) g.PerformAction(UltraGridAction.ExitEditMode, false, false);
                            }
                        }
                        
                        break;
                    default: break;
                }
            } catch {}
        }

        /// <summary>
        /// Activates the first row if none is active. It then activates column col only when no
        /// cell is active yet, and enters edit mode on request. An unknown column key throws, and
        /// the exception is swallowed.
        /// </summary>
        public static void ActivateGridCell(UltraGrid g, string col, bool edit)
        {
            try {
                if (g.ActiveRow == null) g.ActiveRow = g.GetRow(ChildRow.First);
                if (g.ActiveRow == null) return;
                if (g.ActiveCell == null && col != null) g.ActiveRow.Cells[col].Activate();
                if (edit && g.ActiveCell != null && g.ActiveCell.CanEnterEditMode)
                    g.PerformAction(UltraGridAction.EnterEditMode, false, false);
            } catch {}            
        }

        public static void ActivateGridRow(UltraGrid g, int index, bool select)
        {
            // An out-of-range index does nothing. The active row and the selection are cleared
            // first, so only the indexed row ends up active, and also selected when select is
            // true.
            if (index >= 0 && index < g.Rows.Count) {
                g.ActiveRow = null;
                g.Selected.Rows.Clear();
                g.Rows[index].Activate();
                if (select) g.ActiveRow.Selected = true;
            } 
        }

        /// <summary>
        /// Replaces the DataView's table with the cached rows whose first sorted column contains
        /// the text, then runs FindText on them. A null CurrencyManager or empty text goes straight
        /// to FindText. Any failure, such as no sorted column, falls back to FindText on the
        /// current data.
        /// </summary>
        public static int FindTextInCachedDataset(UltraGrid g, CurrencyManager cm, string searchText, DataSet cachedDataset)
        {
            if (cm == null || string.IsNullOrEmpty(searchText))
            {
                return FindText(g, cm, searchText);
            }
            try
            {
                
                UltraGridColumn col = g.DisplayLayout.Bands[0].SortedColumns[0];

                string cleanSearchText = SearchHelper.VerifySearchText(searchText);
                
                // Non-string columns are converted to text so that the substring match works; e.g.
                // column Name and text "ab" give "[Name] like '%ab%'".
                DataRow[] rd = cachedDataset.Tables[0].Select(
                    string.Format(col.DataType == typeof(string) ? "[{0}] like '%{1}%'" : "Convert([{0}], 'System.String') like '%{1}%'", col.Key, cleanSearchText));
                DataView dv = (DataView)cm.List;
                // The table is emptied before import, so the view ends up holding only the
                // matching rows.
                dv.Table.Clear();
                foreach(DataRow r in rd)
                {
                    dv.Table.ImportRow(r);
                }
                return FindText(g, cm, searchText);
            }
            catch{ return FindText(g, cm, searchText);}
            finally
            {
                GC.Collect();
            }
        }



        /// <summary>
        /// Filters the view on the first sorted column and brings exact matches to the top. Exact
        /// means case-insensitive and trimmed. It returns 0 for a non-empty view or empty text, and
        /// -1 when nothing matches. It also returns -1 when there is no sorted column or
        /// CurrencyManager, or when the text cannot convert to the column's type, e.g. "ab" for an
        /// int column.
        /// </summary>
        public static int FindText(UltraGrid g, CurrencyManager cm, string searchText)
        {
            if (g.DisplayLayout.Bands[0].SortedColumns.Count == 0) return -1;
            if (cm == null) return -1;

            UltraGridColumn col = g.DisplayLayout.Bands[0].SortedColumns[0];
            object v = null;
            try {
                searchText = SearchHelper.VerifySearchText(searchText);
                v = Convert.ChangeType(searchText, col.DataType);

            } catch {}

            if (v == null) return -1;
            IComparable val =  v as IComparable;
            if (val == null) return -1;

            try {
                DataView dv = (DataView)cm.List;
                
                if (!string.IsNullOrEmpty(searchText))
                {
                    // For string columns the filter is applied as is; other types are first
                    // converted to text, as in FindTextInCachedDataset.
                    if (col.DataType == typeof(string))
                        dv.RowFilter = string.Format("[{0}] like '%{1}%'", col.Key, searchText);
                    else
                        dv.RowFilter = string.Format("Convert([{0}], 'System.String') like '%{1}%'", col.Key, searchText);
                }
                else
                    dv.RowFilter = string.Empty;

                if (g.Rows.Count > 0)
                {
                    
                    UltraGridRow row = null;

                    // Each row whose cell text equals the search text, compared in lower case and
                    // trimmed, is moved to position 0.
                    foreach (UltraGridRow r in g.Rows)
                    {
                        if (r.Cells[col.Key].Value.ToString().ToLower().Trim() ==
                            searchText.ToLower().Trim())
                        {
                            row = r;
                            g.Rows.Move(r, 0);

                        }
                    }

                    // The first row, which is a moved exact match when there is one, becomes
                    // active and selected.
                    g.ActiveRow = g.Rows[0];
                    g.ActiveRow.Selected = true;

                }
                if (string.IsNullOrEmpty(searchText))
                    return 0;

                if (dv.Count == 0)
                    return -1;

                return 0;

            } catch(Exception ex) {
              throw ex;
            }
        }

        public static void ApplySort(UltraGrid g, CurrencyManager cm)
        {
            if (g.DisplayLayout.Bands[0].SortedColumns.Count == 0) return;
            if (cm == null) return;
            
            try {

                UltraGridColumn col = g.DisplayLayout.Bands[0].SortedColumns[0];
                DataView dv = (DataView)cm.List;
                // Sorts the view on the first sorted column; any indicator other than Ascending
                // gives DESC, e.g. "Date DESC".
                if (col.SortIndicator == SortIndicator.Ascending)
                    dv.Sort = col.Key;
                else
                    dv.Sort = col.Key + " DESC";
                g.Selected.Rows.Clear();

            } catch {}
        }

        public static void InitSort(UltraGrid g, string key)
        {
            // The initial sort indicator is set only under external single-column sorting, and
            // only for a column that exists.
            if (g.DisplayLayout.Override.HeaderClickAction == HeaderClickAction.ExternalSortSingle && key != null)
                if (g.DisplayLayout.Bands[0].Columns.Exists(key))
                    g.DisplayLayout.Bands[0].Columns[key].SortIndicator = SortIndicator.Ascending;

        }

        /// <summary>
        /// Returns true when the key column is, or becomes, the single primary sort, and false when
        /// there is no CurrencyManager, external sorting is off, or the column does not exist.
        /// </summary>
        public static bool CheckSort(UltraGrid g, CurrencyManager cm, string key)
        {
            if (cm == null) return false;
           
            if (g.DisplayLayout.Override.HeaderClickAction 
                != HeaderClickAction.ExternalSortSingle) return false;

            if (string.IsNullOrEmpty(key)
                || !(g.DisplayLayout.Bands[0].Columns.Exists(key))) return false;

            if (g.DisplayLayout.Bands[0].SortedColumns.Count > 0
                && g.DisplayLayout.Bands[0].SortedColumns[0].Key == key) return true;

            
            // switch sort to new column, as it cannot be removed by user 
            // because we disabled "column picker"
            g.DisplayLayout.Bands[0].SortedColumns.Clear();
            // The second argument false asks for ascending order.
            g.DisplayLayout.Bands[0].SortedColumns.Add(key, false);
            return true;
        }
    
        public static void ActivateNumEditor(UltraNumericEditorBase e)
        {
            try {
                if (e.Editor == null || !(e.Editor.SupportsSelectableText)) return;
                // Selects the text after the last prompt character; e.g. with prompt '_' and text
                // "__12" it selects from index 2. Without a prompt character LastIndexOf gives -1,
                // so selection starts at 0 and covers all the text.
                e.SelectionStart = e.Editor.CurrentEditText.LastIndexOf(e.PromptChar) + 1;
                e.SelectionLength = e.Editor.TextLength - e.SelectionStart;
            } catch {}
        }

        public static bool FindEnabled(UltraGrid g)
        {
            foreach(UltraGridBand bd in g.DisplayLayout.Bands) {
                foreach (UltraGridColumn col in bd.SortedColumns) {
                    // Any group-by column in any band disables searching.
                    if (col.IsGroupByColumn) return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Disposes the grid's rows and editors, clears the active row and cell, and forces a
        /// collection.
        /// </summary>
        public static void DisposeAndClearGrid(UltraGrid grid)
        {
            GridHelper.DisposeAndClearGridRows(grid.Rows);
            grid.ActiveRow = null;
            grid.ActiveCell = null;
            GC.Collect();
        }

        public static void DisposeAndClearGridRows(RowsCollection rows)
        {
            if(rows != null)
            {
                foreach(UltraGridRow i in rows)
                {
                    if(i == null) 
                        continue;

                    foreach(UltraGridCell cell in i.Cells) 
                    {
                        if(cell == null) 
                            continue;

                        // Each cell's editor component is disposed, then detached, before the row
                        // itself is disposed.
                        Component c = cell.EditorComponent;
                        if (c != null) {
                            c.Dispose();
                        }
                        cell.EditorComponent = null;
                    }

                    i.Dispose();
                }
                // The cells are deallocated after all rows are disposed.
                rows.DeallocateCells(true);
                GC.Collect();
            }            

        }

        public static UltraGridRow GetReadOnlyActiveRow(UltraGrid grid)
        {
            Type t = grid.GetType();
            // Reads the non-public ActiveRowInternal property through reflection; the result is
            // null when the property is absent or does not hold an UltraGridRow.
            PropertyInfo pi = t.GetProperty("ActiveRowInternal",
                BindingFlags.Instance | BindingFlags.NonPublic);
            object result = pi?.GetValue(grid);
            var res = result as UltraGridRow;
            return res;
        }

        public static List<UltraGridColumn> GetVisibleColumns(UltraGrid grid)
        {
            // Returns null when the grid, its layout, band 0 or that band's columns is null.
            ColumnsCollection columns = grid?.DisplayLayout?.Bands[0]?.Columns;
            if (columns == null) return null;

            List<UltraGridColumn> result = new List<UltraGridColumn>();
            foreach (UltraGridColumn col in columns) {
                if (col.IsVisibleInLayout) result.Add(col);
            }
            return result;
        }
    }
}

/*
 * Static helpers for an Infragistics UltraGrid whose rows are bound to record objects. They apply
 * a comma-separated sort to the root band, find columns and rows by record ID or list index, and
 * activate rows while keeping their sorted place. They also drive arrow and page keys in the
 * active cell, binary-search the first sorted column for text, step between sibling rows, delete
 * selected records after a prompt, and cancel cell-update data errors. Row keys come from list
 * objects that implement IRecord, and deletion uses IRecordDelete. FindText needs the root band
 * sorted, as InitBandSort leaves it, or it returns -1.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ISSCommon;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MELDADEX.RMSPOP.Forms
{
	public static class GridHelper2
	{
		//*********************************************************************

		public static void InitSort(UltraGridLayout l, string key)
		{
			if (l == null)
				throw new ArgumentNullException("layout");
			// Group-by columns are dropped before the sort is applied, so only the columns named
			// in the key end up sorting the root band.
			l.ClearGroupByColumns();
			InitBandSort(l.Bands[0], key);
		}

		//*********************************************************************

		public static void InitBandSort(UltraGridBand b, string order)
		{
			if (b == null)
				throw new ArgumentNullException("band");

			UltraGridColumn col;
			string key, name;
			bool descending, same;
			string[] props = null;

			if (!string.IsNullOrEmpty(order))
				props = order.Split(',');
			// With no spec, the band counts as unchanged only when nothing is sorted now.
			// Otherwise it must match entry by entry: same count, same key, same direction, in the
			// same order. A blank entry never matches.
			if ((props == null) || (props.Length == 0))
			{
				same = (b.SortedColumns.Count == 0);
			}
			else
			{
				same = (props.Length == b.SortedColumns.Count);
				for (int i = 0; ((i < b.SortedColumns.Count) && same); i++)
				{
					col = b.SortedColumns[i];
					key = props[i].Trim();
					if (!string.IsNullOrEmpty(key))
					{
						descending = key.StartsWith("-");
						name = descending ? key.Substring(1) : key;
						if (descending)
							same = ((col.SortIndicator == SortIndicator.Descending) && col.Key.Equals(name));
						else
							same = ((col.SortIndicator == SortIndicator.Ascending) && col.Key.Equals(name));
					}
					else
					{
						same = false;
					}
				}
			}
			// An identical sort returns here, so the band is not cleared and sorted again.
			if (same)
				return;

			if (b.SortedColumns.Count > 0)
				b.SortedColumns.Clear();

			// The old sort has already been cleared, so an empty order ends with an unsorted band.
			if (props == null)
				return;
			foreach (string prop in props)
			{
				key = prop.Trim();
				// A blank entry or an unknown column stops the loop, and entries already applied
				// stay sorted. For example, "Name,Bad,Date" sorts by Name only.
				if (string.IsNullOrEmpty(key))
					return;
				descending = key.StartsWith("-");
				name = descending ? key.Substring(1) : key;
				col = GridHelper2.GetColumn(b, name);
				if (col == null)
					return;
				if (descending)
					col.SortIndicator = SortIndicator.Descending;
				else
					col.SortIndicator = SortIndicator.Ascending;
			}
		}

		//*********************************************************************

		public static void ResetBandSort(UltraGridBand b)
		{
			if (b == null)
				throw new ArgumentNullException("band");
			if (b.SortedColumns.Count > 0)
				b.SortedColumns.Clear();
		}

		//*********************************************************************

		public static UltraGridColumn GetColumn(UltraGrid g, string name)
		{
			if (g == null)
				throw new ArgumentNullException("grid");
			return GetColumn(g.DisplayLayout.Bands[0], name);
		}

		/// <summary>
		/// Returns null rather than throwing when the name is empty or the band has no such column
		/// key.
		/// </summary>
		public static UltraGridColumn GetColumn(UltraGridBand b, string name)
		{
			if (b == null)
				throw new ArgumentNullException("band");
			if (string.IsNullOrEmpty(name))
				return null;
			if (!b.Columns.Exists(name))
				return null;
			return b.Columns[name];
		}

		//*********************************************************************

		public static object GetDataRowObject(UltraGridRow row)
		{
			if ((row == null) || !row.IsDataRow)
				return null;
			return row.ListObject;
		}

		/// <summary>
		/// Returns 0 for a null row, a non-data row, or a list object that is not an IRecord.
		/// Callers treat 0 as "no key".
		/// </summary>
		public static int GetDataRowKey(UltraGridRow row)
		{
			if ((row == null) || !row.IsDataRow)
				return 0;
			IRecord r = row.ListObject as IRecord;
			if (r != null)
				return r.ID;
			return 0;
		}

		/// <summary>
		/// Returns -1 as the "no row" value. The result is the row's position in the bound list,
		/// not its display position.
		/// </summary>
		public static int GetDataRowIndex(UltraGridRow row)
		{
			if ((row == null) || !row.IsDataRow)
				return -1;
			return row.ListIndex;
		}

		//*********************************************************************

		public static UltraGridRow FindRowByKey(UltraGrid g, int key)
		{
			if (g == null)
				throw new ArgumentException("grid");
			if (key == 0)
				return null;
			// Checks the active root-band row first as a shortcut, then walks every data row of
			// band 0.
			if ((g.ActiveRow != null) && (g.ActiveRow.Band.Index == 0) && (GetDataRowKey(g.ActiveRow) == key))
				return g.ActiveRow;
			foreach (UltraGridRow row in g.DisplayLayout.Bands[0].GetRowEnumerator(GridRowType.DataRow))
			{
				if (GetDataRowKey(row) == key)
					return row;
			}
			return null;
		}

		public static UltraGridRow FindRowByIndex(UltraGrid g, int index)
		{
			if (g == null)
				throw new ArgumentException("grid");
			if (index < 0)
				return null;
			// Uses the same shortcut as FindRowByKey, but matches on the bound-list index instead
			// of the record ID.
			if ((g.ActiveRow != null) && (g.ActiveRow.Band.Index == 0) && (GetDataRowIndex(g.ActiveRow) == index))
				return g.ActiveRow;
			foreach (UltraGridRow row in g.DisplayLayout.Bands[0].GetRowEnumerator(GridRowType.DataRow))
			{
				if (GetDataRowIndex(row) == index)
					return row;
			}
			return null;
		}

		//*********************************************************************

		public static bool ActivateRowByKey(UltraGrid g, int key, bool sort)
		{
			if (g == null)
				throw new ArgumentException("grid");
			UltraGridRow row = GridHelper2.FindRowByKey(g, key);
			if (row == null)
				return false;
			return ActivateRow(g, row, sort);
		}

		/// <summary>
		/// With no column name, the row is always moved to its sort position. With a name, it is
		/// moved only when that column currently sorts ascending or descending. An unknown name
		/// means no re-sort.
		/// </summary>
		public static bool ActivateRowByIndex(UltraGrid g, int index, string col)
		{
			if (g == null)
				throw new ArgumentException("grid");
			bool sort = false;
			if (string.IsNullOrEmpty(col))
			{
				sort = true;
			}
			else
			{
				UltraGridBand band = g.DisplayLayout.Bands[0];
				if (band.Columns.Exists(col))
				{
					UltraGridColumn c = band.Columns[col];
					sort = (c.SortIndicator == SortIndicator.Ascending) || (c.SortIndicator == SortIndicator.Descending);
				}
			}
			return ActivateRowByIndex(g, index, sort);
		}

		public static bool ActivateRowByIndex(UltraGrid g, int index, bool sort)
		{
			if (g == null)
				throw new ArgumentException("grid");
			UltraGridRow row = GridHelper2.FindRowByIndex(g, index);
			if (row == null)
				return false;
			return ActivateRow(g, row, sort);
		}

		/// <summary>
		/// If the row is already active, it is only re-sorted. Otherwise the selection is cleared
		/// and the sort position refreshed before the row is activated. Always returns true.
		/// </summary>
		private static bool ActivateRow(UltraGrid g, UltraGridRow row, bool sort)
		{
			if (row == g.ActiveRow)
			{
				if (sort) row.RefreshSortPosition();
			}
			else
			{
				g.Selected.Rows.Clear();
				if (sort) row.RefreshSortPosition();
				row.Activate();
			}
			return true;
		}

		/// <summary>
		/// Here the index is a position in the grid's top-level Rows collection, not a list index.
		/// The column of the previously active cell is remembered and activated in the new row.
		/// Edit mode is entered unless clicks select whole rows or updates are disabled.
		/// </summary>
		public static bool ActivateRow(UltraGrid g, int index)
		{
			if (g == null)
				throw new ArgumentException("grid");
			if ((index < 0) || (index >= g.Rows.Count))
				return false;
			if (!g.Rows[index].IsDataRow)
				return false;

			int actcol = (g.ActiveCell == null ? -1 : g.ActiveCell.Column.Index);
			g.Selected.Rows.Clear();
			g.Rows[index].Activate();
			if ((g.DisplayLayout.Override.CellClickAction == CellClickAction.RowSelect) ||
				(g.ActiveRow == null))
				return true;

			if ((actcol < 0) || (actcol >= g.ActiveRow.Cells.Count))
				return true;
			g.ActiveRow.Cells[actcol].Activate();
			if ((g.ActiveCell != null) &&
				(g.DisplayLayout.Override.AllowUpdate != DefaultableBoolean.False))
				g.PerformAction(UltraGridAction.ToggleEditMode, false, false);
			return true;
		}

		public static void RefreshCellButton(UltraGrid g, UltraGridCell c)
		{
			if (g == null)
				throw new ArgumentException("grid");
			if (c == null)
				throw new ArgumentException("cell");
			c.CancelUpdate();
			if (c.IsActiveCell && c.CanEnterEditMode)
				g.PerformAction(UltraGridAction.ToggleEditMode);
		}

		//*********************************************************************
		#region Key handling

		public static void ActiveCellKeyDown(UltraGrid g, KeyEventArgs e)
		{
			if (g == null)
				return;
			ActiveCellKeyDown(g, e, (g.DisplayLayout.Override.AllowUpdate != DefaultableBoolean.False));
		}

		/// <summary>
		/// Each vertical key commits the pending edit, moves the active cell, and marks the key
		/// handled. When edit is true and the new cell is editable, edit mode is turned on again.
		/// Any exception is swallowed, so a failed move leaves the grid as it was.
		/// </summary>
		public static void ActiveCellKeyDown(UltraGrid g, KeyEventArgs e, bool edit)
		{
			try
			{
				if ((g == null) || (g.ActiveCell == null))
					return;
				EmbeddableEditorBase edc = g.ActiveCell.EditorResolved;
				switch (e.KeyCode)
				{
					// Keys.Next is the PageDown key; here it moves one cell down.
					case Keys.Next:
						g.PerformAction(UltraGridAction.CommitUpdate, false, false);
						g.PerformAction(UltraGridAction.BelowCell, false, false);
						e.Handled = true;
						if (edit &&
							(g.ActiveCell != null) && g.ActiveCell.CanEnterEditMode)
							g.PerformAction(UltraGridAction.ToggleEditMode, false, false);
						break;
					case Keys.Down:
						g.PerformAction(UltraGridAction.CommitUpdate, false, false);
						g.PerformAction(UltraGridAction.BelowRow, false, false);
						e.Handled = true;
						if (edit &&
							(g.ActiveCell != null) && g.ActiveCell.CanEnterEditMode)
							g.PerformAction(UltraGridAction.ToggleEditMode, false, false);
						break;
					// Keys.Prior is the PageUp key; here it moves one cell up.
					case Keys.Prior:
						g.PerformAction(UltraGridAction.CommitUpdate, false, false);
						g.PerformAction(UltraGridAction.AboveCell, false, false);
						e.Handled = true;
						if (edit &&
							(g.ActiveCell != null) && g.ActiveCell.CanEnterEditMode)
							g.PerformAction(UltraGridAction.ToggleEditMode, false, false);
						break;
					case Keys.Up:
						g.PerformAction(UltraGridAction.CommitUpdate, false, false);
						g.PerformAction(UltraGridAction.AboveRow, false, false);
						e.Handled = true;
						if (edit &&
							(g.ActiveCell != null) && g.ActiveCell.CanEnterEditMode)
							g.PerformAction(UltraGridAction.ToggleEditMode, false, false);
						break;
					case Keys.Right:
						// The key is left unhandled while the caret sits inside non-empty text
						// with no selection and not at the end. The editor then moves the caret
						// instead of the grid changing cell.
						if (edc.IsInEditMode && edc.SupportsSelectableText &&
							(edc.TextLength > 0) && (edc.SelectionLength == 0) && (edc.SelectionStart != edc.TextLength))
							return;
						g.PerformAction(UltraGridAction.CommitUpdate, false, false);
						g.PerformAction(UltraGridAction.NextCellByTab, false, false);
						e.Handled = true;
						// When edit is false and the cell is still in edit mode, the value is
						// committed, so plain arrow navigation does not leave an editor open.
						if ((g.ActiveCell != null) && g.ActiveCell.CanEnterEditMode)
						{
							if (edit)
							{
								if (!edc.IsInEditMode)
									g.PerformAction(UltraGridAction.ToggleEditMode, false, false);
							}
							else
							{
								if (edc.IsInEditMode)
									g.PerformAction(UltraGridAction.CommitUpdate, false, false);
							}
						}
						break;
					case Keys.Left:
						// This mirrors Right, but the caret must not be at position 0.
						if (edc.IsInEditMode && edc.SupportsSelectableText &&
							(edc.TextLength > 0) && (edc.SelectionLength == 0) && (edc.SelectionStart != 0))
							return;
						g.PerformAction(UltraGridAction.CommitUpdate, false, false);
						g.PerformAction(UltraGridAction.PrevCellByTab, false, false);
						e.Handled = true;
						if ((g.ActiveCell != null) && g.ActiveCell.CanEnterEditMode)
						{
							if (edit)
							{
								if (!edc.IsInEditMode)
									g.PerformAction(UltraGridAction.ToggleEditMode, false, false);
							}
							else
							{
								if (edc.IsInEditMode)
									g.PerformAction(UltraGridAction.CommitUpdate, false, false);
							}
						}
						break;
					// While editing, F8 copies the value of the same column from the next sibling
					// row into the active cell. On the last row nothing is copied, but the key is
					// still handled.
					case Keys.F8:
						if (edc.IsInEditMode)
						{
							e.Handled = true;
							UltraGridRow r = g.ActiveCell.Row.GetSibling(SiblingRow.Next, false);
							if (r != null)
								g.ActiveCell.Value = r.Cells[g.ActiveCell.Column.Key].Value;
						}
						break;
					// End and Home are left unhandled, so the grid's default behaviour applies.
					case Keys.End:
						break;
					case Keys.Home:
						break;
				}
			}
			catch
			{
			}
		}
		#endregion
		//*********************************************************************

		public static bool FindEnabled(UltraGrid g)
		{
			// Returns false as soon as any band has a group-by column among its sorted columns. It
			// returns true otherwise, including when nothing is sorted.
			foreach (UltraGridBand b in g.DisplayLayout.Bands)
			{
				foreach (UltraGridColumn c in b.SortedColumns)
				{
					if (c.IsGroupByColumn)
						return (false);
				}
			}
			return (true);
		}

		/// <summary>
		/// Binary search for searchText in the first sorted column of the root band. It compares
		/// case-insensitively against the cell's display text and respects the ascending or
		/// descending direction.
		/// </summary>
		public static int FindText(UltraGrid g, string searchText)
		{
			if (string.IsNullOrEmpty(searchText))
				return -1;
			if ((g == null) || (g.Rows.Count == 0))
				return -1;
			if (g.DisplayLayout.Bands[0].SortedColumns.Count == 0)
				return -1;

			UltraGridColumn col = g.DisplayLayout.Bands[0].SortedColumns[0];

			int i = 0; 
			int j = g.Rows.Count - 1;
			// Fixed rows are cut off at whichever end they are pinned to, so the search covers
			// only the scrolling rows.
			if (g.DisplayLayout.Override.FixedRowStyle == FixedRowStyle.Bottom)
				j -= g.Rows.FixedRows.Count;
			else
				i += g.Rows.FixedRows.Count;
			// Fewer than two searchable rows gives j <= i, so the result is -1.
			if ((i < 0) || (j <= i))
				return -1;

			// The search starts at the active root-band row if there is one, otherwise at the
			// middle of the range.
			int curIdx = (g.ActiveRow != null && g.ActiveRow.Band.Index == 0 && g.ActiveRow.Index >= 0 ? g.ActiveRow.Index : (i + j) / 2);
			int idx = -1;
			int comparison;

			UltraGridRow row = g.Rows[curIdx];

			// For ten ascending rows with no active row, the search starts at i=0, j=9, curIdx=4.
			// If the text sorts before row 4, then j=4 and curIdx=2. A match at row 2 ends the
			// search with 2. Without an exact match, idx keeps the last probed visible data row.
			do
			{
				// Meeting a non-data row aborts the whole search with -1.
				if (row.IsDataRow && (col.Index < row.Cells.Count))
					comparison = String.Compare(searchText, row.Cells[col.Index].Text, true);
				else
					return -1;
				if (comparison < 0)
				{
					if (col.SortIndicator == SortIndicator.Ascending)
						j = curIdx;
					else
						i = curIdx + 1;
				}
				else if (comparison > 0)
				{
					if (col.SortIndicator == SortIndicator.Ascending)
						i = curIdx + 1;
					else
						j = curIdx;
				}
				else if (comparison == 0)
				{
					if (!row.IsFilteredOut)
						idx = curIdx;
					break;
				}
				curIdx = (i + j) / 2;
				row = g.Rows[curIdx];
				if (row.IsDataRow && !row.IsFilteredOut)
					idx = curIdx;
			}
			while (i < j);
			return idx;
		}

		/// <summary>
		/// The action codes are 1 for first, 2 for next, 3 for previous and 4 for last sibling. A
		/// move happens only when the active row's key equals current. Otherwise the active row is
		/// simply re-sorted and activated again. Returns the new active row's key, or 0 when there
		/// is no such sibling or the grid is empty.
		/// </summary>
		public static int Navigate(UltraGrid g, int action, int current)
		{
			if (g == null)
				throw new ArgumentException("grid");
			if ((g.Rows.Count == 0) || (g.ActiveRow == null))
				return 0;
			UltraGridRow row = g.ActiveRow;
			if ((action != 0) && (GetDataRowKey(row) == current))
			{
				switch (action)
				{
					case 1:
						row = g.ActiveRow.GetSibling(SiblingRow.First, true);
						break;
					case 2:
						row = g.ActiveRow.GetSibling(SiblingRow.Next, true);
						break;
					case 3:
						row = g.ActiveRow.GetSibling(SiblingRow.Previous, true);
						break;
					case 4:
						row = g.ActiveRow.GetSibling(SiblingRow.Last, true);
						break;
				}
			}
			if (row != null)
			{
				g.Selected.Rows.Clear();
				row.RefreshSortPosition();
				row.Activate();
				return GetDataRowKey(g.ActiveRow);
			}
			return 0;
		}

		public static void Delete(UltraGrid g)
		{
			if (g == null)
				throw new ArgumentException("grid");
			// The active row is added to the selection, so a delete always includes the row under
			// the cursor.
			if (g.ActiveRow != null)
				g.ActiveRow.Selected = true;
			if (g.Selected.Rows.Count == 0)
				return;

			List<IRecordDelete> list = new List<IRecordDelete>();
			IRecordDelete r;
			int singleband = -1;
			// Only rows from the band of the first deletable row are collected. Selected rows from
			// other bands, or rows without IRecordDelete, are skipped.
			foreach (UltraGridRow row in g.Selected.Rows)
			{
				r = GetDataRowObject(row) as IRecordDelete;
				if (r != null)
				{
					if (singleband < 0)
						singleband = row.Band.Index;
					if (singleband == row.Band.Index)
						list.Add(r);
				}
			}

			// The prompt is worded for one record or for a count of records. Answering No deletes
			// nothing.
			switch (list.Count)
			{
				case 0:
					return;
				case 1:
					if (MessageBox.Show(MELDADEX.APP.Resources.ResAppText.QuestionDeleteSingle(), MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER,
						MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
						return;
					break;
				default:
					if (MessageBox.Show(MELDADEX.APP.Resources.ResAppText.QuestionDeleteMultiple(list.Count), MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER,
						MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
						return;
					break;
			}
	
			foreach (IRecordDelete x in list)
				x.Delete();
		}

		/// <summary>
		/// Handles only data errors raised by cell updates. It cancels the grid's own error
		/// handling and reports through GlobalRMS.HandleError, with the exception when one exists
		/// or a generic invalid-value message otherwise. Exceptions thrown here are swallowed.
		/// </summary>
		public static void ErrorHandler(object caller, ErrorEventArgs e)
		{
			try
			{
				if (e.ErrorType != ErrorType.Data)
					return;
				if (e.DataErrorInfo.Source != DataErrorSource.CellUpdate)
					return;
				e.Cancel = true;
				if (e.DataErrorInfo != null && e.DataErrorInfo.Exception != null)
					GlobalRMS.HandleError(caller, e.DataErrorInfo.Exception);
				else
					GlobalRMS.HandleError(MELDADEX.APP.Resources.ResAppText.MessageInvalidCellValue());
			}
			catch
			{
			}
		}
		//*********************************************************************

	}
}

/*
 * Searches the rows of a grid handed in through InitGrid for the text typed in cmbWhat, in one
 * chosen column or in every column offered to the column chooser, at one band level or at all of
 * them. The Find First, Find Next and Find Prev buttons call ProcessSearch with mode 0, 1 or 2.
 * ProcessSearch walks the row tree from the grid's first row or its active row with the recursive
 * ProcessRows, then climbs through the parent rows. MatchRow activates the first row whose cell
 * passes MatchText. InitGrid must run before any search, and form settings are restored on Load
 * and saved by Unload.
 */
using System;
using MELDADEX.RMSPOP.Common;


namespace MELDADEX.RMSPOP.Forms
{
	/// <summary>Summary description for frmSearch.</summary>
	public partial class frmSearch : System.Windows.Forms.Form
	{
		#region Control Constants
		// Form ID
		private const int FORM_ID = 3001;
		#endregion
		
		#region Metadata
		/// <summary>
		/// Set only by InitGrid; while it is null, ProcessSearch returns without searching.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGrid listGrid;
		#endregion

		#region Constructors
		public frmSearch()
		{
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();	
			AssignLabel();
			// AssignLabel has already replaced the option items, so the default choice is set here
			// on the new first item.
			optMatch.Items[0].CheckState = System.Windows.Forms.CheckState.Checked;
		}
		#endregion

		#region Methods
 		private void AssignLabel()
		{
			this.Text = MELDADEX.APP.Resources.AppResource.FRM_LIST_SEARCH2;
			this.lblWhat.Text = MELDADEX.APP.Resources.AppResource.LBL_FIND_WHAT + ":";
			this.lblWhere.Text = MELDADEX.APP.Resources.AppResource.LBL_WHERE + ":";
			this.lblMatch.Text = MELDADEX.APP.Resources.AppResource.CMD_MATCH + ":";

			// The items are rebuilt rather than relabelled, and their data values must stay 0, 1
			// and 2: MatchText reads 1 as any part, 2 as whole field and every other value as
			// beginning of field.
			this.optMatch.Items.Clear();
			this.optMatch.Items.AddRange(new[] {
				new Infragistics.Win.ValueListItem(0, MELDADEX.APP.Resources.AppResource.OPT_BEGINNING_OF_FIELD),
				new Infragistics.Win.ValueListItem(1, MELDADEX.APP.Resources.AppResource.OPT_ANY_PART_OF_FIELD),
				new Infragistics.Win.ValueListItem(2, MELDADEX.APP.Resources.AppResource.OPT_WHOLE_FIELD)
			});
			
			this.chkMatchCase.Text = MELDADEX.APP.Resources.AppResource.LBL_MATCH_CASE;
			this.cmdFindFirst.Text = MELDADEX.APP.Resources.AppResource.CMD_FIND_FIRST;
			this.cmdFindNext.Text = MELDADEX.APP.Resources.AppResource.CMD_FIND_NEXT;
			this.cmdFindPrev.Text = MELDADEX.APP.Resources.AppResource.CMD_FIND_PREV;
			this.cmdClose.Text = MELDADEX.APP.Resources.AppResource.CMD_CLOSE;
		}	
		/// <summary>
		/// Counterpart of the settings load in frmSearch_Load; nothing in this form calls it, so
		/// its owner must.
		/// </summary>
		public void Unload()
		{
			GlobalRMS.FormIni.Save(this);
		}

		private void frmSearch_Load(object sender, System.EventArgs e)
		{
			GlobalRMS.FormIni.Load(this);
		}

		private void frmSearch_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Closing by the user only hides the dialog, so the same instance keeps its grid,
			// search history and choices for the next use; its owner, the application or Windows
			// closing it is let through.
			if (this.Modal || e.CloseReason != System.Windows.Forms.CloseReason.UserClosing) return;	// a modal dialog is only hidden by Close (hiding it here leaves its owner disabled under Mono)
			e.Cancel = true;
			this.Hide();
		}
		#endregion

		#region Command Button Events
		/// <summary>
		/// Mode 0 always restarts at the grid's first row, mode 1 continues downward after the
		/// active row, and mode 2 searches upward from it.
		/// </summary>
		private void cmdFindFirst_Click(object sender, System.EventArgs e)
		{
			ProcessSearch(0);
		}

		private void cmdFindNext_Click(object sender, System.EventArgs e)
		{
			ProcessSearch(1);
		}

		private void cmdFindPrev_Click(object sender, System.EventArgs e)
		{
			ProcessSearch(2);
		}

		private void cmdClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion

		#region Control Events
		private void cmbLevel_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.cmbLevel.Value == null) return;

			try
			{
				// Values come from InitGrid's items: -1 means any level, and it fails the band
				// range check below, so only the blank field entry is offered.
				var level = (int)this.cmbLevel.Value;
				
				this.cmbField.Items.Clear();
				this.cmbField.Clear();
				// The blank entry means all columns; selecting it at the end resets the field
				// choice on every level change.
				this.cmbField.Items.Add("", "");

				if (level >= 0 && level < this.listGrid.DisplayLayout.Bands.Count)
				{
					foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn col in this.listGrid.DisplayLayout.Bands[level].Columns)
					{
						// Columns hidden from the column chooser are left out here, and MatchCell
						// also skips them when it searches all columns.
						if (col.ExcludeFromColumnChooser != Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True)
							this.cmbField.Items.Add(col.Key, col.Header.Caption);
					}
				}

				this.cmbField.SelectedIndex = 0;
			}
			catch (System.Exception ex)
			{
				MELDADEX.RMSPOP.Common.GlobalRMS.HandleError(this, ex);
			}
		}
		#endregion

		#region InitGrid + InitField
		public void InitGrid(Infragistics.Win.UltraWinGrid.UltraGrid grid)
		{
			this.listGrid = grid;

			this.cmbLevel.Items.Clear();
			this.cmbLevel.Clear();
			// With several bands, -1 is the any-level entry and bands are shown from 1; for
			// example, 3 bands give the values -1, 0, 1 and 2, shown as " ", "1", "2" and "3".
			if (this.listGrid.DisplayLayout.Bands.Count > 1)
			{
				this.cmbLevel.ReadOnly = false;
				this.cmbLevel.Items.Add(-1, " ");
				for (int i = 0; i < this.listGrid.DisplayLayout.Bands.Count; i++)
					this.cmbLevel.Items.Add(i, Convert.ToString(i + 1));
			}
			else
			{
				this.cmbLevel.ReadOnly = true;
				this.cmbLevel.Items.Add(0, " ");
			}

			// Defaults to the first band, even when the any-level entry is offered.
			this.cmbLevel.Value = 0;
		}

		public void InitField(int level, string column)
		{
			// The level is set only when it differs, so the current field list and choice survive;
			// a level that is not in the list falls back to the first item.
			if (this.cmbLevel.Value == null || (int)this.cmbLevel.Value != level)
			{
				this.cmbLevel.Value = level;
				if (this.cmbLevel.SelectedIndex == -1) this.cmbLevel.SelectedIndex = 0;
			}

            if (!string.IsNullOrEmpty(column))
			{
				// Matched against the item values, which are column keys; an unknown key falls
				// back to the blank entry, meaning all columns.
				this.cmbField.Value = column;
				if (this.cmbField.SelectedIndex == -1) this.cmbField.SelectedIndex = 0;
			}
		}
		#endregion

		#region ProcessRows + MatchRow + MatchCell + MatchText
		private void ProcessSearch(int mode)
		{
			try
			{
				if (this.listGrid == null) return;
				if (string.IsNullOrEmpty(this.cmbWhat.Text)) return;
				// Search is refused while any band has a group-by column.
				if (!FindEnabled(this.listGrid)) return;

				var whatValue = this.cmbWhat.Text;
				// Keeps a history of distinct search texts; adding a ninth entry drops the oldest
				// one at index 0.
				if (this.cmbWhat.FindStringExact(whatValue) < 0)
				{
					this.cmbWhat.Items.Add(whatValue);
					if (this.cmbWhat.Items.Count > 8) this.cmbWhat.Items.RemoveAt(0);
				}

				var rowLevel = this.cmbLevel.Value == null ? -1 : (int)this.cmbLevel.Value;
				var cellIndex = -1;
				// The column is found by caption, not by key; if no caption matches or the level
				// is -1, cellIndex stays -1 and every column is searched, and with duplicate
				// captions the last one wins.
				if (!string.IsNullOrEmpty(this.cmbField.Text))
					if (rowLevel >= 0 && rowLevel < this.listGrid.DisplayLayout.Bands.Count)
						foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn col in this.listGrid.DisplayLayout.Bands[rowLevel].Columns)
							if (col.Header.Caption == this.cmbField.Text) cellIndex = this.listGrid.DisplayLayout.Bands[rowLevel].Columns.IndexOf(col);
						
				Infragistics.Win.UltraWinGrid.UltraGridRow row = null;
				bool down = mode != 2;
				// The skip argument means: 0 tests the start row, 1 skips the start row but enters
				// its children, and 2 skips both the row and its children.
				if (mode == 0 || this.listGrid.ActiveRow == null)
				{
					row = this.listGrid.GetRow(Infragistics.Win.UltraWinGrid.ChildRow.First);
					if (this.ProcessRows(row, down, 0, rowLevel, cellIndex, whatValue)) return;
				}
				else
				{
					row = this.listGrid.ActiveRow;
					if (this.ProcessRows(row, down, 1, rowLevel, cellIndex, whatValue)) return;
				}

				// Once a sibling chain is used up, each ancestor is passed with skip 2, so only
				// the rows beyond it are searched; for example, from a child of top row A, the
				// search moves on to A's next sibling.
				if (row != null)
					while (row.HasParent())
					{
						row = row.ParentRow;
						if (this.ProcessRows(row, down, 2, rowLevel, cellIndex, whatValue)) return;
					}
				
				MELDADEX.RMSPOP.Common.GlobalRMS.HandleError(MELDADEX.APP.Resources.ResAppText.MessageNotFound());
			}
			catch (System.Exception ex)
			{
				MELDADEX.RMSPOP.Common.GlobalRMS.HandleError(this, ex);
			}
		}
		
		private bool ProcessRows(Infragistics.Win.UltraWinGrid.UltraGridRow startRow, bool down,
			int skip, int rowLevel, int cellIndex, string whatValue)
		{
			var row = startRow;
			bool nextRow = false;
			while (row != null)
			{
				// nextRow turns true after the first pass, so skip affects only startRow.
				if ((nextRow || skip < 1)
					&& MatchRow(row, rowLevel, cellIndex, whatValue))
					return true;
				// Descends only for any level or a deeper target band, entering the children at
				// the end that matches the direction.
				if ((nextRow || skip < 2)
					&& (rowLevel == -1 || (rowLevel > row.Band.Index))
					&& row.HasChild()
                    && this.ProcessRows(row.GetChild(down ? Infragistics.Win.UltraWinGrid.ChildRow.First : Infragistics.Win.UltraWinGrid.ChildRow.Last),
                    down, 0, rowLevel, cellIndex, whatValue))
					return true;

                row = row.GetSibling(down ? Infragistics.Win.UltraWinGrid.SiblingRow.Next : Infragistics.Win.UltraWinGrid.SiblingRow.Previous);
				nextRow = true;
			}
			return false;
		}

		private bool MatchRow(Infragistics.Win.UltraWinGrid.UltraGridRow oRow,
			int rowLevel, int cellIndex, string whatValue)
		{
			// Group-by rows and rows hidden by a filter never match.
			if (oRow == null
                || !oRow.IsDataRow
				|| oRow.IsFilteredOut)
                return false;
			if (rowLevel != -1
				&& rowLevel != oRow.Band.Index) 
                return false;

			var oCell = this.MatchCell(oRow, cellIndex, whatValue);
			if (oCell != null)
			{
				listGrid.Selected.Rows.Clear();
                listGrid.ActiveRow = oRow;
				// The cell is activated only when clicks do not just select rows and the cell is
				// visible, and edit mode is entered only when updates are not disallowed.
				if (this.listGrid.DisplayLayout.Override.CellClickAction != Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect
					&& !oCell.Hidden
					)
				{
					listGrid.ActiveCell = oCell;
					if (this.listGrid.DisplayLayout.Override.AllowUpdate != Infragistics.Win.DefaultableBoolean.False)
						listGrid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, false, false);
				}
				return true;
			}
			return false;
		}

		private Infragistics.Win.UltraWinGrid.UltraGridCell MatchCell(Infragistics.Win.UltraWinGrid.UltraGridRow oRow,
			int cellIndex, string whatValue)
		{
			if (cellIndex < 0)
			{
				foreach (Infragistics.Win.UltraWinGrid.UltraGridCell oCell in oRow.Cells)
					if (oCell.Column.ExcludeFromColumnChooser != Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True)
						if (this.MatchText(whatValue, oCell.Text)) return oCell;
			}
			else if (cellIndex < (oRow.Cells.Count))
			{
				var oCell = oRow.Cells[cellIndex];
				if (this.MatchText(whatValue, oCell.Text)) return oCell;
			}
			return null;
		}

		private bool MatchText(string whatValue, string cellValue)
		{
			if (whatValue == null || cellValue == null)
				return false;
			// A search text longer than the cell text can never match, for example "abc" against
			// "ab", so it is rejected here.
			if (whatValue.Length > cellValue.Length)
				return false;

			if (!this.chkMatchCase.Checked)
			{
				whatValue = whatValue.ToUpper();
				cellValue = cellValue.ToUpper();
			}

			switch ((int)this.optMatch.Value)
			{
				case 1: return cellValue.Contains(whatValue);
				case 2: return cellValue.Equals(whatValue);
				default: return cellValue.StartsWith(whatValue);
			}
		}
		#endregion

		#region FindEnabled
		public bool FindEnabled(Infragistics.Win.UltraWinGrid.UltraGrid listGrid)
		{
			// Returns false as soon as any band's sorted columns include a group-by column.
			foreach (Infragistics.Win.UltraWinGrid.UltraGridBand band in listGrid.DisplayLayout.Bands)
				foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in band.SortedColumns)
					if (column.IsGroupByColumn) return false;
			return true;
		}
		#endregion
	}
}

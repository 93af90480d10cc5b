/*
 * A reusable list form that loads the rows of one table view into a DataSet, binds them to an
 * Infragistics grid, and adds a type-ahead search box, a filter dialog, a status bar and a
 * toolbar, while subclasses supply the actual record work through virtual hooks. Callers first
 * call Initialize with a table, which builds the rrTableView and runs InitForm, LayoutForm and
 * LoadSetting. Open then calls FillData, which creates the DataSet and its CurrencyManager once,
 * fills them, and binds the grid on the first load only. Afterwards, position changes, sort
 * changes and toolbar clicks flow back into search-text resets, sort handling and the subclass
 * hooks. Status goes to StatusChanged listeners when there are any, and otherwise to the form's
 * own status bar.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms.Base {
	public partial class frmBaseListPlan : FrmBase, IMDIChild, IParentForm {
		// form panels
		private System.Windows.Forms.Panel pnlGrid;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid;
		private Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraSB;
		private System.Windows.Forms.Panel pnlCommand;
		private System.Windows.Forms.Panel pnlEditCard;
		#region Member Variables

		// members controls
		private Infragistics.Win.Misc.UltraButton cmdOK;
		private Infragistics.Win.Misc.UltraButton cmdCancel;


		// form state
		protected bool _dataloaded;
		/// <summary>
		/// True only while txtSearch_ValueChanged is moving the grid row, so the position change it
		/// causes does not make UpdateSearchText wipe the text being typed.
		/// </summary>
		private bool _searchMode;
		/// <summary>
		/// Set by LayoutForm; in this mode a double-click selects the record instead of editing it.
		/// </summary>
		protected bool _lookupMode;
		/// <summary>
		/// When true, ResetData keeps the current user filters instead of replacing them with
		/// _userflt.
		/// </summary>
		protected bool _keepFilter;

		/// <summary>
		/// Owner form that SelectFromHQBase notifies through SynchRecord with ParentRecordID.
		/// </summary>
		private IParentForm _lowner;
		private const string MAIN_MENU = "MainMenu";
		private const string MAIN_TOOL = "MainToolbar";
		private Panel pnlSearch;
		private Label lblSearch;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSearch;
		private FormLayoutSettings _formData;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraTB;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.Misc.UltraButton cmdSimulator;
		private Infragistics.Win.Misc.UltraButton cmdClearAll;
		private Infragistics.Win.Misc.UltraButton cmdCopyToAll;
		private Panel linebox;
		
		#endregion
		
		/// <summary>
		/// The base returns 0, and ParentRecordID falls back to this value unless it is overridden.
		/// </summary>
		public virtual int RecordID {
			get { return 0; }
		}
		
		public virtual int ParentRecordID {
			get { return RecordID; }
		}
				
		protected UltraGrid grdList {
			get { return ultraGrid; }
		}
		protected Panel GridPanel {
			get { return pnlGrid; }
		}
		
		protected Panel EditPanel {
			get { return pnlEditCard; }
		}
		
		protected Panel SearchPanel {
			get { return pnlSearch; }
		}
		
		/// <summary>
		/// When nobody subscribes, NotifyStatus writes the same information into the form's own
		/// status bar panels.
		/// </summary>
		public event StatusChangeEventHandler StatusChanged;

		public virtual void FormMessageReceived(object sender, FormMessageEventArgs e) {
		}

		#region Construction

		/// <summary>
		/// The header click is switched to external sorting, so the grid only shows the sort
		/// indicator and the rows are reordered by GridHelper.ApplySort in the sort-change handler.
		/// </summary>
		public frmBaseListPlan() {
			InitializeComponent();
			
			ultraGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;
			ultraGrid.DrawFilter = new NoFocusRectDrawFilter();

			_formData = new FormLayoutSettings();
			var gd = new rrListDataExt(_formData);
			// The grid view manager is given the GetGridLayout hook and a callback that restores
			// the key-column sort through InitSortOrder.
			_gvm = new GridViewManager(gd, ultraGrid, GetGridLayout, () => {InitSortOrder();});
			_gvm.Data.DefaultSettings.AutoFit = rrGridAutoFit.Last;
			_gvm.Data.DefaultSettings.GroupBy = true;
			_gvm.SearchBox = pnlSearch;

			_gvm.OnSettingsChange = SettingsChanged;
			_gvm.OnLayoutChange = RefreshLayout;
			
			// Builds the shared "GridMenu" context menu; toolbar keys not handled in
			// ToolbarClicked are passed on to GridMenuManager.
			GridMenuManager.CreateMenu(ultraTB);
			ultraTB.SetContextMenuUltra(ultraGrid, "GridMenu");
			
		}

		#endregion
			
		#region Form Overrides
		protected UltraToolbar ToolBarMain {
			get { return ultraTB.Toolbars[MAIN_TOOL]; }
		}
		protected UltraToolbar ToolBarMenu {
			get { return ultraTB.Toolbars[MAIN_MENU]; }
		}
		
		#region Fields

		/// <summary>
		/// _listData is the DataSet bound to the grid; _listCopy receives single-record fetches
		/// that SynchRecord merges back into _listData.
		/// </summary>
		protected DataSet _listData;
		protected DataSet _listCopy;
		protected CurrencyManager _listMng;
		protected rrTableView _listView;
		protected DateTime _lastFetch = DateTime.MinValue;
		/// <summary>
		/// Open(timestamp) compares against this value; MinValue never matches a real stamp, so the
		/// next Open reloads.
		/// </summary>
		protected DateTime _lastStamp = DateTime.MinValue;
		/// <summary>
		/// Filter set that ResetData copies back into the view's user filters when _keepFilter is
		/// false.
		/// </summary>
		protected rrFilterConditions _userflt;
		private frmFilter _formFilter;
		private frmSearch _formSearch = null;
		protected readonly GridViewManager _gvm;

		#endregion


		#endregion
		protected virtual rrListLayout GetGridLayout(int index) {
			return null;
		}

		protected virtual void RefreshLayout() {}
		
		protected virtual void SettingsChanged() {
			
		}

		/// <summary>
		/// Sorts ascending on the view's key column; it returns true when no view exists yet, so
		/// nothing is changed.
		/// </summary>
		protected virtual bool InitSortOrder() {
			if (_listView != null)
				return InitSortOrder(_listView.KeyColumn, true);
			return true;
		}
		/// <summary>
		/// Clears any group-by columns on the first band. If key names an existing column, it sets
		/// that column's sort direction, writing the indicator only when it differs, and returns
		/// true. Otherwise it clears all sorting and returns false; for example, an empty key
		/// leaves the grid unsorted.
		/// </summary>
		protected bool InitSortOrder(string key, bool ascending)
		{
			var b = ultraGrid.DisplayLayout.Bands[0];
			b.ClearGroupByColumns();
			var c = string.IsNullOrEmpty(key) || !b.Columns.Exists(key) ? null : b.Columns[key];
			if (c != null)
			{
				var a = ascending ? SortIndicator.Ascending : SortIndicator.Descending;
				if (c.SortIndicator != a)
					c.SortIndicator = a;
				return true;
			}
			if (b.SortedColumns.Count > 0)
				b.SortedColumns.Clear();
			return false;
		}
		/// <summary>
		/// With no record limit any order is accepted. With a limit, exactly one sorted column is
		/// required, it must carry a header Tag, and it must not be a group-by column.
		/// </summary>
		private bool ValidateSortOrder() {
			if (_gvm.Data.RecLimitType == rrListRecLimitType.None) 
				return true;
			var b = ultraGrid.DisplayLayout.Bands[0];
			if (b.SortedColumns.Count != 1) return false;
			var c = b.SortedColumns[0];
			if (c.Header.Tag == null || c.IsGroupByColumn) return false;
			return true;
		}
		private string _sortOrder;
		/// <summary>
		/// Pushes the grid's single qualifying sort column to the view as a query order, but only
		/// when a record limit is active.
		/// </summary>
		private void ApplySortOrder() {
			if (_gvm.Data.RecLimitType == rrListRecLimitType.None) return;
			var c = ultraGrid.DisplayLayout.Bands[0];
			string s = null;
			string key = null;
			bool descending = false;
			if (c.SortedColumns.Count == 1) {
				var column = c.SortedColumns[0];
				if (column.Header.Tag != null && !column.IsGroupByColumn) {
					key = column.Key;
					descending = column.SortIndicator == SortIndicator.Descending;
					// Signature of the current order; for example, Name sorted descending gives
					// "Name:True". The signature is null when no column qualifies.
					s = $"{key}:{descending}";
				}
			}
			// An unchanged signature means the view already has this order, so the view is not
			// asked again.
			if (_sortOrder == s) return;
			rrQueryOrderEntry qo = null;
			if (!string.IsNullOrEmpty(key))
				qo = new rrQueryOrderEntry(key, descending);
			_listView.ApplySortOrder(new rrQueryOrderEntry[] { qo });
			_sortOrder = s;
		}
		
		#region Grid Search
		
		/// <summary>
		/// Creates the search window lazily, binds it to this grid, and then reuses it, bringing it
		/// to the front if it is already showing.
		/// </summary>
		private void GridSearch()
		{
			try
			{
				if (_formSearch == null)
				{
					_formSearch = new frmSearch();
					_formSearch.InitGrid(ultraGrid);
				}
				if (_formSearch.Visible)
					_formSearch.Activate();
				else
					_formSearch.Show();
			}
			catch (Exception)
			{
				// A half-built window is disposed and cleared so that the next call builds a new
				// one; the exception is then rethrown to the toolbar handler.
				if (_formSearch != null)
				{
					_formSearch.Dispose();
					_formSearch = null;
				}
				throw;
			}
		}
		#endregion

		#region Events

		/// <summary>
		/// Focuses the search box when it is enabled and the grid does not already have focus;
		/// otherwise it focuses the grid. Errors are swallowed so that activation cannot fail.
		/// </summary>
		private void frmList_Activated(object sender, EventArgs e) 
		{
			try 
			{
				// focus on list or search
				if (txtSearch.Enabled && !ultraGrid.Focused)
					txtSearch.Select();
				else
					ultraGrid.Focus();
				
				FormActivated();

			} 
			catch {
				// ignore activate errors
			}
		}
		#endregion

		#region Events Control
		public IParentForm RecordOwner
		{
			get
			{
				return _lowner;
			}

			set
			{
				_lowner = value;
			}
		}

		private void txtSearch_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				try
				{
					// While this flag is set, the row activation below does not clear the search
					// box through PositionChanged.
					_searchMode = true;

					// Empty text leaves the current row where it is.
					if (txtSearch.Text != string.Empty)
					{
						int i = GridHelper.FindText(ultraGrid, _listMng, txtSearch.Text);
						if (i >= 0) GridHelper.ActivateGridRow(ultraGrid, i, true);
					}
				} 
				catch
				{
					// ignore search errors
				}
			} 
			finally 
			{
				// Runs even when the search throws, so later position changes clear the text
				// again.
				_searchMode = false;
			}
		}
		private void ultraGrid_AfterSortChange(object sender, Infragistics.Win.UltraWinGrid.BandEventArgs e)
		{
			try 
			{
				// Applies the new sort and then points the search box at the new first sorted
				// column.
				ApplySort();
				UpdateFastSearch();
			}
			catch (Exception ex) 
			{
				GlobalRMS.HandleError(this, ex);
			}
		}
	   
		/// <summary>
		/// The search box is enabled only when find is enabled on the grid and the first sorted
		/// column holds strings. The label then names that column's header; otherwise a generic
		/// label is shown. Any typed text is cleared afterwards.
		/// </summary>
		private void UpdateFastSearch() 
		{
			UltraGridColumn c = null;
		
			// find fist sorted column
			if (GridHelper.FindEnabled(ultraGrid))
				if (ultraGrid.DisplayLayout.Bands[0].SortedColumns.Count > 0)
					c = ultraGrid.DisplayLayout.Bands[0].SortedColumns[0];
			
			// only enable on string columns
			if (c != null && c.DataType == typeof(string)) 
			{ 

				txtSearch.Enabled = true;
				lblSearch.Text = string.Format(ResAppText.Text("FRM_LIST_SEARCH1"), c.Header.Caption); 
			} 
			else 
			{ 
				txtSearch.Enabled = false; 
				lblSearch.Text = ResAppText.Text("FRM_LIST_SEARCH2");
			} 
			
			UpdateSearchText();
		}
		
		private void ultraGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e) {
			try {
				// The subclass layout runs first, and the manager then applies the saved layout
				// and settings and resets the view.
				LayOutGrid(e);
				_gvm.ApplyListLayout();
				_gvm.ApplyListSetting();
				_gvm.ResetView();
			}
			catch (Exception ex) {
				GlobalRMS.HandleError(this, ex);
			}
		}
		
		private void ultraGrid_DoubleClick(object sender, EventArgs e) {
		}
		private void ultraGrid_SizeChanged(object sender, EventArgs e) {
			try {
				ResizeGrid();
			}
			catch {}
			
		}
		private void ultraTB_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			try
			{
				ToolbarClicked(e);
			}
			catch (CancellException) {}
			catch (ValidationException ve) {
				GlobalRMS.HandleValidation(ve.Message);
			}
			catch (Exception ex) {
				GlobalRMS.HandleError(this, ex);
			}
		}
		
		/// <summary>
		/// Attached to the CurrencyManager in InitDataset; it runs on every change of the current
		/// row.
		/// </summary>
		protected void cm_PositionChanged(object sender, EventArgs e)
		{
			try
			{
				UpdateSearchText();
				PositionChanged();
			}
			catch (Exception ex) 
			{
				GlobalRMS.HandleError(this, ex);
			}
		}
		#endregion
		
		private void cmdOK_Click(object sender, EventArgs e) {
			try {
				RecordSelected();
			}
			catch (Exception ex) {
				GlobalRMS.HandleError(this, ex);
			}
		}
		#region Public Methods

		/// <summary>
		/// A null table returns false before any view exists, so both Open overloads keep returning
		/// false. Settings are loaded last, after the subclass has built and laid out the form, and
		/// they copy MaxRecords into the view.
		/// </summary>
		public bool Initialize(rrTable table, bool lookup) {
			if (table == null) return false;

			bool res = false;
			try {
				_listView = new rrTableView(table);
				InitForm();
				LayoutForm(lookup);
				LoadSetting();
				res = true;
			}
			catch (Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}
			return res;
		}

		/// <summary>
		/// Reloads only when timestamp differs from the last successful one. For example, Open(t1)
		/// loads and stores t1; a second Open(t1) just clears the selection, because FillData
		/// returns early while the data is still loaded. After InvalidateData, the next call
		/// reloads.
		/// </summary>
		public bool Open(DateTime timestamp) {
			if (_listView == null) return false;

			bool res = false;
			try {
				// compare time stamp
				if (_lastStamp.CompareTo(timestamp) != 0)
					ResetData();
				else
					_listGrid.Selected.Rows.Clear();

				// refresh data
				if (FillData()) {
					// The stamp is stored only after a successful fill, so a failed load is
					// retried on the next call.
					_lastStamp = timestamp;
					res = true;
				}
			}
			catch (Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}
			return res;
		}

		/// <summary>
		/// Always resets the filters and the loaded flag, then refetches.
		/// </summary>
		public bool Open() {
			if (_listView == null) return false;

			bool res = false;
			try {
				ResetData();
				res = FillData();
			}
			catch (Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}
			return res;
		}

		#endregion
		
		#region Data Handling

		/// <summary>
		/// The OpenDataset hook can stop the load. The DataSet and CurrencyManager are created only
		/// on the first successful call.
		/// </summary>
		private bool FillData() {
			if (_dataloaded) return true;

			if (!OpenDataset()) return false;
			if (_listData == null)
				InitDataset();

			// The filter dialog is offered when the view is limited, MaxRecords is negative and no
			// user filter is set, and again when the view asks for the filter first. Its result is
			// not checked, so the fill goes ahead either way.
			if (_listView.WithLimit 
			    && (_listView.MaxRecords < 0) 
			    && !_listView.HasUserFilters)
				ShowFilter();
				
			if (_listView.ShowFilterFirst)
				ShowFilter();
			
			_lastFetch = DateTime.Now;
			// Cleared before filling so that rows from earlier fetches do not pile up.
			_listData.Clear();
			FillDataset();
			_dataloaded = true;

			// bind data to grid only very first load
			if (ultraGrid.DataSource == null)
			{
				BindDataset();
			}

			SetDefaultSort();

			DatasetChanged();
			
			return true;
		}

		protected virtual void LoadSetting() {
			_gvm.Data.Load(FormName);
			_listView.MaxRecords = _gvm.Data.MaxRecords;
		}


		/// <summary>
		/// Marks the data as unloaded so the next FillData fetches again.
		/// </summary>
		private void ResetData() 
		{
			_dataloaded = false;
			if (!_keepFilter) 
			{
				_listView.UserFilters.Clear();
				if (_userflt != null)
					_listView.UserFilters.Copy(_userflt);
			}
		}
		
		public void InvalidateData()
		{
			// MinValue forces the next Open(timestamp) to reload.
			_lastStamp = DateTime.MinValue;
		}
		
		/// <summary>
		/// Does nothing before the first load; otherwise it refetches and restores the view's
		/// default sort.
		/// </summary>
		public void SynchData()
		{
			try
			{
				if (_listMng == null) return;
				RefreshData(false);
			}
			catch (Exception ex) 
			{
				GlobalRMS.HandleError(this, ex);
			}
		}
		
		/// <summary>
		/// Copies the current row into lookup through RowToObject. It returns false when no data is
		/// loaded, when the position is outside the view, or when any error occurs.
		/// </summary>
		public bool GetRow(ILookupable lookup) 
		{ 
			
			bool res = false;
			try
			{
				CurrencyManager cm = _listMng;
				
				if (cm != null)
				{
					DataView dv = (DataView)cm.List;
					if (cm.Position >= 0 && cm.Position < dv.Count) 
					{ 
						RowToObject(lookup, dv[cm.Position]);
						res = true;
					}
				}
			} 
			catch 
			{
				// ignore errors
			}

			return res;
		}

		/// <summary>
		/// An ID of 0 is rejected. The row is searched for by the table's key property; when it is
		/// missing, Find gives -1, that value is still passed to ActivateGridRow, and the result is
		/// false. Errors also give false.
		/// </summary>
		public bool FindByID(int ID)
		{
			if (ID == 0) return false;

			bool res = false;
			try
			{
				CurrencyManager cm = _listMng;
				if (cm != null)
				{
					PropertyDescriptor pd = cm.GetItemProperties()[_listView.Table.Key];
					IBindingList ibl = (IBindingList)cm.List;
					int pos = ibl.Find(pd, ID);
					GridHelper.ActivateGridRow(ultraGrid, pos, true);
					res = pos >= 0;

				}

			}
			catch
			{
			}

			return res;
		}

		public void FindByKey(string Code)
		{
			if (string.IsNullOrEmpty(Code)) return;

			try
			{
				CurrencyManager cm = _listMng;
				// The text search runs only when the grid is sorted on the view's sort column.
				if (GridHelper.CheckSort(ultraGrid, cm, _listView.SortColumn))
				{
					int i = GridHelper.FindText(ultraGrid, cm, Code);
					if (i >= 0) GridHelper.ActivateGridRow(ultraGrid, i, true);
				}
			}
			catch
			{
				// ignore find error
			}
		}
		
		/// <summary>
		/// Refetches one record into _listCopy. An empty result means the record is gone, so the
		/// local row with that key is deleted. Otherwise the fetched row is merged into the list
		/// and selected.
		/// </summary>
		public void SynchRecord(int ID, int mode) 
		{
			if (ID == 0) return;

			try
			{
				CurrencyManager cm = _listMng;
				if (cm != null)
				{
					DataView dv = (DataView)cm.List;
					int count = cm.Count;

					// gets row
					_listCopy.Clear();
					FillRecUpdate(ID);
					
					if (_listCopy.Tables[0].Rows.Count == 0) {
						
						DataRow r = dv.Table.Rows.Find(ID);
						if (r != null) r.Delete();

					} else {
						
						// preserveChanges false lets the fetched values overwrite the local ones,
						// and columns not already in _listData are ignored.
						_listData.Merge(_listCopy.Tables[0], false, MissingSchemaAction.Ignore);
						FindByID(ID);
						
					}

					// The edit tools are refreshed only when the row count crosses zero; for
					// example, deleting the last of 1 rows leaves 0 and disables Edit and Delete.
					if ((count == 0 && cm.Count > 0) || (count > 0 && cm.Count == 0))
						UpdateEditStatus();

					NotifyStatus(StatusChangeReason.RecordCount);
					PositionChanged();							
				}
			}
			catch (Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}
		}
		#endregion

		#region Search Panel
		/// <summary>
		/// Moves the grid up to the search box's position and makes it taller by the box height
		/// plus 8; for example, a 21-pixel box grows a 255-pixel grid to 284.
		/// </summary>
		public void DisableSearch()
		{
			try
			{
				txtSearch.Enabled = false;
				ultraGrid.Location = new System.Drawing.Point(txtSearch.Location.X, txtSearch.Location.Y);
				ultraGrid.Size = new System.Drawing.Size(ultraGrid.Size.Width, ultraGrid.Size.Height + txtSearch.Size.Height + 8);
			}
			catch
			{
				// ignore
			}
		}
		
		
	
		#endregion

		#region Internals

		/// <summary>
		/// keepSort true reapplies the user's current grid sort, for example after a filter change;
		/// false restores the view's default sort column.
		/// </summary>
		private void RefreshData(bool keepSort)
		{
			_lastFetch = DateTime.Now;
			_listData.Clear();
			FillDataset();
			if (keepSort) ApplySort(); else SetDefaultSort();							
			DatasetChanged();
		}

		private void ApplySort()
		{
			GridHelper.ApplySort(ultraGrid, _listMng);
			UpdateSearchText();
		}

		private void SetDefaultSort()
		{
			GridHelper.InitSort(ultraGrid, _listView.SortColumn);
		}
		

		protected void GridAutoResize(UltraGridLayout l) {
			GridHelper.AutoResizeUltraGrid(l);
		}

		/// <summary>
		/// Add and Copy follow the DataView's AllowNew. Edit and Delete also need at least one row.
		/// All four are disabled before any data is loaded.
		/// </summary>
		private void UpdateEditStatus()
		{
			CurrencyManager s = _listMng;
			if (s != null)
			{
				DataView dv = (DataView)s.List;
				_toolBar.Tools["RecAdd"].SharedProps.Enabled = dv.AllowNew;	
				_toolBar.Tools["RecEdit"].SharedProps.Enabled = dv.AllowEdit && _listMng.Count > 0;
				_toolBar.Tools["RecDel"].SharedProps.Enabled = dv.AllowDelete && _listMng.Count > 0;	
				_toolBar.Tools["RecCopy"].SharedProps.Enabled = dv.AllowNew;	
			}
			else
			{
				_toolBar.Tools["RecAdd"].SharedProps.Enabled = false;	
				_toolBar.Tools["RecEdit"].SharedProps.Enabled = false;	
				_toolBar.Tools["RecDel"].SharedProps.Enabled = false;	
				_toolBar.Tools["RecCopy"].SharedProps.Enabled = false;	
				
			}
			
		}

		private void UpdateSearchText()
		{
			// Typed text is cleared only when the row moved for some other reason than the search
			// itself.
			if (!_searchMode)
			{
				if (txtSearch.Text != string.Empty) txtSearch.Text = string.Empty;
			}
		}

		#endregion

		#region Form Methods

		protected UltraGrid _listGrid { get { return ultraGrid; } }
		protected UltraToolbarsManager _toolBar { get { return ultraTB; } }

		protected virtual void FormActivated() {
		}
		protected virtual void InitForm() {
		}

		protected override void FormLoaded() {
			base.FormLoaded();

			// The status bar is shown only when the form is not hosted in an MDI parent.
			ultraSB.Visible = MdiParent == null;

		}

		/// <summary>
		/// Disposes the filter and search windows that were created on demand.
		/// </summary>
		protected override void FormUnloaded() {
			base.FormUnloaded();
			if (_formFilter != null)
			{
				_formFilter.Dispose();
				_formFilter = null;
			}
			if (_formSearch != null)
			{
				_formSearch.Dispose();
				_formSearch = null;
			}
		}

		/// <summary>
		/// The OK/Cancel panel appears only in lookup mode, where the Edit tool is captioned
		/// "Properties".
		/// </summary>
		protected virtual void LayoutForm(bool lookup) {
			pnlCommand.Visible = lookup;
			_toolBar.Tools["RecEdit"].SharedProps.Caption = lookup ? "Properties" : "Edit";
			this._lookupMode = lookup;
		}
		
		public Panel CommandPanel {
			get { return pnlCommand; }
		}
		


		#endregion

		#region Dataset and Grid bind

		/// <summary>
		/// Only the key columns, all typed as int, are declared here. With a PrimaryKeys list, the
		/// composite key is built from the first two declared columns; otherwise the single Key
		/// column is the key.
		/// </summary>
		protected virtual void InitDataset() {
			// creates copy row table
			_listCopy = new DataSet();

			// create data set
			_listData = new DataSet();

			// create datatable
			_listData.Tables.Add(new DataTable(_listView.Table.Name));
			
			if(_listView.Table.PrimaryKeys != null)
			{
				for (int i=_listView.Table.PrimaryKeys.GetLowerBound(0); i<= _listView.Table.PrimaryKeys.GetUpperBound(0); i++)
				{
					_listData.Tables[0].Columns.Add(new DataColumn(_listView.Table.PrimaryKeys[i].ToString(), typeof(int)));
				}

				_listData.Tables[0].PrimaryKey = new DataColumn[]{_listData.Tables[0].Columns[0], _listData.Tables[0].Columns[1]};
			}
			else
			{
				_listData.Tables[0].Columns.Add(new DataColumn(_listView.Table.Key, typeof(int)));
				_listData.Tables[0].PrimaryKey = new DataColumn[]{_listData.Tables[0].Columns[0]};
			}
			
			// set position changed event
			_listMng = BindingContext[_listData, _listView.Table.Name] as CurrencyManager;
			_listMng.PositionChanged += new EventHandler(cm_PositionChanged);
		}

		protected virtual void BindDataset() {
			ultraGrid.SetDataBinding(_listData, _listView.Table.Name);
		}
		
		protected virtual bool OpenDataset() {
			return true;
		}

		protected virtual void FillDataset() {
			GlobalRMS.DbRms.Select.FillList(_listData, _listView);
		}

		protected virtual void FillRecUpdate(int ID)
		{
			GlobalRMS.DbRms.Select.FillListByID(_listCopy, _listView, ID);
		}

		/// <summary>
		/// After every fill, Remove Filter is enabled only while user filters exist, the edit tools
		/// are updated, and the count and filter text are reported.
		/// </summary>
		protected virtual void DatasetChanged()
		{
			_toolBar.Tools["FltDel"].SharedProps.Enabled = _listView.UserFilters.Count > 0;
			UpdateEditStatus();
			NotifyStatus(StatusChangeReason.Filter);
		}
		
		protected virtual void RecordSelected()
		{
			DialogResult = DialogResult.OK;
		}
		protected virtual void PositionChanged() {
		}

		protected virtual void RowToObject(ILookupable lookup, DataRowView drv) {
		}

		protected virtual void LayOutGrid(InitializeLayoutEventArgs e) {
		}
		protected virtual void ResizeGrid() {
		}

		/// <summary>
		/// In lookup mode a double-click accepts the record; otherwise it edits the row only when
		/// the Edit tool is visible.
		/// </summary>
		protected virtual void RowDoubleClicked() {
			if (_lookupMode) 
				RecordSelected();
			else
			if (_toolBar.Tools["RecEdit"].SharedProps.Visible)
				EditRowBase();
		}

		protected virtual bool AddRow() {
			return false;
		}
		protected virtual bool EditRow(DataRow dr) {
			return false;
		}
		protected virtual bool DelRow(DataRow dr) {
			return false;
		}
		protected virtual bool CopyRow(DataRow dr) {
			return false;
		}
		
		protected virtual bool SelectFromHQ() {
			return false;
		}
		protected virtual bool ImportUsers()
		{
			return false;
		}
		
		protected virtual bool ConvertToCustomer()
		{
			return false;
		}

		protected virtual void ToggleOpticalLensContactLens(int show) {
		}
		protected virtual bool SelectNone()
		{
			return false;
		}
		protected virtual bool SelectAll()
		{
			return false;
		}
		
		protected virtual void BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e) {
		}

		public virtual void ActivateChild()
		{
			NotifyStatus(StatusChangeReason.Filter);
		}
		protected virtual void NotifyStatus(StatusChangeReason reason) {
			// Nothing is reported before the first load. Listeners receive the reason and, for
			// filters, the filter text; without listeners the "RW" panel shows the count (for
			// example, "42 entries") and the "FL" panel shows the filters.
			if (_listMng == null) return;
			
			if (StatusChanged != null) 
			{
				switch (reason)
				{
					case StatusChangeReason.Refresh:
						StatusChanged(this, new StatusChangeEventArgs(StatusChangeReason.Refresh));
						break;
					case StatusChangeReason.Filter:
						StatusChanged(this, new StatusChangeEventArgs(StatusChangeReason.Filter, _listView.UserFilters.ToString())); 
						break;
					case StatusChangeReason.RecordCount:
						StatusChanged(this, new StatusChangeEventArgs(StatusChangeReason.RecordCount));
						break;
				}
			} 
			else 
			{
				switch (reason)
				{
					case StatusChangeReason.Refresh:
						ultraSB.Panels["RW"].Text = string.Empty;
						ultraSB.Panels["FL"].Text = string.Empty;
						break;
					case StatusChangeReason.Filter:
						ultraSB.Panels["RW"].Text = $"{_listMng.Count} entries";
						ultraSB.Panels["FL"].Text = _listView.UserFilters.ToString();
						break;
					case StatusChangeReason.RecordCount:
						ultraSB.Panels["RW"].Text = $"{_listMng.Count} entries";
						break;
				}
			}
		}
		#endregion

		#region Toolbar
		/// <summary>
		/// Keys not listed here go to GridMenuManager, which handles the shared grid menu commands.
		/// </summary>
		protected virtual void ToolbarClicked(ToolClickEventArgs e)
		{ 
			switch (e.Tool.Key) {
				case "Refresh": 	
					SynchData();
					break;
				case "FltAdd": 	
					SetFilter();
					break;
				case "FltDel": 	
					DelFilter();
					break;
				case "RecAdd":		
					AddRowBase();
					break;
				case "RecEdit": 	
					EditRowBase();
					break;
				case "RecDel": 		
					DelRowBase();
					break;
				case "RecCopy": 	
					CopyRowBase();
					break;
				case "SelAll": 	
					SelectAll();
					break;
				case "SelNon":  
					SelectNone();
					break;
				case "PRINT":   
					Print();
					break;
				case "ListFind":
					GridSearch();
					break;
				default:
					GridMenuManager.ToolbarClicked(_gvm, e);
					break;
			}
		}
		
		protected virtual void DrillDown() {}
		protected virtual void Print() {}

		
		/// <summary>
		/// The list is refetched with the default sort whatever the hook returns.
		/// </summary>
		private void ConvertToRMSCustomer()
		{
			ConvertToCustomer();
			RefreshData(false);
		}
		/// <summary>
		/// Calls the lens hook with 0 before clearing the user filters, then refetches with the
		/// default sort.
		/// </summary>
		private void DelFilter() {

			ToggleOpticalLensContactLens(0);

			_listView.UserFilters.Clear();
			RefreshData(false);
		}

		public void SetFilter() {
			// Refetches only when the dialog was accepted, and keeps the current sort.
			if (ShowFilter()) RefreshData(true);
		}

		public void ApplyManualFiler()
		{
			RefreshData(true);
		}

		private void AddRowBase() {
			AddRow();
		}

		private void SelectFromHQBase() 
		{
			SelectFromHQ();
			if (this._lowner != null)
			{
				// Lets the owner form refresh its own record after the import.
				_lowner.SynchRecord(ParentRecordID, 0);
			}
		}
		
		private void ImportRMSUsers()
		{
			ImportUsers();
			RefreshData(false);
		}
		
		
		/// <summary>
		/// Only rows bound to a DataRowView are passed on to the edit hook.
		/// </summary>
		private void EditRowBase() 
		{
			if (_listGrid.ActiveRow == null) return;

			DataRowView drv = _listGrid.ActiveRow.ListObject as  DataRowView;
			if (drv != null)
				EditRow(drv.Row);

		}
		
		private void CopyRowBase() 
		{

			if (_listGrid.ActiveRow == null) return;

			DataRowView drv = _listGrid.ActiveRow.ListObject as  DataRowView;
			if (drv != null)
				CopyRow(drv.Row);
		}

		/// <summary>
		/// The active row is added to the selection, and the user must confirm before anything is
		/// deleted.
		/// </summary>
		private void DelRowBase() 
		{
			// select the active row
			if (ultraGrid.ActiveRow != null)
				ultraGrid.ActiveRow.Selected = true;

			// verify selection
			if (ultraGrid.Selected.Rows.Count == 0) return;
			
			// verify delete
			if (MessageBox.Show(GlobalRMS.DbRms.Session.TextRms["MSG_ASK_DEL"], AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
				return;

			// add selected rows to the array list
			ArrayList rows = new ArrayList();
			// The rows are gathered first so that the deletes below do not change the collection
			// being walked.
			foreach (UltraGridRow row in ultraGrid.Selected.Rows)
			{
				DataRowView drv = row.ListObject as DataRowView;
				if (drv != null) rows.Add(drv.Row);
			}
			
			// loop through selected rows and delete them
			foreach (DataRow dr in rows)
			{
				// A row is removed locally only when the DelRow hook reports success; the base
				// hook returns false.
				if (dr != null)
					if (DelRow(dr))	dr.Delete();
			}

			if (this.ultraGrid.Rows.Count == 0)
				UpdateEditStatus();
			NotifyStatus(StatusChangeReason.RecordCount);
		}

		/// <summary>
		/// Reuses one filter window. When Init fails, no dialog is shown; on OK the chosen filters
		/// are copied into the view and the method returns true.
		/// </summary>
		public bool ShowFilter() {
			if (this._formFilter == null)
				this._formFilter = new frmFilter();

			if (this._formFilter.Init(_listView.UserFilters, _listView.Table, _listView.FilterColumn))
				if (this._formFilter.ShowDialog() == DialogResult.OK) 
				{
					_listView.UserFilters.Copy(_formFilter.Filters);
					return true;
				}
			return false;
		}

		public string GetfilterNew()
		{
			return GlobalRMS.DbRms.Select.FillListNew(_listData, _listView);
		}

		#endregion

		private void ultraGrid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
		{

		}

		private void cmdCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void ultraButton3_Click(object sender, EventArgs e)
		{

		}

		private void cmdCopyToAll_Click(object sender, EventArgs e)
		{
			CopyToAll();
		}
		/// <summary>
		/// Hook for the "Copy To All" button; it does nothing in the base form.
		/// </summary>
		protected virtual void CopyToAll()
		{
			
		}

		private void cmdClearAll_Click(object sender, EventArgs e)
		{
			ClearAll();
		}
		/// <summary>
		/// Hook for the "Clear All" button; it does nothing in the base form.
		/// </summary>
		protected virtual void ClearAll()
		{
			
		}

		private void cmdSimulator_Click(object sender, EventArgs e)
		{
			ShowSimulatorForm();
		}
		/// <summary>
		/// Hook for the simulator button; it does nothing in the base form.
		/// </summary>
		protected virtual void ShowSimulatorForm()
		{
		}

		public void SendFormMessage(FormMessageEventArgs e)
		{
		}
	}
}

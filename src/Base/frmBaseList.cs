/*
 * Shows a database table as a sortable, filterable grid with a ribbon of record commands, and
 * leaves the real data work to subclasses through virtual hooks. Initialize must come first: it
 * builds the table view and loads saved list settings. Open and FillData then load rows into a
 * DataSet that is bound to the grid through a CurrencyManager. RefreshData, SynchRecord and filter
 * changes reload or patch that DataSet and end in DatasetChanged or NotifyStatus, which update
 * toolbar state and the entry count. Typing in the search box starts a timer-driven search of the
 * sorted column. Toolbar clicks go through ToolbarClicked to the add, edit, delete and copy hooks
 * or to the grid menu manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinPrintPreviewDialog;
using Infragistics.Win.AppStyling;
using IG = Infragistics.Documents.Excel;
using p = MELDADEX.RMSPOP.Forms.Properties;
using com = MELDADEX.RMSPOP.Common;
using db = MELDADEX.RMSPOP.DB;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Forms.Common;
using MELDADEX.APP.Resources;
using MELDADEX.APP.BO;
using MELDADEX.APP.Core;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Core.Shared;

using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.EFT;
using Microsoft.PointOfService;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.RMSPOP.Forms.Base
{
	public class frmBaseList : FrmBase, IMDIChild, IParentFormV2, IParentForm, IParentNavigator
	{
        /// <summary>
        /// Grid view manager built once in the constructor. It holds the list settings (max
        /// records, group-by, autofit) and the layout, and calls back into GetGridLayout,
        /// InitSortOrder, SettingsChanged and RefreshLayout.
        /// </summary>
        protected readonly GridViewManager _gvm = null;

		#region constructor

		public frmBaseList()
		{
			objTrans = new RMSPOP.Common.Translate();

			// Must run before everything below, because the following lines use designer-created
			// controls such as _toolBar, txtSearch and ultraGrid, which are null until it runs.
			InitializeComponent();

			_toolBar.CreationFilter = new HideFileMenuCreationFilter();
			txtSearch.KeyDown += new KeyEventHandler(TxtSearch_KeyDown);
			ultraGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;
			ultraGrid.DrawFilter = new NoFocusRectDrawFilter();
						
			_formData = new FormLayoutSettings();
			
			// setting up grid
			rrListDataExt data = new rrListDataExt(_formData);
			// Starts in Full record-limit mode. ValidateSortOrder and ApplySortOrder return early
			// only for None, so in this mode they inspect the sorted column.
			data.RecLimitType = rrListRecLimitType.Full;
			
			// The manager gets the settings, the grid, a reader that fetches a numbered layout
			// through GetGridLayout, and a callback that reapplies the default sort. The lambda
			// discards the bool that InitSortOrder returns.
			_gvm = new GridViewManager(data, ultraGrid, new GridLayoutReader(GetGridLayout), () => { InitSortOrder(); });
            _gvm.Data.DefaultSettings.AutoFit = rrGridAutoFit.Last;
            _gvm.Data.DefaultSettings.GroupBy = true;
			_gvm.SearchBox = pnlSearch;
			// When the user changes list settings, SettingsChanged pushes the new record limit to
			// the table view and reloads the data.
			_gvm.OnSettingsChange = SettingsChanged;
			_gvm.OnLayoutChange = RefreshLayout;

			// Builds the popup menu keyed "GridMenu" on the toolbar manager and attaches it as the
			// grid's right-click menu.
			GridMenuManager.CreateMenu(ultraTB);
			ultraTB.SetContextMenuUltra(ultraGrid, "GridMenu");
			// BeginInit and EndInit bracket the layout properties below so the grid takes them as
			// one batch.
			ultraGrid.BeginInit();
            
			// set up properties again as the form builder does not seem to pick up these enum values
			ultraGrid.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
			ultraGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
			ultraGrid.DisplayLayout.TabNavigation = TabNavigation.NextControl;
			ultraGrid.DisplayLayout.UseFixedHeaders = true;
			ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = AllowMultiCellOperation.CopyWithHeaders;
			ultraGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
			ultraGrid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
			ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			// Extended row selection lets the user select several rows at once, and DelRowBase
			// deletes every selected row.
			ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			ultraGrid.DisplayLayout.Override.RowSizing = RowSizing.Fixed;
			ultraGrid.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
			ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = FilterClearButtonLocation.Cell;
			ultraGrid.DisplayLayout.Override.FilterOperandStyle = FilterOperandStyle.FilterUIProvider;
			// A click on a cell selects the whole row, which matches the cell and column selection
			// being turned off above.
			ultraGrid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
			// The grid itself never edits data. Adding, editing and deleting go through the
			// AddRow, EditRow and DelRow hooks.
			ultraGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
			ultraGrid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
			ultraGrid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
			ultraGrid.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
            
            ultraGrid.EndInit();
            ultraGrid.DrawFilter = new NoFocusRectDrawFilter();

			// events
			ultraGrid.AfterRowActivate += new EventHandler(onAfterRowActivate);
			// InitializeLayout fires when the grid binds its data source, and that is when stored
			// layouts and settings get applied.
			ultraGrid.InitializeLayout += new InitializeLayoutEventHandler(ultraGrid_InitializeLayout);
			ultraGrid.AfterSortChange += new BandEventHandler(ultraGrid_AfterSortChange);
			ultraGrid.DoubleClick += new EventHandler(ultraGrid_DoubleClick);
			ultraGrid.SizeChanged += new EventHandler(ultraGrid_SizeChanged);
			_toolBar.Ribbon.Tabs["HOME"].Groups["Exit"].Visible = false; //Hide the Exit button
			_toolBar.Ribbon.Tabs["HOME"].Groups["listOptions"].Visible = true;

            // Replaces the designer's fixed English captions with resource strings.
            AssignLabel();

			//Search timer
			_searchTimer = new Timer();
			// Ticks every 500 ms while enabled. Each keystroke resets _delayCount to 0, and a tick
			// only searches when the count is already above 0. So the search runs on the first
			// tick with no keystroke since the previous tick, which means typing must pause for a
			// full interval.
			_searchTimer.Interval = 500;
			_searchTimer.Enabled = false;
			_searchTimer.Tick += new EventHandler(delegate(object s, EventArgs e)
			{                
				// While an Enter-triggered extended search is active, ticks do nothing and leave
				// its result alone.
				if (_extendedSearchIsActive)
					return;

				if (_delayCount > 0)
				{
					// SearchText turns the timer off and resets _delayCount in its finally block,
					// so one pause produces one search.
					SearchText();
				}
				else
					_delayCount++;
			});

            // Post validation
            ultraTB.ToolValueChanged += new ToolEventHandler(ultraTB_ToolValueChanged);
        }

		/// <summary>
		/// Forwards to ToolbarValueChanged. A validation failure shows only its message, and any
		/// other exception shows the error dialog, so no exception escapes into the toolbar's
		/// event.
		/// </summary>
		void ultraTB_ToolValueChanged(object sender, ToolEventArgs e)
        {
            try
            {
                ToolbarValueChanged(e);
            }
            catch (RMSPOP.Common.ValidationException ex)
            {
                Dialog.HandleValidation(ex.Message);
            }
            catch (System.Exception ex)
            {
                Dialog.HandleError(this, ex);
            }
        }

        /// <summary>
        /// Hook that runs after the grid activates a row. The base does nothing.
        /// </summary>
        protected virtual void onAfterRowActivate(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Acts only when the store database is Central. Lists whose class name is not on the
		/// enabled list get an Edit button captioned "Properties" and restricted access; customer
		/// lists also lose Delete. It runs after searches, opens and refreshes, which can change
		/// tool states.
		/// </summary>
		void InitCentralMode()
		{
			if (ApplicationSession.Configuration.StoreType == StoreDatabaseType.Central)
			{
				bool result = IsCurrentEntityEnabledInCentralMode();

                // When central store checked set the Edit button to be Properties for not enabled central mode entities
                _toolBar.Tools["RecEdit"].SharedProps.Caption = !result ? "Properties" : "Edit";

                // Set the Add, Edit, Delete Toolbars
                ToolbarExtensions.SetToolbarAccessibilityRMHCMode(
                    (RibbonGroup)_toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"], 
                    !result, 
                    new String[] 
                    { 
                        "RecEdit"  
                    });

				// The delete check is separate from the enabled list, so a list can keep Edit in
				// central mode and still lose Delete.
				if (IsCurrentEntityDisabledFunctionDeleteInCentralMode())
				{
					_toolBar.Tools["RecDel"].SharedProps.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Enter with non-empty text and at least one sorted column runs the standard search at
		/// once. It then marks the extended search active and passes the first sorted column's key
		/// and the text to SearchExtended. Any other key, or empty text, clears the active flag so
		/// timer searches resume.
		/// </summary>
		private void TxtSearch_KeyDown(object sender, KeyEventArgs e)
		{
			if (!string.IsNullOrEmpty(txtSearch.Text) && e.KeyCode == Keys.Return)
			{
				// we can only search when sorted by one text column
				if (ultraGrid.DisplayLayout.Bands[0].SortedColumns.Count > 0)
				{
					UltraGridColumn c = ultraGrid.DisplayLayout.Bands[0].SortedColumns[0];

					if (c == null)
						return;

					// Runs the grid search now instead of waiting for the timer, so a row is
					// positioned before the extended search starts.
					if (_stdSearchHitCount == 0)
						SearchText();

					_extendedSearchIsActive = true;

					//now start the extended search
					SearchExtended(c.Key, txtSearch.Text);

                    InitCentralMode();
				}
			}
            else
				_extendedSearchIsActive = false;
		}

		/// <summary>
		/// Reassigns every ribbon tab, group and tool caption from resources. The keys must match
		/// the tool keys created in InitializeComponent.
		/// </summary>
		private void AssignLabel()
		{
			cmdOK.Text = AppResource.CMD_OK;
			cmdCancel.Text = AppResource.CMD_CANCEL;
			_toolBar.Ribbon.Tabs["HOME"].Caption = AppResource.LBL_HOME;
			_toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Caption = AppResource.LBL_DATA_OPT;
			_toolBar.Ribbon.Tabs["HOME"].Groups["Filter"].Caption = AppResource.LBL_FILTER;
			_toolBar.Ribbon.Tabs["HOME"].Groups["listOptions"].Caption = AppResource.LBL_LIST_OPTIONS;
			_toolBar.Ribbon.Tabs["HOME"].Groups["Exit"].Caption = AppResource.CMD_CLOSE;
			_toolBar.Ribbon.Tabs["HOME"].Groups["REFRESH"].Caption = AppResource.LBL_REFRESH;
			
			_toolBar.Tools["Options"].SharedProps.Caption = AppResource.GRPBOX_OPTIONS;
			_toolBar.Tools["RecAdd"].SharedProps.Caption = AppResource.LBL_NEW;
			_toolBar.Tools["RecEdit"].SharedProps.Caption = AppResource.ATN_Edit;
			_toolBar.Tools["RecDel"].SharedProps.Caption = AppResource.ATN_Delete;
			_toolBar.Tools["RecCopy"].SharedProps.Caption = AppResource.BTN_COPY;

			_toolBar.Tools["FltAdd"].SharedProps.Caption = AppResource.MNU_REC_ADD;
			_toolBar.Tools["FltDel"].SharedProps.Caption = AppResource.TXT_ACTION_REMOVE;
			_toolBar.Tools["GridPrint"].SharedProps.Caption = AppResource.ATN_Print;
			_toolBar.Tools["GridExport1"].SharedProps.Caption = AppResource.LBL_EXPORT_TO_EXCEL;
			_toolBar.Tools["GridExport2"].SharedProps.Caption = AppResource.LBL_EXPORT_TO_PDF;
			_toolBar.Tools["GridOpt"].SharedProps.Caption = AppResource.FRM_LISTSET;
			_toolBar.Tools["GridView"].SharedProps.Caption = AppResource.FRM_LISTVIEW;
			_toolBar.Tools["GridSave"].SharedProps.Caption = AppResource.LBL_MEMORIZE;
			_toolBar.Tools["Refresh"].SharedProps.Caption = AppResource.LBL_REFRESH;
			_toolBar.Tools["GridFilt"].SharedProps.Caption = AppResource.LBL_REFRESH + " " + AppResource.LBL_FILTERS;
			_toolBar.Tools["GridSort"].SharedProps.Caption = AppResource.LBL_RESET_VIEW;
			_toolBar.Tools["ListFind"].SharedProps.Caption = AppResource.FRM_LIST_SEARCH2;
		}

		#endregion //Constructor

        #region Properties

        /// <summary>
        /// Resolved from the service provider on first use and cached in the static _accessMgr, so
        /// every list form shares the instance after the first lookup. The as-cast gives null if
        /// the registered object is of another type.
        /// </summary>
        protected ContextAccessManager AccessManager
        {
            get
            {
                if (_accessMgr == null) _accessMgr = MELDADEX.APP.Core.Shared.ServiceProvider.Instance.GetObject(typeof(ContextAccessManager)) as ContextAccessManager;

                return _accessMgr;
            }
        }

		/// <summary>
		/// Counter raised by SearchText and reset to 0 in its finally block, so it is nonzero only
		/// while a search is running.
		/// </summary>
		protected int StdSearchHitCount
		{
			get { return _stdSearchHitCount; }
		}

		/// <summary>
		/// Set by an Enter in the search box and cleared by any text change. While true, the timer
		/// does not run the standard search.
		/// </summary>
		protected bool ExtendedSearchIsActive
		{
			get { return _extendedSearchIsActive; }
			set { _extendedSearchIsActive = value; }
		}

		/// <summary>
		/// Looks up the toolbar by the MAIN_TOOL key constant.
		/// </summary>
		protected UltraToolbar ToolBarMain
		{
			get
			{
				return ultraTB.Toolbars[MAIN_TOOL];
			}
		}

		/// <summary>
		/// Looks up the toolbar by the MAIN_MENU key constant.
		/// </summary>
		protected UltraToolbar ToolBarMenu
		{
			get
			{
				return ultraTB.Toolbars[MAIN_MENU];
			}
		}

		// virtual RecordID property
		public virtual int RecordID{ get { return 0; } }
		/// <summary>
		/// Defaults to the same value as RecordID. Subclasses can return a different parent key.
		/// </summary>
		public virtual int ParentRecordID{ get { return this.RecordID; } }

		#endregion //Properties
	
		#region Layout

		/// <summary>
		/// Layout reader given to the grid view manager. The base returns null, meaning no stored
		/// layout for any index.
		/// </summary>
		protected virtual rrListLayout GetGridLayout(int index)
		{
			return null;
		}

		/// <summary>
		/// Called by the grid view manager after a layout change. The base does nothing.
		/// </summary>
		protected virtual void RefreshLayout()
		{
		}

		#endregion //Layout

		#region Settings

		/// <summary>
		/// Copies the manager's max record count into the table view so the next fill honours it,
		/// then reloads and keeps the user's current sort.
		/// </summary>
		protected virtual void SettingsChanged()
		{
			if (_listView != null)
				_listView.MaxRecords = _gvm.Data.MaxRecords; // reset max records to listview

			RefreshData(true);
		}

		#endregion //Settings

		#region Search

		/// <summary>
		/// Called on Enter in the search box with the first sorted column's key and the typed text.
		/// The base does nothing.
		/// </summary>
		protected virtual void SearchExtended(string searchColumn, string searchCriteria)
		{
		}

		/// <summary>
		/// Called after every non-empty sort change. The base does nothing.
		/// </summary>
		protected virtual void DisplayFindLabel()
		{
		}

		#endregion //Search

        #region Tool

        /// <summary>
        /// Returning false cancels the RecDel command before the confirmation prompt is shown.
        /// </summary>
        protected virtual bool ValidateBeforeDelete()
        {
            return true;
        }

		#endregion

		/// <summary>
		/// Called by SynchRecord(ID, param) just before freshly fetched rows are merged into
		/// _listData.
		/// </summary>
		protected virtual void RemoveDuplicates()
		{
		}

		#region IParentNavigator Members

		/// <summary>
		/// Right key passed to CheckHasViewOnlyAccess. The base returns an empty string.
		/// </summary>
		protected virtual string GetManagerRightKey
		{
			get { return ""; }
		}

        /// <summary>
        /// Moves from the active row to the first, last, next or previous sibling, but only when
        /// action is not CurrRecord and the active row's key equals current. Otherwise it stays on
        /// the active row. The target row is then resynced. On success the method returns its key.
        /// On failure it returns 0 and puts the cursor back on current, or on a fallback row. It
        /// also returns 0 when the list is empty or nothing is active.
        /// </summary>
        public int Navigate(int action, int current, int param)
        {
            if (_listMng.Count == 0 || ultraGrid.ActiveRow == null)
                return 0;

            int key = 0;

            try
            {
                UltraGridRow row = ultraGrid.ActiveRow;

                if (action != (int)NavigatorAction.CurrRecord && GridHelper.GetDataRowKey(row) == current)
                {
                    switch (action)
                    {
                        case (int)NavigatorAction.FirstRecord:
                            row = ultraGrid.ActiveRow.GetSibling(SiblingRow.First, true);
                            break;
                        case (int)NavigatorAction.LastRecord:
                            row = ultraGrid.ActiveRow.GetSibling(SiblingRow.Last, true);
                            break;
                        case (int)NavigatorAction.NextRecord:
                            row = ultraGrid.ActiveRow.GetSibling(SiblingRow.Next, true);
                            break;
                        case (int)NavigatorAction.PreviousRecord:
                            row = ultraGrid.ActiveRow.GetSibling(SiblingRow.Previous, true);
                            break;
                    }
                }

                // There is no sibling in the requested direction, so navigation stops with key 0.
                if (row == null)
                    return 0;

                //  save location for next available row
                UltraGridRow nextRow = row;
                if (nextRow.HasNextSibling(true))
                    nextRow = nextRow.GetSibling(SiblingRow.Next, true);
                else
                    nextRow = nextRow.GetSibling(SiblingRow.Last, true);

                //  resync first
                int countBefore = _listMng.Count;
                bool success = true;
                
                // Only data objects that implement IRecordResync are reloaded. Any other row
                // counts as a successful resync.
                IRecordResync resync = GridHelper.GetDataRowObject(row) as IRecordResync;
                if (resync != null)
                    success = resync.Resync();

                if (success)
                {
                    _listGrid.Selected.Rows.Clear();
                    // Moves the row to where its refreshed values now sort, before it is activated
                    // and its key is read.
                    row.RefreshSortPosition();
                    row.Activate();
                    key = GridHelper.GetDataRowKey(ultraGrid.ActiveRow);
                }
                else
                {
                    int countAfter = _listMng.Count;
                    // Toolbar states change only when the count crosses zero. For example, 1 row
                    // before and 0 after disables delete, edit, print and copy.
                    if ((countBefore == 0 && countAfter > 0) || (countBefore > 0 && countAfter == 0))
                        UpdateListStatus();

                    NotifyStatus(StatusChangeReason.Data);

                    // A zero key means there is no record to go back to, so only the fallback row
                    // applies.
                    if (current != 0)
                        GridHelper.ActivateRowByKey(_listGrid, current, false);

                    if (ultraGrid.ActiveRow == null)
                        ultraGrid.ActiveRow = nextRow;
                }
            }
            catch (System.Exception e)
            {
                Dialog.HandleError(this, e);
            }

            return key;
        }

        /// <summary>
        /// Enables the four record tools exactly when the list holds at least one row.
        /// </summary>
        private void UpdateListStatus()
        {
            _toolBar.Tools["RecDel"].SharedProps.Enabled = _listMng.Count > 0;
            _toolBar.Tools["RecEdit"].SharedProps.Enabled = _listMng.Count > 0;
            _toolBar.Tools["PRINT"].SharedProps.Enabled = _listMng.Count > 0;
            _toolBar.Tools["RecCopy"].SharedProps.Enabled = _listMng.Count > 0;
        }

		#endregion //IParentNavigator Members

		#region Sorting

		/// <summary>
		/// Default sort is ascending on the view's KeyColumn. Without a view there is nothing to
		/// sort, and it reports true.
		/// </summary>
		protected virtual bool InitSortOrder()
		{
			if (_listView != null)
				return InitSortOrder(_listView.KeyColumn, true);

			return true;
		}

		/// <summary>
		/// Clears any group-by columns and sets the sort on the named column, returning true if
		/// that column exists. A null, empty or unknown key clears every sorted column and returns
		/// false. For example, key "Name" on a band without that column leaves the grid unsorted.
		/// </summary>
		protected bool InitSortOrder(string key, bool ascending)
		{
			UltraGridBand band = ultraGrid.DisplayLayout.Bands[0];

			// first remove possible group by column to make search more efficiently
			band.ClearGroupByColumns();

			// check if sort column exist
			UltraGridColumn c = (!string.IsNullOrEmpty(key) && band.Columns.Exists(key)) ? band.Columns[key] : null;
			
			if (c != null)
			{
				SortIndicator si = ascending ? SortIndicator.Ascending : SortIndicator.Descending;

				// check if sortindicator is not already set
				if (c.SortIndicator != si)
					c.SortIndicator = si;
			
				return true;
			}

			// remove all sort indicators
			if (band.SortedColumns.Count > 0)
				band.SortedColumns.Clear();
		
			return false;
		}

		/// <summary>
		/// With the record limit off, any sort is valid. Otherwise there must be exactly one sorted
		/// column, its header Tag must be set, and it must not be a group-by column.
		/// </summary>
		private bool ValidateSortOrder()
		{
			if (_gvm.Data.RecLimitType == rrListRecLimitType.None)
				return true;

			UltraGridBand band = ultraGrid.DisplayLayout.Bands[0]; // assumes only one band

			if (band.SortedColumns.Count != 1)
				return false;
		
			UltraGridColumn col = band.SortedColumns[0];

			if (col.Header.Tag == null || col.IsGroupByColumn)
				return false;
  
            return true;
		}

		/// <summary>
		/// Builds a signature such as "Name:True" for a descending sort on Name. It returns early
		/// when the signature matches the last one applied. Otherwise it sends a single order entry
		/// to the table view, which is null when no valid column qualifies, and caches the
		/// signature in _sortOrder.
		/// </summary>
		private void ApplySortOrder()
		{
			if (_gvm.Data.RecLimitType == rrListRecLimitType.None)
				return;

			UltraGridBand band = ultraGrid.DisplayLayout.Bands[0]; // assumes only one band

			string ck = null;
			bool ad = false;
			string sortOrder = null;

			if (band.SortedColumns.Count == 1)
			{
				UltraGridColumn col = band.SortedColumns[0];

				if (col.Header.Tag != null && !col.IsGroupByColumn)
				{
					ck = col.Key;
                    ad = col.SortIndicator == SortIndicator.Descending;
                    // The bool is formatted as True or False, so ascending Name gives
                    // "Name:False".
                    sortOrder = string.Format("{0}:{1}", ck, ad);
                }
			}			

			// nothing changed, return
			if (_sortOrder == sortOrder)
				return;

			rrQueryOrderEntry order = null;

			if (!string.IsNullOrEmpty(ck))
                order = new rrQueryOrderEntry(ck, ad);

			// When no column qualified, the array holds a single null entry, not zero entries.
			_listView.ApplySortOrder(new rrQueryOrderEntry[]{ order });

			_sortOrder = sortOrder;
		}

		/// <summary>
		/// Creates the search dialog once, binds it to this grid and reuses it afterwards. If it is
		/// already visible it is only brought forward. On any failure it is disposed and cleared so
		/// the next call builds a fresh one, and the exception is rethrown to the ToolClick
		/// handler.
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
					_formSearch.ShowDialog(this);
			}
			catch(Exception)
			{
				if(_formSearch!=null)
				{
					_formSearch.Dispose();
					_formSearch = null;
				}
				throw;
			}
		}

		#endregion

		#region Dispose

		/// <summary>
		/// Disposes the designer's components container, which owns the toolbar manager, then lets
		/// the base form dispose its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer-generated layout. Tool keys created here, such as RecAdd, RecEdit, RecDel,
		/// RecCopy, FltDel and cmbFilter, are looked up by string elsewhere in this class, so
		/// renaming one here breaks those lookups at run time.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("PS");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("HOME");
			Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("DATAOPT");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecAdd");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecEdit");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecCopy");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecDel");
			Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("REFRESH");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
			Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup3 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("Filter");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FltAdd");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FltDel");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FltSys");
			Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup4 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("listOptions");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridPrint");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridExport1");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridExport2");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridOpt");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridView");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridSave");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridFilt");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridSort");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ListFind");
			Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup5 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("EXIT");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileExit");
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileExit");
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Options");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FltAdd");
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FltDel");
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecAdd");
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecEdit");
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecDel");
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecCopy");
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridOpt");
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridView");
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridSave");
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridExport1");
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridExport2");
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridPrint");
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridSort");
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridFilt");
			Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("File");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PO_PRINT");
			Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ListFind");
			Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("cmbFilter");
			Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FltSys");
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBaseList));
			this.pnlGrid = new System.Windows.Forms.Panel();
			this.ultraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.pnlEditCard = new System.Windows.Forms.Panel();
			this.pnlSearch = new System.Windows.Forms.Panel();
			this.lblSearch = new System.Windows.Forms.Label();
			this.txtSearch = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.pnlCommand = new System.Windows.Forms.Panel();
			this.cmdOK = new Infragistics.Win.Misc.UltraButton();
			this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
			this._frmBase_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraTB = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._frmBase_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._frmBase_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._frmBase_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraSB = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
			this.pnlGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
			this.pnlSearch.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSearch)).BeginInit();
			this.pnlCommand.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlGrid
			// 
			this.pnlGrid.Controls.Add(this.ultraGrid);
			this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlGrid.Location = new System.Drawing.Point(8, 181);
			this.pnlGrid.Name = "pnlGrid";
			this.pnlGrid.Size = new System.Drawing.Size(866, 286);
			this.pnlGrid.TabIndex = 0;
			// 
			// ultraGrid
			// 
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ultraGrid.DisplayLayout.Appearance = appearance1;
			this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGrid.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.ultraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ultraGrid.DisplayLayout.Override.CellAppearance = appearance8;
			this.ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			appearance10.TextHAlignAsString = "Left";
			this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance10;
			this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance11;
			this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ultraGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGrid.Location = new System.Drawing.Point(0, 0);
			this.ultraGrid.Name = "ultraGrid";
			this.ultraGrid.Size = new System.Drawing.Size(866, 286);
			this.ultraGrid.TabIndex = 2;
			this.ultraGrid.Click += new System.EventHandler(this.ultraGrid_Click);
			// 
			// pnlEditCard
			// 
			this.pnlEditCard.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlEditCard.Location = new System.Drawing.Point(8, 467);
			this.pnlEditCard.Name = "pnlEditCard";
			this.pnlEditCard.Size = new System.Drawing.Size(866, 12);
			this.pnlEditCard.TabIndex = 1;
			this.pnlEditCard.Visible = false;
			// 
			// pnlSearch
			// 
			this.pnlSearch.Controls.Add(this.lblSearch);
			this.pnlSearch.Controls.Add(this.txtSearch);
			this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlSearch.Location = new System.Drawing.Point(8, 151);
			this.pnlSearch.Name = "pnlSearch";
			this.pnlSearch.Size = new System.Drawing.Size(866, 30);
			this.pnlSearch.TabIndex = 1;
			// 
			// lblSearch
			// 
			this.lblSearch.Location = new System.Drawing.Point(4, 3);
			this.lblSearch.Name = "lblSearch";
			this.lblSearch.Size = new System.Drawing.Size(166, 26);
			this.lblSearch.TabIndex = 0;
			this.lblSearch.Text = "&Find:";
			this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtSearch
			// 
			this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			editorButton1.Key = "PS";
			editorButton1.Visible = false;
			this.txtSearch.ButtonsRight.Add(editorButton1);
			this.txtSearch.Location = new System.Drawing.Point(176, 3);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Size = new System.Drawing.Size(662, 21);
			this.txtSearch.TabIndex = 1;
			this.txtSearch.ValueChanged += new System.EventHandler(this.txtSearch_ValueChanged);
			this.txtSearch.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtSearch_EditorButtonClick);
			// 
			// pnlCommand
			// 
			this.pnlCommand.Controls.Add(this.cmdOK);
			this.pnlCommand.Controls.Add(this.cmdCancel);
			this.pnlCommand.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlCommand.Location = new System.Drawing.Point(8, 479);
			this.pnlCommand.Name = "pnlCommand";
			this.pnlCommand.Size = new System.Drawing.Size(866, 32);
			this.pnlCommand.TabIndex = 2;
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this.cmdOK.Location = new System.Drawing.Point(682, 4);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(75, 23);
			this.cmdOK.TabIndex = 0;
			this.cmdOK.Text = "OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(766, 4);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(72, 23);
			this.cmdCancel.TabIndex = 1;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// _frmBase_Toolbars_Dock_Area_Left
			// 
			this._frmBase_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frmBase_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._frmBase_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._frmBase_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frmBase_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
			this._frmBase_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 151);
			this._frmBase_Toolbars_Dock_Area_Left.Name = "_frmBase_Toolbars_Dock_Area_Left";
			this._frmBase_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 360);
			this._frmBase_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraTB;
			// 
			// ultraTB
			// 
			this.ultraTB.DesignerFlags = 1;
			this.ultraTB.DockWithinContainer = this;
			this.ultraTB.DockWithinContainerBaseType = typeof(FrmBase);
			this.ultraTB.Office2007UICompatibility = false;
			appearance13.Image = "SelneRia_Large 32.ico";
			this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance13;
			appearance14.Image = "SelneRia_Large 32.ico";
			this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance14;
			ribbonTab1.Caption = "Home";
			ribbonGroup1.Caption = "Data Operations";
			buttonTool1.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			buttonTool2.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			buttonTool3.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			buttonTool4.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4});
			ribbonGroup2.Caption = "";
			ribbonGroup2.MergeOrder = 1;
			buttonTool5.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			ribbonGroup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5});
			ribbonGroup3.Caption = "Filter";
			ribbonGroup3.MergeOrder = 2;
			buttonTool6.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			buttonTool7.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			ribbonGroup3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6,
            buttonTool7,
            comboBoxTool1,
            popupMenuTool1});
			ribbonGroup4.Caption = "List Options";
			ribbonGroup4.MergeOrder = 3;
			buttonTool8.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			buttonTool9.InstanceProps.IsFirstInGroup = true;
			buttonTool9.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			buttonTool10.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			buttonTool11.InstanceProps.IsFirstInGroup = true;
			buttonTool11.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
			ribbonGroup4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16});
			ribbonGroup5.Caption = "";
			ribbonGroup5.MergeOrder = 4;
			buttonTool17.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			ribbonGroup5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool17});
			ribbonTab1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup1,
            ribbonGroup2,
            ribbonGroup3,
            ribbonGroup4,
            ribbonGroup5});
			appearance15.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			ribbonTab1.GroupSettings.CaptionAppearance = appearance15;
			this.ultraTB.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1});
			this.ultraTB.Ribbon.Visible = true;
			this.ultraTB.ShowFullMenusDelay = 500;
			this.ultraTB.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2010;
			appearance16.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.exit_10_48;
			buttonTool18.SharedPropsInternal.AppearancesLarge.Appearance = appearance16;
			appearance17.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.exit_10_24;
			buttonTool18.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
			buttonTool18.SharedPropsInternal.Caption = "Close";
			buttonTool18.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			buttonTool19.SharedPropsInternal.Caption = "Options";
			buttonTool19.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance18.Image = resources.GetObject("appearance18.Image");
			buttonTool20.SharedPropsInternal.AppearancesLarge.Appearance = appearance18;
			buttonTool20.SharedPropsInternal.Caption = "Add";
			buttonTool20.SharedPropsInternal.Category = "Filter";
			appearance19.Image = resources.GetObject("appearance19.Image");
			buttonTool21.SharedPropsInternal.AppearancesLarge.Appearance = appearance19;
			buttonTool21.SharedPropsInternal.Caption = "Remove";
			appearance20.Image = resources.GetObject("appearance20.Image");
			buttonTool22.SharedPropsInternal.AppearancesLarge.Appearance = appearance20;
			buttonTool22.SharedPropsInternal.Caption = "Refresh";
			appearance21.Image = resources.GetObject("appearance21.Image");
			buttonTool23.SharedPropsInternal.AppearancesLarge.Appearance = appearance21;
			appearance22.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.Add_new_record_1_24;
			buttonTool23.SharedPropsInternal.AppearancesSmall.Appearance = appearance22;
			buttonTool23.SharedPropsInternal.Caption = "New";
			appearance23.Image = resources.GetObject("appearance23.Image");
			buttonTool24.SharedPropsInternal.AppearancesLarge.Appearance = appearance23;
			appearance24.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.Edit_record_6_24;
			buttonTool24.SharedPropsInternal.AppearancesSmall.Appearance = appearance24;
			buttonTool24.SharedPropsInternal.Caption = "Edit";
			buttonTool24.SharedPropsInternal.Enabled = false;
			appearance25.Image = resources.GetObject("appearance25.Image");
			buttonTool25.SharedPropsInternal.AppearancesLarge.Appearance = appearance25;
			appearance26.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.delete__record_6_24;
			buttonTool25.SharedPropsInternal.AppearancesSmall.Appearance = appearance26;
			buttonTool25.SharedPropsInternal.Caption = "Delete";
			buttonTool25.SharedPropsInternal.Enabled = false;
			appearance27.Image = resources.GetObject("appearance27.Image");
			buttonTool26.SharedPropsInternal.AppearancesLarge.Appearance = appearance27;
			appearance28.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.copy_record_2_24;
			buttonTool26.SharedPropsInternal.AppearancesSmall.Appearance = appearance28;
			buttonTool26.SharedPropsInternal.Caption = "Copy";
			buttonTool26.SharedPropsInternal.Enabled = false;
			appearance29.Image = resources.GetObject("appearance29.Image");
			buttonTool27.SharedPropsInternal.AppearancesSmall.Appearance = appearance29;
			buttonTool27.SharedPropsInternal.Caption = "Settings";
			appearance30.Image = resources.GetObject("appearance30.Image");
			buttonTool28.SharedPropsInternal.AppearancesSmall.Appearance = appearance30;
			buttonTool28.SharedPropsInternal.Caption = "Layout";
			appearance31.Image = resources.GetObject("appearance31.Image");
			buttonTool29.SharedPropsInternal.AppearancesSmall.Appearance = appearance31;
			buttonTool29.SharedPropsInternal.Caption = "Memorize";
			appearance32.Image = resources.GetObject("appearance32.Image");
			buttonTool30.SharedPropsInternal.AppearancesLarge.Appearance = appearance32;
			appearance33.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.export_to_Excel_1_24;
			buttonTool30.SharedPropsInternal.AppearancesSmall.Appearance = appearance33;
			buttonTool30.SharedPropsInternal.Caption = "Export to Excel";
			appearance34.Image = resources.GetObject("appearance34.Image");
			buttonTool31.SharedPropsInternal.AppearancesLarge.Appearance = appearance34;
			appearance35.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.Export_To_PDF_1_24;
			buttonTool31.SharedPropsInternal.AppearancesSmall.Appearance = appearance35;
			buttonTool31.SharedPropsInternal.Caption = "Export to PDF";
			appearance36.Image = resources.GetObject("appearance36.Image");
			buttonTool32.SharedPropsInternal.AppearancesLarge.Appearance = appearance36;
			appearance37.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.print_grid_1_24;
			buttonTool32.SharedPropsInternal.AppearancesSmall.Appearance = appearance37;
			buttonTool32.SharedPropsInternal.Caption = "Print";
			appearance38.Image = resources.GetObject("appearance38.Image");
			buttonTool33.SharedPropsInternal.AppearancesSmall.Appearance = appearance38;
			buttonTool33.SharedPropsInternal.Caption = "Reset View";
			appearance39.Image = resources.GetObject("appearance39.Image");
			buttonTool34.SharedPropsInternal.AppearancesSmall.Appearance = appearance39;
			buttonTool34.SharedPropsInternal.Caption = "Refresh Filters";
			buttonTool35.SharedPropsInternal.Caption = "File";
			buttonTool35.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			buttonTool35.SharedPropsInternal.Visible = false;
			appearance40.Image = resources.GetObject("appearance40.Image");
			buttonTool36.SharedPropsInternal.AppearancesLarge.Appearance = appearance40;
			buttonTool36.SharedPropsInternal.Caption = "Print";
			appearance41.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.Find_2_24;
			buttonTool37.SharedPropsInternal.AppearancesSmall.Appearance = appearance41;
			buttonTool37.SharedPropsInternal.Caption = "Find";
			comboBoxTool1.SharedPropsInternal.Visible = false;
			comboBoxTool1.ValueList = valueList1;
			comboBoxTool1.SharedPropsInternal.Caption = "Status";
			popupMenuTool2.SharedPropsInternal.Caption = "FltSys";
			popupMenuTool2.SharedPropsInternal.Visible = false;
			this.ultraTB.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool18,
            buttonTool19,
            buttonTool20,
            buttonTool21,
            buttonTool22,
            buttonTool23,
            buttonTool24,
            buttonTool25,
            buttonTool26,
            buttonTool27,
            buttonTool28,
            buttonTool29,
            buttonTool30,
            buttonTool31,
            buttonTool32,
            buttonTool33,
            buttonTool34,
            buttonTool35,
            buttonTool36,
            buttonTool37,
            popupMenuTool2});
			this.ultraTB.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraTB_ToolClick);
			// 
			// _frmBase_Toolbars_Dock_Area_Right
			// 
			this._frmBase_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frmBase_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._frmBase_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._frmBase_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frmBase_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
			this._frmBase_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(874, 151);
			this._frmBase_Toolbars_Dock_Area_Right.Name = "_frmBase_Toolbars_Dock_Area_Right";
			this._frmBase_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 360);
			this._frmBase_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraTB;
			// 
			// _frmBase_Toolbars_Dock_Area_Bottom
			// 
			this._frmBase_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frmBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._frmBase_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._frmBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frmBase_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 511);
			this._frmBase_Toolbars_Dock_Area_Bottom.Name = "_frmBase_Toolbars_Dock_Area_Bottom";
			this._frmBase_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(882, 0);
			this._frmBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraTB;
			// 
			// _frmBase_Toolbars_Dock_Area_Top
			// 
			this._frmBase_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frmBase_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._frmBase_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._frmBase_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frmBase_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._frmBase_Toolbars_Dock_Area_Top.Name = "_frmBase_Toolbars_Dock_Area_Top";
			this._frmBase_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(882, 151);
			this._frmBase_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraTB;
			// 
			// ultraSB
			// 
			this.ultraSB.Location = new System.Drawing.Point(0, 511);
			this.ultraSB.Name = "ultraSB";
			ultraStatusPanel1.Key = "RW";
			ultraStatusPanel1.Text = "Entries: ";
			ultraStatusPanel1.Width = 120;
			ultraStatusPanel2.Key = "FL";
			ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
			this.ultraSB.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2});
			this.ultraSB.Size = new System.Drawing.Size(882, 20);
			this.ultraSB.TabIndex = 7;
			// 
			// frmBaseList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(882, 531);
			this.Controls.Add(this.pnlGrid);
			this.Controls.Add(this.pnlEditCard);
			this.Controls.Add(this.pnlSearch);
			this.Controls.Add(this.pnlCommand);
			this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this.ultraSB);
			this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Top);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmBaseList";
			this.ShowInTaskbar = false;
			this.Text = "List";
			this.Activated += new System.EventHandler(this.frmList_Activated);
			this.pnlGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
			this.pnlSearch.ResumeLayout(false);
			this.pnlSearch.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSearch)).EndInit();
			this.pnlCommand.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		#region Events

		/// <summary>
		/// Gives focus to the search box when it is enabled and the grid is not already focused,
		/// otherwise to the grid, then calls the FormActivated hook. Any exception is swallowed so
		/// that activation never shows an error.
		/// </summary>
		private void frmList_Activated(object sender, EventArgs e)
		{
			try
			{
				if (txtSearch.Enabled && !ultraGrid.Focused)
					txtSearch.Select();
				else
					ultraGrid.Focus();

				FormActivated();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Each keystroke restarts the delay count and turns on search mode, so UpdateSearchText
		/// does not clear the text. It also cancels any extended search, which lets the timer
		/// search run again.
		/// </summary>
		private void txtSearch_ValueChanged(object sender, EventArgs e)
		{
			_searchTimer.Enabled = true;
			_searchMode = true;
			_delayCount = 0;
			_extendedSearchIsActive = false;
		}

		/// <summary>
		/// Looks for the box text in the grid. On a match it activates the row and refreshes
		/// dataset state, position and central-mode tools. OK stays enabled only when a row
		/// matched. The finally block leaves search mode when the text is empty and always stops
		/// the timer and resets both counters, even after an error.
		/// </summary>
		protected void SearchText()
		{
			try
			{
				try
				{
					_stdSearchHitCount++;

					int index = FindTextInGrid(ultraGrid, _listMng, txtSearch.Text);

					if (index >= 0)
					{
						GridHelper.ActivateGridRow(ultraGrid, index, true);
						DatasetChanged();
						PositionChanged();
						InitCentralMode();
					}

					cmdOK.Enabled = true;

					// An index of -1 leaves OK disabled until a later search finds a row or the
					// text is cleared.
					if (index < 0)
						cmdOK.Enabled = false;
				}
				catch
				{
				}
			}
			finally
			{
				// An empty box means searching is over, so OK is enabled again and later position
				// changes may clear the box.
				if (txtSearch.Text == string.Empty)
				{
					_searchMode = false;
					cmdOK.Enabled = true;
				}

				_searchTimer.Enabled = false;
				_delayCount = 0;
				_stdSearchHitCount = 0;
			}
		}

		/// <summary>
		/// Override to change how text is matched. The base delegates to GridHelper.FindText with
		/// the list's currency manager.
		/// </summary>
		protected virtual int FindTextInGrid(UltraGrid grid, CurrencyManager currencyManager, string searchText)
		{
			return GridHelper.FindText(grid, currencyManager, searchText);
		}

		/// <summary>
		/// Ignores changes that remove every sort. Otherwise it reapplies the sort through the
		/// currency manager, enables or disables the search box for the new column, and updates the
		/// find label.
		/// </summary>
		private void ultraGrid_AfterSortChange(object sender, BandEventArgs e)
		{
			try
			{
				if (ultraGrid.DisplayLayout.Bands[0].SortedColumns.Count == 0)
					return;

				ApplySort();
				UpdateFastSearch();
				DisplayFindLabel();
			}
			catch (System.Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}
		}

		/// <summary>
		/// The subclass layout runs first, then the stored layout, the list settings and a view
		/// reset. The stored values are therefore applied last and take precedence over whatever
		/// LayOutGrid set.
		/// </summary>
		private void ultraGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			try
			{
				LayOutGrid(e);
				_gvm.ApplyListLayout();
				_gvm.ApplyListSetting();
				_gvm.ResetView();
			}
			catch (System.Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}
		}

		/// <summary>
		/// The search box is enabled only when find is enabled for the grid and the first sorted
		/// column holds strings. Its label then names that column's caption, and otherwise it shows
		/// the generic text. Stale search text is cleared afterwards unless the user is typing.
		/// </summary>
		private void UpdateFastSearch()
		{
			UltraGridColumn column = null;

			if (GridHelper2.FindEnabled(ultraGrid))
				if (ultraGrid.DisplayLayout.Bands[0].SortedColumns.Count > 0)
					column = ultraGrid.DisplayLayout.Bands[0].SortedColumns[0];

			if (column != null && column.DataType == typeof(string))
			{
				txtSearch.Enabled = true;
				lblSearch.Text = string.Format(ResAppText.Text("FRM_LIST_SEARCH1"), column.Header.Caption);
			}
			else
			{
				txtSearch.Enabled = false;
				lblSearch.Text = ResAppText.Text("FRM_LIST_SEARCH2");
			}

			UpdateSearchText();
		}

		/// <summary>
		/// Hit-tests the mouse position so that only double-clicks on a row call RowDoubleClicked.
		/// Clicks on headers, scroll bars or empty space do not. A wait cursor is shown during the
		/// call.
		/// </summary>
		private void ultraGrid_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				using (new MELDADEX.APP.Forms.WaitCursor(this))
				{
					Point point = ultraGrid.PointToClient(Control.MousePosition);
					UIElement element = ultraGrid.DisplayLayout.UIElement.ElementFromPoint(point);

					if (element != null)
					{
						UltraGridRow row = element.GetContext(typeof(UltraGridRow)) as UltraGridRow;

						if (row != null)
							RowDoubleClicked();
					}
				}
			}
			catch (System.Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}
		}

		/// <summary>
		/// Calls the ResizeGrid hook. Errors are swallowed so resizing never shows a dialog.
		/// </summary>
		private void ultraGrid_SizeChanged(object sender, EventArgs e)
		{
			try
			{
				ResizeGrid();
			}
			catch
			{
			}
		}

		/// <summary>
		/// A cancellation exception from a command is ignored silently. A validation failure shows
		/// its message, and any other error is reported together with its stack trace.
		/// </summary>
		private void ultraTB_ToolClick(object sender, ToolClickEventArgs e)
		{
			try
			{
				ToolbarClicked(e);
			}
			catch (RMSPOP.Common.CancellException)
			{
			}
			catch (RMSPOP.Common.ValidationException ex)
			{
				GlobalRMS.HandleValidation(ex.Message);
			}
			catch (System.Exception ex)
			{
				GlobalRMS.HandleError(this, ex, ex.StackTrace);
			}
		}

		/// <summary>
		/// Attached in InitDataset. Each move of the current record clears stale search text,
		/// unless a search is typing, and then calls the PositionChanged hook.
		/// </summary>
		protected void cm_PositionChanged(object sender, EventArgs e)
		{
			try
			{
				UpdateSearchText();
				PositionChanged();
			}
			catch (System.Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}
		}

		/// <summary>
		/// OK accepts the current record through RecordSelected. Errors are reported and the form
		/// stays open.
		/// </summary>
		private void cmdOK_Click(object sender, EventArgs e)
		{
			try
			{
				RecordSelected();
			}
			catch (System.Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}
		}

		#endregion //Events

		#region Public

		/// <summary>
		/// Returns false for a null table. It builds the table view, records lookup mode, runs the
		/// InitForm hook, loads saved settings and lays out the form. The order matters because
		/// LoadSetting copies the record limit into _listView, which must already exist. Any error
		/// is reported and gives false.
		/// </summary>
		public bool Initialize(rrTable table, bool lookup)
		{
			if (table == null)
				return false;

			bool result = false;

			try
			{
				_listView = new rrTableView(table);
				_lookupMode = lookup;

				InitForm();
				LoadSetting();
				LayoutForm(lookup);

				result = true;
			}
			catch (System.Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}

			return result;
		}

		/// <summary>
		/// Same as Initialize(table, true), so this overload always opens the list in lookup mode.
		/// </summary>
		public bool Initialize(rrTable table, RMSPOP.Common.ILookupable lookup)
		{
			bool result = false;

			result = Initialize(table, true);

			return result;
		}

		/// <summary>
		/// Reloads only when timestamp differs from the last successful load. The same timestamp
		/// just clears the row selection and keeps the loaded rows, because FillData returns at
		/// once. The timestamp is stored only after FillData succeeds, so a cancelled or failed
		/// load is tried again next time. InvalidateData forces a reload by resetting the stored
		/// timestamp to MinValue.
		/// </summary>
		public bool Open(DateTime timestamp)
		{
			if (_listView == null)
				return false;

			bool result = false;

			try
			{
				txtSearch.Text = string.Empty;

				if (_lastStamp.CompareTo(timestamp) != 0)
					ResetData();
				else
					_listGrid.Selected.Rows.Clear();

				if (FillData())
				{
					_lastStamp = timestamp;
					result = true;
				}

				InitCentralMode();
				onFormLoadFinished();
			}
			catch (System.Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}

			return result;
		}

		/// <summary>
		/// Users with view-only access, globally or for this list's right key, lose New, Copy and
		/// Delete. Edit stays enabled but is relabelled "Properties".
		/// </summary>
		protected virtual void onFormLoadFinished()
		{
			if (AccessManager.HasViewOnlyAccess || AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey))
			{
				_toolBar.Tools["RecAdd"].SharedProps.Enabled = false;
				_toolBar.Tools["RecCopy"].SharedProps.Enabled = false;
				_toolBar.Tools["RecDel"].SharedProps.Enabled = false;
				_toolBar.Tools["RecEdit"].SharedProps.Caption = "Properties";
			}
		}

		/// <summary>
		/// Unlike Open(timestamp), this always discards the loaded state and fetches again.
		/// </summary>
		public bool Open()
		{
			if (_listView == null)
				return false;

			bool result = false;

			try
			{
				txtSearch.Text = string.Empty;

				ResetData();
				result = FillData();

				InitCentralMode();
				onFormLoadFinished();
			}
			catch (System.Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}

			return result;
		}

		/// <summary>
		/// Returns true at once when the data is already loaded. The OpenDataset hook can refuse
		/// the load, and the dataset is created on the first call. The filter dialog is shown first
		/// when the view is limited with a negative max record count and no user filters, or when
		/// ShowFilterFirst is set. Cancelling it returns false and leaves the data unloaded.
		/// </summary>
		private bool FillData()
		{
			if (_dataloaded)
				return true;

			if (!OpenDataset())
				return false;

			if (_listData == null)
				InitDataset();

			if ((_listView.WithLimit && _listView.MaxRecords < 0 && !_listView.HasUserFilters) || _listView.ShowFilterFirst)
			{
				if (!ShowFilter(null))
					return false;
			}

			_lastFetch = DateTime.Now;
			_listData.Clear();

			FillDataset();
			_dataloaded = true;

			// The grid is bound only once. Later fills reuse the same DataSet, so the binding
			// stays valid.
			if (ultraGrid.DataSource == null)
				BindDataset();

			SetDefaultSort();
			DatasetChanged();

			return true;
		}

		/// <summary>
		/// Loads saved list settings under the form's name and copies the record limit into the
		/// view when one exists.
		/// </summary>
		protected virtual void LoadSetting()
		{
			_gvm.Data.Load(FormName);

			if (_listView != null)
				_listView.MaxRecords = _gvm.Data.MaxRecords;
		}

		/// <summary>
		/// Marks the data as unloaded so the next FillData refetches. Unless _keepFilter is set,
		/// user filters are replaced with a copy of the preset _userflt, or emptied when there is
		/// no preset.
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
			_lastStamp = DateTime.MinValue;
		}

		/// <summary>
		/// Reloads and keeps the current sort, but only once a dataset exists. Errors are reported,
		/// not thrown.
		/// </summary>
		public void SynchData()
		{
			try
			{
				if (_listMng != null)
					RefreshData(true);
			}
			catch (System.Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}
		}

		/// <summary>
		/// Copies the current row into the lookup object through the RowToObject hook. It returns
		/// false when there is no currency manager, the position is outside the view, or any error
		/// occurs.
		/// </summary>
		public bool GetRow(RMSPOP.Common.ILookupable lookup)
		{
			bool result = false;

			try
			{
				CurrencyManager cm = _listMng;

				if (cm != null)
				{
					DataView view = (DataView)cm.List;

					if (cm.Position >= 0 && cm.Position < view.Count)
					{
						RowToObject(lookup, view[cm.Position]);
						result = true;
					}
				}
			}
			catch
			{
			}

			return result;
		}

		/// <summary>
		/// Returns the rows whose "select" column converts to 1, or an empty array when none do. It
		/// returns null when there is no currency manager or any error occurs, such as a missing
		/// "select" column.
		/// </summary>
		public DataRowView[] GetRows()
		{
			try
			{
				CurrencyManager cm = _listMng;

				if (cm != null)
				{
					List<DataRowView> rows = new List<DataRowView>();

					foreach (DataRowView view in cm.List)
					{
						int selected = Convert.ToInt16(view.Row["select"]);

						if (selected == 1)
							rows.Add(view);
					}

					return rows.ToArray();
				}
			}
			catch
			{
			}

			return null;
		}

		/// <summary>
		/// ID 0 returns false, and a null expr falls back to the plain key search. The key column
		/// is a dictionary key starting with "$", used as it stands, or else the table's key
		/// column. The row found through IBindingList.Find is activated, and the method returns
		/// true only for a non-negative index.
		/// </summary>
		public bool FindByID(int ID, Dictionary<string, int> expr)
		{
			if (ID == 0)
				return false;

			bool result = false;

			try
			{
				if (expr == null)
				{
					return FindByID(ID);
				}

				CurrencyManager cm = _listMng;

				if (cm != null)
				{
					string keyColumn = null;

					foreach (KeyValuePair<string, int> entry in expr)
					{
						// If several keys start with "$", the one enumerated last wins.
						if (entry.Key.StartsWith("$"))
							keyColumn = entry.Key;
					}

					if (keyColumn == null)
						keyColumn = _listView.Table.Key;

					PropertyDescriptor property = cm.GetItemProperties()[keyColumn];
					IBindingList list = cm.List as IBindingList;
					int index = list.Find(property, ID);

					GridHelper.ActivateGridRow(ultraGrid, index, true);
					result = index >= 0;
				}
			}
			catch
			{
			}

			return result;
		}

		/// <summary>
		/// Searches the table's key column for ID and activates the matching row. ID 0, an empty
		/// list, no match or any error returns false.
		/// </summary>
		public bool FindByID(int ID)
		{
			if (ID == 0)
				return false;

			bool result = false;

			try
			{
				CurrencyManager cm = _listMng;

				if (cm != null)
				{
					PropertyDescriptor property = cm.GetItemProperties()[_listView.Table.Key];
					IBindingList list = cm.List as IBindingList;

					if (list.Count > 0)
					{
						int index = list.Find(property, ID);
						if (index >= 0)
						{
							GridHelper.ActivateGridRow(ultraGrid, index, true);
							result = true;
						}
					}
					else
						result = false;
				}
			}
			catch
			{
			}

			return result;
		}

		/// <summary>
		/// Searches the "ItemLookupCode" column for an exact value. An empty code, no match or any
		/// error returns false.
		/// </summary>
		public bool FindByItemLookUpCode(string ItemLookUpCode)
		{
			if (ItemLookUpCode.ToString() == "")
				return false;

			bool result = false;

			try
			{
				CurrencyManager cm = _listMng;

				if (cm != null)
				{
					PropertyDescriptor property = cm.GetItemProperties()["ItemLookupCode"];
					IBindingList list = cm.List as IBindingList;
					int index = list.Find(property, ItemLookUpCode);

					if (index >= 0)
					{
						GridHelper.ActivateGridRow(ultraGrid, index, true);
						result = true;
					}
				}
			}
			catch
			{
			}

			return result;
		}

		/// <summary>
		/// Generic exact-match search on any bound column. A null value, an unknown column or no
		/// match returns false.
		/// </summary>
		public bool FindByKeyColumn(string keyColumn, object value)
		{
			if (value == null)
				return false;

			bool result = false;

			try
			{
				CurrencyManager cm = _listMng;

				if (cm != null)
				{
					PropertyDescriptor property = cm.GetItemProperties()[keyColumn];
					IBindingList list = cm.List as IBindingList;
					int index = list.Find(property, value);

					if (index >= 0)
					{
						GridHelper.ActivateGridRow(ultraGrid, index, true);
						result = true;
					}
				}
			}
			catch
			{
			}

			return result;
		}

		/// <summary>
		/// Writing the code into the search box starts the usual timer search. When the grid is
		/// already sorted by the view's sort column, the row is also found and activated at once.
		/// </summary>
		public void FindByKey(string Code)
		{
			if (string.IsNullOrEmpty(Code))
				return;

			try
			{
				if (!string.IsNullOrEmpty(Code))
					txtSearch.Text = Code;

				CurrencyManager cm = _listMng;

				if (GridHelper.CheckSort(ultraGrid, cm, _listView.SortColumn))
				{
					int index = GridHelper.FindText(ultraGrid, cm, Code);

					if (index >= 0)
						GridHelper.ActivateGridRow(ultraGrid, index, true);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Each param entry reads "flag:column:type:value". The entry whose flag is 1 names the key
		/// that FillRecUpdate refetches into _listCopy. If nothing comes back, the record is gone,
		/// and rows matching every entry are deleted locally. Otherwise the fresh rows are merged
		/// in, the sort is reapplied and the key row is activated. A null param falls back to
		/// SynchRecord(ID, 0), and ID 0 is ignored.
		/// </summary>
		public void SynchRecord(int ID, List<string> param)
		{
			if (ID == 0)
				return;

			try
			{
				if (param == null)
				{
					SynchRecord(ID, 0);
					return;
				}

				CurrencyManager cm = _listMng;

				if (cm != null)
				{
					int countBefore = cm.Count;

					_listCopy.Clear();

					string keyParam = param.Find(delegate(string str)
					{
						string[] parts = str.Split(':');
						return Convert.ToInt16(parts[0]) == 1;
					});

					FillRecUpdate(keyParam);

					string[] keyParts = keyParam.Split(':');
					string keyColumn = keyParts[1];
					object keyValue = keyParts[3];

					// No rows fetched means the record no longer matches, so it is removed from
					// the local list.
					if (_listCopy.Tables[0].Rows.Count == 0)
					{
						DataView view = (DataView)cm.List;
						string filter = null;

						foreach (string entry in param)
						{
							string[] parts = entry.Split(':');
							string column = parts[1];
							short valueType = Convert.ToInt16(parts[2]);
							string condition;

							// Type 1 gives an unquoted value. Any other type is quoted with
							// embedded quotes doubled. For example, "1:ID:1:42" and
							// "0:Code:2:O'Neil" give "ID=42 AND Code='O''Neil'".
							if (valueType == 1)
								condition = column + "=" + parts[3];
							else
								condition = column + "='" + parts[3].Replace("'", "''") + "'";

							if (filter != null)
								filter = filter + " AND " + condition;
							else
								filter = condition;
						}

						DataRow[] rows = view.Table.Select(filter);

						foreach (DataRow row in rows)
							row.Delete();
					}
					else
					{
						RemoveDuplicates();
						// preserveChanges false lets the incoming values win. Columns missing from
						// _listData are ignored instead of added. AcceptChanges then clears the
						// row states the merge left behind.
						_listData.Merge(_listCopy.Tables[0], false, MissingSchemaAction.Ignore);
						_listData.AcceptChanges();
						GridHelper.ApplySort(ultraGrid, _listMng);
						FindByKeyColumn(keyColumn, keyValue);
					}

					// Tool states are recalculated only when the count crosses zero, for example
					// from 0 to 1 after the first record arrives.
					if ((countBefore == 0 && cm.Count != 0) || (countBefore != 0 && cm.Count == 0))
						UpdateEditStatus();

					NotifyStatus(StatusChangeReason.Data);
					PositionChanged();
				}
			}
			catch (System.Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}
		}

		/// <summary>
		/// Refetches one record by ID. Every local row with that key is deleted, and the database
		/// copy is merged back if it still exists and made active. For ID 42 the local filter is
		/// "ID=42", so an edited record is replaced and a deleted one simply disappears. ID 0 is
		/// ignored.
		/// </summary>
		public void SynchRecord(int ID, int mode)
		{
			if (ID == 0)
				return;

			try
			{
				CurrencyManager cm = _listMng;

				if (cm != null)
				{
					int countBefore = cm.Count;

					_listCopy.Clear();
					FillRecUpdate(ID);

					DataView view = (DataView)cm.List;
					string key = _listView.Table.Key;

					if (!string.IsNullOrEmpty(key))
					{
						DataRow[] rows = view.Table.Select(key + "=" + ID);

						for (int i = 0; i < rows.Length; i++)
							rows[i].Delete();
					}

					if (_listCopy.Tables[0].Rows.Count > 0)
					{
						_listData.Merge(_listCopy.Tables[0], false, MissingSchemaAction.Ignore);
						FindByID(ID);
					}

					if ((countBefore == 0 && cm.Count != 0) || (countBefore != 0 && cm.Count == 0))
						UpdateEditStatus();

					NotifyStatus(StatusChangeReason.Data);
					PositionChanged();
				}
			}
			catch (System.Exception ex)
			{
				GlobalRMS.HandleError(this, ex);
			}
		}

		/// <summary>
		/// Disables the search box and moves the grid up into its place. The grid's height grows by
		/// the box height plus 8 pixels. Errors are swallowed.
		/// </summary>
		public void DisableSearch()
		{
			try
			{
				txtSearch.Enabled = false;
				ultraGrid.Location = new Point(txtSearch.Location.X, txtSearch.Location.Y);
				ultraGrid.Size = new Size(ultraGrid.Size.Width, ultraGrid.Size.Height + txtSearch.Size.Height + 8);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Clears and refetches all rows. keepSort reapplies the user's current sort; otherwise the
		/// view's default sort is restored. isDataRefreshing is true only during the fill and is
		/// reset in finally even when the fill throws. Exceptions propagate to the caller.
		/// </summary>
		public void RefreshData(bool keepSort)
		{
			try
			{
				_lastFetch = DateTime.Now;

				CleanupDataset();

				isDataRefreshing = true;

				FillDataset();

				if (keepSort)
					ApplySort();
				else
					SetDefaultSort();

				DatasetChanged();
				InitCentralMode();
			}
			finally
			{
				isDataRefreshing = false;
			}
		}

		#endregion //Public

		#region Protected

		/// <summary>
		/// Empties the whole DataSet before a refetch. Subclasses can clear additional data here.
		/// </summary>
		protected virtual void CleanupDataset()
		{
			_listData.Clear();
		}

		/// <summary>
		/// Re-sorts the bound rows by the grid's current sort columns and clears stale search text.
		/// </summary>
		private void ApplySort()
		{
			GridHelper.ApplySort(ultraGrid, _listMng);
			UpdateSearchText();
		}

		private void SetDefaultSort()
		{
			GridHelper.InitSort(ultraGrid, _listView.SortColumn);
		}

		protected void GridAutoResize(UltraGridLayout l)
		{
			GridHelper.AutoResizeUltraGrid(l);
		}

		/// <summary>
		/// With a currency manager, users without view-only access get tools enabled from the
		/// view's permissions and the row count, and Edit also needs _hasAccessEdit. The data group
		/// is made visible, and in central mode Edit is relabelled by entity. Without a manager all
		/// four record tools are disabled.
		/// </summary>
		private void UpdateEditStatus()
		{
			CurrencyManager cm = _listMng;

			if (cm != null)
			{
				DataView view = (DataView)cm.List;

				if (!AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey))
				{
					ultraTB.Tools["RecAdd"].SharedProps.Enabled = view.AllowNew;
					ultraTB.Tools["RecEdit"].SharedProps.Enabled = view.AllowEdit && _listMng.Count > 0 && _hasAccessEdit;
					ultraTB.Tools["RecDel"].SharedProps.Enabled = view.AllowDelete && _listMng.Count > 0;
					ultraTB.Tools["RecCopy"].SharedProps.Enabled = view.AllowNew && _listMng.Count > 0;
				}

				_toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = true;

				if (ApplicationSession.Configuration.StoreType == StoreDatabaseType.Central)
					ultraTB.Tools["RecEdit"].SharedProps.Caption = !IsCurrentEntityEnabledInCentralMode() ? "Properties" : "Edit";
			}
			else
			{
				ultraTB.Tools["RecAdd"].SharedProps.Enabled = false;
				ultraTB.Tools["RecEdit"].SharedProps.Enabled = false;
				ultraTB.Tools["RecDel"].SharedProps.Enabled = false;
				ultraTB.Tools["RecCopy"].SharedProps.Enabled = false;
			}
		}

		/// <summary>
		/// Outside search mode the search text is cleared. Clearing it raises ValueChanged, which
		/// turns search mode back on and starts the timer. The timer's SearchText then sees the
		/// empty text and leaves search mode again.
		/// </summary>
		private void UpdateSearchText()
		{
			if (!_searchMode)
			{
				if (txtSearch.Text != string.Empty)
					txtSearch.Text = string.Empty;
			}
		}

		protected UltraGrid _listGrid
		{
			get { return ultraGrid; }
		}

		public UltraGrid GetGrid()
		{
			return ultraGrid;
		}

		protected UltraToolbarsManager _toolBar
		{
			get { return ultraTB; }
		}

		protected virtual void FormActivated()
		{
		}

		protected virtual void InitForm()
		{
		}

		protected virtual bool CopyRow(DataRow dr)
		{
			return false;
		}

		protected virtual bool SaveCustomerList(DataTable dt)
		{
			return false;
		}

		/// <summary>
		/// Passes the active row's DataRow to the CopyRow hook and does nothing when no row is
		/// active.
		/// </summary>
		private void CopyRowBase()
		{
			if (ultraGrid.ActiveRow == null)
				return;

			DataRowView view = ultraGrid.ActiveRow.ListObject as DataRowView;

			if (view != null)
				CopyRow(view.Row);
		}

		/// <summary>
		/// The form's own status bar is shown only when it has no MDI parent.
		/// </summary>
		protected override void FormLoaded()
		{
			base.FormLoaded();

			ultraSB.Visible = MdiParent == null;
		}

		/// <summary>
		/// Disposes the filter dialog, which is created lazily by ShowFilter, when the form
		/// unloads.
		/// </summary>
		protected override void FormUnloaded()
		{
			base.FormUnloaded();

			if (_formFilter != null)
			{
				_formFilter.Dispose();
				_formFilter = null;
			}
		}

		/// <summary>
		/// The OK/Cancel panel appears only in lookup mode, where Edit is captioned as a property
		/// view. The status combo is always hidden.
		/// </summary>
		protected virtual void LayoutForm(bool lookup)
		{
			pnlCommand.Visible = lookup;
			_toolBar.Tools["RecEdit"].SharedProps.Caption = lookup ? AppResource.CMD_PROPERTY : AppResource.ATN_Edit;
			_toolBar.Tools["cmbFilter"].SharedProps.Visible = false;
			_lookupMode = lookup;
		}

		public Panel CommandPanel
		{
			get { return pnlCommand; }
		}

		/// <summary>
		/// Creates the bound DataSet and a scratch DataSet for single-record refetches. The table
		/// is named after the view, with an int key column when the table defines a key. The
		/// currency manager for that table comes from the form's BindingContext, and many methods
		/// rely on it, so an override must still set _listMng.
		/// </summary>
		protected virtual void InitDataset()
		{
			_listCopy = new DataSet();
			_listData = new DataSet();
			_listData.Tables.Add(new DataTable(_listView.Table.Name));

			if (!string.IsNullOrEmpty(_listView.Table.Key))
				_listData.Tables[0].Columns.Add(new DataColumn(_listView.Table.Key, typeof(int)));

			_listMng = this.BindingContext[_listData, _listView.Table.Name] as CurrencyManager;
			_listMng.PositionChanged += new EventHandler(cm_PositionChanged);
		}

		protected virtual void BindDataset()
		{
			ultraGrid.SetDataBinding(_listData, _listView.Table.Name);
		}

		/// <summary>
		/// Hook that can refuse a load. Returning false makes FillData return false before anything
		/// is fetched.
		/// </summary>
		protected virtual bool OpenDataset()
		{
			return true;
		}

		/// <summary>
		/// Fetches the view's rows, with its filters and record limit, into the bound DataSet.
		/// </summary>
		protected virtual void FillDataset()
		{
			GlobalRMS.DbRms.Select.FillList(_listData, _listView);
		}

		/// <summary>
		/// Fetches only the record with this ID into _listCopy for SynchRecord(ID, mode).
		/// </summary>
		protected virtual void FillRecUpdate(int ID)
		{
			GlobalRMS.DbRms.Select.FillListByID(_listCopy, _listView, ID);
		}

		/// <summary>
		/// Fetches rows matching a "flag:column:type:value" key entry into _listCopy for
		/// SynchRecord(ID, param).
		/// </summary>
		protected virtual void FillRecUpdate(string keyColumn)
		{
			GlobalRMS.DbRms.Select.FillListByKeyColumn(_listCopy, _listView, keyColumn);
		}

		/// <summary>
		/// The filter remove button is enabled only while user filters exist. Edit tools and the
		/// status text, with count and filter description, are refreshed after every fill.
		/// </summary>
		protected virtual void DatasetChanged()
		{
			ultraTB.Tools["FltDel"].SharedProps.Enabled = _listView.UserFilters.Count > 0;
			UpdateEditStatus();
			NotifyStatus(StatusChangeReason.Filter);
		}

		/// <summary>
		/// Sets DialogResult to OK, which closes the form when it is shown as a modal lookup.
		/// </summary>
		protected virtual void RecordSelected()
		{
			DialogResult = DialogResult.OK;
		}

		protected virtual void PositionChanged()
		{
		}

		protected virtual void RowToObject(RMSPOP.Common.ILookupable lookup, DataRowView drv)
		{
		}

		protected virtual void LayOutGrid(InitializeLayoutEventArgs e)
		{
		}

		protected virtual void ResizeGrid()
		{
		}

		/// <summary>
		/// In lookup mode a double-click accepts the row. Otherwise it edits the row, but only when
		/// the Edit tool is visible.
		/// </summary>
		protected virtual void RowDoubleClicked()
		{
			if (_lookupMode)
				RecordSelected();
			else if (ultraTB.Tools["RecEdit"].SharedProps.Visible)
				EditRowBase();
		}

		/// <summary>
		/// The base does nothing and returns false. AddRowBase ignores the result.
		/// </summary>
		protected virtual bool AddRow()
		{
			return false;
		}

		protected virtual bool EditRow(DataRow dr)
		{
			return false;
		}

		/// <summary>
		/// Returning true makes DelRowBase remove the row from the local DataSet. False keeps it.
		/// </summary>
		protected virtual bool DelRow(DataRow dr)
		{
			return false;
		}

		protected virtual bool ToMain()
		{
			return false;
		}

		protected virtual bool TransferOut()
		{
			return false;
		}

		protected virtual bool SelectAll()
		{
			return false;
		}

		/// <summary>
		/// Does nothing before a currency manager exists. When StatusChanged has subscribers, the
		/// status goes out as an event. Otherwise it is written to the "RW" count panel and the
		/// "FL" filter panel. Filter updates both, Data updates only the count, and Clear empties
		/// both.
		/// </summary>
		protected virtual void NotifyStatus(StatusChangeReason reason)
		{
			if (_listMng == null)
				return;

			if (StatusChanged != null)
			{
				switch (reason)
				{
					case StatusChangeReason.Clear:
						StatusChanged(this, new StatusChangeEventArgs(StatusChangeReason.Clear));
						break;
					case StatusChangeReason.Filter:
						StatusChanged(this, new StatusChangeEventArgs(StatusChangeReason.Filter)
						{
							Text = string.Format(ResAppText.Text("FRM_LIST_STATUS"), _listMng.Count),
							Text3 = _listView.UserFilters?.ToStringExt(true)
						});
						break;
					case StatusChangeReason.Data:
						StatusChanged(this, new StatusChangeEventArgs(StatusChangeReason.Data)
						{
							Text = string.Format(ResAppText.Text("FRM_LIST_STATUS"), _listMng.Count)
						});
						break;
				}
			}
			else
			{
				switch (reason)
				{
					case StatusChangeReason.Clear:
						ultraSB.Panels["RW"].Text = string.Empty;
						ultraSB.Panels["FL"].Text = string.Empty;
						break;
					case StatusChangeReason.Filter:
						ultraSB.Panels["RW"].Text = string.Format(ResAppText.Text("FRM_LIST_STATUS"), _listMng.Count);
						ultraSB.Panels["FL"].Text = _listView.UserFilters?.ToStringExt(true);
						break;
					case StatusChangeReason.Data:
						ultraSB.Panels["RW"].Text = string.Format(ResAppText.Text("FRM_LIST_STATUS"), _listMng.Count);
						break;
				}
			}
		}

		/// <summary>
		/// Handles the fixed record and filter keys here. Every other key, such as print, export or
		/// layout, goes to the grid menu manager after the current filter text, store name, store
		/// address and logo are loaded into its settings for headers.
		/// </summary>
		protected virtual void ToolbarClicked(ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "Refresh":
					// Refresh drops the record limit, so this reload fetches every matching row.
					_listView.WithLimit = false;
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
					if (ValidateBeforeDelete())
						DelRowBase();
					break;
				case "ListFind":
					GridSearch();
					break;
				case "RecCopy":
					CopyRowBase();
					break;
				case "FileExit":
					Close();
					break;
				default:
					RMSPOP.Common.recAddress address = GlobalRMS.DbRms.Session.Store.Address;
					// Formatted as "Address1, City, State, Zip, Country". Empty parts still leave
					// their commas.
					string storeAddress = string.Format("{0}, {1}, {2}, {3}, {4}", address.Address1, address.City, address.State, address.Zip, address.Country);

					_gvm.Data.FilterStr = _listView.UserFilters?.ToStringExt(true);
					_gvm.Data.StoreName = GlobalRMS.DbRms.Session.Store.Name.ToUpper();
					_gvm.Data.StoreAddress = storeAddress;
					_gvm.Data.StoreLogo = GetStoreLogo();
					_gvm.useHeaderCaptionForExporting = useHeaderCaptionForExporting;

					GridMenuManager.ToolbarClicked(_gvm, e);
					break;
			}
		}

		/// <summary>
		/// Reads the register configuration and returns its store logo. It returns an empty string
		/// when the configuration or its register section is missing.
		/// </summary>
		private string GetStoreLogo()
		{
			APP.Admin.Core.rrappConfiguration config = APP.Admin.Core.ConfigurationManagement.Read(null, APP.Admin.Core.rrappConfigurationType.Register);

			if (config != null && config.Register != null)
				return config.Register.StoreLogo;

			return "";
		}

		protected virtual void ToolbarValueChanged(ToolEventArgs e)
		{
		}

		/// <summary>
		/// Removes all user filters and reloads with the default sort.
		/// </summary>
		private void DelFilter()
		{
			_listView.UserFilters.Clear();
			RefreshData(false);
		}

		/// <summary>
		/// Reloads, keeping the sort, only when the filter dialog was confirmed.
		/// </summary>
		public virtual void SetFilter()
		{
			if (ShowFilter(null))
				RefreshData(true);
		}

		private void AddRowBase()
		{
			AddRow();
		}

		private void EditRowBase()
		{
			if (ultraGrid.ActiveRow == null)
				return;

			DataRowView view = ultraGrid.ActiveRow.ListObject as DataRowView;

			if (view != null)
				EditRow(view.Row);
		}

		/// <summary>
		/// Adds the active row to the selection and returns when there is none. After confirmation
		/// it asks DelRow about each selected row, and only rows it approves are deleted from the
		/// DataSet. Tool states are refreshed once the grid is empty.
		/// </summary>
		private void DelRowBase()
		{
			if (ultraGrid.ActiveRow != null)
				ultraGrid.ActiveRow.Selected = true;

			DataRowView view = ultraGrid.ActiveRow?.ListObject as DataRowView;

			if (view == null)
				return;

			if (ultraGrid.Selected.Rows.Count == 0)
				return;

			if (MessageBox.Show(ResAppText.Text("MSG_SHIPPING_DELETE"), AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
				return;

			// The DataRows are collected first, because deleting rows while enumerating the grid's
			// selection would change that collection during the loop.
			List<DataRow> rows = new List<DataRow>();

			foreach (UltraGridRow row in ultraGrid.Selected.Rows)
			{
				view = row.ListObject as DataRowView;

				if (view != null)
					rows.Add(view.Row);
			}

			foreach (DataRow dr in rows)
			{
				if (dr != null)
				{
					if (DelRow(dr))
						dr.Delete();
				}
			}

			if (ultraGrid.Rows.Count == 0)
				UpdateEditStatus();

			NotifyStatus(StatusChangeReason.Data);
		}

		/// <summary>
		/// Creates the filter dialog once. An optional preset is copied into the view's user
		/// filters before the dialog opens. It returns true only when the dialog initialises and
		/// the user confirms, after which the edited filters are written back. The caller decides
		/// whether to reload.
		/// </summary>
		public bool ShowFilter(rrFilterConditions userFilters)
		{
			if (_formFilter == null)
				_formFilter = new frmFilter();

			if (userFilters != null)
				_listView.UserFilters.Copy(userFilters);

			if (_formFilter.Init(_listView.UserFilters, _listView.Table, _listView.FilterColumn))
			{
				if (_formFilter.ShowDialog() == DialogResult.OK)
				{
					HandleUserFitlerUpdated(_listView.UserFilters, _formFilter.Filters);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Copies the edited filters over the view's filters. Overrides can validate or adjust them
		/// first.
		/// </summary>
		protected virtual void HandleUserFitlerUpdated(rrFilterConditions originalUserFilters, rrFilterConditions updatedUserFilters)
		{
			originalUserFilters.Copy(updatedUserFilters);
		}

		/// <summary>
		/// Returns the string that FillListNew produces for the current view and dataset.
		/// </summary>
		public string GetfilterNew()
		{
			return GlobalRMS.DbRms.Select.FillListNew(_listData, _listView);
		}

		private void txtSearch_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
		}

		#endregion //Protected

		/// <summary>
		/// Paged list used only by RefreshData(int page), which reads its page count and load
		/// state.
		/// </summary>
		protected boBaseList _list = null;
		/// <summary>
		/// Load state from the last LayoutLoad, compared in RefreshData(int) to detect a change of
		/// mode.
		/// </summary>
		private ListLoadState _loadtype = ListLoadState.None;
		/// <summary>
		/// DataSet bound to the grid. Its first table is the list shown.
		/// </summary>
		protected DataSet _listData = null;
		/// <summary>
		/// Scratch DataSet refilled by FillRecUpdate and merged into _listData.
		/// </summary>
		protected DataSet _listCopy = null;
		/// <summary>
		/// Currency manager over _listData's table. Null until InitDataset runs, and many methods
		/// do nothing while it is null.
		/// </summary>
		protected CurrencyManager _listMng = null;
		protected rrTableView _listView = null;
		protected DateTime _lastFetch = DateTime.MinValue;
		/// <summary>
		/// Timestamp of the last successful Open(timestamp). MinValue forces the next open to
		/// reload.
		/// </summary>
		protected DateTime _lastStamp = DateTime.MinValue;
		/// <summary>
		/// Preset user filters restored by ResetData unless _keepFilter is set.
		/// </summary>
		protected rrFilterConditions _userflt = null;
		private frmFilter _formFilter = null;
        private RMSPOP.Common.Translate objTrans = null;
		// fast search
		private frmSearch _formSearch = null;

		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// True after a successful FillData. ResetData clears it to force a refetch.
		/// </summary>
		protected bool _dataloaded;
		/// <summary>
		/// Last sort signature sent to the table view, for example "Name:False".
		/// </summary>
		private string _sortOrder = null;
		/// <summary>
		/// True while the user is typing a search. It stops UpdateSearchText from clearing the box.
		/// </summary>
		private bool _searchMode;
		private int _stdSearchHitCount;
		/// <summary>
		/// Lookup mode shows OK/Cancel and makes a double-click accept the row instead of editing
		/// it.
		/// </summary>
		protected bool _lookupMode;
		protected Panel pnlSearch;
		protected Label lblSearch;
		private UltraTextEditor txtSearch;
		protected Panel pnlGrid;
		protected UltraGrid ultraGrid;
		protected Panel pnlCommand;
		protected Panel pnlEditCard;
		private UltraButton cmdOK;
		private UltraButton cmdCancel;

		// toolbar
		private UltraToolbarsManager ultraTB;
		private UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Bottom;
		private UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Top;

		// status
		protected UltraStatusBar ultraSB;
		/// <summary>
		/// When true, ResetData keeps the current user filters across reopens.
		/// </summary>
		protected bool _keepFilter;

		#region FormData

		private FormLayoutSettings _formData;

		#endregion

		//search timer;
		private Timer _searchTimer;
		/// <summary>
		/// Timer ticks seen since the last keystroke. A search runs on the first tick where this is
		/// above 0.
		/// </summary>
		private int _delayCount;
		/// <summary>
		/// Static, so every list form shares one access manager once it is resolved.
		/// </summary>
		private static ContextAccessManager _accessMgr = null;

		// extended search 
		private bool _extendedSearchIsActive;

        /// <summary>
        /// Column read by IParentNavigator.Navigate to get a record ID. It is set to "ID" on first
        /// use when left null.
        /// </summary>
        protected string KeyColumn;

		/// <summary>
		/// When it has subscribers, status goes to them instead of this form's status bar.
		/// </summary>
		public event StatusChangeEventHandler StatusChanged;

		// access config
		protected bool _hasAccessAdd = true;        
		/// <summary>
		/// Extra condition for enabling Edit in UpdateEditStatus.
		/// </summary>
		protected bool _hasAccessEdit = true;
		protected bool _hasAccessDelete = true;
		protected bool _hasAccessCopy = true;
		protected bool _hasAccessBBEdit = true;

        /// <summary>
        /// Passed to the grid view manager before print and export commands.
        /// </summary>
        public bool useHeaderCaptionForExporting = false;

        /// <summary>
        /// True only while RefreshData(bool) is filling the dataset.
        /// </summary>
        public bool isDataRefreshing = false;

        #region Constant Tool

        #region Filter

        public const string TOOL_FltPopupLimit = "Limit";

        #endregion

        #endregion

        #region Context Menu

        #region Const

        /// <summary>
        /// Toolbar keys used by the ToolBarMenu and ToolBarMain properties.
        /// </summary>
        private const string MAIN_MENU = "MainMenu";
        private const string MAIN_TOOL = "MainToolbar";

        #endregion

        #endregion

        #region IParentFormV2 Members

        #region Method

        /// <summary>
        /// Reposts the count and filter text when this child becomes active.
        /// </summary>
        public virtual void ActivateChild()
        {
            NotifyStatus(StatusChangeReason.Filter);
        }

        public virtual void FormMessageReceived(object sender, FormMessageEventArgs e)
        {
        }

        /// <summary>
        /// Forwards the message only when the MDI parent is a frmBaseMDI. Otherwise it is dropped.
        /// </summary>
        public void SendFormMessage(FormMessageEventArgs e)
        {
            frmBaseMDI mdi = MdiParent as frmBaseMDI;
            if (mdi != null)
                mdi.SendFormMessage(this, e);
        }

        #endregion

        #endregion

        /// <summary>
        /// Clears the search text, then calls the RecordCancel hook. The button's Cancel
        /// DialogResult closes a modal form unless SetCancelButtonDialogResult removed it.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                txtSearch.Text = "";

                RecordCancel();
            }
            catch (System.Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        protected virtual void RecordCancel()
        {
        }
        
        #region Properties

        /// <summary>
        /// Sets the Cancel button's DialogResult to None, so clicking it no longer closes the modal
        /// form and only calls RecordCancel.
        /// </summary>
        public void SetCancelButtonDialogResult()
        {
            cmdCancel.DialogResult = DialogResult.None;
        }

        public string OKButtonCaption
        {
            get { return cmdOK.Text; }
            set { cmdOK.Text = value; }
        }

        public string CancelbuttonCaption
        {
            get { return cmdCancel.Text; }
            set { cmdCancel.Text = value; }
        }

        /// <summary>
        /// Shows the view's system filter text in the "FL" panel.
        /// </summary>
        public virtual void FilDatasetChanged()
        {
            ultraSB.Panels["FL"].Text = _listView.SystFilters.ToString();
        }

        #endregion

        protected virtual void ClickCellButton()
        {
        }

		/// <summary>
		/// Navigates using the active row's key as the current key, then opens the card form in
		/// edit mode for the row that is now active. For example, Next from ID 7 opens the
		/// following row's ID. Nothing happens when no row is active.
		/// </summary>
		void IParentNavigator.Navigate(int action, frmBaseCard cardForm)
		{
            if (ultraGrid.ActiveRow == null)
                return;

            Navigate(action, GridHelper.GetDataRowKey(ultraGrid.ActiveRow), 0);

            DataRowView view = ultraGrid.ActiveRow?.ListObject as DataRowView;
            if (view == null)
                return;
            KeyColumn = KeyColumn ?? "ID";
            int currentID = Convert.ToInt32(view.Row[KeyColumn]);

            cardForm.OpenRecord(CardFormAction.Edit, currentID);
			
		}

        #region virtual loading

        private void ultraGrid_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clamps the page: negative values become 0, and a page at or past the page count wraps to
        /// 0, so with 3 pages, page 3 loads page 0. The sort order is sent before loading. On page
        /// 0, a change of load state resets an invalid sort when results first appear and relays
        /// out the form.
        /// </summary>
        protected void RefreshData(int page)
        {
            if (page < 0)
                page = 0;

            if (page > 0 && page >= _list.Pages)
                page = 0;

            using (new WaitCursor())
            {
                ApplySortOrder();

                _list.Load(page);

                if (page == 0 && _loadtype != _list.State)
                {
                    // make sure the sort is applied if we have results
                    if (_loadtype == ListLoadState.None && _list.State != ListLoadState.None && !ValidateSortOrder())
                        InitSortOrder();

                    LayoutLoad(_list.State);

                }

                DatasetChanged();
            }
        }

        /// <summary>
        /// The navigation group, the search box's extra button and the second status panel are
        /// shown only in Full mode. Group-by is allowed only when nothing limits the load.
        /// </summary>
        protected virtual void LayoutLoad(ListLoadState loadtype)
        {
            _toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = loadtype == ListLoadState.Full;
            txtSearch.ButtonsRight[0].Visible = loadtype == ListLoadState.Full;
            ultraSB.Panels[1].Visible = loadtype == ListLoadState.Full;

            _loadtype = loadtype;

            // groupby is only allowed in unlimit mode
            _gvm.GroupByOK = loadtype == ListLoadState.None;
            _gvm.ApplyListSettingGroupBy();
        }

        #endregion


        /// <summary>
        /// Escape is intercepted here, before the focused control handles it, so it closes the form
        /// from any control.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Escape))
            {
                this.Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Matches the lower-cased result of ToString, which for a form includes its type name and
        /// caption, against the names listed. Any substring counts, so a form whose type name
        /// contains "customer" matches.
        /// </summary>
        private bool IsCurrentEntityEnabledInCentralMode()
        {
            string[] entities =
            {
                "timeclock",
                "paymentprofile",
                "deviceprofile",
                "functionalityprofile",
                "receiptformat",
                "offlineinventory",
                "salesrep",
                "register",
                "transferin",
                "transferout",
                "order",
                "invoice",
                "creditnote",
                "customer",
                "posprofile",
                "layoutlist",
                "panel",
                "postaskpad",
                "poledisplay",
                "displaychannel",
                "custombutton",
                 "userrolelist"
            };

            return entities.Any(entity => this.ToString().ToLower().Contains(entity));
        }

        /// <summary>
        /// Uses the same substring test. Only names containing "customer" lose Delete in central
        /// mode.
        /// </summary>
        private bool IsCurrentEntityDisabledFunctionDeleteInCentralMode()
        {
            string[] entities =
            {
                "customer"
            };

            return entities.Any(entity => this.ToString().ToLower().Contains(entity));
        }

	}
}

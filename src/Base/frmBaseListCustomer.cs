using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms.Base
{
	/// <summary>
	///   A "super-class" for all forms with single list-view working modes.
	/// </summary>
	/// <remarks>
	/// <para>
	/// This class works in list and lookup mode. This class also provides mechanisms 
	/// to select from a list of records.
	/// </para>
	/// </remarks>
	public class frmBaseListCustomer : FrmBase, IMDIChild, IParentForm
	{
		//
		///////////////////////////////////////////////////////////////////////
		// CONTROLS
		private Panel		pnlGrid;
		private UltraGrid	ultraGrid;
		private Panel		pnlCommand;
		private UltraButton	cmdCancel;
		private UltraButton cmdGlobalVoucher;
		private UltraButton cmdGiftVoucher;
		private UltraButton cmdNotEntitled;
		private Panel		pnlEditCard;
		private Panel		pnlSearch;
		private Label		lblSearch;
		private UltraStatusBar	ultraSB;
		private UltraTextEditor	txtSearch;

		//
		///////////////////////////////////////////////////////////////////////
		// FIELDS
		private IContainer components = null;


		/// <summary>
		/// Dataset containing all records in the WHOLE PAGE.
		/// </summary>
		protected DataSet		_listData = null;
		protected DataSet		_listCopy = null;

		/// <summary>
		/// CurrencyManager for positioning on the WHOLE PAGE.
		/// </summary>
		protected CurrencyManager _listMng = null;
		protected rrTableView	_listView = null;

		/// <summary> Last time we refeshed the dataset</summary>
		protected DateTime		_lastFetch = DateTime.MinValue;

		/// <summary>Controls when this form needs to refresh the dataset/grid</summary>
		protected DateTime		_lastStamp = DateTime.MinValue;

		/// <summary>
		/// Preset filters copied back into the view on every ResetData.
		/// </summary>
		protected rrFilterConditions _userflt = null;

		private frmFilter			_formFilter = null;
		private frmSearch			_formSearch = null;
		protected bool				_dataloaded = false;

		private bool				_searchMode = false;
		protected bool				_lookupMode = false;
		protected bool				_keepFilter = false;

		private IParentForm			_lowner = null;

		private const string		MAIN_MENU = "MainMenu";
		private const string		MAIN_TOOL = "MainToolbar";

		private FormLayoutSettings	_formData;

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager	ultraTB;
		private UltraToolbarsDockArea		_frmBase_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea		_frmBase_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea		_frmBase_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea		_frmBase_Toolbars_Dock_Area_Bottom;

		protected readonly GridViewManager	_gvm = null;

		private string			_sortOrder = null;
		private System.Windows.Forms.Panel linebox;
		private UltraButton cmdSelectNone;
		private UltraButton cmdCreditOnAccount;
		private UltraButton cmdSelectAll;
		private UltraCheckEditor chkUpdateAllCustomer;
		private UltraButton cmdClearAll;
		private UltraButton cmdCopyToAll;
        protected UltraButton cmdOK;

		//
		///////////////////////////////////////////////////////////////////////
		// PROPERTIES
		/// <summary>
		/// Identifier of the selected record.
		/// </summary>
		/// <remarks>
		/// This property must be overriden by class inheriting this class.
		/// </remarks>
		public virtual int RecordID
		{
			// 0 means no record. Derived forms return the ID of the selected row.
			get {return 0;}
		}


		/// <summary>
		/// Identifier of the parent record owning this record.
		/// </summary>
		/// <remarks>
		/// This property must be overriden by class inheriting this class.
		/// </remarks>
		public virtual int ParentRecordID
		{
			get {return RecordID;}
		}
	

		/// <summary>
		/// Gets the grid control that displays the data.
		/// </summary>
		protected UltraGrid grdList
		{
			get {return ultraGrid;}
		}

	
		/// <summary>
		/// Gets the panel containing the grid. Used for coloring.
		/// </summary>
		protected Panel GridPanel
		{
			get {return pnlGrid;}
		}

	
		/// <summary>
		/// Gets the panel containing the edit controls. Used for coloring.
		/// </summary>
		protected Panel EditPanel
		{
			get {return pnlEditCard;}
		}

	
		/// <summary>
		/// Gets the panel containing the search controls. Used for coloring.
		/// </summary>
		protected Panel SearchPanel
		{
			get {return pnlSearch;}
		}


		/// <summary>
		/// Event fired when status changes.
		/// </summary>
		public event StatusChangeEventHandler StatusChanged;


		//
		///////////////////////////////////////////////////////////////////////
		// CONSTRUCTOR
		/// <summary>
		/// Initializes a new instance of the <see cref="frmBaseListCustomer"/> class.
		/// </summary>
		public frmBaseListCustomer()
		{
			// Must run first. The lines below replace the designer's SortMulti header action with
			// ExternalSortMulti, and they need the grid and the toolbar manager that it creates.
			InitializeComponent();

            // ensure that the click action does sort
            grdList.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.ExternalSortMulti;
			
			// disable dotted border around selected cell
			grdList.DrawFilter = new NoFocusRectDrawFilter();

			// create grid view manager
			_formData = new FormLayoutSettings();
			rrListDataExt L = new rrListDataExt(_formData);
			// The manager calls back into InitSortOrder whenever it resets the view.
			_gvm = new GridViewManager(L, grdList,
				new GridLayoutReader(GetGridLayout),
				new GridViewHandler(delegate {InitSortOrder();}));
			_gvm.Data.DefaultSettings.AutoFit = rrGridAutoFit.Last;
			_gvm.Data.DefaultSettings.GroupBy = true;
			_gvm.SearchBox = pnlSearch;
			_gvm.OnSettingsChange = new GridViewHandler(SettingsChanged);
			_gvm.OnLayoutChange = new GridViewHandler(RefreshLayout);

			// create grid popup menu
			GridMenuManager.CreateMenu(ultraTB);
			// The "GridMenu" tool must exist, which CreateMenu ensures, before it is attached as
			// the grid's context menu.
			ultraTB.SetContextMenuUltra(ultraGrid, "GridMenu");
		}


		/// <summary>
		/// Gets the main toolbar.
		/// </summary>
		protected UltraToolbar ToolBarMain
		{
			get {return ultraTB.Toolbars[MAIN_TOOL];}
		}


		/// <summary>
		/// Gets the main menu bar.
		/// </summary>
		protected UltraToolbar ToolBarMenu
		{
			get {return ultraTB.Toolbars[MAIN_MENU];}
		}


		/// <summary>
		/// Returns the grid layout for the given index.
		/// </summary>
		protected virtual rrListLayout GetGridLayout(int index)
		{
			return null;
		}


		/// <summary>
		/// Called when the grid layout has changed.
		/// </summary>
		protected virtual void RefreshLayout()
		{
		}


		/// <summary>
		/// Called when the grid settings have changed.
		/// </summary>
		protected virtual void SettingsChanged()
		{
		}


		/// <summary>
		/// Applies the default sort order on the key column.
		/// </summary>
		/// <returns>True if a sort column was set, false otherwise.</returns>
		protected virtual bool InitSortOrder()
		{
			if (_listView != null)
				return InitSortOrder(_listView.KeyColumn, true);
			// Before Initialize supplies a view there is nothing to sort, and this still reports
			// success.
			return true;
		}


		/// <summary>
		/// Sorts the grid by the given column.
		/// </summary>
		/// <param name="key">Key of the column to sort on.</param>
		/// <param name="ascending">True to sort ascending.</param>
		/// <returns>True if the column was found, false otherwise.</returns>
		protected bool InitSortOrder(string key, bool ascending)
		{
			UltraGridBand band = ultraGrid.DisplayLayout.Bands[0];
			// Group-by columns are removed before the sort, so the band always ends up flat.
			band.ClearGroupByColumns();

			UltraGridColumn col = (!string.IsNullOrEmpty(key) && band.Columns.Exists(key)) ? band.Columns[key] : null;
			if (col != null)
			{
				SortIndicator sort = ascending ? SortIndicator.Ascending : SortIndicator.Descending;
				if (col.SortIndicator != sort)
					col.SortIndicator = sort;
				return true;
			}

			// no sort column, remove any sorting
			if (band.SortedColumns.Count > 0)
				band.SortedColumns.Clear();
			// No usable key removes all sorting. Callers can tell this case by the false result.
			return false;
		}


		/// <summary>
		/// Checks that the grid is sorted on a single sortable column when records are limited.
		/// </summary>
		private bool ValidateSortOrder()
		{
			// Without a record limit the whole set is loaded, and sorting stays with the grid.
			if (_gvm.Data.RecLimitType == rrListRecLimitType.None)
				return true;

			UltraGridBand band = ultraGrid.DisplayLayout.Bands[0];
			// A limited query is ordered by exactly one column, which must carry a header Tag and
			// must not be a group-by column.
			if (band.SortedColumns.Count != 1)
				return false;

			UltraGridColumn col = band.SortedColumns[0];
			if (col.Header.Tag == null || col.IsGroupByColumn)
				return false;
			return true;
		}


		/// <summary>
		/// Passes the grid sort order to the query when records are limited.
		/// </summary>
		private void ApplySortOrder()
		{
			if (_gvm.Data.RecLimitType == rrListRecLimitType.None)
				return;

			UltraGridBand band = ultraGrid.DisplayLayout.Bands[0];
			string sortOrder = null;
			string key = null;
			bool descending = false;

			if (band.SortedColumns.Count == 1)
			{
				UltraGridColumn col = band.SortedColumns[0];
				if (col.Header.Tag != null && !col.IsGroupByColumn)
				{
					key = col.Key;
					descending = col.SortIndicator == SortIndicator.Descending;
					// A key such as "Name:False" or "Name:True" (the column key and whether it is
					// descending). It lets an unchanged sort skip the query update below.
					sortOrder = string.Format("{0}:{1}", key, descending);
				}
			}

			// nothing changed
			if (_sortOrder == sortOrder)
				return;

			// Stays null when there is no single non-group-by column whose header carries a Tag.
			// The query then receives a one-element array holding null.
			rrQueryOrderEntry entry = null;
			if (!string.IsNullOrEmpty(key))
				entry = new rrQueryOrderEntry(key, descending);
			_listView.ApplySortOrder(new rrQueryOrderEntry[] { entry });
			// Cached only after the view has accepted the new order.
			_sortOrder = sortOrder;
		}


		/// <summary>
		/// Shows the grid search form.
		/// </summary>
		private void GridSearch()
		{
			try
			{
				// The search form is created once and bound to the grid only then. Later calls
				// reuse it, or bring it to the front if it is already open.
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
				// On any failure the half-built search form is disposed and forgotten, so the next
				// call starts fresh. The exception still propagates.
				if (_formSearch != null)
				{
					_formSearch.Dispose();
					_formSearch = null;
				}
				throw;
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("PS");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(MAIN_MENU);
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(MAIN_TOOL);
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FltAdd");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FltDel");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecEdit");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecAdd");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecDel");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecCopy");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecView");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PRINT");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EMAIL");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelAll");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelNon");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecSearch");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ConvertToCustomer");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DrillDown");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FindatHQ");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DrillDown");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ListFind");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Drill");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FltAdd");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FltDel");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecAdd");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecEdit");
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecDel");
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecCopy");
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelAll");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelNon");
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecView");
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PRINT");
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EMAIL");
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecSearch");
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ConvertToCustomer");
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DrillDown");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CLENS");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LENS");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ListFind");
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FindatHQ");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("EditBB", "");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnEditBB");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Drill");
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBaseListCustomer));
			this.pnlGrid = new System.Windows.Forms.Panel();
			this.pnlSearch = new System.Windows.Forms.Panel();
			this.lblSearch = new System.Windows.Forms.Label();
			this.txtSearch = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraSB = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
			this.pnlCommand = new System.Windows.Forms.Panel();
			this.cmdOK = new Infragistics.Win.Misc.UltraButton();
			this.chkUpdateAllCustomer = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
			this.cmdGlobalVoucher = new Infragistics.Win.Misc.UltraButton();
			this.pnlEditCard = new System.Windows.Forms.Panel();
			this.cmdClearAll = new Infragistics.Win.Misc.UltraButton();
			this.cmdCopyToAll = new Infragistics.Win.Misc.UltraButton();
			this.cmdSelectAll = new Infragistics.Win.Misc.UltraButton();
			this.cmdSelectNone = new Infragistics.Win.Misc.UltraButton();
			this.cmdCreditOnAccount = new Infragistics.Win.Misc.UltraButton();
			this.linebox = new System.Windows.Forms.Panel();
			this.cmdGiftVoucher = new Infragistics.Win.Misc.UltraButton();
			this.cmdNotEntitled = new Infragistics.Win.Misc.UltraButton();
			this._frmBase_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraTB = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._frmBase_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._frmBase_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._frmBase_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.pnlGrid.SuspendLayout();
			this.pnlSearch.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSearch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
			this.pnlCommand.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkUpdateAllCustomer)).BeginInit();
			this.pnlEditCard.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlGrid
			// 
			this.pnlGrid.Controls.Add(this.pnlSearch);
			this.pnlGrid.Controls.Add(this.ultraGrid);
			this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlGrid.Location = new System.Drawing.Point(0, 28);
			this.pnlGrid.Name = "pnlGrid";
			this.pnlGrid.Size = new System.Drawing.Size(833, 197);
			this.pnlGrid.TabIndex = 0;
			// 
			// pnlSearch
			// 
			this.pnlSearch.Controls.Add(this.lblSearch);
			this.pnlSearch.Controls.Add(this.txtSearch);
			this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlSearch.Location = new System.Drawing.Point(0, 0);
			this.pnlSearch.Name = "pnlSearch";
			this.pnlSearch.Size = new System.Drawing.Size(833, 28);
			this.pnlSearch.TabIndex = 2;
			// 
			// lblSearch
			// 
			this.lblSearch.Location = new System.Drawing.Point(4, 7);
			this.lblSearch.Name = "lblSearch";
			this.lblSearch.Size = new System.Drawing.Size(162, 13);
			this.lblSearch.TabIndex = 0;
			this.lblSearch.Text = "&Find:";
			// 
			// txtSearch
			// 
			this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			editorButton1.Key = "PS";
			editorButton1.Visible = false;
			this.txtSearch.ButtonsRight.Add(editorButton1);
			this.txtSearch.Location = new System.Drawing.Point(172, 3);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Size = new System.Drawing.Size(658, 21);
			this.txtSearch.TabIndex = 1;
			this.txtSearch.ValueChanged += new System.EventHandler(this.txtSearch_ValueChanged);
			// 
			// ultraGrid
			// 
			this.ultraGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraGrid.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance1.BackColor = System.Drawing.Color.White;
			this.ultraGrid.DisplayLayout.Appearance = appearance1;
			this.ultraGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			appearance2.BackColor = System.Drawing.Color.Transparent;
			this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance2;
			this.ultraGrid.DisplayLayout.Override.CellPadding = 3;
			this.ultraGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			appearance3.TextHAlignAsString = "Left";
			this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance3;
			this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			appearance4.BorderColor = System.Drawing.Color.LightGray;
			appearance4.TextVAlignAsString = "Middle";
			this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance4;
			appearance5.BackColor = System.Drawing.Color.LightSteelBlue;
			appearance5.BorderColor = System.Drawing.Color.Black;
			appearance5.ForeColor = System.Drawing.Color.Black;
			this.ultraGrid.DisplayLayout.Override.SelectedRowAppearance = appearance5;
			this.ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			this.ultraGrid.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
			this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ultraGrid.Location = new System.Drawing.Point(2, 30);
			this.ultraGrid.Name = "ultraGrid";
			this.ultraGrid.Size = new System.Drawing.Size(830, 161);
			this.ultraGrid.TabIndex = 1;
			this.ultraGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid_InitializeLayout);
			this.ultraGrid.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid_ClickCellButton);
			this.ultraGrid.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGrid_AfterSelectChange);
			this.ultraGrid.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.ultraGrid_AfterSortChange);
			this.ultraGrid.SizeChanged += new System.EventHandler(this.ultraGrid_SizeChanged);
			this.ultraGrid.DoubleClick += new System.EventHandler(this.ultraGrid_DoubleClick);
			// 
			// ultraSB
			// 
			this.ultraSB.Location = new System.Drawing.Point(0, 293);
			this.ultraSB.Name = "ultraSB";
			ultraStatusPanel1.Key = "RW";
			ultraStatusPanel1.Text = "Entries: ";
			ultraStatusPanel1.Width = 120;
			ultraStatusPanel2.Key = "FL";
			ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
			this.ultraSB.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
			ultraStatusPanel1,
			ultraStatusPanel2});
			this.ultraSB.Size = new System.Drawing.Size(833, 20);
			this.ultraSB.TabIndex = 7;
			// 
			// pnlCommand
			// 
			this.pnlCommand.Controls.Add(this.cmdOK);
			this.pnlCommand.Controls.Add(this.chkUpdateAllCustomer);
			this.pnlCommand.Controls.Add(this.cmdCancel);
			this.pnlCommand.Controls.Add(this.cmdGlobalVoucher);
			this.pnlCommand.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlCommand.Location = new System.Drawing.Point(0, 259);
			this.pnlCommand.Name = "pnlCommand";
			this.pnlCommand.Size = new System.Drawing.Size(833, 34);
			this.pnlCommand.TabIndex = 2;
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this.cmdOK.Location = new System.Drawing.Point(676, 4);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(75, 23);
			this.cmdOK.TabIndex = 53;
			this.cmdOK.Text = "OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// chkUpdateAllCustomer
			// 
			this.chkUpdateAllCustomer.Checked = true;
			this.chkUpdateAllCustomer.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkUpdateAllCustomer.Location = new System.Drawing.Point(7, 6);
			this.chkUpdateAllCustomer.Name = "chkUpdateAllCustomer";
			this.chkUpdateAllCustomer.Size = new System.Drawing.Size(285, 20);
			this.chkUpdateAllCustomer.TabIndex = 52;
			this.chkUpdateAllCustomer.Text = "Update All Customer Status";
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(757, 3);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(72, 23);
			this.cmdCancel.TabIndex = 1;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// cmdGlobalVoucher
			// 
			this.cmdGlobalVoucher.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdGlobalVoucher.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this.cmdGlobalVoucher.Enabled = false;
			this.cmdGlobalVoucher.Location = new System.Drawing.Point(463, 3);
			this.cmdGlobalVoucher.Name = "cmdGlobalVoucher";
			this.cmdGlobalVoucher.Size = new System.Drawing.Size(113, 23);
			this.cmdGlobalVoucher.TabIndex = 7;
			this.cmdGlobalVoucher.Text = "&RR Global Voucher";
			this.cmdGlobalVoucher.Visible = false;
			this.cmdGlobalVoucher.Click += new System.EventHandler(this.cmdGlobalVoucher_Click);
			// 
			// pnlEditCard
			// 
			this.pnlEditCard.Controls.Add(this.cmdClearAll);
			this.pnlEditCard.Controls.Add(this.cmdCopyToAll);
			this.pnlEditCard.Controls.Add(this.cmdSelectAll);
			this.pnlEditCard.Controls.Add(this.cmdSelectNone);
			this.pnlEditCard.Controls.Add(this.cmdCreditOnAccount);
			this.pnlEditCard.Controls.Add(this.linebox);
			this.pnlEditCard.Controls.Add(this.cmdGiftVoucher);
			this.pnlEditCard.Controls.Add(this.cmdNotEntitled);
			this.pnlEditCard.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlEditCard.Location = new System.Drawing.Point(0, 225);
			this.pnlEditCard.Name = "pnlEditCard";
			this.pnlEditCard.Size = new System.Drawing.Size(833, 34);
			this.pnlEditCard.TabIndex = 1;
			// 
			// cmdClearAll
			// 
			this.cmdClearAll.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this.cmdClearAll.Location = new System.Drawing.Point(249, 3);
			this.cmdClearAll.Name = "cmdClearAll";
			this.cmdClearAll.Size = new System.Drawing.Size(80, 23);
			this.cmdClearAll.TabIndex = 20;
			this.cmdClearAll.Text = "C&lear All";
			this.cmdClearAll.Click += new System.EventHandler(this.cmdClearAll_Click);
			// 
			// cmdCopyToAll
			// 
			this.cmdCopyToAll.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this.cmdCopyToAll.Location = new System.Drawing.Point(167, 3);
			this.cmdCopyToAll.Name = "cmdCopyToAll";
			this.cmdCopyToAll.Size = new System.Drawing.Size(80, 23);
			this.cmdCopyToAll.TabIndex = 19;
			this.cmdCopyToAll.Text = "Co&py All";
			this.cmdCopyToAll.Click += new System.EventHandler(this.cmdCopyToAll_Click);
			// 
			// cmdSelectAll
			// 
			this.cmdSelectAll.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this.cmdSelectAll.Location = new System.Drawing.Point(3, 3);
			this.cmdSelectAll.Name = "cmdSelectAll";
			this.cmdSelectAll.Size = new System.Drawing.Size(80, 23);
			this.cmdSelectAll.TabIndex = 15;
			this.cmdSelectAll.Text = "&Select All";
			this.cmdSelectAll.Click += new System.EventHandler(this.cmdSelectAll_Click);
			// 
			// cmdSelectNone
			// 
			this.cmdSelectNone.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this.cmdSelectNone.Location = new System.Drawing.Point(86, 3);
			this.cmdSelectNone.Name = "cmdSelectNone";
			this.cmdSelectNone.Size = new System.Drawing.Size(80, 23);
			this.cmdSelectNone.TabIndex = 14;
			this.cmdSelectNone.Text = "Select &None";
			this.cmdSelectNone.Click += new System.EventHandler(this.cmdSelectNone_Click);
			// 
			// cmdCreditOnAccount
			// 
			this.cmdCreditOnAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCreditOnAccount.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this.cmdCreditOnAccount.Location = new System.Drawing.Point(486, 3);
			this.cmdCreditOnAccount.Name = "cmdCreditOnAccount";
			this.cmdCreditOnAccount.Size = new System.Drawing.Size(113, 23);
			this.cmdCreditOnAccount.TabIndex = 16;
			this.cmdCreditOnAccount.Text = "Credit On &Account";
			this.cmdCreditOnAccount.Click += new System.EventHandler(this.cmdCreditOnAccount_Click);
			// 
			// linebox
			// 
			this.linebox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.linebox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.linebox.Location = new System.Drawing.Point(3, 32);
			this.linebox.Name = "linebox";
			this.linebox.Size = new System.Drawing.Size(828, 4);
			this.linebox.TabIndex = 15;
			// 
			// cmdGiftVoucher
			// 
			this.cmdGiftVoucher.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdGiftVoucher.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this.cmdGiftVoucher.Location = new System.Drawing.Point(601, 3);
			this.cmdGiftVoucher.Name = "cmdGiftVoucher";
			this.cmdGiftVoucher.Size = new System.Drawing.Size(113, 23);
			this.cmdGiftVoucher.TabIndex = 6;
			this.cmdGiftVoucher.Text = "&Gift Voucher";
			this.cmdGiftVoucher.Click += new System.EventHandler(this.cmdGiftVoucher_Click);
			// 
			// cmdNotEntitled
			// 
			this.cmdNotEntitled.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdNotEntitled.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this.cmdNotEntitled.Location = new System.Drawing.Point(716, 3);
			this.cmdNotEntitled.Name = "cmdNotEntitled";
			this.cmdNotEntitled.Size = new System.Drawing.Size(113, 23);
			this.cmdNotEntitled.TabIndex = 3;
			this.cmdNotEntitled.Text = "Not &Entitled";
			this.cmdNotEntitled.Click += new System.EventHandler(this.cmdNotEntitled_Click);
			// 
			// _frmBase_Toolbars_Dock_Area_Right
			// 
			this._frmBase_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frmBase_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(158, 190, 245);
			this._frmBase_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._frmBase_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frmBase_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(833, 28);
			this._frmBase_Toolbars_Dock_Area_Right.Name = "_frmBase_Toolbars_Dock_Area_Right";
			this._frmBase_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 265);
			this._frmBase_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraTB;
			// 
			// ultraTB
			// 
			this.ultraTB.DesignerFlags = 1;
			this.ultraTB.DockWithinContainer = this;
			this.ultraTB.DockWithinContainerBaseType = typeof(FrmBase);
			this.ultraTB.LockToolbars = true;
			this.ultraTB.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
			this.ultraTB.ShowFullMenusDelay = 500;
			this.ultraTB.ShowShortcutsInToolTips = true;
			this.ultraTB.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.Text = MAIN_MENU;
			ultraToolbar1.Visible = false;
			ultraToolbar2.DockedColumn = 0;
			ultraToolbar2.DockedRow = 0;
			buttonTool1.InstanceProps.IsFirstInGroup = true;
			buttonTool4.InstanceProps.IsFirstInGroup = true;
			buttonTool9.InstanceProps.IsFirstInGroup = true;
			buttonTool11.InstanceProps.IsFirstInGroup = true;
			ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			buttonTool1,
			buttonTool2,
			buttonTool3,
			buttonTool4,
			buttonTool5,
			buttonTool6,
			buttonTool7,
			buttonTool8,
			buttonTool9,
			buttonTool10,
			buttonTool11,
			buttonTool12,
			buttonTool13,
			buttonTool14,
			buttonTool15,
			buttonTool16,
			buttonTool17,
			buttonTool18,
			buttonTool19});
			ultraToolbar2.Text = MAIN_TOOL;
			this.ultraTB.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
			ultraToolbar1,
			ultraToolbar2});
			this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			appearance6.Image = resources.GetObject("appearance6.Image");
			buttonTool20.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
			buttonTool20.SharedPropsInternal.Caption = "Refresh";
			buttonTool20.SharedPropsInternal.Category = "General";
			appearance7.Image = resources.GetObject("appearance7.Image");
			buttonTool21.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
			buttonTool21.SharedPropsInternal.Caption = "Edit Filter";
			buttonTool21.SharedPropsInternal.Category = "Filter";
			buttonTool21.SharedPropsInternal.Visible = false;
			appearance8.Image = resources.GetObject("appearance8.Image");
			buttonTool22.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
			buttonTool22.SharedPropsInternal.Caption = "Remove Filter";
			buttonTool22.SharedPropsInternal.Category = "Filter";
			buttonTool22.SharedPropsInternal.Visible = false;
			appearance9.Image = resources.GetObject("appearance9.Image");
			buttonTool23.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
			buttonTool23.SharedPropsInternal.Caption = "Add";
			buttonTool23.SharedPropsInternal.Category = "Record";
			buttonTool23.SharedPropsInternal.Visible = false;
			appearance10.Image = resources.GetObject("appearance10.Image");
			buttonTool24.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
			buttonTool24.SharedPropsInternal.Caption = "Properties";
			buttonTool24.SharedPropsInternal.Category = "Record";
			buttonTool24.SharedPropsInternal.Visible = false;
			appearance11.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.RecDel;
			buttonTool25.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
			buttonTool25.SharedPropsInternal.Caption = "Delete";
			buttonTool25.SharedPropsInternal.Category = "Record";
			buttonTool25.SharedPropsInternal.Visible = false;
			appearance12.Image = resources.GetObject("appearance12.Image");
			buttonTool26.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
			buttonTool26.SharedPropsInternal.Caption = "Copy";
			buttonTool26.SharedPropsInternal.Category = "Record";
			buttonTool26.SharedPropsInternal.Visible = false;
			appearance13.Image = resources.GetObject("appearance13.Image");
			buttonTool27.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
			buttonTool27.SharedPropsInternal.Caption = "Select All";
			buttonTool27.SharedPropsInternal.Category = "Select";
			buttonTool27.SharedPropsInternal.Visible = false;
			appearance14.Image = resources.GetObject("appearance14.Image");
			buttonTool28.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
			buttonTool28.SharedPropsInternal.Caption = "Select None";
			buttonTool28.SharedPropsInternal.Category = "Select";
			buttonTool28.SharedPropsInternal.Visible = false;
			appearance15.Image = resources.GetObject("appearance15.Image");
			buttonTool29.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
			buttonTool29.SharedPropsInternal.Caption = "View";
			buttonTool29.SharedPropsInternal.Category = "Record";
			buttonTool29.SharedPropsInternal.Visible = false;
			appearance16.Image = resources.GetObject("appearance16.Image");
			buttonTool30.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
			buttonTool30.SharedPropsInternal.Caption = "Print";
			buttonTool30.SharedPropsInternal.Category = "Other";
			buttonTool30.SharedPropsInternal.Visible = false;
			appearance17.Image = resources.GetObject("appearance17.Image");
			buttonTool31.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
			buttonTool31.SharedPropsInternal.Caption = "EMail";
			buttonTool31.SharedPropsInternal.Category = "Other";
			buttonTool31.SharedPropsInternal.Visible = false;
			appearance18.Image = resources.GetObject("appearance18.Image");
			buttonTool32.SharedPropsInternal.AppearancesSmall.Appearance = appearance18;
			buttonTool32.SharedPropsInternal.Caption = "Search At HQ";
			buttonTool32.SharedPropsInternal.Category = "Select";
			buttonTool32.SharedPropsInternal.Visible = false;
			appearance19.Image = resources.GetObject("appearance19.Image");
			buttonTool33.SharedPropsInternal.AppearancesSmall.Appearance = appearance19;
			buttonTool33.SharedPropsInternal.Caption = "Convert To Customer";
			buttonTool33.SharedPropsInternal.Category = "Record";
			buttonTool33.SharedPropsInternal.ToolTipText = "Convert to RMSPOP customer";
			buttonTool33.SharedPropsInternal.Visible = false;
			buttonTool34.SharedPropsInternal.Caption = "DirllDown";
			buttonTool34.SharedPropsInternal.Category = "Select";
			buttonTool34.SharedPropsInternal.Visible = false;
			appearance20.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.ListFind1;
			buttonTool37.SharedPropsInternal.AppearancesSmall.Appearance = appearance20;
			buttonTool37.SharedPropsInternal.Caption = "Find";
			buttonTool37.SharedPropsInternal.Category = "General";
			buttonTool38.SharedPropsInternal.Caption = "Find at HQ";
			buttonTool38.SharedPropsInternal.Category = "Select";
			buttonTool38.SharedPropsInternal.Visible = false;
			stateButtonTool1.SharedPropsInternal.Caption = "Edit Budgeting Base";
			stateButtonTool1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			buttonTool39.SharedPropsInternal.Caption = "Edit Budget Base";
			buttonTool39.SharedPropsInternal.Category = "General";
			buttonTool39.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			appearance21.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.drilll;
			buttonTool40.SharedPropsInternal.AppearancesSmall.Appearance = appearance21;
			buttonTool40.SharedPropsInternal.Caption = "Drill";
			buttonTool40.SharedPropsInternal.Category = "General";
			this.ultraTB.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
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
			buttonTool38,
			stateButtonTool1,
			buttonTool39,
			buttonTool40});
			this.ultraTB.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraTB_ToolClick);
			// 
			// _frmBase_Toolbars_Dock_Area_Left
			// 
			this._frmBase_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frmBase_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(158, 190, 245);
			this._frmBase_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._frmBase_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frmBase_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 28);
			this._frmBase_Toolbars_Dock_Area_Left.Name = "_frmBase_Toolbars_Dock_Area_Left";
			this._frmBase_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 265);
			this._frmBase_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraTB;
			// 
			// _frmBase_Toolbars_Dock_Area_Bottom
			// 
			this._frmBase_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frmBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(158, 190, 245);
			this._frmBase_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._frmBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frmBase_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 293);
			this._frmBase_Toolbars_Dock_Area_Bottom.Name = "_frmBase_Toolbars_Dock_Area_Bottom";
			this._frmBase_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(833, 0);
			this._frmBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraTB;
			// 
			// _frmBase_Toolbars_Dock_Area_Top
			// 
			this._frmBase_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frmBase_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(158, 190, 245);
			this._frmBase_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._frmBase_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frmBase_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._frmBase_Toolbars_Dock_Area_Top.Name = "_frmBase_Toolbars_Dock_Area_Top";
			this._frmBase_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(833, 28);
			this._frmBase_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraTB;
			// 
			// frmBaseListCustomer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(833, 313);
			this.Controls.Add(this.pnlGrid);
			this.Controls.Add(this.pnlEditCard);
			this.Controls.Add(this.pnlCommand);
			this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this.ultraSB);
			this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Top);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmBaseListCustomer";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "List";
			this.Activated += new System.EventHandler(this.frmList_Activated);
			this.pnlGrid.ResumeLayout(false);
			this.pnlSearch.ResumeLayout(false);
			this.pnlSearch.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSearch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
			this.pnlCommand.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chkUpdateAllCustomer)).EndInit();
			this.pnlEditCard.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
			this.ResumeLayout(false);
		}


		private void frmList_Activated(object sender, EventArgs e)
		{
			// Focus goes to the search box when it is enabled and the grid does not already have
			// focus. Errors are swallowed so that activation never fails.
			try
			{
				// set focus to search box or grid
				if (txtSearch.Enabled && !ultraGrid.Focused)
					txtSearch.Select();
				else
					ultraGrid.Focus();

				FormActivated();
			}
			catch
			{}
		}


		/// <summary>
		/// Gets or sets the record owner.
		/// </summary>
		public IParentForm RecordOwner
		{
			set {_lowner = value;}
			get {return _lowner;}
		}


		//
		///////////////////////////////////////////////////////////////////////
		// EVENT HANDLERS


		private void txtSearch_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
                try
                {
                    // While this flag is set, UpdateSearchText leaves the box alone. Activating
                    // the found row moves the currency manager, and cm_PositionChanged would
                    // otherwise clear the text the user is still typing.
                    _searchMode = true;

                    // An empty box leaves the current row where it is.
                    if (txtSearch.Text != string.Empty)
                    {
                        // find text
                        int row = GridHelper.FindText(ultraGrid, _listMng, txtSearch.Text);
                        if (row >= 0)
                            GridHelper.ActivateGridRow(ultraGrid, row, true);
                    }
                }
                catch
                { }

			}
			finally
			{
				// Cleared in finally so that later position changes, not caused by typing, clear
				// the search box again.
				_searchMode = false;
			}
		}


		private void ultraGrid_AfterSortChange(object sender, BandEventArgs e)
		{
			try
			{
				// With an external header sort the rows are re-sorted here through GridHelper.
				// UpdateFastSearch then re-targets the search box to the new first sorted column.
				ApplySort();
				UpdateFastSearch();//to update the search box with header text and find the found text.
			}
			catch (Exception ex)
			{
				GlobalRMS.HandleError(this,ex);
			}
		}
		private void UpdateFastSearch()
		{
			UltraGridColumn c = null;
			// Type-ahead search is offered only when find is enabled and the first sorted column
			// holds strings. The label names that column, so the typed text is matched against it.
			if (GridHelper.FindEnabled(ultraGrid))
			if (ultraGrid.DisplayLayout.Bands[0].SortedColumns.Count > 0)
				c = ultraGrid.DisplayLayout.Bands[0].SortedColumns[0];

			// check if we can search
			if (c != null && c.DataType == typeof(string))
			{
				txtSearch.Enabled = true;
				lblSearch.Text = string.Format(ResAppText.Text("FRM_LIST_SEARCH1"), c.Header.Caption);
			} 
			else
			{
				txtSearch.Enabled = false;//to dis enable the find box and find option when there is no sorting column selected.
				lblSearch.Text = ResAppText.Text("FRM_LIST_SEARCH2");
			}

			// delete search text
			UpdateSearchText();
		}


		private void ultraGrid_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			try
			{
				// do layout
				LayOutGrid(e);
			

				// use grid view manager to init 	
				_gvm.ApplyListLayout();


				// The manager's stored layout and settings are applied after the subclass's
				// LayOutGrid, and the view is reset last.
				_gvm.ApplyListSetting();

				_gvm.ResetView();
			}
			catch (Exception ex)
			{
				GlobalRMS.HandleError(this,ex);
			}
		}


		private void ultraGrid_DoubleClick(object sender, EventArgs e)
		{
		}


		private void ultraGrid_SizeChanged(object sender, EventArgs e)
		{
			try
			{
				// force grid to resize columns to fit
				ResizeGrid();
			} 
			catch
			{}
		}


		private void ultraTB_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			try
			{
				// CancellException ends the action silently, and ValidationException shows only
				// its message. Any other exception goes to the general error handler.
				ToolbarClicked(e);
			}
			catch (CancellException)
			{}
			catch (ValidationException ex)
			{
				GlobalRMS.HandleValidation(ex.Message);
			}
			catch (Exception ex)
			{
				GlobalRMS.HandleError(this,ex);
			}
		}
		
		
		/// <summary>
		/// CurrencyManager PositionChanged event handler.
		/// </summary>
		protected void cm_PositionChanged(object sender, EventArgs e)
		{
			try
			{
				// update find text
				UpdateSearchText();

				// notify event
				PositionChanged();
			}
			catch (Exception ex)
			{
				GlobalRMS.HandleError(this,ex);
			}
		}


		private void cmdOK_Click(object sender, EventArgs e)
		{
			try
			{
				RecordSelected();
			}
			catch (Exception ex)
			{
				GlobalRMS.HandleError(this,ex);
			}
		}


		//
		///////////////////////////////////////////////////////////////////////
		// APPLICATION METHODS
		/// <summary>
		/// Initializes the form for a specified table.
		/// </summary>
		/// <param name="table">The table to use on this form.</param>
		/// <param name="lookup">Specifies wether to show the list as a lookup list or not.</param>
		/// <returns>True on success, false otherwise.</returns>
		/// <remarks>
		/// Calls the virtual methods InitForm(), LayoutForm() and LoadSettings().
		/// You should not need to override this method.
		/// </remarks>
		public bool Initialize(rrTable table, bool lookup)
		{
			// A null table fails before any view is created.
			if (table == null)
				return false;

			bool success = false;

			try
			{
				// prepare filtering/sorting/searching on given table
				_listView = new rrTableView(table);

				// initialize list form
				InitForm();
				// InitForm runs before layout and settings, so overrides can rely on values that
				// InitForm loads.
				LayoutForm(lookup);	
				LoadSetting();

				success = true;
			}
			catch (Exception e)
			{
				GlobalRMS.HandleError(this, e);
			}

			return success;
		}


		/// <summary>
		/// Initializes the form without the table.
		/// </summary>
		/// <param name="lookup">Specifies wether to show the list as a lookup list or not.</param>
		/// <returns>True on success, false otherwise.</returns>
		/// <remarks>
		/// Calls the virtual methods LayoutForm() and LoadSettings().
		/// You should not need to override this method.
		/// </remarks>
		public bool Initialize(bool lookup)
		{

			// initialize list form
			bool success = false;
			try
			{
				// This overload leaves _listView null, so Open returns false until a view exists.
				LayoutForm(lookup);	
				LoadSetting();
				success = true;
			}
			catch (Exception e)
			{
				GlobalRMS.HandleError(this, e);
			}

			return success;
		}


		/// <summary>
		/// Refreshes the dataset used by the list.
		/// </summary>
		/// <param name="timestamp">Timestamp to be applied to the record set.</param>
		/// <returns>True on success, false otherwise.</returns>
		public bool Open(DateTime timestamp)
		{
			if (_listView == null)
				return false;

			bool success = false;

			try
			{
				// reset grid depending on timestamp
				if (_lastStamp.CompareTo(timestamp) != 0)
					ResetData();
				else
					_listGrid.Selected.Rows.Clear();

				// make sure that we have data
				if (FillData())
				{
					// log timestamp
					_lastStamp = timestamp;
					// The stamp is stored only after a successful fill. A failed Open leaves the
					// old stamp, so the next call with this timestamp resets and loads again.
					success = true;
				}
			}
			catch (Exception e)
			{
				GlobalRMS.HandleError(this, e);
			}

			return success;
		}


		/// <summary>
		/// Refreshes the dataset used by the list.
		/// </summary>
		/// <returns>True on success, false otherwise.</returns>
		public bool Open()
		{
			if (_listView == null)
				return false;

			bool success = false;

			try
			{
				// reset grid depending on timestamp
				ResetData();

				// make sure that we have data
				success = FillData();
			}
			catch (Exception e)
			{
				GlobalRMS.HandleError(this, e);
			}

			return success;
		}


		private bool FillData()
		{
			// Once loaded, the data stays until ResetData clears this flag. Open(timestamp) with
			// an unchanged stamp therefore only clears the grid selection.
			if (_dataloaded)
				return true;

			// open dataset
			if (!OpenDataset())
				return false;

			// initialize dataset
			if (_listData == null)
				InitDataset();

			// figure if we need to pop up the filter at first forms load, if table has pages
            if (_listView.WithLimit && _listView.MaxRecords < 0 && !_listView.HasUserFilters)
                ShowFilter();
            
            // The dialog result is not checked here. The list is filled whether the user confirms
            // the filter or cancels it.
            if (_listView.ShowFilterFirst)
				ShowFilter();

			// fill dataset
			_lastFetch = DateTime.Now;
			// DataSet.Clear removes the rows of the previous fill before FillDataset runs again.
			_listData.Clear();
			FillDataset();
			_dataloaded = true;

			// bind grid
			if (_listGrid.DataSource == null)
				BindDataset();

			// apply default sort order
			SetDefaultSort();

			// update toolbar and statusbar
			DatasetChanged();
            return true;
		}

        /// <summary>
        /// Loads non-layout related grid settings.
        /// </summary>
        /// <remarks>
        /// You should use this method to perform any additional form
        /// initialization. This method as well as ResetData() make
        /// up the partnership for initializeing/resetting form variables.
        /// </remarks>
        protected virtual void LoadSetting()
		{
			// Settings are stored per FormName, so derived forms sharing a name share settings.
			_gvm.Data.Load(FormName); //user settings loaded.
		}


		private void ResetData()
		{
			// clean up stuff
			_dataloaded = false;
			// Unless _keepFilter is set, every reset discards the user's filters and restores the
			// preset ones in _userflt, if any.
			if (!_keepFilter)
			{
				_listView.UserFilters.Clear();
				if (_userflt != null)
					_listView.UserFilters.Copy(_userflt);
			}
		}



		/// <summary>
		/// Indicates whether to refresh the dataset.
		/// </summary>
		public void InvalidateData()
		{
			// Setting MinValue makes the next Open(timestamp) see a different stamp and reset the
			// data, unless that call also passes DateTime.MinValue.
			_lastStamp = DateTime.MinValue;
		}


		/// <summary>
		/// Synchronizes the list with the database.
		/// </summary>
		public void SynchData()
		{
			try
			{
				// make sure we have a list open
				if (_listMng == null)
					return;

				// synchronize records using existing datasetchecker
				RefreshData(false);
				// RefreshData(false) returns the grid to the default sort before subclasses
				// refresh their own grid state.
				RefreshGrid();
			}
			catch (Exception e)
			{
				GlobalRMS.HandleError(this, e);
			}
		}


		/// <summary>
		/// Gets the current selected record in the list.
		/// </summary>
		/// <param name="lookup">Implements the ILookupable interface.</param>
		/// <returns>True on success, false otherwise.</returns>
        public bool GetRow(ILookupable lookup)
		{
			bool success = false;

			try
			{
				// get local copy of manager
				CurrencyManager cm = _listMng;
				if (cm == null)
					return success;

				// get the currently-positioned record
				DataView dv = (DataView)cm.List;
				// Position is -1 on an empty list, so an empty list gives false without reading a
				// row.
				if (cm.Position >= 0 && cm.Position < dv.Count)
				{
					RowToObject(lookup,	dv[cm.Position]);
					success = true;
				}			
			}
			catch
			{}

			return success;
		}


		/// <summary>
		/// Searches for a record by ID.
		/// </summary>
		/// <param name="ID">The ID of the record to find.</param>
		/// <returns>True on success, false otherwise.</returns>
		public bool FindByID(int ID)
		{
			// 0 means no record; RecordID also returns 0 in the base class.
			if (ID == 0)
				return false;

			bool success = false;

			try
			{
				// get local copy of manager
				CurrencyManager cm = _listMng;
				if (cm != null)
				{
					// use table's key to find record
					PropertyDescriptor pd = cm.GetItemProperties()[_listView.Table.Key];
					IBindingList bl = (IBindingList)cm.List;
					// Find returns -1 when no row holds the ID, and then no success is reported.
					int r = bl.Find(pd, ID);

					// update grid and manager to row found
					GridHelper.ActivateGridRow(ultraGrid, r, true);
					
					success = r >= 0;
				}
			} 
			catch
			{}

			return success;
		}
	
	
		/// <summary>
		/// Searches for a record by key.
		/// </summary>
		/// <param name="Code">The key of the record to find.</param>
		/// <remarks>
		/// This method looks for the first occurence of the key
		/// field that has the string value since presently this method deals with strings only.
		/// </remarks>
		public void FindByKey(string Code)
		{
			if (String.IsNullOrEmpty(Code))
				return;

			try
			{
				// get local copy of manager
				CurrencyManager cm = _listMng;

				// make sure array is sorted by key field
				if (!GridHelper.CheckSort(ultraGrid, cm, _listView.SortColumn))
					return;

				// search and select for the row
				int r = GridHelper.FindText(ultraGrid, cm, Code);
				if (r >= 0)
					GridHelper.ActivateGridRow(ultraGrid, r, true);
			} 
			catch
			{}
		}


		/// <summary>
		/// Synchronizes a record with the database.
		/// </summary>
		/// <param name="ID">The ID of the record to synchronize.</param>
		/// <param name="mode">Update mode.</param>
		public void SynchRecord(int ID, int mode)
		{
			// check for valid mode
			if (ID == 0)
				return;

			// synchronize it with the database
			try
			{
				// check manager is valid
				CurrencyManager cm = _listMng;
				// An empty refetch for the ID means the record is gone, so the local row is
				// deleted. Otherwise the fetched row is merged in and re-selected.
				if (cm != null)
				{
					// determine if any rows and get currency count	
					int oldCount = cm.Count;

					// clear old data if any
					_listCopy.Clear();

					// fill with new, changed row
					FillRecUpdate(ID);

					// search for and delete old row and merge the latest one
					if (_listCopy.Tables[0].Rows.Count == 0)
					{
						DataView dv = (DataView) cm.List;
						// Rows.Find searches the table's primary key. It matches a single int ID
						// only against the one-column key built in InitDataset.
						DataRow dr = dv.Table.Rows.Find(ID);
						if (dr != null)
							dr.Delete();
					}
					else
					{
						// Merge with preserveChanges false overwrites the local row that has the
						// same primary key. MissingSchemaAction.Ignore drops any fetched column
						// that _listData does not have.
						_listData.Merge(_listCopy.Tables[0], false, MissingSchemaAction.Ignore);
						FindByID(ID);
					}

					// update edit status if needed
					if ((oldCount == 0 && cm.Count > 0) ||
						(oldCount > 0 && cm.Count == 0))
						UpdateEditStatus();

					// notify status and position
					NotifyStatus(StatusChangeReason.CountChanged);
					PositionChanged();
				}
			}
			catch (Exception e)
			{
				GlobalRMS.HandleError(this, e);
			}
		}


		//
		///////////////////////////////////////////////////////////////////////
		// YOUR PUBLIC METHODS
		/// <summary>
		/// Disables the search box and moves the grid over it.
		/// </summary>
		public void DisableSearch()
		{
			// force grid above search box
			try
			{
				txtSearch.Enabled = false;
				// Moves the grid up to the search box's position. The height grows by the box
				// height plus 8 to cover the gap, e.g. 161 + 21 + 8 = 190 with the designer sizes.
				ultraGrid.Location = new System.Drawing.Point(txtSearch.Location.X, txtSearch.Location.Y);
				ultraGrid.Size = new System.Drawing.Size(
					ultraGrid.Size.Width, ultraGrid.Size.Height + txtSearch.Size.Height + 8);
			} 
			catch
			{}
		}


		/// <summary>
		/// Refreshes form dataset and grid.
		/// </summary>
		/// <remarks>
		/// You'll probably want to use this method whenever a change has been made that would 
		/// require a re-set on the dataset.
		/// </remarks>
		private void RefreshData(bool keepSort)
		{
			_lastFetch = DateTime.Now;
			_listData.Clear();
			FillDataset();

			// apply previous sort
			if (keepSort)
				ApplySort();
			else
				SetDefaultSort();

			// update edit/status bar
			DatasetChanged();

		}

		/// <summary>
		/// Applies the previous the sort.
		/// </summary>
		private void ApplySort()
		{
			// retain previous column and method of sorting
			GridHelper.ApplySort(ultraGrid, _listMng);

			// reset the search text
			UpdateSearchText();
		}


		/// <summary>
		/// Applies the default sort order for a table.
		/// </summary>
		private void SetDefaultSort()
		{
			// set sort order
			GridHelper.InitSort(ultraGrid, _listView.SortColumn);
		}
	

		/// <summary>
		/// Resizes grid and resets autofilter.
		/// </summary>
		/// <param name="l">Grid layout.</param>
		protected void GridAutoResize(UltraGridLayout l)
		{
			// call helper
			GridHelper.AutoResizeUltraGrid(l);
		}


		/// <summary>
		/// Enables/disables the table editing controls based on dataset rows and mode.
		/// </summary>
		private void UpdateEditStatus()
		{
			// Without a bound manager every record tool is disabled.
			if (_listMng != null)
			{
				DataView dv = (DataView)_listMng.List;
				_toolBar.Tools["RecAdd"].SharedProps.Enabled = dv.AllowNew;
				_toolBar.Tools["RecEdit"].SharedProps.Enabled = dv.AllowDelete && _listMng.Count > 0;
				_toolBar.Tools["RecDel"].SharedProps.Enabled = dv.AllowEdit && _listMng.Count > 0;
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


		/// <summary>
		/// Resets search box search text.
		/// </summary>
		private void UpdateSearchText()
		{
			// Skipped during a type-ahead search (see txtSearch_ValueChanged). Outside a search,
			// any cursor move or sort change empties the box, so a stale search term is never left
			// showing.
			if (!_searchMode)
			{
				if (txtSearch.Text != string.Empty)
					txtSearch.Text = string.Empty;
			}
		}

	
		/// <summary>
		/// Exposes list grid.
		/// </summary>
		protected UltraGrid _listGrid
		{
			get {return ultraGrid;}
		}


		/// <summary>
		/// Exposes toolbar stuff.
		/// </summary>
		protected UltraToolbarsManager _toolBar
		{
			get {return ultraTB;}
		}

		/// <summary>
		/// Exposes the update all customers check box.
		/// </summary>
		protected UltraCheckEditor _chkEditor
		{
			get {return chkUpdateAllCustomer;}
		}

		//
		///////////////////////////////////////////////////////////////////////
		// VIRTUAL METHODS
		/// <summary>
		/// Called when the form is activated.
		/// </summary>
		protected virtual void FormActivated()
		{
		}


		/// <summary>
		/// Called when the form needs to be initialized.
		/// </summary>
		protected virtual void InitForm()
		{
			////
			//// You should override this method to initialize any database
			//// table value needed by your form. This method is called before
			//// any other methods are called so it is safe to rely on databse
			//// values.
		}


		/// <summary>
		/// Called when the form has loaded.
		/// </summary>
		protected override void FormLoaded()
		{
			base.FormLoaded();
			// The form's own status bar is shown only when the form is not an MDI child.
			ultraSB.Visible = (MdiParent == null);
		}


		/// <summary>
		/// Called when the form unloads.
		/// </summary>
		protected override void FormUnloaded()
		{
			base.FormUnloaded();
			// release filter form
			if (_formFilter != null)
			{
				_formFilter.Dispose();
				_formFilter =  null;
			}
			// release search form
			if (_formSearch != null)
			{
				_formSearch.Dispose();
				_formSearch = null;
			}
		}

		/// <summary>
		/// Called when the form controls need to be laid out.
		/// </summary>
		/// <param name="lookup">True if in lookup mode.</param>
		/// <remarks>
		/// You should override this method first to perform any
		/// text setup for your controls and form.
		/// </remarks>
		protected virtual void LayoutForm(bool lookup)
		{
			// OK and Cancel are shown only when the list is used as a pick list.
			pnlCommand.Visible = lookup;
			_toolBar.Tools["RecEdit"].SharedProps.Caption = (lookup ? "Properties" : "Edit");
			_lookupMode = lookup;
		}

        public Panel CommandPanel
        {
            // Exposes the OK and Cancel panel, whose visibility follows lookup mode.
            get { return this.pnlCommand; }
        }


		/// <summary>
		/// Called when the list data is to be initialized.
		/// </summary>
		protected virtual void InitDataset()
		{
			////
			//// You can override this method to do any custom initialization to the list
			{
				_listCopy = new DataSet();
				_listData = new DataSet();
				_listData.Tables.Add(new DataTable(_listView.Table.Name));

                if (_listView.Table.PrimaryKeys != null)
                {
                    // One int column is added for each primary-key entry, in array order.
                    for (int i = _listView.Table.PrimaryKeys.GetLowerBound(0);
                                i <= _listView.Table.PrimaryKeys.GetUpperBound(0); i++)
                    {
                        _listData.Tables[0].Columns.Add(new DataColumn(_listView.Table.PrimaryKeys[i].ToString(), typeof(int)));
                    }
                    // With a PrimaryKeys list, the table key is made of the first two added
                    // columns. The list therefore has to hold at least two entries, or Columns[1]
                    // does not exist.
                    _listData.Tables[0].PrimaryKey = new DataColumn[] { _listData.Tables[0].Columns[0], _listData.Tables[0].Columns[1] };
                }
                else
                {
                    // The key column is typed int, so the int IDs passed to Rows.Find and
                    // IBindingList.Find compare equal to it.
                    _listData.Tables[0].Columns.Add(new DataColumn(_listView.Table.Key, typeof(int)));
                    _listData.Tables[0].PrimaryKey = new DataColumn[] { _listData.Tables[0].Columns[0] };
                }

                // This manager is looked up with the same dataset and table name that BindDataset
                // passes to SetDataBinding. Grid and manager therefore share one position.
                _listMng = BindingContext[_listData, _listView.Table.Name] as CurrencyManager;
                // Every cursor move clears the search text and calls the virtual PositionChanged.
                _listMng.PositionChanged += new EventHandler(cm_PositionChanged);
			}
		}


		/// <summary>
		/// Called when the list data is to be bound.
		/// </summary>
		protected virtual void BindDataset()
		{
			////
			//// You can override this method to do any custom binding of the list.
			{
				// bind grid and datasource
				_listGrid.SetDataBinding(_listData, _listView.Table.Name);
			}
		}


		/// <summary>
		/// Called when the dataset is to be opened.
		/// </summary>
		/// <returns>False to abort.</returns>
		protected virtual bool OpenDataset()
		{
			////
			//// You can override this method to do any custom opening of the
			//// external dataset. Do not fill the list in here.

			// all is fine
			return true;
		}


		/// <summary>
		/// Called when the dataset is to be filled.
		/// </summary>
		protected virtual void FillDataset()
		{
			////
			//// You can override this method to do any custom filling of dataset

			// fill list dataset
            GlobalRMS.DbRms.Select.FillList(_listData, _listView);
		}


		protected virtual void FillRecUpdate(int ID)
		{
			// fill synch dataset with record to sync
            GlobalRMS.DbRms.Select.FillListByID(_listCopy, _listView, ID);
		}

		/// <summary>
		/// Called when the dataset is has changed.
		/// </summary>
		protected virtual void DatasetChanged()
		{
			////
			//// You can override this method to do any custom dataset update/refresh
			//// such as updating the toolbar and status bar

			// update delete filter button
			_toolBar.Tools["FltDel"].SharedProps.Enabled = (_listView.UserFilters.Count > 0);

			// enable/disable edit controls
			UpdateEditStatus();

			// notify to update status
			NotifyStatus(StatusChangeReason.FilterChanged);
		}


		/// <summary>
		/// Called when a record is selected in lookup mode.
		/// </summary>
		protected virtual void RecordSelected()
		{
			// we use this for lookup to close
			DialogResult = DialogResult.OK;
		}


		/// <summary>
		/// Called when the list cursor has changed.
		/// </summary>
		protected virtual void PositionChanged()
		{
			////
			//// This method is called when the list's currency manager position has changed
		}


		/// <summary>
		/// Copies the fields of a datarowview to lookup object.
		/// </summary>
		/// <param name="lookup">A lookup object.</param>
		/// <param name="drv">A DataRowView.</param>
        protected virtual void RowToObject(ILookupable lookup, DataRowView drv)
		{
			////
			//// You can override this method to copy the fields of a DataRowView to an lookup object.
		}


		/// <summary>
		/// Allows sub classes to layout the list's grid.
		/// </summary>
		/// <param name="e">The UltraGrid InitializeLayout event argument.</param>
		protected virtual void LayOutGrid(InitializeLayoutEventArgs e)
		{
			////
			//// You should override this method to do any custom grid layout that is
			//// different from the default
		}
	

		/// <summary>
		/// Resizes the grid control's columns.
		/// </summary>
		protected virtual void ResizeGrid()
		{
			////
			//// You can override this method to force the grid to resize its columns
			//// after you resize the grid's form.
		}


		/// <summary>
		/// Called when the user double clicks a row in the grid.
		/// </summary>
		protected virtual void RowDoubleClicked()
		{
			////
			//// You can override this to do for exemple; add a filter to all double clicked rows,
			//// inhibit the use of our EditRowBase in order to plug your own editor...

			if (_lookupMode)
				RecordSelected();
			else
				// call our editing routines
				if (_toolBar.Tools["RecEdit"].SharedProps.Visible)
					EditRowBase();
		}


		/// <summary>
		/// Brings up the add row editor form.
		/// </summary>
		/// <returns>True on success, false otherwise.</returns>
		protected virtual bool AddRow()
		{
			// let child lists do the adding
			return false;
		}


		/// <summary>
		/// Brings up the edit row editor form.
		/// </summary>
		/// <param name="dr">DataRow to edit.</param>
		/// <returns>True on success, false otherwise.</returns>
		protected virtual bool EditRow(DataRow dr)
		{
			// let child lists do the editing
			return false;
		}


		/// <summary>
		/// Deletes the row.
		/// </summary>
		/// <param name="dr">DataRow to delete.</param>
		/// <returns>True if the row was deleted, false otherwise.</returns>
		protected virtual bool DelRow(DataRow dr)
		{

			return false;
		}


		/// <summary>
		/// Brings up the add copy row editor form.
		/// </summary>
		/// <param name="dr">DataRow to edit.</param>
		/// <returns>True on success, false otherwise.</returns>
		protected virtual bool CopyRow(DataRow dr)
		{
			// let child lists do the copying
			return false;
		}

	
		/// <summary>
		/// Brings up the add row from HQ editor form.
		/// </summary>
		/// <returns>True on success, false otherwise.</returns>
		protected virtual bool SelectFromHQ()
		{
			// let child lists do the synchronize
			return false;
		}


		/// <summary>
		/// Imports users.
		/// </summary>
		/// <returns>True on success, false otherwise.</returns>
		protected virtual bool ImportUsers()
		{
			return false;
		}

		/// <summary>
		/// Brings up the convert to customers editor form.
		/// </summary>
		/// <returns>True on success, false otherwise.</returns>
		protected virtual bool ConvertToCustomer()
		{
			return false;
		}
		/// <summary>
		/// Brings up the contact lens,optical lens.
		/// </summary>
		protected virtual void ToggleOpticalLensContactLens(int show)
		{
		}
		

		/// <summary>
		/// select None Row.
		/// </summary>
		/// <returns>True on success, false otherwise.</returns>
		protected virtual bool SelectNone()
		{
			return false;
		}


		/// <summary>
		/// select All Row.
		/// </summary>
		/// <returns>True on success, false otherwise.</returns>
		protected virtual bool SelectAll()
		{
			return false;
		}
		/// <summary>
		/// Brings up the customer form.
		/// </summary>
		protected virtual void ShowCustomerForm()
		{
		}

        /// <summary>
        /// Hide All Columns,Frezz Column
        /// </summary>
        protected virtual void FormatGrid()
        {
             
        }

		/// <summary>
		/// Intended for inherited classes to perform something when being activated.
		/// </summary>
		public virtual void ActivateChild()
		{
			NotifyStatus(StatusChangeReason.FilterChanged);
		}

		// notify parent to update status
		protected virtual void NotifyStatus(StatusChangeReason reason)
		{
			// Nothing is reported before a list is bound. With a StatusChanged subscriber the
			// event carries the status. Otherwise panel 0 shows the count and panel 1 the filter
			// text.
			if (_listMng == null)
				return;

			// use events to be notified
			if (StatusChanged != null)
				switch (reason)
				{
					case StatusChangeReason.FormLoaded:
						StatusChanged(this, new StatusChangeEventArgs(reason));
						break;
					case StatusChangeReason.FilterChanged:
						StatusChanged(this, new StatusChangeEventArgs(reason, _listView.UserFilters.ToString()));
						break;
					case StatusChangeReason.CountChanged:
						StatusChanged(this, new StatusChangeEventArgs(reason));
						break;
				}

			// no events found, use standard status bar
			else
				switch (reason)
				{
					case StatusChangeReason.FormLoaded:
						ultraSB.Panels[1].Text = String.Empty;
						ultraSB.Panels[0].Text = String.Empty;
						break;
					case StatusChangeReason.FilterChanged:
						// For example, 42 rows gives "42 entries".
						ultraSB.Panels[0].Text = String.Format("{0} entries", _listMng.Count);
						ultraSB.Panels[1].Text = _listView.UserFilters.ToString();
						break;
					case StatusChangeReason.CountChanged:
						ultraSB.Panels[0].Text = String.Format("{0} entries", _listMng.Count);
						break;
				}
		}


		//
		///////////////////////////////////////////////////////////////////////
		// TOOLBAR METHODS

		/// <summary>
		/// Called when the toolbar has been clicked.
		/// </summary>
		/// <param name="e">The <see cref="Infragistics.Win.UltraWinToolbars.ToolClickEventArgs"/> instance containing the event data.</param>
		protected virtual void ToolbarClicked(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// Keys not handled here go to GridMenuManager, which handles the grid menu tools.
			switch (e.Tool.Key)
			{
			// refresh data
			case "Refresh":
				SynchData();
				break;

			// set a new filter
			case "FltAdd":
				SetFilter();
				break;

			// remove the filter
			case "FltDel":
				DelFilter();
				break;

			// add new row
			case "RecAdd":
				AddRowBase();
				break;

			// edit row
			case "RecEdit":
				EditRowBase();
				break;

			// delete row
			case "RecDel":
				DelRowBase();
				break;

			// copy row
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
			case "Drill":
				ShowCustomerForm();
				break;
			default:
				GridMenuManager.ToolbarClicked(_gvm, e);
				break;
			}
	}

		/// <summary>
		/// Override this to implement DrillDown.
		/// </summary>
		protected virtual void DrillDown()
		{
		}


        protected virtual void Print()
        {
        }


		private void ConvertToRMSCustomer()
		{
			// call helper
			ConvertToCustomer();

			// refresh data after adding
			RefreshData(false);
		}



		/// <summary>
		/// Clear all filters. Refreshes dataset and bind grid.
		/// </summary>
		private void DelFilter()
		{
			// contact lense,optical lense
			ToggleOpticalLensContactLens(0);
			// clear filters
			_listView.UserFilters.Clear();

			// refresh data
			RefreshData(false);
			RefreshGrid();
		}
		/// <summary>
		/// Shows the filter form.
		/// </summary>
		public void SetFilter()
		{
			if (ShowFilter())
			{
				// refresh data when new filter is added
				RefreshData(true);
				// A new filter keeps the current sort. Removing the filter (DelFilter) resets it
				// to the default.
				RefreshGrid();
			}
		}


		/// <summary>
		/// Called after the dataset has been refreshed.
		/// </summary>
		protected virtual void RefreshGrid()
		{
		}
		public void ApplyManualFiler()
		{
			RefreshData(true);
		}

		/// <summary>
		/// Adds a new row.
		/// </summary>
		private void AddRowBase()
		{
			AddRow();
		}


		/// <summary>
		/// Synchronizes the records with HQ.
		/// </summary>
		private void SelectFromHQBase()
		{
			// Afterwards the owning form re-reads the parent record. ParentRecordID defaults to
			// RecordID.
			SelectFromHQ();

			// synchronize parent
			if (_lowner != null)
				_lowner.SynchRecord(ParentRecordID, 0);
		}


		/// <summary>
		/// Imports selected users.
		/// </summary>
		private void ImportRMSUsers()
		{
			ImportUsers();

			// refresh the grid
			RefreshData(false);
		}
		/// <summary>
		/// Edits a the row.
		/// </summary>
		private void EditRowBase()
		{
			// get datarow
			if (ultraGrid.ActiveRow == null)
				return;
			// Rows not backed by a DataRowView, such as group-by rows, are ignored.
			DataRowView drv = ultraGrid.ActiveRow.ListObject as DataRowView;
			if (drv == null)
				return;

			// select current record
			EditRow(drv.Row);
		}


		/// <summary>
		/// Copies a the row.
		/// </summary>
		private void CopyRowBase()
		{
			// get datarow
			if (ultraGrid.ActiveRow == null)
				return;
			DataRowView drv = ultraGrid.ActiveRow.ListObject as DataRowView;
			if (drv == null)
				return;

			// select current record
			CopyRow(drv.Row);
		}


		/// <summary>
		/// Deletes a row.
		/// </summary>
		private void DelRowBase()
		{
			DataRowView drv;

			// select the row
			if (ultraGrid.ActiveRow != null)
				ultraGrid.ActiveRow.Selected = true;

			// make sure something is selected to delete
			if (ultraGrid.Selected.Rows.Count == 0)
				return;

			// confirm delete
			if (MessageBox.Show(GlobalRMS.DbRms.Session.TextRms["MSG_ASK_DEL"],
                AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button1) == DialogResult.No)
				return;

			// delete call will trigger synch with client
			ArrayList rslist = new ArrayList();

			// accumulate rows
			foreach (UltraGridRow r in ultraGrid.Selected.Rows)
			{
				// Rows are first gathered into a separate list, so deleting them does not change
				// Selected.Rows while it is being enumerated. A row is removed locally only when
				// DelRow returns true, and the base DelRow always returns false.
				drv = r.ListObject as DataRowView;
				if (drv != null)
					rslist.Add(drv.Row);
			}

			// delete entries
			foreach (DataRow dr in rslist)
				if (dr != null)
					if (DelRow(dr))
						dr.Delete();

			// refresh status
			if (ultraGrid.Rows.Count == 0)
				UpdateEditStatus();
			NotifyStatus(StatusChangeReason.CountChanged);
		}

	
		/// <summary>
		/// Displays the records filter.
		/// </summary>
		/// <returns>True if filter is set, false otherwise.</returns>
		public bool ShowFilter()
		{
			// create dialog
			if (_formFilter == null)
				_formFilter = new frmFilter();

			// set and store filter
			if (_formFilter.Init(_listView.UserFilters, _listView.Table,_listView.FilterColumn))
				if (_formFilter.ShowDialog() == DialogResult.OK)
				{
					// copy filters
					_listView.UserFilters.Copy(_formFilter.Filters);
					// The filters are copied back only when the dialog returns OK. Cancel leaves
					// the view's filters unchanged.
					return true;
				}
			return false;
		}

		public string GetfilterNew()
		{
			return GlobalRMS.DbRms.Select.FillListNew(_listData, _listView);
		}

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
		/// This virtual method is specifically for Patient Profile for treatment check.
		/// </summary>
		protected virtual void CopyToAll()
		{
		}
		private void cmdClearAll_Click(object sender, EventArgs e)
		{
			ClearAll();
		}
		/// <summary>
		/// This virtual method is specifically for Patient Profile to clear all the cells that are checked for treatment column.
		/// </summary>
		protected virtual void ClearAll()
		{
		}
		private void ultraGrid_ClickCellButton(object sender, CellEventArgs e)
		{
			ClickCellButton();
		}
		/// <summary>
		/// This virtual method is specifically for the Patient Profile Click of"...", since we need different screen, we have redirected from the parent method to this child method to call the respective child screen call.
		/// </summary>
		protected virtual void ClickCellButton()
		{
		}
		private void cmdSelectAll_Click(object sender, EventArgs e)
        {
			SelectAllRow();
		}
		/// <summary>
		/// This virtual method is for grid view which asks for the confirmation before selecting all the patients inside the grid.
		/// </summary>
		protected virtual void SelectAllRow()
		{
		}
		private void cmdSelectNone_Click(object sender, EventArgs e)
		{
			SelectNoneRow();
		}
		/// <summary>
		/// This virtual method is for grid view which asks for the confirmation before removing the selection from all patients inside the grid.
		/// </summary>
		protected virtual void SelectNoneRow()
		{
		}
		private void cmdCreditOnAccount_Click(object sender,EventArgs e)
		{
			// The button stays disabled while the action runs, so a second click cannot start it
			// again.
			cmdCreditOnAccount.Enabled = false;
			CreditOnAccount();
			cmdCreditOnAccount.Enabled = true;
		}
		protected virtual void CreditOnAccount()
		{
		}
		private void cmdGlobalVoucher_Click(object sender,EventArgs e)
		{
			cmdGlobalVoucher.Enabled = false;
			RRGlobalVoucher();
			cmdGlobalVoucher.Enabled = true;
		}
		protected virtual void RRGlobalVoucher()
		{
		}
		private void cmdGiftVoucher_Click(object sender,EventArgs e)
		{
			cmdGiftVoucher.Enabled = false;
			GiftVoucher();
			cmdGiftVoucher.Enabled = true;
		}
		protected virtual void GiftVoucher()
		{
		}
		private void cmdNotEntitled_Click(object sender,EventArgs e)
		{
			cmdNotEntitled.Enabled = false;
			NotEntitled();
			cmdNotEntitled.Enabled = true;
		}
		protected virtual void NotEntitled()
		{
		}

		#region IMDIChild Members

		public void SendFormMessage(FormMessageEventArgs e)
		{
		}

		public void FormMessageReceived(object sender, FormMessageEventArgs e)
		{
		}

		#endregion
    }
}

/*
 * Lets the user choose how rows of an rrTable are limited (no limit, a set of advanced conditions
 * edited in a dialog, or ticked entries from a lookup table) and turns that choice into an
 * rrFilterQuery. The host first adds options with the Add methods, each keyed by a combo value,
 * then calls SetFilter. Each committed combo change runs SelectFilter, which rebinds ugFilter to
 * _filters or _selects, so the grid's layout handler reshapes the columns for that mode.
 * htSaveFilter and LoadFilter carry the choice as the combo index plus either selected IDs or
 * encoded conditions.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using POP = MELDADEX.POP.Common;
using MELDADEX.APP.Resources;
namespace MELDADEX.RMSPOP.Forms
{
	public class RrStdFilter : System.Windows.Forms.UserControl
	{
		private  Label       lblFilter;
		private  Label       lblFilterType;
		private  UltraButton cmdSel2;
		private  UltraButton cmdSel1;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbFilterType;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugFilter;

		/// <summary>
		/// Caps the number of table filters; it sizes both _tables and _fields, which hold one slot
		/// per table filter in the order added.
		/// </summary>
		const int MAX_LENGTH = 10;
		private rrTable            _table;
		private rrFilterConditions _filters;
		private rrFilterSelections _selects;
		private String[]           _tables = new String[MAX_LENGTH];
		private String[]           _fields = new String[MAX_LENGTH];
		private int                _tablecount;
		private String             _sortcol;
		private System.ComponentModel.Container components = null;
		frmFilter _formFilter = null;

		 Translate objTrans = null;

		#region Constructor

		public RrStdFilter()
		{
			// Created before InitializeComponent so it exists by the time the Load handler
			// translates the controls.
			objTrans= new Translate();
			InitializeComponent();

			_filters = new rrFilterConditions();
			_selects = new rrFilterSelections();

			ugFilter.DisplayLayout.Appearance.BackColor = Color.White;
			ugFilter.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
			cmbFilterType.Items.Clear();
			// Replaces the designer's fixed captions with resource strings.
			AssignLabel();
		}

		private void AssignLabel()
		{
			lblFilterType.Text = AppResource.LBL_SELECTION_TYPE + ":";
            lblFilter.Text     = AppResource.LBL_FILTERS + ":";
			cmdSel1.Text        = AppResource.TXT_ACTION_NONE;
			cmdSel2.Text        = AppResource.CMD_ALL;
		}

		#endregion Constructor

		#region Dispose code
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
                if (components != null)
                {
                    components.Dispose();
                }
                // The filter dialog is created lazily by EditFilters and kept for reuse, so it is
                // released here with the control.
                if (_formFilter != null)  _formFilter.Dispose(); 

			}
			base.Dispose(disposing);
		}
		#endregion Dispose code

		#region InitializeComponent

		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.lblFilter = new System.Windows.Forms.Label();
            this.cmdSel2 = new Infragistics.Win.Misc.UltraButton();
            this.cmdSel1 = new Infragistics.Win.Misc.UltraButton();
            this.lblFilterType = new System.Windows.Forms.Label();
            this.cmbFilterType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ugFilter = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFilterType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugFilter)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFilter
            // 
            this.lblFilter.Location = new System.Drawing.Point(4, 35);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(92, 16);
            this.lblFilter.TabIndex = 31;
            this.lblFilter.Text = "Filters:";
            // 
            // cmdSel2
            // 
            this.cmdSel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSel2.Location = new System.Drawing.Point(292, 32);
            this.cmdSel2.Name = "cmdSel2";
            this.cmdSel2.Size = new System.Drawing.Size(75, 23);
            this.cmdSel2.TabIndex = 2;
            this.cmdSel2.TabStop = false;
            this.cmdSel2.Text = "&All";
            this.cmdSel2.Click += new System.EventHandler(this.cmdSel2_Click);
            // 
            // cmdSel1
            // 
            this.cmdSel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSel1.Location = new System.Drawing.Point(208, 32);
            this.cmdSel1.Name = "cmdSel1";
            this.cmdSel1.Size = new System.Drawing.Size(75, 23);
            this.cmdSel1.TabIndex = 1;
            this.cmdSel1.TabStop = false;
            this.cmdSel1.Text = "Non&e";
            this.cmdSel1.Click += new System.EventHandler(this.cmdSel1_Click);
            // 
            // lblFilterType
            // 
            this.lblFilterType.Location = new System.Drawing.Point(4, 6);
            this.lblFilterType.Name = "lblFilterType";
            this.lblFilterType.Size = new System.Drawing.Size(92, 16);
            this.lblFilterType.TabIndex = 28;
            this.lblFilterType.Text = "Selection Type:";
            // 
            // cmbFilterType
            // 
            this.cmbFilterType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFilterType.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.cmbFilterType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbFilterType.Location = new System.Drawing.Point(104, 4);
            this.cmbFilterType.Name = "cmbFilterType";
            this.cmbFilterType.Size = new System.Drawing.Size(264, 21);
            this.cmbFilterType.TabIndex = 0;
            this.cmbFilterType.SelectionChangeCommitted += new System.EventHandler(this.cmbFilterType_SelectionChangeCommitted);
            // 
            // ugFilter
            // 
            this.ugFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ugFilter.Cursor = System.Windows.Forms.Cursors.Default;
            appearance1.BackColor = System.Drawing.Color.Silver;
            this.ugFilter.DisplayLayout.Appearance = appearance1;
            this.ugFilter.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugFilter.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugFilter.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugFilter.DisplayLayout.Override.BorderStyleHeader = Infragistics.Win.UIElementBorderStyle.Raised;
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ugFilter.DisplayLayout.Override.CardAreaAppearance = appearance2;
            this.ugFilter.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugFilter.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.ugFilter.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance3.BorderColor = System.Drawing.Color.LightGray;
            this.ugFilter.DisplayLayout.Override.RowAppearance = appearance3;
            appearance4.BackColor = System.Drawing.Color.Navy;
            appearance4.ForeColor = System.Drawing.Color.White;
            this.ugFilter.DisplayLayout.Override.SelectedRowAppearance = appearance4;
            this.ugFilter.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugFilter.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugFilter.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugFilter.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ugFilter.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugFilter.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ugFilter.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugFilter.Location = new System.Drawing.Point(4, 60);
            this.ugFilter.Name = "ugFilter";
            this.ugFilter.Size = new System.Drawing.Size(364, 148);
            this.ugFilter.TabIndex = 3;
            this.ugFilter.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugFilter_InitializeLayout);
            // 
            // RrStdFilter
            // 
            this.Controls.Add(this.lblFilter);
            this.Controls.Add(this.cmdSel2);
            this.Controls.Add(this.cmdSel1);
            this.Controls.Add(this.lblFilterType);
            this.Controls.Add(this.cmbFilterType);
            this.Controls.Add(this.ugFilter);
            this.Name = "RrStdFilter";
            this.Size = new System.Drawing.Size(372, 212);
            this.Load += new System.EventHandler(this.RrStdFilter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbFilterType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugFilter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion InitializeComponent

		#region Public Methods

		public void AddNoFilter()
		{
		}

		public void AddAdvancedFilter()
		{
            // Combo values are the keys FilterNumber reads: 1 selects the advanced filter mode.
            cmbFilterType.Items.Add(1, AppResource.CTL_STD_FLT_AF);
		}

		public void AddManualEntry()
		{
			cmbFilterType.Items.Add(2, AppResource.WIZ_ADD_ITEMS_MANUALLY);
		}

		public void AddTableFilter(String caption, String table, String expression)
		{
			// Further table filters are ignored without error once ten are stored.
			if (_tablecount == MAX_LENGTH) 
				return;

			// Table filters start at combo value 3, so the first one added gets value 3 and slot
			// 0, the third gets value 5 and slot 2; GetFilterSelections subtracts 3 to find the
			// slot again.
			cmbFilterType.Items.Add(_tablecount+3, caption);

			_tables[_tablecount] = table;
			_fields[_tablecount] = expression; 
			_tablecount++;
		}

		public bool SetFilter(rrTable table, string sortcol)
		{
			_table = table;
			_sortcol = sortcol;

			// The Add methods must have filled the combo first, because SelectFilter reads the
			// selected item's value through FilterType.
			cmbFilterType.SelectedIndex = 0;
			SelectFilter();
			return true;
		}

		#endregion Public Methods

		#region Non-Visual Properties

		public rrFilterQuery Query 
		{
			get
			{ 
				// Value 0 gives an unrestricted query, 1 uses the condition list, and 2 or any
				// table filter value uses the selection list.
				switch (FilterNumber)
				{
				case 0:   return new rrFilterQuery(_table);
				case 1:   return new rrFilterQuery(_table,_filters);
				case 2:   return new rrFilterQuery(_table,_selects);
				default:  return new rrFilterQuery(_table,_selects);
				}
			} 
		}
		public rrFilterQueryType FilterType
		{
			get
			{ 
				switch (FilterNumber)
				{
			    case 0:   return rrFilterQueryType.All;
				case 1:   return rrFilterQueryType.Filtered;
				case 2:   return rrFilterQueryType.All2;
				default:  return rrFilterQueryType.SByTable;
				}
			} 
		}

		public int FilterNumber
		{
			// This is the item's key, not its position in the list, so it stays 3 or more for
			// table filters whatever order they were added.
			get{return (int)cmbFilterType.Value;}
		}

		#endregion Non-Visual Properties

		#region Private Methods

		private void ugFilter_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Bands[0].ColHeadersVisible = false;
			
			// Fires when SelectFilter or LoadFilter sets the DataSource, so FilterType already
			// reflects the new combo choice.
			switch (FilterType)
			{
			case rrFilterQueryType.All:
			case rrFilterQueryType.All2:
				break;

			case rrFilterQueryType.Filtered:
				e.Layout.Override.BorderStyleCell = UIElementBorderStyle.Default;
				e.Layout.Override.BorderStyleRow  = UIElementBorderStyle.Default;
				e.Layout.Override.AllowUpdate      = DefaultableBoolean.False; 
				e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

				foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
				{
					switch (col.Key)
					{
					case "Group":
						col.CellAppearance.FontData.Bold = DefaultableBoolean.True;
						break;
					case "Name":
						col.CellAppearance.FontData.Bold = DefaultableBoolean.True;
						break;
					case "Filter":
						break;
					default:
						col.Hidden = true;
						break;
					}
				}
				break;

			default:
				e.Layout.Override.BorderStyleCell = UIElementBorderStyle.None;
				e.Layout.Override.BorderStyleRow  = UIElementBorderStyle.None;
				e.Layout.Override.AllowUpdate      = DefaultableBoolean.True;
				e.Layout.Override.CellClickAction = CellClickAction.Default;

				foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
				{
					switch (col.Key)
					{
					case "Selected":
						col.Width = (int)30;
						col.MinWidth = col.Width;
						col.MaxWidth = col.Width;
						// A non-null Tag marks this fixed 30-pixel column so PerfomLayout leaves
						// it out of auto-resizing.
						col.Tag      = col.Width;
						col.Header.VisiblePosition = 0;
						break;
					case "Name":
						col.Header.Enabled = false;
						col.CellActivation = Activation.Disabled;
						break;
					default:
						col.Hidden = true;
						break;
					}
				}
				break;
			}
			e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
		}

		private void PerfomLayout()
		{
			int groups = _filters.CalcGroups();
			UltraGridLayout layout = ugFilter.DisplayLayout;

			// The Group column is only shown when the conditions fall into two or more groups.
			layout.Bands[0].Columns["Group"].Hidden = (groups<2);
			foreach (UltraGridColumn col in layout.Bands[0].Columns)
			{
				if (!col.Hidden && col.Tag == null) 
					col.PerformAutoResize();
			}
		}

		private void cmbFilterType_SelectionChangeCommitted(object sender, EventArgs e)
		{
            SelectFilter();
            // Both events pass the combo's SelectedIndex, not its Value, matching the index
            // htSaveFilter stores.
            if (_loadSavedFilter != null) _loadSavedFilter(Convert.ToInt32(cmbFilterType.SelectedIndex));
            if (onFiltertypeSelectionTypeChanged != null) onFiltertypeSelectionTypeChanged(this.cmbFilterType.SelectedIndex);
		}

		private void SelectFilter()
		{
			// Unbinding first makes the later bind raise InitializeLayout again for the new mode.
			ugFilter.DataSource = null;

			switch (FilterType)
			{
			case rrFilterQueryType.All:
			case rrFilterQueryType.All2:
				cmdSel1.Visible = false;
				cmdSel2.Visible = false;
				// Clears every tick left from an earlier table filter.
				SelectAll(false);
				break;

			case rrFilterQueryType.Filtered: 
				cmdSel1.Visible = false;
				cmdSel2.Visible = true;
				cmdSel2.Text    = AppResource.LBL_DEFINE;
              
				// Switching to advanced mode starts with an empty condition list each time.
				_filters.Clear(); 
				ugFilter.DataSource = _filters;
				break;

			default: 
				cmdSel1.Visible = true;
				cmdSel2.Visible = true;
				cmdSel2.Text    = AppResource.CMD_ALL;

				GetFilterSelections(_selects, (int)cmbFilterType.Value, cmbFilterType.Text);
				ugFilter.DataSource = _selects;
				break;
			}
		}

		private void cmdSel1_Click(object sender, EventArgs e)
		{
			switch (FilterType)
			{
			case rrFilterQueryType.All:
			case rrFilterQueryType.All2: 
			case rrFilterQueryType.Filtered: 
				break;
			default:
				SelectAll(false);
				break;
			}
		}

		private void cmdSel2_Click(object sender, EventArgs e)
		{
			switch (FilterType)
			{
			case rrFilterQueryType.All:
			case rrFilterQueryType.All2: 
				break;
			case rrFilterQueryType.Filtered: 
				EditFilters();
				break;
			default:
				SelectAll(true);
				break;
			}
		}

		private void EditFilters()
		{
			if (_formFilter == null)  _formFilter = new frmFilter();

			// Only an OK from the dialog changes anything; the result is copied into the existing
			// _filters so the grid stays bound to the same object.
			if (_formFilter.Init(_filters, _table, _sortcol))
				if (_formFilter.ShowDialog() == DialogResult.OK)
				{
					_filters.Copy(_formFilter.Filters);
					PerfomLayout();
				}
		}

		private void SelectAll(bool select)
		{
			foreach (rrFilterSelection filter in _selects) filter.Selected = select;
			// Refresh makes the grid show the changed flags.
			ugFilter.Refresh();
		}

		private void GetFilterSelections(rrFilterSelections list, int number, String caption)
		{
			list.Caption    = caption;
			// number is a combo value of 3 or more; value 4 reads slot 1.
			list.Expression = _fields[number-3];
			list.Clear();

			// ID 0 is always the first entry, even when the lookup fails or no table is stored.
			list.Add(new rrFilterSelection(0, "<Not Assigned>"));
			String table = _tables[number-3];
			if (table == null) return;

			try
			{
                recLookup[] rows = GlobalRMS.DbRms.Select.GetList(GlobalRMS.TableList[table]);
				if (rows != null)
				{
					foreach (recLookup row in rows) list.Add(new rrFilterSelection(row.ID,row.Name));
				}
			}
			catch (Exception ex)
			{
                // On failure the list keeps the placeholder and any rows already added.
                GlobalRMS.HandleError(this, ex);
            }
		}

        private void RrStdFilter_Load(object sender, EventArgs e)
        {
            objTrans.TranslateControls(this.Controls);
        }

        public delegate void LoadSavedFilter(int intFilterType);

        public event LoadSavedFilter _loadSavedFilter;

        public event Action<int> onFiltertypeSelectionTypeChanged;

		#endregion Private Methods

        public bool LoadFilter(int intFilterType,string strSelectedFilter,string SelectedAdvFilter)
        {
                // intFilterType is a combo index, as stored by htSaveFilter, and SelectFilter
                // rebuilds the selection list before the saved state is applied to it.
                cmbFilterType.SelectedIndex = intFilterType;
                SelectFilter();
                switch (FilterType)
                {
                    case rrFilterQueryType.SByTable:
                        // An empty string means no entries were ticked, so the freshly built list
                        // is left as is.
                        if (strSelectedFilter == "")
                            return true;
                        string[] arrSelectedFilter = strSelectedFilter.Split(',');
                        foreach (string strfilterid in arrSelectedFilter)
                        {
                            foreach (rrFilterSelection filter in _selects)
                            {
                                // Each comma-separated piece is converted with Convert.ToInt16 and
                                // ticks every selection whose ID matches.
                                if (filter.ID == Convert.ToInt16(strfilterid))
                                    filter.Selected = true;
                            }
                        }
                        break;

                    case rrFilterQueryType.Filtered:
                        // The decoded conditions replace _filters outright, and the grid is
                        // rebound to the new object.
                        rrFilterConditions myObj = (rrFilterConditions)(ObjectEncoder.TryParse(SelectedAdvFilter, typeof(rrFilterConditions), null));
                        _filters = myObj;
                        cmdSel1.Visible = false;
                        cmdSel2.Visible = true;
                        cmdSel2.Text = AppResource.LBL_DEFINE;
                        ugFilter.DataSource = _filters;
                        PerfomLayout();
                        break;
                }
                ugFilter.Refresh();               
                return true;
                        
        }

        public System.Collections.Hashtable htSaveFilter()
        {
            System.Collections.Hashtable objHp = new System.Collections.Hashtable();
            // For the no-limit and manual-entry modes the returned table stays empty.
            switch (FilterType)
            {
                case rrFilterQueryType.SByTable:
                    objHp.Add("FilterType", cmbFilterType.SelectedIndex);
                    objHp.Add("SelectedFilter", _selects.GetListNew());
                    break;
                case rrFilterQueryType.Filtered:
                    string advQuery = ObjectEncoder.ToString(_filters);
                    objHp.Add("FilterType", cmbFilterType.SelectedIndex);
                    objHp.Add("SelectedFilter", advQuery);
                    break;
            }
            return objHp;
        }

    }

}

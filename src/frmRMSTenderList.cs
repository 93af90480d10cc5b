/*
 * Lists tender types in a read-only grid and opens a tender card dialog to add, edit or copy them,
 * or deletes them through the card's business object. The list view's query is set up in InitForm
 * and LayoutForm, and LayOutGrid shapes the columns it returns. The toolbar combo cmbFilter drives
 * ChangesForFilter, which sets or clears a system filter on the Inactive column and reloads with
 * Open(). One tender card form is created lazily by InitCardForm, shared by every row action, and
 * disposed in FormUnloaded.
 */
using MELDADEX.APP.Common;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Data;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Summary description for frmRMSTenderList.
    /// </summary>
    public class frmRMSTenderList : MELDADEX.RMSPOP.Forms.Base.frmBaseList
    {
        /// <summary>
        /// Rights key the base list form checks for this screen.
        /// </summary>
        protected override string GetManagerRightKey
        {
            get { return ManagerRights.Setup.Financial.MERCH_TENDER_TYPES; }
        }


        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Cached card dialog, created on first use by InitCardForm and reused until FormUnloaded
        /// disposes it and sets it back to null.
        /// </summary>
        private frmRMSTenderCard _frmRMSTenderCard = null ;

        private borTenderTypes _borTenderTypes = new borTenderTypes();
        /// <summary>
        /// When set to nonzero before layout, LayoutForm limits the list to rows whose
        /// AdditionalDetailType is 8; zero leaves the list unfiltered.
        /// </summary>
        public int AdditionalDetailType = 0;
        /// <summary>
        /// Column list and joins for the list view. Status turns the Inactive flag into text (0
        /// gives 'Active'). DoNotPopCashDrawer is inverted, so a stored 0 comes out as 1 and shows
        /// as a checked box under the pop-cash-drawer header. The left join keeps tenders that have
        /// no currency, with a null Currency.
        /// </summary>
        private string SQL_QUERY = "A.ID,A.description as 'Description',CASE WHEN A.Inactive = 0 THEN 'Active' ELSE 'InActive' END as Status,A.DisplayOrder,A.AdditionalDetailType,A.Code,C.Description as 'Currency',A.PreventOverTendering,CASE WHEN A.DoNotPopCashDrawer = 0 THEN 1 ELSE 0 END AS DoNotPopCashDrawer,A.SignatureRequired,A.AllowMultipleEntries  from Tender A left outer join Currency C on C.ID=A.CurrencyID";
        /// <summary>
        /// Values are 0, 1 and 2, in the same order the combo items are added, so the combo's
        /// SelectedIndex can be compared with them directly.
        /// </summary>
        private enum EnumStatusInfo
        {
            Active = 0,
            Inactive,
            All
        }

        private enum Status
        {
            Active = 0,
            Inactive,
            All
        }

        public frmRMSTenderList()
            : base()
        {
            InitializeComponent();
            // Subscribed before the items are added and SelectedIndex is set. Any value change
            // during construction therefore goes through the same handler, and ChangesForFilter
            // returns early while _listView is null.
            _toolBar.Tools["cmbFilter"].ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.frmRMSTenderList_ToolValueChanged);
             ((Infragistics.Win.UltraWinToolbars.ComboBoxTool)_toolBar.Tools["cmbFilter"]).ValueList.ValueListItems.Add(EnumStatusInfo.Active, "Active");
            ((Infragistics.Win.UltraWinToolbars.ComboBoxTool)_toolBar.Tools["cmbFilter"]).ValueList.ValueListItems.Add(EnumStatusInfo.Inactive, "InActive");
            ((Infragistics.Win.UltraWinToolbars.ComboBoxTool)_toolBar.Tools["cmbFilter"]).ValueList.ValueListItems.Add(EnumStatusInfo.All, "All");
            ((Infragistics.Win.UltraWinToolbars.ComboBoxTool)_toolBar.Tools["cmbFilter"]).SelectedIndex = (int)Status.All;
            this.Text = MELDADEX.APP.Resources.AppResource.TENDER_FORM_CAPTION;
            FormName = this.GetType().Assembly.GetName().Name + "." + this.Name;
        }

        /// <summary>
        /// Maps the stored AdditionalDetailType numbers to display captions, so that grid column
        /// shows text instead of raw codes.
        /// </summary>
        private ValueList GetTernderTypeValueList()
        {
            ValueList ValueList = new ValueList();
            ValueList.ValueListItems.Add(new ValueListItem(Convert.ToInt16(EnumTenderType.CASH), MELDADEX.APP.Resources.AppResource.LBL_CASH));
            ValueList.ValueListItems.Add(new ValueListItem(Convert.ToInt16(EnumTenderType.CHECK), MELDADEX.APP.Resources.AppResource.LBL_CASH));
            ValueList.ValueListItems.Add(new ValueListItem(Convert.ToInt16(EnumTenderType.CreditCard), MELDADEX.APP.Resources.AppResource.LBL_CR_CARD));
            ValueList.ValueListItems.Add(new ValueListItem(Convert.ToInt16(EnumTenderType.DebitCard), MELDADEX.APP.Resources.AppResource.LBL_DBT_CARD));
            ValueList.ValueListItems.Add(new ValueListItem(Convert.ToInt16(EnumTenderType.ACCOUNT), MELDADEX.APP.Resources.AppResource.FRM_NAME_ACCOUNT));
            ValueList.ValueListItems.Add(new ValueListItem(Convert.ToInt16(EnumTenderType.FoodStamp), MELDADEX.APP.Resources.AppResource.LBL_FOOD_STAMP));
            ValueList.ValueListItems.Add(new ValueListItem(Convert.ToInt16(EnumTenderType.ECCashCard), MELDADEX.APP.Resources.AppResource.LBL_ECCASH_CARD));
            ValueList.ValueListItems.Add(new ValueListItem(Convert.ToInt16(EnumTenderType.VOUCHER), MELDADEX.APP.Resources.AppResource.CUST_LBL_VOUCHER));
            ValueList.ValueListItems.Add(new ValueListItem(Convert.ToInt16(EnumTenderType.OTHER), MELDADEX.APP.Resources.AppResource.LBL_OTHER));
            return ValueList ;
        }

        /// <summary>
        /// Init query for List-view
        /// </summary>
        protected override void InitForm()
        {
            // The query object is assigned to the list view first and its Related value is set
            // afterwards on the same instance.
            rrQuery q = new rrQuery(SQL_QUERY);
            this._listView.Query = q;
            this._listView.SortColumn = "Description";
            this._listView.FilterColumn = "AdditionalDetailType";
            q.Related = "A;D";
        }

        /// <summary>
        /// The combo index is passed in as status and used both as the filter mode and as the
        /// Inactive value to match. Index 0 keeps rows with Inactive = 0, and index 1 keeps rows
        /// with Inactive = 1. Index 2 (All) clears the system filters instead, so the condition
        /// built here is dropped. In every case the list is reloaded with Open().
        /// </summary>
        public void ChangesForFilter(int status)
        {
            if (_listView == null) return;
            rrFilterConditions systFilters = new rrFilterConditions();
            rrTableColumn column = new rrTableColumn("Inactive", "Inactive", rrTableColumnType.Logical);
            systFilters.Add(new rrFilterCondition(column, rrFilterComparisionOperator.EqualTo, status));
            if (status != (int)Status.All)
                this._listView.SystFilters = systFilters;
            else
                this._listView.SystFilters.Clear();
            Open();
        }

        private void frmRMSTenderList_ToolValueChanged(object sender, Infragistics.Win.UltraWinToolbars.ToolEventArgs e)
        {
            try
            {
                // SelectedIndex is read from the tool rather than from the event args, so the
                // filter always follows the combo's current position.
                int i = ((Infragistics.Win.UltraWinToolbars.ComboBoxTool)_toolBar.Tools["cmbFilter"]).SelectedIndex;
                ChangesForFilter(i);
            }
            catch(Exception ex) {
                throw new NotImplementedException(ex.Message);
            }
        }

        /// <summary>
        /// Invokes when selected LookupData
        /// </summary>
        protected override void RowToObject(ILookupable lookup, DataRowView drv)
        {
            // Fills the lookup result from the selected row. ID and Description must be present in
            // the query, and ObjectType receives the whole DataRowView so callers can read other
            // columns.
            lookup.ID = Convert.ToInt32(drv["ID"]);
            lookup.Name = Convert.ToString(drv["Description"]);
            lookup.ObjectType = drv;
        }

        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
            // Replaces the query's filter string each time layout runs, so changing
            // AdditionalDetailType takes effect at the next layout.
            if (AdditionalDetailType != 0)
                this._listView.Query.Filters = "A.AdditionalDetailType = 8";
            else
                this._listView.Query.Filters = "";
            // Makes the status combo and the filter add and remove tools visible for this list.
            _toolBar.Tools["cmbFilter"].SharedProps.Visible = true;
            _toolBar.Tools["fltAdd"].SharedProps.Visible = true;
            _toolBar.Tools["fltDel"].SharedProps.Visible = true;
        }

        /// <summary>
        /// Frees designer components, then lets the base form release its own resources.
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

        /// <summary>
        /// Designer setup of sizes and grid appearance. The grid is read-only (no add, update or
        /// delete), cell clicks select whole rows, and extended row selection is allowed.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlGrid
            // 
            this.pnlGrid.Location = new System.Drawing.Point(8, 179);
            this.pnlGrid.Size = new System.Drawing.Size(697, 225);
            // 
            // pnlCommand
            // 
            this.pnlCommand.Location = new System.Drawing.Point(8, 416);
            this.pnlCommand.Size = new System.Drawing.Size(697, 32);
            // 
            // pnlEditCard
            // 
            this.pnlEditCard.Location = new System.Drawing.Point(8, 404);
            this.pnlEditCard.Size = new System.Drawing.Size(697, 12);
            // 
            // pnlSearch
            // 
            this.pnlSearch.Size = new System.Drawing.Size(697, 28);
            // 
            // ultraGrid
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGrid.DisplayLayout.Appearance = appearance1;
            this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance2;
            appearance3.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance3;
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.CopyWithHeaders;
            this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance4;
            appearance5.BorderColor = System.Drawing.Color.Silver;
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid.DisplayLayout.Override.CellAppearance = appearance5;
            this.ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
            this.ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndFilterCell;
            this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.UseColumnEditor;
            this.ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            appearance7.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance7;
            this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance8;
            this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
            this.ultraGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ultraGrid.DisplayLayout.UseFixedHeaders = true;
            this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid.Size = new System.Drawing.Size(697, 225);
            // 
            // ultraSB
            // 
            this.ultraSB.Location = new System.Drawing.Point(0, 448);
            this.ultraSB.Size = new System.Drawing.Size(713, 20);
            // 
            // frmRMSTenderList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(713, 468);
            this.Name = "frmRMSTenderList";
            this.Text = "";
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Creates the card only once and wires this list as its record owner and navigator, so the
        /// card can call back into the list.
        /// </summary>
        private void InitCardForm()
        {
            if (this._frmRMSTenderCard == null)
            {
                this._frmRMSTenderCard = new frmRMSTenderCard();
                this._frmRMSTenderCard.RecordOwner = this;
                this._frmRMSTenderCard.Navigator = this;
            }
        }

        protected override void FormUnloaded()
        {
            base.FormUnloaded();
            // Disposing and clearing the cached card means a later action builds a fresh one
            // through InitCardForm.
            if (this._frmRMSTenderCard != null)
            {
                this._frmRMSTenderCard.Dispose();
                this._frmRMSTenderCard = null;
            }
        }

        protected override void LayOutGrid(Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Header clicks use external sorting, and all columns are resized to fill the grid
            // width.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
            {
                switch (col.Key)
                {
                    case "Description":
                        // Setting min and max equal to the width fixes each listed column, so the
                        // user cannot resize it.
                        col.Width = 300;
                        col.MinWidth = col.Width;
                        col.MaxWidth = col.Width;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.TENDER_COLUMN_DESC;
                        break;
                    case "Status":
                        col.Width=200;
                        col.MinWidth = col.Width;
                        col.MaxWidth = col.Width;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.LBL_STATUS;
                        break;
                    case "DisplayOrder":
                        col.Width=200;
                        col.MinWidth = col.Width;
                        col.MaxWidth = col.Width;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.TENDER_COLUMN_DISPLAYORDER;
                        break;
                    case "AdditionalDetailType":
                        col.Width=100;
                        col.MinWidth = col.Width;
                        col.MaxWidth = col.Width;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.TENDER_FORM_CAPTION;
                        // Shows tender type names instead of numbers in this column.
                        col.ValueList = GetTernderTypeValueList();
                        break;
                    case "Code":
                        col.Width = 100;
                        col.MinWidth = col.Width;
                        col.MaxWidth = col.Width;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.GRID_TENDER_CODE;
                        break;
                    case "Currency":
                        col.Width = 100;
                        col.MinWidth = col.Width;
                        col.MaxWidth = col.Width;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.COL_CURR_ID;
                        break;
                    case "PreventOverTendering":
                        col.Width = 150;
                        col.MinWidth = col.Width;
                        col.MaxWidth = col.Width;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.GRID_COLUMN_PREVENT_CASHIER_OVER_TENDERING;
                        break;
                    case "DoNotPopCashDrawer":
                        col.Width = 150;
                        col.MinWidth = col.Width;
                        col.MaxWidth = col.Width;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.GRID_COLUMN_POP_CASH_DRAWER;
                        // Draws the inverted 0/1 value from the query as a checkbox.
                        col.Style = ColumnStyle.CheckBox;
                        break;
                    case "SignatureRequired":
                        col.Width = 150;
                        col.MinWidth = col.Width;
                        col.MaxWidth = col.Width;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.GRID_COLUMN_REQUIRED_SIGNATURE;
                        break;
                    case "AllowMultipleEntries":
                        col.Width = 150;
                        col.MinWidth = col.Width;
                        col.MaxWidth = col.Width;
                        col.Header.Caption = MELDADEX.APP.Resources.AppResource.GRID_COLUMN_ALLOW_MULTIPLE_ENTRIES;
                        break;
                    default:
                        // Any column not named above, such as ID, stays in the data for
                        // RowToObject and the row key but is hidden from the grid and the column
                        // chooser.
                        col.Hidden = true;
                        col.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }
            GridAutoResize(e.Layout);
        }

        protected override bool EditRow(DataRow dr)
        {
            bool result = false;
            // The key column value is cast straight to int, so the row's key must be a boxed int
            // or the cast throws.
            int Id = (int)dr[_listView.Table.Key];
            this.InitCardForm();
            
            if (_frmRMSTenderCard == null)
                _frmRMSTenderCard = new frmRMSTenderCard();
            // The dialog is shown only if the card loads the record, and the list is reloaded with
            // Open() whether or not the user confirms.
            if (this._frmRMSTenderCard.OpenRecord(MELDADEX.RMSPOP.Forms.Base.CardFormAction.Edit, Id) == true)
                if (this._frmRMSTenderCard.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    result = true;
            result = true;
            Open();
            return result;
        }

        protected override bool AddRow()
        {
            InitCardForm();
            bool result = false;
            if (_frmRMSTenderCard == null)
                _frmRMSTenderCard = new frmRMSTenderCard();
            // Id 0 with the Add action opens an empty card. The result is true only when the
            // dialog closes with OK.
            if (this._frmRMSTenderCard.OpenRecord(MELDADEX.RMSPOP.Forms.Base.CardFormAction.Add, 0) == true)
                if (this._frmRMSTenderCard.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    result = true;
                }
            Open();
            return result;
        }

        protected override bool CopyRow(DataRow dr)
        {
            InitCardForm();
            if (_frmRMSTenderCard == null)
                _frmRMSTenderCard = new frmRMSTenderCard();
            int Id = (int)dr[_listView.Table.Key];
            // The source row's Id is passed with the Add action. The list is reloaded and true is
            // returned whatever the dialog result.
            if (this._frmRMSTenderCard.OpenRecord(this._lookupMode ? MELDADEX.RMSPOP.Forms.Base.CardFormAction.Add : MELDADEX.RMSPOP.Forms.Base.CardFormAction.Add, Id) == true)
                if (this._frmRMSTenderCard.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    ;
                }
            Open();
            return true;
        }

        protected override bool DelRow(DataRow dr)
        {
            bool result = false;
            int Id = (int)dr[_listView.Table.Key];
            InitCardForm();
            if (_frmRMSTenderCard == null)
                _frmRMSTenderCard = new frmRMSTenderCard();
            // Deletion goes through the card's business object without showing the card. A record
            // that fails to load returns false, and unlike the other actions this path does not
            // call Open() to reload the list.
            if (this._frmRMSTenderCard.CBO.Load(Id))
            {
                result = this._frmRMSTenderCard.CBO.Delete(Id);
            }
            return result;
        }
    }
}

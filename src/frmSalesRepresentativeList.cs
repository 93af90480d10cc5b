/*
 * Lists sales representatives, each with an Inactive flag read from an XML property, and opens a
 * card form to add, edit or copy one. InitForm binds the list view to SQL_QUERY, and LayOutGrid
 * shows only the Number, Name and Telephone columns. A toolbar combo offers Active, Inactive or
 * All. Its selected index becomes a system filter on the Inactive column, and the list is then
 * reopened. InitCardForm recreates the card form before each row operation, and FormUnloaded
 * disposes the last one.
 */
using System;
using System.Data;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

using MELDADEX.APP.Common;
using ManagerRights = MELDADEX.APP.Common.ManagerRights;
namespace MELDADEX.RMSPOP.Forms
{
    public class frmSalesRepresentativeList : frmBaseList
    {
        /// <summary>
        /// The derived table A reads the XmlData column of SalesRepExt. It keeps each Property node
        /// whose Name attribute is Inactive and reads its content as a bit. The LEFT JOIN keeps
        /// representatives that have no such row, and ISNULL turns their missing flag into 0, so
        /// they count as active.
        /// </summary>
        private const string SQL_QUERY = @"A.ID, A.Number, A.Name, A.Telephone, A.Inactive
                                            From (SELECT [SalesRep].ID, [SalesRep].Number, [SalesRep].Name, [SalesRep].Telephone, ISNULL([SalesRepExtQuery].PropertyValue, 0) as Inactive,
                                            [SalesRep].EmailAddress, [SalesRep].FixedRate, [SalesRep].HQID, [SalesRep].PercentOfProfit, [SalesRep].PercentOfSale, [SalesRep].StoreID
                                            FROM SalesRep LEFT JOIN (	
                                            SELECT [SalesRepExt].ID
                                            , [SalesRepExt].SalesRepId
                                            , T2.N.value('./@Name', 'nvarchar(max)')  as PropertyName
                                            , T2.N.value('data(.)', 'bit')  as PropertyValue
                                            FROM SalesRepExt CROSS APPLY XmlData.nodes('/ExtendedProperties/Property') AS T2(N)
                                            Where T2.N.value('./@Name', 'nvarchar(max)') = 'Inactive'
                                            ) as SalesRepExtQuery ON [SalesRep].ID = [SalesRepExtQuery].SalesRepId
                                            ) A";

        #region Members

        /// <summary>
        /// Set up by InitCardForm for each add, edit, copy or delete, and disposed in FormUnloaded.
        /// </summary>
        private frmSalesRepresentativeCard _frmSalesRepresentativeCard;
        protected override string GetManagerRightKey
        {
            // Access to this list is checked against the sales-reps right under Setup, People and
            // Security.
            get { return ManagerRights.Setup.PeopleAndSecurity.SALES_REPS; }
        }
        #endregion Members
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// When nonzero, InitForm limits the query to this single representative ID.
        /// </summary>
        private int intSalesReprID = 0;
        public frmSalesRepresentativeList()
        {
            InitializeComponent();
            this.Text = MELDADEX.APP.Resources.AppResource.SALESREP_FORM_CAPTION;
            // Name is assigned in InitializeComponent, so that call must come first. The result is
            // the assembly name, a dot, then frmSalesRepresentativeList.
            FormName = this.GetType().Assembly.GetName().Name + "." + this.Name;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this.pnlGrid.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlGrid
            // 
            this.pnlGrid.Size = new System.Drawing.Size(593, 205);
            // 
            // pnlCommand
            // 
            this.pnlCommand.Location = new System.Drawing.Point(8, 398);
            this.pnlCommand.Size = new System.Drawing.Size(593, 32);
            // 
            // pnlEditCard
            // 
            this.pnlEditCard.Location = new System.Drawing.Point(8, 386);
            this.pnlEditCard.Size = new System.Drawing.Size(593, 12);
            // 
            // pnlSearch
            // 
            this.pnlSearch.Size = new System.Drawing.Size(593, 30);
            // 
            // ultraGrid
            // 
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGrid.DisplayLayout.Appearance = appearance2;
            this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance3;
            appearance4.BackColor = System.Drawing.SystemColors.Highlight;
            appearance4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance4;
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = ((Infragistics.Win.UltraWinGrid.AllowMultiCellOperation)((Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.Cut | Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.Copy)));
            this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance5;
            appearance6.BorderColor = System.Drawing.Color.Silver;
            appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid.DisplayLayout.Override.CellAppearance = appearance6;
            this.ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
            this.ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Right;
            this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.SelectedItemHighlighted;
            this.ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance7.BackColor = System.Drawing.SystemColors.Control;
            appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance7.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance7.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance7;
            appearance8.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance8;
            this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance9;
            this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance10.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance10;
            this.ultraGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ultraGrid.DisplayLayout.UseFixedHeaders = true;
            this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid.Size = new System.Drawing.Size(593, 205);
            // 
            // ultraSB
            // 
            this.ultraSB.Location = new System.Drawing.Point(0, 430);
            this.ultraSB.Size = new System.Drawing.Size(609, 20);
            // 
            // frmSalesRepresentativeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(609, 450);
            this.Name = "frmSalesRepresentativeList";
            this.Text = "Sales Representative";
            this.pnlGrid.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
            this.ResumeLayout(false);

        }
        #region Methods

        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
            // Shows the filter tools that this list uses.
            _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
            _toolBar.Tools["FltDel"].SharedProps.Visible = true;
            _toolBar.Tools["cmbFilter"].SharedProps.Visible = true;

            (_toolBar.Tools["cmbFilter"] as ComboBoxTool).ToolValueChanged += ToolbarCmbFilterValueChanged;
            (_toolBar.Tools["cmbFilter"] as ComboBoxTool).ValueList.ValueListItems.Add(EnumStatusInfo.Active, MELDADEX.APP.Resources.AppResource.CHK_ACTIVE);
            (_toolBar.Tools["cmbFilter"] as ComboBoxTool).ValueList.ValueListItems.Add(EnumStatusInfo.Inactive, MELDADEX.APP.Resources.AppResource.CARD_COLUMN_INACTIVE);
            (_toolBar.Tools["cmbFilter"] as ComboBoxTool).ValueList.ValueListItems.Add(EnumStatusInfo.All, MELDADEX.APP.Resources.AppResource.CMD_ALL);
            (_toolBar.Tools["cmbFilter"] as ComboBoxTool).SelectedIndex = 0;
        }

        protected override void DatasetChanged()
        {
            base.DatasetChanged();
        }

        protected override void InitForm()
        {
            rrQuery query = new rrQuery(SQL_QUERY);
            _listView.Query = query;

            if (intSalesReprID != 0)
            {
                // Applies an ID filter on top of the query, so at most that one representative is
                // listed.
                _listView.Query.Filters = " ID = " + intSalesReprID;
            }
            _listView.SortColumn = "Number";
            _listView.FilterColumn = "Name";
            _listView.DatabaseIndex = "IX_ID";
            // The row limit is taken from the session setting for the SalesRep table. WithLimit
            // makes the list view apply it.
            _listView.MaxRecords = GlobalRMS.DbRms.Session.TableMaxRecords("SalesRep");
            _listView.WithLimit = true;
        }

        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            // With ExternalSortMulti, header clicks mark the sort columns but the grid does not
            // sort its own rows.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortMulti;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                switch (column.Key)
                {
                    case "Number":
                        column.Header.Caption = MELDADEX.APP.Resources.AppResource.SALESREP_COLUMN_NUMBER;
                        break;
                    case "Name":
                        column.Header.Caption = MELDADEX.APP.Resources.AppResource.FRM_SELECT_NAME;
                        
                        break;
                    case "Telephone":
                        column.Header.Caption = MELDADEX.APP.Resources.AppResource.SALESREP_COLUMN_TELEPHONE;
                        break;
                    // Every other column is hidden at a fixed width and removed from the column
                    // chooser. This covers the ID and Inactive columns.
                    default:
                        column.Width = 450;
                        column.MinWidth = column.Width;
                        column.MaxWidth = column.Width;
                        column.Hidden = true;
                        column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }
            GridAutoResize(e.Layout);
        }
        private void InitCardForm()
        {
            this._frmSalesRepresentativeCard = new frmSalesRepresentativeCard();
            // The list registers itself as record owner and navigator of the card.
            this._frmSalesRepresentativeCard.RecordOwner = this;
            this._frmSalesRepresentativeCard.Navigator = this;
        }
        protected override void FormUnloaded()
        {
            base.FormUnloaded();
            if (this._frmSalesRepresentativeCard != null)
            {
                // Disposed and cleared so that no card form outlives the list.
                this._frmSalesRepresentativeCard.Dispose();
                this._frmSalesRepresentativeCard = null;
            }
        }
        protected override bool AddRow()
        {
            bool result = false;
            this.InitCardForm();
            // A new record is opened with ID 0. The dialog appears only if OpenRecord succeeds,
            // and the result is true only when the user closes it with OK.
            if (_frmSalesRepresentativeCard.OpenRecord(CardFormAction.Add, 0))
                if (_frmSalesRepresentativeCard.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    result = true;
                }
            // Reloads the list whatever the dialog's outcome, so a newly saved row appears.
            this.Open();
            return result;
        }
        protected override bool EditRow(System.Data.DataRow dr)
        {
            bool result = false;
            // The value of the table's key column is cast straight to int, so that column must
            // hold an int.
            int id = (int)dr[_listView.Table.Key];
            this.InitCardForm();

            if (this._frmSalesRepresentativeCard == null) this._frmSalesRepresentativeCard = new frmSalesRepresentativeCard();
            if (_frmSalesRepresentativeCard.OpenRecord(CardFormAction.Edit, id))
                if (_frmSalesRepresentativeCard.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    result = true;
                }

            return result;
        }
        protected override bool CopyRow(System.Data.DataRow dr)
        {
            this.InitCardForm();
            if (this._frmSalesRepresentativeCard == null) this._frmSalesRepresentativeCard = new frmSalesRepresentativeCard();
            int iID = (int)dr[_listView.Table.Key];
            if (_frmSalesRepresentativeCard.OpenRecord(CardFormAction.Copy, iID))
                if (_frmSalesRepresentativeCard.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {

                }
            this.Open();
            // Reports success even when the record failed to open or the dialog was cancelled.
            return true;
        }
        protected override bool DelRow(System.Data.DataRow dr)
        {
            bool result = false;
            int id = (int)dr[_listView.Table.Key];
            this.InitCardForm();
            if (this._frmSalesRepresentativeCard == null) this._frmSalesRepresentativeCard = new frmSalesRepresentativeCard();
            // The record must load before Delete is called. The result is false if the load fails
            // or Delete returns false.
            if (_frmSalesRepresentativeCard.CBO.Load(id))
            {
                result = _frmSalesRepresentativeCard.CBO.Delete(id);
            }
            // Reloads the list so a deleted row disappears.
            this.Open();
            return result;
        }

        protected override void RowToObject(MELDADEX.RMSPOP.Common.ILookupable lookup, DataRowView drv)
        {
            // Number is handed to the lookup as its Code.
            lookup.ID = Convert.ToInt32(drv["ID"]);
            lookup.Code = Convert.ToString(drv["Number"]);
            lookup.Name = Convert.ToString(drv["Name"]);
        }

        void ToolbarCmbFilterValueChanged(object sender, Infragistics.Win.UltraWinToolbars.ToolEventArgs e)
        {
            // The selected index is passed on as the status value, which maps to EnumStatusInfo.
            int status = (_toolBar.Tools["cmbFilter"] as ComboBoxTool).SelectedIndex;

            ChangesForFilter(status);
        }
        /// <summary>
        /// The values match the combo item order. Active and Inactive also equal the bit values
        /// stored in the Inactive column.
        /// </summary>
        private enum EnumStatusInfo
        {
            Active = 0,
            Inactive = 1,
            All = 2,
        }

        private void ChangesForFilter(int status)
        {
            // Returns early while the list view does not exist yet.
            if (_listView == null) return;
            rrFilterConditions SystFilters = new rrFilterConditions();
            rrTableColumn column = new rrTableColumn("Inactive", "Inactive", rrTableColumnType.Bit);

            // For example, status 1 builds the condition Inactive = 1, which lists only inactive
            // representatives.
            SystFilters.Add(new rrFilterCondition(column, rrFilterComparisionOperator.rrEqual, status));
            // Status 2 (All) leaves the condition unused and clears the system filters, so every
            // row is listed.
            if (status != 2)
                _listView.SystFilters = SystFilters;
            else
                _listView.SystFilters.Clear();
            this.Open();
        }

        #endregion Methods
    }
}

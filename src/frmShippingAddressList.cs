/*
 * Shows ship-to addresses in a read-only list grid, optionally limited to one customer. The
 * customer ID is given to the constructor, and InitForm turns it into a SQL filter on the list
 * query. The query flags the customer's primary ship-to row as Setprimary. LayOutGrid sets the
 * column captions and hides every column it does not name. RowToObject passes the selected row
 * back to a lookup caller.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using MELDADEX.APP.Core;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.APP.Admin.Core;
using MELDADEX.APP.BO;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Common.BO;

namespace MELDADEX.RMSPOP.Forms
{
    public class frmShippingAddressList : frmBaseList
    {
        #region Private Variables

        /// <summary>
        /// Turns NULL text columns into empty strings so the grid never shows nulls. Setprimary is
        /// 1 only when the customer's PrimaryShipToID points at this row. Because of the LEFT JOIN,
        /// a ship-to row with no matching customer still appears, with Setprimary 0. The text has
        /// no {n} placeholders.
        /// </summary>
        private const string SQL_QUERY = @"[ShipTo].ID, [ShipTo].CustomerID, ISNULL([ShipTo].Address,'') as Address, ISNULL([ShipTo].Address2 ,'') as Address2, ISNULL([ShipTo].City ,'') as City
                                            , ISNULL([ShipTo].State ,'') as State, ISNULL([ShipTo].Zip ,'') as Zip, ISNULL([ShipTo].PhoneNumber ,'') as PhoneNumber, ISNULL([ShipTo].FaxNumber ,'') as FaxNumber, ISNULL([ShipTo].EmailAddress ,'') as EmailAddress, ISNULL([ShipTo].Name ,'') as Name
                                            , CASE WHEN[Customer].PrimaryShipToID = [ShipTo].ID THEN 1 ELSE 0 END AS Setprimary
                                            FROM ShipTo LEFT JOIN Customer ON[ShipTo].CustomerID = [Customer].ID ";
        private IContainer components = null;
        /// <summary>
        /// Zero means no customer filter: InitForm then lists ship-to rows for all customers.
        /// </summary>
        private int _customerID = 0;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="frmShippingAddressList"/> class.
        /// </summary>
        public frmShippingAddressList()
        {
            InitializeComponent();
            this.Icon = MELDADEX.RMSPOP.Forms.Properties.Resources.Accounts_3_16;
            // InitializeComponent has already set Name, so this yields the assembly name followed
            // by ".frmShippingAddressList".
            this.FormName = this.GetType().Assembly.GetName().Name + "." + this.Name;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="frmShippingAddressList"/> class.
        /// </summary>
        /// <param name="customerID">The customer ID.</param>
        public frmShippingAddressList(int customerID)
            : this()
        {
            // The other constructor runs first and sets the icon and FormName. This one then
            // stores the customer and resets the base list state fields before InitForm runs.
            _customerID = customerID;
            this._dataloaded = false;
            this._listData = null;
            this._listView = null;
            this.Icon = MELDADEX.RMSPOP.Forms.Properties.Resources.Accounts_3_16;
            this.FormName = this.GetType().Assembly.GetName().Name + "." + this.Name;
        }
        #endregion

        #region Protected Override Methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, managed components are left alone and only the base cleanup
            // runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Appearance appearance1 = new Appearance();
            Appearance appearance2 = new Appearance();
            Appearance appearance3 = new Appearance();
            Appearance appearance4 = new Appearance();
            Appearance appearance5 = new Appearance();
            Appearance appearance6 = new Appearance();
            Appearance appearance7 = new Appearance();
            Appearance appearance8 = new Appearance();
            Appearance appearance9 = new Appearance();
            this.pnlGrid.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlGrid
            // 
            this.pnlGrid.Size = new System.Drawing.Size(752, 127);
            // 
            // pnlCommand
            // 
            this.pnlCommand.Location = new System.Drawing.Point(8, 320);
            this.pnlCommand.Size = new System.Drawing.Size(752, 32);
            // 
            // pnlEditCard
            // 
            this.pnlEditCard.Location = new System.Drawing.Point(8, 308);
            this.pnlEditCard.Size = new System.Drawing.Size(752, 12);
            // 
            // pnlSearch
            // 
            this.pnlSearch.Size = new System.Drawing.Size(752, 30);
            // 
            // ultraGrid
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGrid.DisplayLayout.Appearance = appearance1;
            this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.True;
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
            this.ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.UseColumnEditor;
            this.ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            appearance7.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance7;
            this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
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
            this.ultraGrid.Size = new System.Drawing.Size(752, 127);
            //
            // ultraSB
            // 
            this.ultraSB.Location = new System.Drawing.Point(0, 352);
            this.ultraSB.Size = new System.Drawing.Size(768, 20);
            //
            //frmShippingAddressList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(768, 372);
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "frmShippingAddressList";
            this.Text = "Customer Shipping Addresses";
            this.pnlGrid.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
            this.ResumeLayout(false);

        }

        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
            // Runs after the base layout, so the toolbar stays disabled whatever the base layout
            // set.
            _toolBar.Enabled = false;
        }

        /// <summary>
        /// Override base method to use the extended query instead of the base query
        /// </summary>
        protected override void InitForm()
        {
            // SQL_QUERY contains no format placeholders, so Format returns the text unchanged.
            string strSQl = string.Format(SQL_QUERY, "", "");
            rrQuery query = new rrQuery(strSQl);
            this._listView.Query = query;
            //add condition based on the customer ID
            if (_customerID != 0)
            {
                // The filter is built by concatenating an int, so the text holds only digits and a
                // possible minus sign. For example, customer 42 gives " [ShipTo].CustomerID = 42".
                this._listView.Query.Filters = " [ShipTo].CustomerID = " + _customerID;
            }

            this._listView.SortColumn = "ID";
            this._listView.FilterColumn = "ID";
            // Sorting and filtering default to the ID column, and the list names the IX_CustomerID
            // index.
            this._listView.DatabaseIndex = "IX_CustomerID";
        }

        /// <summary>
        /// Override base method to refelect the additional fields that will be viewed in the grid
        /// </summary>
        //Replace base function
        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            // ExternalSortMulti overrides the designer's SortMulti: header clicks show sort
            // indicators but leave ordering the rows to code outside the grid.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortMulti;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            e.Layout.Override.SelectedAppearancesEnabled = DefaultableBoolean.False;
            foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                switch (column.Key)
                {
                    case "Address":
                        column.Header.Caption = AppResource.COL_ADDR;
                        break;
                    case "Address2":
                        // There is no separate resource for the second address line, so it reuses
                        // the address caption with "2" appended.
                        column.Header.Caption = AppResource.COL_ADDR + "2";
                        break;
                    case "City":
                        column.Header.Caption = AppResource.COL_CITY;
                        break;
                    case "Company":
                        column.Header.Caption = AppResource.COL_COMPANY;
                        break;
                    case "Country":
                        column.Header.Caption = AppResource.COL_COUNTRY;
                        break;
                    case "Name":
                        column.Header.Caption = "Name";
                        break;
                    case "State":
                        column.Header.Caption = AppResource.COL_STATE;
                        break;
                    case "Zip":
                        column.Header.Caption = AppResource.COL_ZIP;
                        break;
                    case "EmailAddress":
                        column.Header.Caption = AppResource.COL_EMAIL_ADDRESS;
                        break;
                    case "PhoneNumber":
                        column.Header.Caption = AppResource.SUPPLIER_COLUMN_PHNO;
                        break;
                    case "FaxNumber":
                        column.Header.Caption = AppResource.SUPPLIER_COLUMN_FAXNO;
                        break;
                    case "Setprimary":
                        column.Header.Caption = AppResource.LBL_SETPRIMARY;
                        break;
                    default:
                        // Columns not named above, such as ID and CustomerID from the query, are
                        // hidden. They are also kept out of the column chooser so the user cannot
                        // show them again.
                        column.Hidden = true;
                        column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }
            // Runs after all captions are set, so resizing works on the final header texts.
            GridAutoResize(e.Layout);
        }

        protected override void RowToObject(ILookupable lookup, DataRowView drv)
        {
            // Convert.ToInt32 throws if the ID cell holds DBNull.
            lookup.ID = Convert.ToInt32(drv["ID"]);
            // The whole row view is handed over, so the caller can read any queried column, such
            // as Setprimary.
            lookup.ObjectType = drv;
        }
        #endregion

        #region Protected Events
        protected override void FormUnloaded()
        {
            // Adds nothing beyond the base unload handling.
            base.FormUnloaded();
        }
        #endregion

    }
}

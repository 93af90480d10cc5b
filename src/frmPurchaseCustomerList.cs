/*
 * Shows a checkable list of customers on frmBaseList and lets the user add, edit or delete them
 * through a customer card. InitForm builds the query over the Customer table. It either narrows it
 * to one account type or, when showEmp is set, adds a system filter on Employee equal to 1.
 * LayOutGrid hides every column except the tick column and five identity columns, and RowToObject
 * copies the last ticked row into the caller's lookup. AddRow, EditRow and DelRow each build a
 * fresh frmCustomerCard and call Open() when they finish.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MELDADEX;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.BO;
using MELDADEX.RMSPOP.Forms.Base;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.RMSPOP.Resources;
using MELDADEX.APP.Resources;
using Infragistics.Win.UltraWinToolbars;
using System.Collections.Generic;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace MELDADEX.RMSPOP.Forms
{
    public class frmPurchaseCustomerList : frmBaseList
    {
        private frmCustomerCard _frmCustomerCard;
        /// <summary>
        /// The constant 0 gives every row an unticked Select column. RowToObject reads that column
        /// by position as cell 1, so ID must stay first and Select second in this list.
        /// </summary>
        private const string SQL_QUERY = "A.ID, 0 As [Select], A.AccountNumber, A.LastName, A.FirstName, A.Company, A.PhoneNumber,A.GlobalCustomer  FROM Customer A";
        private DataRow[] dr;
        public DataRow[] drListCustomer
        {
            get { return dr; }
            set { dr = value; }
        }

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "constructors"
        /// <summary>
        /// Defaults to false, so only the bool constructor can switch the list to the Employee = 1
        /// filter.
        /// </summary>
        private bool showEmp = false;
        /// <summary>
        /// Zero means InitForm adds no account-type filter.
        /// </summary>
        private int intAccountTypeID = 0;
        public frmPurchaseCustomerList() {
            InitializeComponent();
        }

        /// <summary>
        /// Runs InitializeComponent through this(), then clears the base list state before InitForm
        /// runs.
        /// </summary>
        public frmPurchaseCustomerList(int AccountTypeID) : this()
        {
            intAccountTypeID = AccountTypeID;
            _dataloaded = false;
            _listData = null;
            _listView = null;
        }

        /// <summary>
        /// A call with no arguments binds to the parameterless constructor, not this one, so
        /// showEmp stays false there. Only an explicit bool argument reaches this constructor.
        /// </summary>
        public frmPurchaseCustomerList(bool ShowEmpForm = true) : this()
        {
            showEmp = ShowEmpForm;
            _dataloaded = false;
            _listData = null;
            _listView = null;
        }
        #endregion

        #region "private methods"

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlGrid
            // 
            this.pnlGrid.Location = new System.Drawing.Point(8, 180);
            this.pnlGrid.Size = new System.Drawing.Size(762, 206);
            // 
            // pnlCommand
            // 
            this.pnlCommand.Location = new System.Drawing.Point(8, 398);
            this.pnlCommand.Size = new System.Drawing.Size(762, 32);
            // 
            // pnlEditCard
            // 
            this.pnlEditCard.Location = new System.Drawing.Point(8, 386);
            this.pnlEditCard.Size = new System.Drawing.Size(762, 12);
            // 
            // pnlSearch
            // 
            this.pnlSearch.Size = new System.Drawing.Size(762, 30);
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
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = ((Infragistics.Win.UltraWinGrid.AllowMultiCellOperation)(Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.Copy));
            this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance4;
            appearance5.BorderColor = System.Drawing.Color.Silver;
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid.DisplayLayout.Override.CellAppearance = appearance5;
            this.ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
            this.ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RightAlignedIconBased;
            this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.SortedList;
            this.ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            appearance8.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance8;
            this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.BorderColor = System.Drawing.Color.Silver;
            this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance7;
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
            this.ultraGrid.Size = new System.Drawing.Size(762, 206);
            // 
            // ultraSB
            // 
            this.ultraSB.Location = new System.Drawing.Point(0, 430);
            this.ultraSB.Size = new System.Drawing.Size(778, 20);
            // 
            // frmPurchaseCustomerList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(778, 450);
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "frmPurchaseCustomerList";
            this.Text = "Customers";
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
            this.ResumeLayout(false);

        }


        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
            // added for allowing adding/editing/deleting this is a Lookup scenario
            _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
            _toolBar.Tools["FltDel"].SharedProps.Visible = true;

            // These flags are set after base.LayoutForm so they replace whatever the base
            // assigned: add, edit and delete are on and copy is off.
            _hasAccessAdd = true;
            _hasAccessEdit = true;
            _hasAccessDelete = true;
            _hasAccessCopy = false;
        }

        protected override void InitForm()
        {
            rrQuery lv = new rrQuery(SQL_QUERY);
            _listView.Query = lv;
            // The id is an int concatenated into the filter text, so AccountTypeID 3 yields "
            // AccountTypeID = 3". The constructors shown never set both this and showEmp.
            if (intAccountTypeID != 0)
            {
                _listView.Query.Filters = " AccountTypeID = " + intAccountTypeID;
            }

            _listView.SortColumn = "ID";
            _listView.FilterColumn = "AccountNumber";
            _listView.MaxRecords = GlobalRMS.DbRms.Session.TableMaxRecords("Customer");
            _listView.WithLimit = true;
            // Switches the filter column to Employee and adds the system condition Employee = 1.
            // The sort column and record limit are reassigned with the same values as above.
            if (showEmp)
            {
                _listView.SortColumn = "ID";
                _listView.FilterColumn = "Employee";
                _listView.MaxRecords = GlobalRMS.DbRms.Session.TableMaxRecords("Customer");
                rrTableColumn tc = new rrTableColumn("Employee", "Employee", rrTableColumnType.Default);
                rrFilterCondition fc = new rrFilterCondition(tc, rrFilterComparisionOperator.Equal, 1);
                rrFilterConditions fcc = new rrFilterConditions();
                fcc.Add(fc);
                _listView.SystFilters = fcc;
                _listView.WithLimit = true;
            }
        }



        /// <summary>
        /// Every column is first made read-only. The Select case then turns editing back on for the
        /// tick column only, so a click ticks the box instead of just selecting the row.
        /// </summary>
        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMultiSelectByClick;
            e.Layout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            e.Layout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
            {
                col.CellActivation = Activation.NoEdit;
                switch (col.Key)
                {
                    case "ID":
                        col.Hidden = true;
                        break;
                    case ("Select"):
                        col.Header.Caption = "";
                        col.Style = ColumnStyle.CheckBox;
                        // The header checkbox lets the user tick or untick all rows at once.
                        col.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
                        col.CellActivation = Activation.AllowEdit;
                        col.CellClickAction = CellClickAction.Edit;
                        break;
                    case ("AccountNumber"):
                        break;
                    case ("LastName"):
                        break;
                    case ("FirstName"):
                        break;
                    case ("Company"):
                        break;
                    case ("PhoneNumber"):
                        break;
                    // GlobalCustomer lands here, so it is hidden but stays in the grid, where
                    // DelRow still reads it.
                    default:
                        col.Hidden = true;
                        col.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }
            GridAutoResize(e.Layout);
        }

        /// <summary>
        /// Copy values from the row to lookup.
        /// </summary>
        /// <param name="lookup"></param>
        /// <param name="drv"></param>
        protected override void RowToObject(MELDADEX.RMSPOP.Common.ILookupable lookup, DataRowView drv)
        {
                recCustomerLookup rcp = lookup as recCustomerLookup;

            // Each ticked row replaces drv, so with several ticks the last ticked row in grid
            // order wins, and ID and Code are read from it after this loop.
            if (_listGrid.Rows.Count > 0)
            {
                foreach (UltraGridRow r in _listGrid.Rows)
                {
                    // Cell 1 is Select. Convert.ToInt32 gives 1 both for the query's integer 1 and
                    // for a boolean true that the checkbox may store.
                    if (Convert.ToInt32(r.Cells[1].Value) == 1)
                    {
                        drv = (DataRowView)r.ListObject;
                    }
                    lookup.ObjectType = drv;
                }
            }

            // If no row is ticked, drv is still the row the caller passed in, so the lookup takes
            // that row's ID and AccountNumber.
            lookup.ID = Convert.ToInt32(drv["ID"]);
            lookup.Code = Convert.ToString(drv["AccountNumber"]);
            lookup.ObjectType = drv;

            // A recCustomerLookup receives the three name fields. Any other lookup gets only
            // LastName, as its Name.
            if (rcp != null)
            {
                rcp.LastName = Convert.ToString(drv["LastName"]);
                rcp.FirstName = Convert.ToString(drv["FirstName"]);
                rcp.Company = Convert.ToString(drv["Company"]);

            }
            else
                lookup.Name = Convert.ToString(drv["LastName"]);
        }

        #endregion

        private void frmPurchaseCustomerList_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Each call builds a new card and hands it this list as record owner and navigator, so no
        /// card state carries over between actions.
        /// </summary>
        private void InitCardForm()
        {
            _frmCustomerCard = new frmCustomerCard();
            _frmCustomerCard.RecordOwner = this;
            _frmCustomerCard.Navigator = this;
        }
        #region "delegates"

        /// <summary>
        /// They are responsible to call appropriate handler from "Record Owner" object.
        /// </summary>
        protected override bool AddRow()
        {
            // The card opens in Add mode with id 0. The result is true only when the dialog closes
            // with OK, but Open() runs either way.
            InitCardForm();
            bool result = false;
            if (_frmCustomerCard.OpenRecord(CardFormAction.Add, 0))
            {
                if (_frmCustomerCard.ShowDialog() == DialogResult.OK)
                {
                    result = true;
                }
            }
            Open();

            return (result);
        }


        /// <summary>
        /// They are responsible to call appropriate handler from "Record Owner" object.
        /// </summary>
        protected override bool DelRow(DataRow dr)
        {
            // The id comes from dr's key column, and the cast needs that value to be a boxed int.
            int Idx = (int)dr[_listView.Table.Key];
            bool result = false;
            InitCardForm();
            // A global customer is refused with a warning and false. Any other customer is deleted
            // by id through the card's CBO, which the card was built to supply.
            if (Convert.ToBoolean(ultraGrid.ActiveRow.Cells["GlobalCustomer"].Value))
            {
                MessageBox.Show(AppResource.GLOBALCUST_DELETE_MSG, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                result = false;
            }
            else
            {
                result = _frmCustomerCard.CBO.Delete(Idx);
            }

            Open();
            return (result);
        }

        /// <summary>
        /// They are responsible to call appropriate handler from "Record Owner" object.
        /// </summary>
        protected override bool EditRow(DataRow dr)
        {

            bool result = false;
            // The id is read from the row's key column and opens the card in Edit mode.
            int Idx = (int)dr[_listView.Table.Key];
            InitCardForm();
            if (_frmCustomerCard.OpenRecord(CardFormAction.Edit, Idx))
            {
                if (_frmCustomerCard.ShowDialog() == DialogResult.OK)
                    result = true;
            }
            result = true;
            Open();
            return (result);
        }
        #endregion
    }
}

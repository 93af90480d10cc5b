/*
 * Shows a checkable list of employees, built on frmBaseList. It reads the Customer table and keeps
 * only rows whose Employee column equals 1. LayoutForm turns off every edit right and AddRow
 * always returns false, so the list is for picking only. RowToObject copies the row it is given
 * into a lookup, filling name fields for a recCustomerLookup and only Name for any other lookup.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.BO;
using MELDADEX.RMSPOP.Forms.Base;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.RMSPOP.Resources;
using MELDADEX.APP.Resources;
using Infragistics.Win.UltraWinToolbars;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
namespace MELDADEX.RMSPOP.Forms
{
    public class frmPurchaseEmployeeList : frmBaseList
    {
        /// <summary>
        /// The same columns as the customer list without GlobalCustomer. Select starts at 0 for
        /// every row.
        /// </summary>
        private const string SQL_QUERY = "A.ID,0 as [Select], A.AccountNumber, A.LastName, A.FirstName, A.Company, A.PhoneNumber FROM Customer A";

        private DataRow[] dr;

        public DataRow[] drListEmployee
        {
            get
            {
                return dr;
            }

            set
            {
                dr = value;
            }
        }

        private System.ComponentModel.IContainer components = null;

        #region "constructors"
        private int intEmployee = 0;
        public frmPurchaseEmployeeList() {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the argument and clears the base list state after InitializeComponent runs
        /// through this().
        /// </summary>
        public frmPurchaseEmployeeList(int Employee) : this()
        {
            intEmployee = Employee;
            _dataloaded = false;
            _listData = null;
            _listView = null;
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region "private methods"

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlGrid
            // 
            this.pnlGrid.Location = new System.Drawing.Point(0, 58);
            this.pnlGrid.Size = new System.Drawing.Size(648, 254);
            // 
            // ultraSB
            // 
            this.ultraSB.Location = new System.Drawing.Point(0, 356);
            this.ultraSB.Size = new System.Drawing.Size(648, 20);
            // 
            // pnlCommand
            // 
            this.pnlCommand.Location = new System.Drawing.Point(0, 324);
            this.pnlCommand.Size = new System.Drawing.Size(648, 32);
            // 
            // pnlEditCard
            // 
            this.pnlEditCard.Location = new System.Drawing.Point(0, 312);
            this.pnlEditCard.Size = new System.Drawing.Size(648, 12);
            // 
            // frmPurchaseEmployeeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(648, 376);
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "frmPurchaseEmployeeList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Employees";
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
            this.ResumeLayout(false);

        }

        protected override void LayoutForm(bool lookup)
        {

            base.LayoutForm(lookup);
            // Every edit right stays off.
            _hasAccessAdd = false;
            _hasAccessEdit = false;
            _hasAccessDelete = false;
            _hasAccessCopy = false;
        }

        protected override void InitForm()
        {
            rrQuery lv = new rrQuery(SQL_QUERY);
            _listView.Query = lv;
            _listView.SortColumn = "ID";
            // The filter column is Employee, as in the customer list's showEmp branch, rather than
            // AccountNumber.
            _listView.FilterColumn = "Employee";
            _listView.MaxRecords = GlobalRMS.DbRms.Session.TableMaxRecords("Customer");
            // Builds one system condition, Employee = 1, which keeps only Customer rows flagged as
            // employees. It is the same condition the customer list adds when showEmp is set.
            rrTableColumn tc = new rrTableColumn("Employee", "Employee", rrTableColumnType.Default);
            rrFilterCondition fc = new rrFilterCondition(tc, rrFilterComparisionOperator.Equal, 1);
            rrFilterConditions fcc = new rrFilterConditions();
            fcc.Add(fc);
            _listView.SystFilters = fcc;
            _listView.WithLimit = true;
        }



        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMultiSelectByClick;
            e.Layout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            e.Layout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
            {

                switch (col.Key)
                {
                    case ("Select"):
                        col.Header.Caption = "";
                        // This is the same column as col, reached by key through the band, and it
                        // gets a header checkbox for ticking all rows.
                        e.Layout.Bands[0].Columns["Select"].Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
                        col.Style = ColumnStyle.CheckBox;
                        // No column is set to NoEdit here. A click enters edit mode on the tick
                        // cell so the box can be toggled.
                        col.CellClickAction = CellClickAction.EditAndSelectText;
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
                    // ID falls through to here, so it is hidden and left out of the column
                    // chooser.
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
            // Unlike the customer list, the ticked rows are not scanned: the values always come
            // from the drv the caller passes in.
            lookup.ID = Convert.ToInt32(drv["ID"]);
            lookup.Code = Convert.ToString(drv["AccountNumber"]);

            // A recCustomerLookup receives the three name fields. Any other lookup gets only
            // LastName, as its Name.
            recCustomerLookup rcp = lookup as recCustomerLookup;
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

        #region "delegates"

        /// <summary>
        /// They are responsible to call appropriate handler from "Record Owner" object.
        /// </summary>
        protected override bool AddRow()
        {
            // Always false, so adding is never reported as done.
            bool result = false;
            return (result);
        }

        #endregion

        private void frmPurchaseEmployeeList_Load(object sender, EventArgs e)
        {

        }
    }
}

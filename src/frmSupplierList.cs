/*
 * Configures frmBaseList as a supplier picker. InitForm gives it a query over Supplier, sorted and
 * filtered by code. LayoutForm shows only the filter tools, and LayOutGrid shows only the code and
 * name columns. When a row is picked, RowToObject copies its ID, code and name into the lookup
 * object and also hands back the row view itself.
 */
using System;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Supplier lookup. There is no supplier card, so the list only selects.
    /// </summary>
    public class frmSupplierList : frmBaseList
    {
        /// <summary>
        /// Column list and FROM clause, without SELECT. Callers read ID and SupplierName from the
        /// row handed back in ObjectType.
        /// </summary>
        private const string SQL_QUERY = " A.ID, A.Code, A.SupplierName FROM Supplier A ";

        private System.ComponentModel.IContainer components = null;

        public frmSupplierList()
        {
            InitializeComponent();

            // Name is set by InitializeComponent, so FormName must follow it.
            FormName = GetType().Assembly.GetName().Name + "." + Name;
            // Replaces the designer's fixed text with the resource title after InitializeComponent
            // has run.
            Text = AppResource.LBL_SUPPLIER;
        }

        protected override void InitForm()
        {
            _listView.Query = new rrQuery(SQL_QUERY);
            _listView.SortColumn = "A.Code";
            _listView.FilterColumn = "A.Code";
        }

        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
            // The filter tools are turned on whatever the lookup flag is, unlike the record tools
            // below, which are hidden in both modes.
            _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
            _toolBar.Tools["FltDel"].SharedProps.Visible = true;
            // No card to open: the data tools stay hidden.
            _toolBar.Tools["RecAdd"].SharedProps.Visible = false;
            _toolBar.Tools["RecEdit"].SharedProps.Visible = false;
            _toolBar.Tools["RecCopy"].SharedProps.Visible = false;
            _toolBar.Tools["RecDel"].SharedProps.Visible = false;
        }

        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                switch (column.Key)
                {
                    case "Code":
                        column.Header.Caption = AppResource.FRM_SELECT_CODE;
                        break;
                    case "SupplierName":
                        column.Header.Caption = AppResource.FRM_SELECT_NAME;
                        break;
                    // ID and any other column stay in the row for RowToObject but are hidden and
                    // left out of the column chooser.
                    default:
                        column.Hidden = true;
                        column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }
            GridAutoResize(e.Layout);
        }

        protected override void RowToObject(ILookupable lookup, DataRowView drv)
        {
            // Convert.ToInt32 throws when ID is DBNull, while Convert.ToString turns a DBNull code
            // or name into an empty string.
            lookup.ID = Convert.ToInt32(drv["ID"]);
            lookup.Code = Convert.ToString(drv["Code"]);
            lookup.Name = Convert.ToString(drv["SupplierName"]);
            // ObjectType gets the DataRowView object itself, a reference into the list's data, not
            // a separate set of copied values.
            lookup.ObjectType = drv;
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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(593, 377);
            this.Name = "frmSupplierList";
            this.Text = "Suppliers";
            this.ResumeLayout(false);
        }
    }
}

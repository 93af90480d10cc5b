/*
 * A searchable lookup of rows in the Serial table for one item, built on the frmBaseList
 * machinery. InitForm gives the list view its query, sort column and quick-filter column.
 * ChangesForFilter sets an ItemID filter on that view. LayOutGrid captions the visible columns and
 * hides the rest. When a row is chosen, RowToObject fills the caller's lookup object. LayoutForm
 * leaves the filter tools on and hides the record tools.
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
    /// Serial number lookup of one item (ChangesForFilter).
    /// </summary>
    public class frmRRBBSerialList : frmBaseList
    {
        /// <summary>
        /// Column list and FROM clause, without SELECT. RowToObject reads ID and SerialNumber.
        /// </summary>
        private const string SQL_QUERY =
            " A.ID, A.ItemID, A.SerialNumber, A.SerialNumber2, A.SerialNumber3, A.Status" +
            " FROM Serial A ";

        private System.ComponentModel.IContainer components = null;

        public frmRRBBSerialList()
        {
            InitializeComponent();

            // Name is set by InitializeComponent, so FormName must follow it.
            FormName = GetType().Assembly.GetName().Name + "." + Name;
            // This runs after InitializeComponent, so the resource caption replaces the designer's
            // fixed "Serial Numbers" text.
            Text = AppResource.FRM_SERIAL_NUMBER_SELECTION;
        }

        protected override void InitForm()
        {
            _listView.Query = new rrQuery(SQL_QUERY);
            // Sort and filter use the qualified name A.SerialNumber, while the grid column keys
            // and RowToObject use the bare name SerialNumber.
            _listView.SortColumn = "A.SerialNumber";
            _listView.FilterColumn = "A.SerialNumber";
        }

        /// <summary>
        /// Lists the serial numbers of the item. Serial rows carry no transaction, so
        /// TransactionNo narrows nothing further.
        /// </summary>
        public void ChangesForFilter(int intItemId, int TransactionNo)
        {
            rrFilterConditions filters = new rrFilterConditions();
            // A single equality condition on the integer column. For item 42, only Serial rows
            // whose ItemID is 42 are listed.
            rrTableColumn column = new rrTableColumn("A.ItemID", "ItemID", rrTableColumnType.Integer);
            filters.Add(new rrFilterCondition(column, rrFilterComparisionOperator.Equal, intItemId));
            // Each call assigns a freshly built set, so the condition of an earlier call is not
            // carried over.
            _listView.SystFilters = filters;
        }

        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
            // Add and remove filter stay on so the user can narrow the item's serials further.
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
            // ExternalSortSingle: a header click marks one sort column, but the grid does not
            // reorder the rows itself.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                // ID and ItemID fall to the default branch. They are hidden and left out of the
                // column chooser, so the user cannot show them again.
                switch (column.Key)
                {
                    case "SerialNumber":
                        column.Header.Caption = AppResource.LBL_SERIAL_NO_1;
                        break;
                    case "SerialNumber2":
                        column.Header.Caption = AppResource.LBL_SERIAL_NO_2;
                        break;
                    case "SerialNumber3":
                        column.Header.Caption = AppResource.LBL_SERIAL_NO_3;
                        break;
                    case "Status":
                        column.Header.Caption = AppResource.LBL_STATUS;
                        break;
                    default:
                        column.Hidden = true;
                        column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }
            // Resizing runs after the loop, so only the columns still visible are fitted.
            GridAutoResize(e.Layout);
        }

        protected override void RowToObject(ILookupable lookup, DataRowView drv)
        {
            lookup.ID = Convert.ToInt32(drv["ID"]);
            // Code and Name both take SerialNumber. The whole row goes into ObjectType, so the
            // caller can also read SerialNumber2, SerialNumber3 or Status.
            lookup.Code = Convert.ToString(drv["SerialNumber"]);
            lookup.Name = Convert.ToString(drv["SerialNumber"]);
            lookup.ObjectType = drv;
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // class disposes anything.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a fixed 593 by 377 client area that scales with the font.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(593, 377);
            this.Name = "frmRRBBSerialList";
            this.Text = "Serial Numbers";
            this.ResumeLayout(false);
        }
    }
}

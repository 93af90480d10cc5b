/*
 * Gives a read-only grid of batches to pick one from. InitForm hands the base list its query,
 * sorted and filtered on the batch number. LayoutForm and LayOutGrid set up the toolbar and the
 * shown columns. RowToObject copies the picked row into the lookup the caller gets. Because
 * Register comes from a left join, a batch with no matching register row still appears, with an
 * empty register.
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
    /// Batch lookup for the journal viewer: picks a batch by its number. Batches are written by the
    /// registers, so the list only selects.
    /// </summary>
    public class frmBatchList : frmBaseList
    {
        /// <summary>
        /// Column list and FROM clause, without SELECT. The key is BatchNumber, which RowToObject
        /// hands back as the ID.
        /// </summary>
        private const string SQL_QUERY =
            " A.BatchNumber, R.Number AS Register, A.Status, A.OpeningTime, A.ClosingTime, A.Sales" +
            " FROM Batch A" +
            " LEFT JOIN Register R ON R.ID = A.RegisterID ";

        private System.ComponentModel.IContainer components = null;

        public frmBatchList()
        {
            InitializeComponent();

            // Name is set by InitializeComponent, so FormName must follow it.
            FormName = GetType().Assembly.GetName().Name + "." + Name;
            // Set after InitializeComponent, so the resource caption replaces the designer's fixed
            // caption.
            Text = AppResource.BATCH_FORM_CAPTION;
        }

        protected override void InitForm()
        {
            _listView.Query = new rrQuery(SQL_QUERY);
            // Sort and filter use the name with its alias, A.BatchNumber, to match the joined FROM
            // clause, not the grid key BatchNumber.
            _listView.SortColumn = "A.BatchNumber";
            _listView.FilterColumn = "A.BatchNumber";
        }

        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
            // Only the filter tools stay visible, so the user can narrow the list but not change
            // records.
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
            // With an external sort, a header click does not reorder the grid's rows itself; the
            // list sorts one column at a time.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                switch (column.Key)
                {
                    case "BatchNumber":
                        column.Header.Caption = AppResource.LBL_BATCH_NUMBER;
                        break;
                    case "Register":
                        column.Header.Caption = AppResource.BTN_REGISTER;
                        break;
                    case "OpeningTime":
                        column.Header.Caption = AppResource.LBL_OPENING_TIME;
                        break;
                    case "ClosingTime":
                        column.Header.Caption = AppResource.LBL_CLOSING_TIME;
                        break;
                    // Sales keeps its column name as its caption. Status and any other column fall
                    // to the default case and are hidden.
                    case "Sales":
                        break;
                    default:
                        column.Hidden = true;
                        // Hidden columns are also left out of the column chooser, so the user
                        // cannot show them again.
                        column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }
            GridAutoResize(e.Layout);
        }

        protected override void RowToObject(ILookupable lookup, DataRowView drv)
        {
            // The batch number serves as both ID and Code: batch 42 gives ID 42 and Code "42". A
            // missing register becomes an empty Name, since Convert.ToString turns DBNull into an
            // empty string.
            lookup.ID = Convert.ToInt32(drv["BatchNumber"]);
            lookup.Code = Convert.ToString(drv["BatchNumber"]);
            lookup.Name = Convert.ToString(drv["Register"]);
            // Keeping the whole row lets callers read columns beyond ID, Code and Name.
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
            this.Name = "frmBatchList";
            this.Text = "Batches";
            this.ResumeLayout(false);
        }
    }
}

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
    /// Journal lookup for the journal viewer: picks one receipt of the electronic journal. Journal
    /// entries are written by the registers, so the list only selects.
    /// </summary>
    public class frmJournalList : frmBaseList
    {
        /// <summary>
        /// Column list and FROM clause, without SELECT. RowToObject hands back the journal ID as ID
        /// and the batch number as Code.
        /// </summary>
        private const string SQL_QUERY =
            " A.ID, A.BatchNumber, A.ReferenceID, A.TransactionType, A.Time, A.Description" +
            " FROM Journal A ";

        private System.ComponentModel.IContainer components = null;

        public frmJournalList()
        {
            InitializeComponent();

            // Name is set by InitializeComponent, so FormName must follow it.
            FormName = GetType().Assembly.GetName().Name + "." + Name;
        }

        protected override void InitForm()
        {
            _listView.Query = new rrQuery(SQL_QUERY);
            _listView.SortColumn = "A.Time";
            _listView.FilterColumn = "A.BatchNumber";
        }

        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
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
                    case "BatchNumber":
                        column.Header.Caption = AppResource.LBL_BATCH_NUMBER;
                        break;
                    case "ReferenceID":
                        column.Header.Caption = AppResource.LBL_TRANSACTION_NO;
                        break;
                    case "Time":
                        break;
                    // The journal keeps the register in Description.
                    case "Description":
                        column.Header.Caption = AppResource.BTN_REGISTER;
                        break;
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
            // The journal viewer reloads the batch named by Code and then finds the journal by ID.
            lookup.ID = Convert.ToInt32(drv["ID"]);
            lookup.Code = Convert.ToString(drv["BatchNumber"]);
            lookup.Name = Convert.ToString(drv["ReferenceID"]);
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
            this.Name = "frmJournalList";
            this.Text = "Journal";
            this.ResumeLayout(false);
        }
    }
}

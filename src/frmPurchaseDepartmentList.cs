/*
 * Shows a read-only, checkable list of departments built on frmBaseList. InitForm queries the
 * Department table with a Select column that starts at 0 and filters on Code. LayOutGrid shows
 * only Select, Code and Name. LayoutForm turns off every edit right and AddRow always returns
 * false. On load the form's text is translated through the session.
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
    public class frmPurchaseDepartmentList : frmBaseList
    {
        /// <summary>
        /// The constant 0 starts every row with its Select box unticked.
        /// </summary>
        private const string SQL_QUERY = "D.ID,0 As [Select],D.Code, D.Name FROM Department D";
        private DataRow[] dr;
        public DataRow[] drListDept
        {
            get { return dr; }
            set { dr = value; }
        }

        private System.ComponentModel.IContainer components = null;

        #region "constructors"
        public frmPurchaseDepartmentList() {
            InitializeComponent();
        }

        /// <summary>
        /// Resets the base list state after InitializeComponent, as the customer list's
        /// constructors do.
        /// </summary>
        public frmPurchaseDepartmentList(int AccountTypeID) : this()
        {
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
            // frmPurchaseDepartmentList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(648, 376);
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "frmPurchaseDepartmentList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Departments";
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
            this.ResumeLayout(false);

        }

        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
            // These run after base.LayoutForm, so they replace its flags: add, edit, delete and
            // copy are all off.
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
            _listView.FilterColumn = "Code";
            // The record limit comes from the session's setting for the Department table.
            _listView.MaxRecords = GlobalRMS.DbRms.Session.TableMaxRecords("Department");
            _listView.WithLimit = true;
        }



        /// <summary>
        /// Unlike the customer list, no column is set to NoEdit and the Select header has no
        /// checkbox. ID falls into the default case and is hidden.
        /// </summary>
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
                        col.Style = ColumnStyle.CheckBox;
                        // A click enters edit mode on the tick cell, so the box can be toggled
                        // directly.
                        col.CellClickAction = CellClickAction.EditAndSelectText;
                        break;
                    case ("Code"):
                        break;
                    case ("Name"):
                        break;
                    default:
                        col.Hidden = true;
                        col.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }
            GridAutoResize(e.Layout);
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

        private void frmPurchaseDepartmentList_Load(object sender, EventArgs e)
        {
            // Translation runs at load, after InitializeComponent has set the caption
            // "Departments".
            GlobalRMS.DbRms.Session.Translate.TranslateForm(this);
        }
    }
}

/*
 * Lists the CustomButtons records in a grid and hands each record action to one shared card form.
 * InitForm sets the query, sorting and the row limit. LayOutGrid captions four columns and hides
 * the rest. Add, copy and edit open the card as a modal dialog through InitCardForm. Delete loads
 * the record through the card's CBO and then deletes it there. Once the form is shown, toolbar
 * buttons are switched on or off from the row count, editability and view-only rights.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.RMSPOP.DB;
using MELDADEX.APP.Forms.Common.Editors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;

namespace MELDADEX.RMSPOP.Forms
{
    public class frmCustomButtonList : MELDADEX.RMSPOP.Forms.Base.frmBaseList
    {
        public frmCustomButtonList()
        {
            InitializeComponent();

            this.Text = APP.Resources.AppResource.LBL_TITLE_CUSTOM_POS_BUTTON;
            // FormName joins the assembly name with this.Name, which InitializeComponent sets just
            // before; the result looks like "<assembly>.frmCustomButtonList".
            FormName = GetType().Assembly.GetName().Name + "." + this.Name;

            this.Shown += new EventHandler(FrmCustomButtonList_Shown);
        }

        protected override string GetManagerRightKey
        {
            get
            {
                return APP.Common.ManagerRights.Setup.Hardware.CUSTOM_POS_BUTTON;
            }
        }

        void FrmCustomButtonList_Shown(object sender, EventArgs e)
        {
            // Add is enabled first so that the view-only check below can still switch it off; the
            // order of these two blocks matters.
            this._toolBar.Tools["RecAdd"].SharedProps.Enabled = true;
            CurrencyManager cm = _listMng;
            if (cm != null)
            {
                DataView dv = (DataView) cm.List;
                // Delete and copy need an editable view and at least one row, so an empty list
                // leaves both disabled.
                this._toolBar.Tools["RecDel"].SharedProps.Enabled = dv.AllowEdit && _listMng.Count > 0;
                this._toolBar.Tools["RecCopy"].SharedProps.Enabled = dv.AllowEdit && _listMng.Count > 0;
                this._toolBar.Tools["RecEdit"].SharedProps.Caption = "Edit";
            }
            // Either the global view-only flag or view-only access for this form's right key
            // disables every change button and relabels edit as "Properties".
            if(AccessManager.HasViewOnlyAccess || MELDADEX.APP.Common.AccessManager.CheckHasViewOnlyAccess(this.GetManagerRightKey) == true)
            {
                this._toolBar.Tools["RecAdd"].SharedProps.Enabled = false;
                this._toolBar.Tools["RecDel"].SharedProps.Enabled = false;
                this._toolBar.Tools["RecCopy"].SharedProps.Enabled = false;
                this._toolBar.Tools["RecEdit"].SharedProps.Caption = "Properties";
            }
        }

        /// <summary>
        /// The card is created once and keeps its RecordOwner, but Navigator is reassigned on each
        /// call.
        /// </summary>
        private void InitCardForm()
        {
            if (_frmCustomButtonCard == null)
            {
                _frmCustomButtonCard = new frmCustomButtonCard();
                _frmCustomButtonCard.RecordOwner = this;
            }

            _frmCustomButtonCard.Navigator = this;
        }

        /// <summary>
        /// The column names here are the keys that LayOutGrid matches to caption or hide grid
        /// columns.
        /// </summary>
        private const string SQL_QUERY = " ID, Number, Caption, Command, Description, Picture, Style, MaskColor, UseMask from CustomButtons A";

        private frmCustomButtonCard _frmCustomButtonCard;

        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
            _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
            _toolBar.Tools["FltDel"].SharedProps.Visible = true;


        }

        protected override void InitForm()
        {
            rrQuery ListQuery = new rrQuery(SQL_QUERY);
            _listView.Query = ListQuery;

            _listView.SortColumn = "Caption";
            _listView.FilterColumn = "ID";
            // The row cap comes from a per-table session setting for CustomButtons, and WithLimit
            // turns the cap on.
            _listView.MaxRecords = GlobalRMS.DbRms.Session.TableMaxRecords("CustomButtons");
            _listView.WithLimit = true;
        }


        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            // Clicking a header requests an external sort on a single column, which goes with the
            // SortColumn set in InitForm.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            foreach (UltraGridColumn _col in e.Layout.Bands[0].Columns)
            {
                switch (_col.Key)
                {
                    case "Number":
                        _col.Header.Caption = APP.Resources.AppResource.SALESREP_COLUMN_NUMBER;
                        break;

                    case "Caption":
                        _col.Header.Caption = APP.Resources.AppResource.LBL_CAPTION;
                        break;

                    case "Command":
                        _col.Header.Caption = APP.Resources.AppResource.LBL_COMMAND;
                        break;

                    case "Description":
                        _col.Header.Caption = APP.Resources.AppResource.LBL_GENERAL_DESCRIPTION;
                        break;

                    // Every other column (ID, Picture, Style, MaskColor, UseMask) is hidden and
                    // also kept out of the column chooser.
                    default:
                        _col.Hidden = true;
                        _col.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }
           
            GridAutoResize(e.Layout);
        }

        protected override void FormUnloaded()
        {
            base.FormUnloaded();

            // The cached card is disposed and cleared, so a later InitCardForm builds a fresh one.
            if (_frmCustomButtonCard != null)
            {
                _frmCustomButtonCard.Dispose();
                _frmCustomButtonCard = null;
            }
        }


        protected override bool AddRow()
        {
            InitCardForm();

            bool result = false;
            // Id 0 is passed for a new record, and true is returned only when the card opens and
            // the dialog closes with OK.
            if (_frmCustomButtonCard.OpenRecord(MELDADEX.RMSPOP.Forms.Base.CardFormAction.Add, 0))
            {
                if (_frmCustomButtonCard.ShowDialog() == DialogResult.OK)
                {
                    result = true;
                }
            }

            return result;


        }

        protected override bool CopyRow(DataRow dr)
        {
            InitCardForm();
            if (_frmCustomButtonCard == null)
                _frmCustomButtonCard = new frmCustomButtonCard();

            // The table's key column is cast straight to int, so a non-int key throws here.
            int id = (int) dr[_listView.Table.Key];

            // ViewCopy is used in both lookup and normal mode, and the dialog result does not
            // change the return value.
            if (_frmCustomButtonCard.OpenRecord(_lookupMode ? MELDADEX.RMSPOP.Forms.Base.CardFormAction.ViewCopy : MELDADEX.RMSPOP.Forms.Base.CardFormAction.ViewCopy, id))
            {
                if (_frmCustomButtonCard.ShowDialog() == DialogResult.OK)
                {
                }
            }

            // prinutit navigator na aktualizaciu informacii -> VA-151 - Edit Button - Missing Data on Successful Edit 
            this.Open();
         
            // Copy reports success every time, even when the dialog is cancelled, after the list
            // has been reopened above.
            return true;
        }

        protected override bool EditRow(DataRow dr)
        {
            int id = (int) dr[_listView.Table.Key];
            InitCardForm();

            bool result = false;
            // In lookup mode the record opens in read-only View instead of Edit.
            if (_frmCustomButtonCard.OpenRecord(_lookupMode ? MELDADEX.RMSPOP.Forms.Base.CardFormAction.View : MELDADEX.RMSPOP.Forms.Base.CardFormAction.Edit, id))
            {
                if (_frmCustomButtonCard.ShowDialog() == DialogResult.OK)
                {
                    result = true;
                }
            }
            return result;
        }

        protected override bool DelRow(DataRow dr)
        {
            int id = (int) dr[_listView.Table.Key];
            InitCardForm();

            bool result = false;
            // Delete shows no dialog; if the record can't be loaded, nothing is deleted and false
            // is returned.
            if(_frmCustomButtonCard.CBO.Load(id))
            {
                result = _frmCustomButtonCard.CBO.Delete(id);
            }

            return result;
        }

        #region INIT
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 261);
            this.Name = "frmCustomButtonList";
            this.Text = "frmCustomButtonList";
            this.ResumeLayout(false);
        }
        #endregion INIT

    }
}

/*
 * Serves as a base list worksheet: a read-only grid with a search box above it and a ribbon whose
 * clicks go through ToolbarClicked to AddRowBase, EditRowBase or DelRowBase, which call virtual
 * hooks that derived forms override. All data access goes through the shared _listMng, a
 * CurrencyManager over a DataView. It must be assigned before Initialize runs InitForm, otherwise
 * the toolbar state update and status notifications return without doing anything. After each data
 * change the form refreshes toolbar enablement with UpdateEditStatus and raises StatusChanged
 * through NotifyStatus.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Common;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Forms.Common;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.Forms.Base
{
    public partial class frmBaseWksh : Forms.FrmBase, IMDIChild, IParentForm
    {

        public frmBaseWksh()
        {
            InitializeComponent();

            //To prevent Focus rectangle border drawing
            ultraGrid.DrawFilter = new NoFocusRectDrawFilter(); ;


            // ExternalSortSingle leaves row ordering to code: when the header sort changes,
            // ultraGrid_AfterSortChange applies the order through GridHelper.ApplySort on
            // _listMng.
            ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.ExternalSortSingle;
            ultraGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;

            ultraGrid.DisplayLayout.Override.SelectTypeCol = SelectType.None;

            // Extended selection lets several rows be selected, and DelRowBase deletes every
            // selected row.
            ultraGrid.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;

            ultraGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;

        }

        #region Object variables

        /// <summary>
        /// Is true from the first search keystroke until the search box is emptied again; while it
        /// is true, UpdateSearchText leaves the typed text in place.
        /// </summary>
        private bool _searchMode;

        public event StatusChangeEventHandler StatusChanged;

        /// <summary>
        /// Nothing in this class assigns it, so it stays null until a derived form sets it. While
        /// it is null, AddRowBase, UpdateEditStatus and NotifyStatus return early.
        /// </summary>
        protected CurrencyManager _listMng = null;

        protected DateTime _lastStamp = System.DateTime.Now;

        #endregion

        #region IMDIChild Members

        public bool Initialize()
        {

            // Returns false after reporting the error if InitForm or an override throws.
            bool iniResult = false;

            try
            {
                InitForm();
                iniResult = true;

            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }

            return iniResult;

        }

        /// <summary>
        /// Synchronize the selected record with Data record ID 
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="mode"></param>
        public void SynchRecord(int ID, int mode)
        {
        }

        protected Infragistics.Win.UltraWinGrid.UltraGrid _listGrid { get { return this.ultraGrid; } }

        protected Infragistics.Win.UltraWinToolbars.UltraToolbarsManager _toolBar { get { return this.ultraTB; } }


        /// <summary>
        /// Form level activation event handler
        /// </summary>
        protected virtual void FormActivated()
        {
        }

        private void frmReqWksh_Activated(object sender, EventArgs e)
        {

            try
            {
                //Focus logic
                if (txtSearch.Enabled && !ultraGrid.Focused)
                {
                    txtSearch.Select();
                }
                else
                {
                    ultraGrid.Focus();
                }

                FormActivated();
            }
            catch { }

        }

        #endregion

        #region Grids and Search Handlers

        private void txtSearch_ValueChanged(object sender, EventArgs e)
        {

            try
            {
                _searchMode = true;
                // For example, typing "ab" looks up the first matching row index through _listMng
                // and activates it. A result below 0 means no match, and the current row is left
                // as it is.
                int rowNo = GridHelper.FindText(ultraGrid, _listMng, txtSearch.Text);
                if (rowNo >= 0) GridHelper.ActivateGridRow(ultraGrid, rowNo, true);
            }
            catch
            {
            }
            finally
            {
                // Search mode ends only when the text becomes empty, whether or not the lookup
                // threw.
                if (txtSearch.Text == string.Empty)
                {
                    _searchMode = false;
                }
            }
        }

        private void UpdateSearchText()
        {

            // Clears the search text only when the row change did not come from a search, so a
            // match found while typing does not erase what was typed.
            if (!_searchMode)
            {
                if (txtSearch.Text != string.Empty) txtSearch.Text = string.Empty;
            }
        }

        private void ultraGrid_AfterSortChange(object sender, BandEventArgs e)
        {
            try
            {
                GridHelper.ApplySort(ultraGrid, _listMng);
                UpdateSearchText();
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        void ultraGrid_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                // Hit-tests the current mouse position, so a double click that lands outside a row
                // fires no RowDoubleClicked.
                Point point = ultraGrid.PointToClient(Control.MousePosition);
                Infragistics.Win.UIElement elementUnMousePointer =
                    ultraGrid.DisplayLayout.UIElement.ElementFromPoint(point);
                if (!(elementUnMousePointer == null))
                {
                    UltraGridRow rw = (UltraGridRow)elementUnMousePointer.GetContext(typeof(UltraGridRow));
                    if (!(rw == null)) RowDoubleClicked();

                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        private void ultraGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                LayOutGrid(e);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        private void ultraGrid_AfterRowActivate(object sender, EventArgs e)
        {
            try
            {
                RowActivated(false);
            }
            catch
            {
            }
        }

        #endregion

        #region Tools and Buttons Click Handlers

        private void ultraTB_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            try
            {
                ToolbarClicked(e);
            }
            catch (CancellException)
            {
            }
            catch (ValidationException exVal)
            {
                GlobalRMS.HandleValidation(exVal.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        private void AddRowBase()
        {

            if ((_listMng == null)) return;

            // Captured before AddRow, because the first row added to an empty list must re-enable
            // Edit, Delete and Commit.
            bool wasEmpty = (_listMng.Count == 0);
            int id = AddRow();

            // An id of 0 means no row was added, which is what the default AddRow returns. The new
            // row is then found by its id and made active.
            if (id != 0)
            {
                GridHelper.ActivateGridRow(this._listGrid, GridHelper.FindIndexByID(_listMng, id), false);
                if (wasEmpty) UpdateEditStatus();
                NotifyStatus(StatusChangeReason.GridRowCountChanged);
            }

        }

        private void EditRowBase()
        {
            if ((ultraGrid.ActiveRow == null)) return;
            // Rows not backed by a DataRowView are ignored.
            DataRowView dr = ultraGrid.ActiveRow.ListObject as DataRowView;
            if (dr != null) EditRow(dr.Row);
        }

        private void DelRowBase()
        {
            if ((ultraGrid.ActiveRow != null))
            {
                // Selecting the active row makes sure it is included in the delete even if the
                // user never selected it explicitly.
                ultraGrid.ActiveRow.Selected = true;
            }

            if (ultraGrid.Selected.Rows.Count == 0) return;
            if (DialogResult.No == MessageBox.Show(GlobalRMS.DbRms.Session.TextRms["MSG_ASK_DEL"], AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)) return;

            // The DataRows are copied out first so that the loop below does not walk Selected.Rows
            // while deletes change the bound list.
            System.Collections.ArrayList list = new System.Collections.ArrayList();

            foreach (UltraGridRow row in ultraGrid.Selected.Rows)
            {
                DataRowView dr = row.ListObject as DataRowView;
                if (dr != null) list.Add(dr.Row);
            }

            // A row is marked deleted only when DelRow returns true. The default returns false, so
            // nothing is removed unless a derived form overrides it.
            foreach (DataRow r in list)
                if (r != null)
                    if (DelRow(r))
                        r.Delete();

            RowActivated(false);
            // Once the grid is empty, Edit, Delete and Commit are disabled again.
            if (ultraGrid.Rows.Count == 0) UpdateEditStatus();
            NotifyStatus(StatusChangeReason.GridRowCountChanged);
        }

        #endregion

        #region Data Operations

        protected void InitGridSort(string column)
        {
            GridHelper.InitSort(this.ultraGrid, column);
        }

        #endregion

        #region Data Change Notification Handlers

        /// <summary>
        /// Handles the Data Manager.Position changed events.
        /// </summary>
        /// <param name="sender">Manager</param>
        /// <param name="e">EventArgs</param>
        protected void CM_PositionChanged(object sender, EventArgs e)
        {
            // Clears the search text unless the position change came from a search, then calls the
            // PositionChanged hook. Exceptions are swallowed.
            try
            {
                this.UpdateSearchText();
                this.PositionChanged();
            }
            catch { }
        }

        protected void UpdateEditStatus()
        {
            if ((_listMng == null)) return;

            // Throws InvalidCastException if _listMng is bound to anything other than a DataView.
            DataView dv = (DataView)_listMng.List;

            // Each button combines the DataView permission with the row count. For example, with
            // AllowEdit true and 0 rows, Edit stays disabled, and Add also requires InsertAllowed.
            ultraTB.Tools["RecAdd"].SharedProps.Enabled = dv.AllowNew && InsertAllowed;
            ultraTB.Tools["RecEdit"].SharedProps.Enabled = dv.AllowEdit && _listMng.Count > 0;
            ultraTB.Tools["RecDel"].SharedProps.Enabled = dv.AllowDelete && _listMng.Count > 0;
            ultraTB.Tools["COMMIT"].SharedProps.Enabled = _listMng.Count > 0;

        }

        #endregion

        #region Form UI Events Notifiers

        protected void RowActivated(bool blank)
        {
            DataRowView dr = null;
            // Passing blank = true reports a null row even when the grid has an active row.
            if ((!blank) && (ultraGrid.ActiveRow != null)) dr = ultraGrid.ActiveRow.ListObject as DataRowView;
            ActiveRowChanged(dr);
        }

        #endregion


        #region For overiding

        /// <summary>
        /// Called once from Initialize. It reports the current row, sets toolbar enablement and
        /// raises RecordListLoaded.
        /// </summary>
        protected virtual void InitForm()
        {
            RowActivated(false);
            UpdateEditStatus();
            NotifyStatus(StatusChangeReason.RecordListLoaded);
        }

        /// <summary>
        /// Layout UltraWinGrid and filtering method comparators for RowFilterEvaluate
        /// </summary>
        /// <param name="e"></param>
        protected virtual void LayOutGrid(InitializeLayoutEventArgs e)
        {
        }

        /// <summary>
        /// Differs from InitForm by reporting no active row, since the previous row may no longer
        /// belong to the new data.
        /// </summary>
        protected virtual void DatasetChanged()
        {
            RowActivated(true);
            UpdateEditStatus();
            NotifyStatus(StatusChangeReason.RecordListLoaded);
        }

        protected virtual void PositionChanged()
        {
        }

        protected virtual void ActiveRowChanged(DataRowView row)
        {
        }

        protected virtual void NotifyStatus(StatusChangeReason reason)
        {

            // Returns without raising anything when there is no list manager or no subscriber.
            // Reasons other than the three handled below are ignored.
            if (_listMng == null) return;
            if (StatusChanged == null) return;

            switch (reason)
            {
                case StatusChangeReason.LogicalChange:
                    StatusChanged(this, new StatusChangeEventArgs(StatusChangeReason.LogicalChange));
                    break;
                case StatusChangeReason.RecordListLoaded:
                    StatusChanged(this, new StatusChangeEventArgs(StatusChangeReason.RecordListLoaded));
                    break;
                case StatusChangeReason.GridRowCountChanged:
                    StatusChanged(this, new StatusChangeEventArgs(StatusChangeReason.GridRowCountChanged));
                    break;
            }

        }

        /// <summary>
        /// Display strings
        /// </summary>
        public virtual string StatusText
        {
            get { return null; }
        }

        /// <summary>
        /// Read by UpdateEditStatus. An override that returns false keeps the Add button disabled.
        /// </summary>
        public virtual bool InsertAllowed { get { return true; } }

        /// <summary>
        /// Opens specific wizard form for adding new entry to grid row
        /// </summary>
        public virtual bool OpenWiz()
        {
            return false;
        }

        protected virtual void Commit()
        {
        }


        /// <summary>
        /// Returns the id of the added row, or 0 if nothing was added.
        /// </summary>
        protected virtual int AddRow()
        {
            return 0;
        }

        protected virtual bool EditRow(DataRow dr)
        {
            return false;
        }

        /// <summary>
        /// Returning true tells DelRowBase to call Delete on the row.
        /// </summary>
        protected virtual bool DelRow(DataRow dr)
        {
            return false;
        }

        protected virtual void RowDoubleClicked()
        {
        }


        protected virtual void ToolbarClicked(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {

            // Keys are matched exactly. Tools with a key not listed here, such as Refresh or the
            // grid export tools, do nothing unless a derived override handles them.
            switch (e.Tool.Key)
            {
                case "RecAdd":
                    AddRowBase();
                    break;
                case "RecEdit":
                    EditRowBase();
                    break;
                case "RecDel":
                    DelRowBase();
                    break;


                case "INIT":
                    OpenWiz();
                    break;


                case "COMMIT":
                case "Commit":
                    // UpdateData pushes any pending grid cell edit into the data source before
                    // Commit runs.
                    ultraGrid.UpdateData();
                    Commit();
                    break;

                case "FileExit":
                    // Ends the whole application, not just this form.
                    Application.Exit();
                    break;

            }

        }

        #endregion

        #region IParentForm Members

        public virtual void ActivateChild()
        {
            // Re-raises RecordListLoaded so listeners refresh their status for this form.
            NotifyStatus(StatusChangeReason.RecordListLoaded);
        }

        public virtual void FormMessageReceived(object sender, FormMessageEventArgs e)
        {
        }

        /// <summary>
        /// Send Message to the parent form
        /// </summary>
        /// <param name="e"></param>
        public void SendFormMessage(FormMessageEventArgs e)
        {
            frmBaseMDI mdiParent = this.MdiParent as frmBaseMDI;
            // The message is dropped when the MDI parent is missing or is not a frmBaseMDI.
            if (mdiParent != null) mdiParent.SendFormMessage(this, e);
        }

        #endregion

    }
}

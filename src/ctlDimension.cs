/*
 * Provides a WinForms control for editing one dimension: a description typed into a text editor
 * that has delete, lookup and save buttons, above a grid of Attribute/Code rows bound to a
 * DataTable. SetDetails loads a borDimension into the text box and grid. It carries
 * MatrixDisplayOrderID over from the previously loaded dimension by matching Key. GetDetails
 * builds a new borDimension back from the text and the grid rows. Grid inserts and updates set a
 * changed flag and raise DimensionAdded, and the delete button clears the control and raises
 * DimensionDeleted. ValidateDimension and IsSetAndValid let the host check the control's state,
 * and the save button asks for a set name, checks it for duplicates, then saves.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Resources;
using MELDADEX.SR.Rules;
using RetailHero.POS.Core;

namespace MELDADEX.RMSPOP.Forms {
    public class ctlDimension : UserControl
    {
        /// <summary>
        /// The three buttons are told apart by Key in txtDimension_EditorButtonClick, which uses
        /// Contains on "delete", "lookup" and "save".
        /// </summary>
        public EditorButton btnDelete = new EditorButton("delete");
        public EditorButton btnLookup = new EditorButton("lookup");
        public EditorButton btnSave = new EditorButton("save");
        /// <summary>
        /// The dimension slot set by the host through DimensionCount; GetDetails copies it into the
        /// borDimension it builds.
        /// </summary>
        private enumDimensionCount _DimensionCount;
        private DataTable dtAttributes;
        /// <summary>
        /// Rebuilt by GetDetails and also replaced by IsDimensionNameDuplicated, so GetDetails must
        /// run after the duplicate check and before Save.
        /// </summary>
        private borDimension _borDimension;
        private Dimension _dimension;
        /// <summary>
        /// Stays empty until the set-name dialog returns, so GetDetails called by the host sends an
        /// empty DimensionName.
        /// </summary>
        private String _SetName = "";
        /// <summary>
        /// The borDimension most recently passed to SetDetails; the next SetDetails copies
        /// MatrixDisplayOrderID values from it.
        /// </summary>
        private borDimension _bordim;
        private bool _blnDimensionChanged = false;
        private System.ComponentModel.IContainer components = null;
        private SplitContainer splitContainer1;
        private ImageList imageList1;
        private UltraGrid grdDimension;
        public UltraTextEditor txtDimension;
        public delegate void DimensionDeletedHandler();
        public event DimensionDeletedHandler DimensionDeleted;
        public delegate void DimensionAddedHandler();
        public event DimensionAddedHandler DimensionAdded;
        /// <summary>
        /// The grid handlers are attached after InitializeComponent because grdDimension is only
        /// created there.
        /// </summary>
        public ctlDimension()
        {
            _bordim = null;
            InitializeComponent();
            this.grdDimension.InitializeLayout += new InitializeLayoutEventHandler(this.GrdDimension_InitializeLayout1);
            this.grdDimension.AfterRowUpdate += new RowEventHandler(this.GrdDimension_AfterRowUpdate);
            this.grdDimension.AfterRowInsert += new RowEventHandler(this.GrdDimension_AfterRowInsert);
            this.grdDimension.BeforeCellDeactivate += GrdDimension_BeforeCellDeactivate;
            this.grdDimension.BeforeRowUpdate += new CancelableRowEventHandler(GrdDimension_BeforeRowUpdate);
            this.grdDimension.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(GrdDimension_BeforeRowsDeleted);
        }

        private void GrdDimension_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Turns off the grid's own confirmation prompt, so selected rows are deleted without
            // asking.
            e.DisplayPromptMsg = false;
        }

        private void GrdDimension_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
            if (e.Row.IsAddRow)
            {
                // Only the add row is checked. Convert.ToString turns DBNull into an empty string,
                // so a missing value and a blank one both cancel the commit. For example,
                // Attribute "Red" with Code " " trims to empty and is rejected.
                e.Cancel = string.IsNullOrEmpty(Convert.ToString(e.Row.Cells["Attribute"].Value).Trim()) || string.IsNullOrEmpty(Convert.ToString(e.Row.Cells["Code"].Value).Trim()) ? true : false;
            }
        }

        public UltraGrid Grid
        {
            get { return grdDimension; }
        }
        private void GrdDimension_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {

            // Leaving edit mode first commits the typed text, so the DBNull check below sees the
            // value the user entered.
            this.grdDimension.PerformAction(UltraGridAction.ExitEditMode);
            if (this.grdDimension.ActiveCell.Row.Index == this.grdDimension.Rows.Count) return;
            // The template add row is left alone here, because BeforeRowUpdate checks its values
            // when it commits.
            if (this.grdDimension.ActiveRow.IsTemplateAddRow) return;
            if (this.grdDimension.ActiveCell.Value == System.DBNull.Value)
            {
                GlobalRMS.HandleValidation(AppResource.VAL_CELL_CANNOT_BLANK);
                e.Cancel = true;
            }
        }
        private void GrdDimension_AfterRowInsert(object sender, RowEventArgs e)
        {
            this.grdDimension.PerformAction(UltraGridAction.ExitEditMode);
            _blnDimensionChanged = true;
            // New rows get 0 for MatrixDisplayOrderID and ID, so the Convert.ToInt32 calls in
            // AddAttributesToDimension never get DBNull, which would throw.
            e.Row.Cells["MatrixDisplayOrderID"].Value = 0;
            e.Row.Cells["ID"].Value = 0;
            // Inserts and updates both raise DimensionAdded, so the host hears about any grid
            // change through this one event.
            if (DimensionAdded != null) DimensionAdded();
        }

        private void GrdDimension_AfterRowUpdate(object sender, RowEventArgs e)
        {
            this.grdDimension.PerformAction(UltraGridAction.ExitEditMode);
            _blnDimensionChanged = true;
            if (DimensionAdded != null) DimensionAdded();
        }

        private void GrdDimension_InitializeLayout1(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            e.Layout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            // Replaces the OutlookGroupBy view and the hidden row selectors set in
            // InitializeComponent.
            this.grdDimension.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.Vertical;
        }
        /// <summary>
        /// The list dialog is shown only when both Initialize and Open return true. The chosen
        /// dimension comes back through _fDimist_DimensionSelected.
        /// </summary>
        public void OpenDimensionSet()
        {
            frmDimensionSetList frmDimist = new frmDimensionSetList();
            frmDimist.DimensionSelected += new frmDimensionSetList.DimensionSelectedHandler(_fDimist_DimensionSelected);
            if (frmDimist.Initialize(GlobalRMS.TableSchema["DimensionList"], true))
                if (frmDimist.Open())
                    frmDimist.ShowDialog();
        }
        /// <summary>
        /// Creates new objects on each call, so repeated calls never add attributes twice.
        /// Description is the trimmed text, and DimensionName comes from _SetName.
        /// </summary>
        public borDimension GetDetails()
        {
            _dimension = new Dimension();
            _borDimension = new borDimension();
            _borDimension.Description = this.txtDimension.Text.Trim();
            _borDimension.DimensionCount = _DimensionCount;
            _borDimension.DimensionName = _SetName;
            AddAttributesToDimension();
            return _borDimension;
        }
        private void AddAttributesToDimension()
        {
            DimensionAttribute dimAttr;
            for (int i = 0; i <= this.grdDimension.Rows.Count - 1; i++)
            {
                dimAttr = new DimensionAttribute();
                UltraGridRow _dr = grdDimension.Rows[i];
                dimAttr.Attribute = Convert.ToString(_dr.Cells["Attribute"].Value);
                dimAttr.Code = Convert.ToString(_dr.Cells["Code"].Value);                
                dimAttr.MatrixDisplayOrderID = Convert.ToInt32(_dr.Cells["MatrixDisplayOrderID"].Value);
                // DisplayOrder is the 1-based position in the grid's row order, so row index 0
                // becomes 1 and index 2 becomes 3.
                dimAttr.DisplayOrder = Convert.ToInt32(_dr.Index + 1);
                dimAttr.ID = Convert.ToInt32(_dr.Cells["ID"].Value);
                _borDimension.DimensionAttributes.Add(dimAttr);
            }
        }

        /// <summary>
        /// The dialog is modal, and saving happens in frmName_OkClicked when the dialog raises
        /// OkClicked.
        /// </summary>
        private void EnterDimensionSetName()
        {
            frmDimensionSetName frmName = new frmDimensionSetName();
            frmName.OkClicked += new frmDimensionSetName.OkClikedHandler(frmName_OkClicked);
            frmName.ShowDialog();
        }
        public string DimensionName
        {
            get
            {
                return this.txtDimension.Text.Trim();
            }
        }
        private void frmName_OkClicked(string setName)
        {
            _SetName = setName;
            // A duplicate name or description stops the save; the message is shown inside
            // IsDimensionNameDuplicated.
            if (!IsDimensionNameDuplicated())
            {
                GetDetails();
                _dimension.Save(_borDimension);
            }
        }

        /// <summary>
        /// Only the first row returned is compared. A match on set name is reported before a match
        /// on description, and an empty result means there is no duplicate.
        /// </summary>
        private bool IsDimensionNameDuplicated()
        {
            _borDimension = new borDimension();
            DataSet ds = _borDimension.CheckDuplicateDimensionName2(_SetName, DimensionName);
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (Convert.ToString(ds.Tables[0].Rows[0]["DimensionName"]) == _SetName)
                {
                    MessageBox.Show(string.Format(AppResource.ITEMPROFILE_CHECKTITLE, _SetName), AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK);
                    return true;
                }
                if (Convert.ToString(ds.Tables[0].Rows[0]["Description"]) == DimensionName)
                {
                    MessageBox.Show(string.Format(AppResource.ITEMPROFILE_CHECKTITLE, DimensionName), AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK);
                    return true;
                }

            }
            return false;
        }
        private void _fDimist_DimensionSelected(borDimension borDimension)
        {
            // Deleted is reset to 0 before loading, so the chosen dimension is treated as active.
            borDimension.Deleted = 0;
            SetDetails(borDimension);

            if (DimensionAdded != null) DimensionAdded();
        }
        public void SetDetails(borDimension borDimension)
        {
            if ((_bordim) != null)
            {
                // For each new attribute whose Key matches one in the previous dimension, the old
                // MatrixDisplayOrderID is kept. For example, a previous Key K with value 3 gives
                // the new K the value 3. Nothing is copied on the first load, when _bordim is
                // null.
                foreach (DimensionAttribute dA1 in borDimension.DimensionAttributes)
                {
                    foreach (DimensionAttribute dA2 in _bordim.DimensionAttributes)
                    {
                        if (dA1.Key == dA2.Key)
                        {
                            dA1.MatrixDisplayOrderID = dA2.MatrixDisplayOrderID;
                        }
                    }
                }
            }
            this.txtDimension.Text = Convert.ToString(borDimension.Description);
            // Cleared after the Text assignment so that loading is not counted as a user change.
            _blnDimensionChanged = false;
            this.grdDimension.DataBindings.Clear();
            // The schema must be created before FillDataTable, and the new table replaces the
            // earlier binding.
            borDimension.CreateAttributeTableSchema();
            dtAttributes = borDimension.FillDataTable();
            this.grdDimension.DataSource = dtAttributes;
            this.grdDimension.Refresh();
            // Formatting runs after binding because the band's columns exist only once the
            // DataSource is set.
            FormatGrid();
            _bordim = borDimension;
        }
        private void FormatGrid()
        {
            // Only band 0 is formatted: internal columns are hidden, and Attribute and Code get
            // captions from resources.
            foreach (UltraGridColumn _ugCol in grdDimension.DisplayLayout.Bands[0].Columns)
            {
                switch (_ugCol.Key)
                {
                    case "MatrixDisplayOrderID":
                    case "ID":
                    case "DisplayOrder":
                    case "DimensionID":
                    case "Key":
                    case "Deleted":
                    case "ItemClassID":
                    case "Inactive":
                        _ugCol.Hidden = true;
                        break;
                    case "HQID":
                        _ugCol.Hidden = true;
                        break;
                    case "Attribute":
                        _ugCol.Header.Caption = AppResource.CONCAT_COL_ATTR;
                        break;
                    case "Code":
                        _ugCol.Header.Caption = AppResource.CONCAT_COL_CODES;
                        break;
                }
            }
            EnableGridEdit();
        }

        public enumDimensionCount DimensionCount
        {
            get
            {
                return _DimensionCount;
            }
            set
            {
                _DimensionCount = value;
            }
        }
        private void txtDimension_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key.Contains("lookup"))
                OpenDimensionSet();
            else if (e.Button.Key.Contains("delete"))
            {
                // Loading an empty borDimension clears the text and grid, and it also becomes
                // _bordim for the next load.
                borDimension _dimension = new borDimension();
                SetDetails(_dimension);
                if (DimensionDeleted != null) DimensionDeleted();
            }
            else if (e.Button.Key.Contains("save"))
                EnterDimensionSetName();
        }
        /// <summary>
        /// Adding rows is turned off only when both the text and the grid are empty. Text with no
        /// rows, or rows with no text, still shows the fixed add row on top.
        /// </summary>
        private void EnableGridEdit()
        {
            if (this.txtDimension.Text.Trim().Length == 0)
            {
                if (this.grdDimension.Rows.Count == 0)
                    this.grdDimension.DisplayLayout.Bands[0].Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
                else
                    this.grdDimension.DisplayLayout.Bands[0].Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            }
            else
                this.grdDimension.DisplayLayout.Bands[0].Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
        }
        private void txtDimension_TextChanged(object sender, EventArgs e)
        {
            EnableGridEdit();
        }
        /// <summary>
        /// True only when the trimmed text is not empty and the grid has at least one row.
        /// </summary>
        private bool IsValidDimension
        {
            get
            {
                if (this.txtDimension.Text.Trim().Length == 0)
                    return false;
                if (!(this.grdDimension.Rows.Count > 0))
                    return false;
                return true;
            }
        }
        /// <summary>
        /// Rows with an empty Attribute are skipped. The first row with an Attribute but no Code
        /// shows a message and returns false.
        /// </summary>
        public bool CheckCodeEmpty()
        {
            for (int i = 0; i <= this.grdDimension.Rows.Count - 1; i++)
            {
                UltraGridRow _dr = grdDimension.Rows[i];
                if (!string.IsNullOrEmpty(_dr.Cells["Attribute"].Value.ToString()))
                    if (string.IsNullOrEmpty(Convert.ToString(_dr.Cells["Code"].Value.ToString())))
                    {
                        MessageBox.Show(AppResource.VAL_CELL_CANNOT_BLANK, AppResource.STORE_OPR_MANAGER);
                        return false;
                    }
            }
            return true;
        }
        /// <summary>
        /// Text without rows and rows without text each fail with a message that includes the
        /// numeric slot. When both are empty the check passes, except for DimensionOne, which must
        /// be filled. When both are set, codes are checked.
        /// </summary>
        public bool ValidateDimension(enumDimensionCount dimCount)
        {
            if (!IsValidDimension)
            {
                if (this.txtDimension.Text.Trim().Length > 0 && this.grdDimension.Rows.Count == 0)
                {
                    GlobalRMS.HandleValidation(AppResource.LBL_DIMENSION + Convert.ToString(Convert.ToInt32(dimCount)) + AppResource.VAL_SHOULD_HAVE_ONE_ATTR_CODE);
                    return false;
                }
                else if (this.grdDimension.Rows.Count > 0 && this.txtDimension.Text.Trim().Length == 0)
                {
                    GlobalRMS.HandleValidation(AppResource.LBL_DIMENSION + Convert.ToString(Convert.ToInt32(dimCount)) + AppResource.VAL_DESC_NOT_BLANK);
                    return false;
                }
                else
                {
                    if (dimCount != enumDimensionCount.DimensionOne)
                    {
                        if (this.grdDimension.Rows.Count == 0 && this.txtDimension.Text.Trim().Length == 0)
                            return true;
                    }
                    else
                    {
                        GlobalRMS.HandleValidation(AppResource.VAL_ATLEAST_FIRST_DIM);
                        return false;
                    }
                }
            }
            else
            {
                if (this.grdDimension.Rows.Count > 0)
                {
                    if (!CheckCodeEmpty())
                        return false;
                }
            }
            return true;
        }
        /// <summary>
        /// No message is shown except the one from CheckCodeEmpty. Whenever IsValidDimension is
        /// false, the inner condition holds and the method returns false.
        /// </summary>
        public bool IsSetAndValid(enumDimensionCount dimCount)
        {
            if (!IsValidDimension)
            {
                if (this.txtDimension.Text.Trim().Length == 0 || this.grdDimension.Rows.Count == 0)
                    return false;
            }
            else
            {
                if (this.grdDimension.Rows.Count > 0)
                {
                    // The first row must have both Attribute and Code before the per-row code
                    // check runs.
                    if (string.IsNullOrEmpty(this.grdDimension.Rows[0].Cells["Attribute"].Value.ToString()) || string.IsNullOrEmpty(Convert.ToString(this.grdDimension.Rows[0].Cells["Code"].Value.ToString())))
                        return false;
                    if (!CheckCodeEmpty())
                        return false;
                }
            }
            return true;

        }
        /// <summary>
        /// The host can read the flag and reset it after saving or loading.
        /// </summary>
        public bool DimensionChanged
        {
            get
            {
                return _blnDimensionChanged;
            }
            set
            {
                _blnDimensionChanged = value;
            }
        }
        private void txtDimension_ValueChanged(object sender, EventArgs e)
        {
            _blnDimensionChanged = true;
        }

        /// <summary>
        /// Disposes the designer container, which owns imageList1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a horizontal split: the text editor sits in a fixed top panel 30 pixels high, and
        /// the grid fills the bottom. The three buttons find their images by key in imageList1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearanceDelete = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceLookup = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceSave = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlDimension));
            Infragistics.Win.Appearance appearanceLayout = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceGroupByBox = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceBandLabel = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearancePrompt = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceActiveCell = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceActiveRow = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceCardArea = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceCell = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceGroupByRow = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceHeader = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceRow = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceTemplateAddRow = new Infragistics.Win.Appearance();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.txtDimension = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.grdDimension = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDimension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDimension)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.txtDimension);
            this.splitContainer1.Panel2.Controls.Add(this.grdDimension);
            this.splitContainer1.Size = new System.Drawing.Size(241, 158);
            this.splitContainer1.SplitterDistance = 30;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // txtDimension
            // 
            this.btnDelete.AccessibleName = "delete";
            appearanceDelete.Image = "Delete.BMP";
            this.btnDelete.Appearance = appearanceDelete;
            this.btnDelete.Key = "delete";
            this.btnLookup.AccessibleName = "lookup";
            appearanceLookup.Image = "lookup.ico";
            this.btnLookup.Appearance = appearanceLookup;
            this.btnLookup.Key = "lookup";
            this.btnSave.AccessibleName = "save";
            appearanceSave.Image = "save.ico";
            this.btnSave.Appearance = appearanceSave;
            this.btnSave.Key = "save";
            this.txtDimension.ButtonsRight.Add(this.btnDelete);
            this.txtDimension.ButtonsRight.Add(this.btnLookup);
            this.txtDimension.ButtonsRight.Add(this.btnSave);
            this.txtDimension.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDimension.ImageList = this.imageList1;
            this.txtDimension.Location = new System.Drawing.Point(0, 0);
            this.txtDimension.Name = "txtDimension";
            this.txtDimension.Size = new System.Drawing.Size(241, 21);
            this.txtDimension.TabIndex = 0;
            this.txtDimension.ValueChanged += new System.EventHandler(this.txtDimension_ValueChanged);
            this.txtDimension.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtDimension_EditorButtonClick);
            this.txtDimension.TextChanged += new System.EventHandler(this.txtDimension_TextChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Delete.BMP");
            this.imageList1.Images.SetKeyName(1, "lookup.ico");
            this.imageList1.Images.SetKeyName(2, "save.ico");
            // 
            // grdDimension
            // 
            appearanceLayout.BackColor = System.Drawing.SystemColors.Window;
            appearanceLayout.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdDimension.DisplayLayout.Appearance = appearanceLayout;
            this.grdDimension.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdDimension.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearanceGroupByBox.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearanceGroupByBox.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearanceGroupByBox.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearanceGroupByBox.BorderColor = System.Drawing.SystemColors.Window;
            this.grdDimension.DisplayLayout.GroupByBox.Appearance = appearanceGroupByBox;
            appearanceBandLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdDimension.DisplayLayout.GroupByBox.BandLabelAppearance = appearanceBandLabel;
            this.grdDimension.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearancePrompt.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearancePrompt.BackColor2 = System.Drawing.SystemColors.Control;
            appearancePrompt.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearancePrompt.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdDimension.DisplayLayout.GroupByBox.PromptAppearance = appearancePrompt;
            this.grdDimension.DisplayLayout.MaxColScrollRegions = 1;
            this.grdDimension.DisplayLayout.MaxRowScrollRegions = 1;
            appearanceActiveCell.BackColor = System.Drawing.SystemColors.Window;
            appearanceActiveCell.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdDimension.DisplayLayout.Override.ActiveCellAppearance = appearanceActiveCell;
            appearanceActiveRow.BackColor = System.Drawing.SystemColors.Highlight;
            appearanceActiveRow.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdDimension.DisplayLayout.Override.ActiveRowAppearance = appearanceActiveRow;
            this.grdDimension.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdDimension.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearanceCardArea.BackColor = System.Drawing.SystemColors.Window;
            this.grdDimension.DisplayLayout.Override.CardAreaAppearance = appearanceCardArea;
            appearanceCell.BorderColor = System.Drawing.Color.Silver;
            appearanceCell.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdDimension.DisplayLayout.Override.CellAppearance = appearanceCell;
            this.grdDimension.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdDimension.DisplayLayout.Override.CellPadding = 0;
            appearanceGroupByRow.BackColor = System.Drawing.SystemColors.Control;
            appearanceGroupByRow.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearanceGroupByRow.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearanceGroupByRow.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearanceGroupByRow.BorderColor = System.Drawing.SystemColors.Window;
            this.grdDimension.DisplayLayout.Override.GroupByRowAppearance = appearanceGroupByRow;
            appearanceHeader.TextHAlignAsString = "Left";
            this.grdDimension.DisplayLayout.Override.HeaderAppearance = appearanceHeader;
            this.grdDimension.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdDimension.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearanceRow.BackColor = System.Drawing.SystemColors.Window;
            appearanceRow.BorderColor = System.Drawing.Color.Silver;
            this.grdDimension.DisplayLayout.Override.RowAppearance = appearanceRow;
            this.grdDimension.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearanceTemplateAddRow.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdDimension.DisplayLayout.Override.TemplateAddRowAppearance = appearanceTemplateAddRow;
            this.grdDimension.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdDimension.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdDimension.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdDimension.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDimension.Location = new System.Drawing.Point(0, 0);
            this.grdDimension.Name = "grdDimension";
            this.grdDimension.Size = new System.Drawing.Size(241, 127);
            this.grdDimension.TabIndex = 0;
            this.grdDimension.Text = "ultraGrid1";
            // 
            // ctlDimension
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.splitContainer1);
            this.Name = "ctlDimension";
            this.Size = new System.Drawing.Size(241, 158);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtDimension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDimension)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Runs a card form that edits one dimension set: its set name, its dimension name and a grid of
 * attributes. Either InitRecord overload picks the record, from BO by ID or from a passed
 * borDimension, and InitRecordControl copies it into the text boxes and binds the grid to a
 * DataTable built from it. Rows removed with the Delete key are only remembered by Key and are
 * dropped from the record at save time. SaveRecord commits pending grid edits, checks the set
 * name, copies the controls and grid rows back into _borDimension, validates it and hands it to
 * BO.Save.
 */
using Infragistics.Win.UltraWinEditors;
using MELDADEX.RMSPOP.Forms.Base;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Common;
using System.ComponentModel;
using System.Collections.Generic;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using System.Linq;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmDimensionSet : frmBaseCard
    {    
        #region private fields
        /// <summary>
        /// Business object that initialises, loads and saves records; its Current record is shown
        /// whenever no edit object has been supplied.
        /// </summary>
        private Dimension BO;
        /// <summary>
        /// Set only after a successful save, to the saved record's ID, so RecordID and
        /// ParentRecordID both return 0 until then.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Record currently shown; ReadProperties writes the controls into it and SaveRecord passes
        /// it to BO.Save.
        /// </summary>
        private borDimension _borDimension;
        private borDimension _borDimensionEdit;
        private DataTable dtAttribute;
        /// <summary>
        /// Key values of grid rows removed with the Delete key, applied to DimensionAttributes by
        /// DeleteAttributes when the form is saved.
        /// </summary>
        private ArrayList _deletedAttributeKeys;
        #endregion private fields
        #region constructor
        public frmDimensionSet()
        {
            // InitializeComponent must run before AssignLabel, which writes to the labels it
            // creates.
            InitializeComponent();
            BO = new Dimension();
            _deletedAttributeKeys = new ArrayList();
            AssignLabel();
        }

        private void AssignLabel()
        {
            this.Text = AppResource.FRM_DIMENTION_SET;

            ultraLabel1.Text = AppResource.FRM_DIMENTION_SET + ":";
            ultraLabel2.Text = AppResource.LBL_DIMENSION + ":";
        }
        #endregion constructor
        #region public properties

        public override int ParentRecordID
        {
            get
            {
                return _RecordID;
            }
        }

        public override int RecordID
        {
            get
            {
                return _RecordID;
            }
        }
        public Dimension CBO
        {
            get
            {
                return BO;
            }
        }
        #endregion public properties
        #region protected functions
        protected override bool InitForm(bool readOnly)
        {
            // Read-only cards are kept off the taskbar, and the REFRESH tool is always hidden.
            base.InitForm(readOnly);
            this.ShowInTaskbar = !readOnly;


            _toolBar.Tools["REFRESH"].SharedProps.Visible = false;

            
            return true;
        }

        protected override bool InitRecord(CardFormAction action, int ID)
        {
            bool retVal;
            // Add with ID 0 starts a blank record; Add with a non-zero ID loads that record as a
            // template, which InitRecordControl turns into a copy; any other action loads the
            // record by ID.
            if (action == CardFormAction.Add)
            {
                if (ID == 0)
                {
                    retVal = BO.InitRec();
                }
                else
                {
                    retVal = BO.Load(ID);
                }

            }
            else
                retVal = BO.Load(ID);
            // On a failed init or load the method returns before base.InitRecord, so the toolbar
            // and controls are left untouched.
            if (!retVal) return false;
            base.InitRecord(action, ID);
            InitRecordControl();
            ultraTB.Ribbon.Tabs["HOME"].Groups["Save"].Visible = true;
            ultraTB.Tools["SAVE1"].SharedProps.Visible = true;
            ultraTB.Tools["SAVE1"].SharedProps.Enabled = true;
            
            return true;
        }
        
        protected override bool InitRecord(CardFormAction action, object obj)
        {
            // Only the Edit action with a non-null obj succeeds; Add or a null obj returns false.
            bool retVal = false;
            _borDimensionEdit = new borDimension();
            if (action == CardFormAction.Edit)
            {
                if (obj == null)
                {
                    retVal = false;
                }
                else
                {
                    _borDimensionEdit = (borDimension)obj;
                    retVal = true; 
                }
            }
            
            if (!retVal) return false;
            base.InitRecord(action, obj);
            // Unlike the ID overload, this path hides the ribbon's Save group.
            ultraTB.Ribbon.Tabs["HOME"].Groups["Save"].Visible = false;
            InitRecordControl();
            return true;
        }

        protected override void InitRecordControl()
        {
            // The edit object wins whenever it is non-null; it is null only until the object
            // overload of InitRecord has run.
            _borDimension = _borDimensionEdit ?? BO.Current;

            txtSet.Text = Convert.ToString(_borDimension.Description);
            txtDimension.Text = Convert.ToString(_borDimension.DimensionName);

            if (Action == CardFormAction.Add)
            {
                // In Add mode a loaded template gets ID 0 and an empty set name, so saving creates
                // a new record and the user must supply a new name while the dimension name and
                // attributes are kept.
                if(_borDimension.ID != 0)
                {
                    _borDimension.ID = 0;
                    txtSet.Text = "";
                }                
            }

            FillGrid();
        }    
        
        private void FillGrid()
        {
            // Bindings are cleared and the schema rebuilt before the table is filled, so each call
            // rebinds the grid from the current record alone.
            grdAttribute.DataBindings.Clear();

            _borDimension.CreateAttributeTableSchema();
            dtAttribute =  _borDimension.FillDataTable();           
            grdAttribute.DataSource = dtAttribute;
            grdAttribute.Refresh();
            
            FormatGrid();
        }

        /// <summary>
        /// Only the Attribute and Code columns stay visible with translated captions; the listed
        /// internal columns are hidden but stay in the table, since FillAttributes and the Delete
        /// handler read Key from every row.
        /// </summary>
        private void FormatGrid()
        {
            
            foreach (UltraGridColumn _Column in grdAttribute.DisplayLayout.Bands[0].Columns)
            {
                switch (_Column.Key)
                {
                    case "Attribute":
                        _Column.Header.Caption = AppResource.CONCAT_COL_ATTR;
                        break;
                    case "Code":
                        _Column.Header.Caption = AppResource.CONCAT_COL_CODES;
                        break;
                    
                    case "ID":
                    case "DisplayOrder":
                    case "DimensionID":
                    case "Key":
                    case "Deleted":
                    case "MatrixDisplayOrderID":
                    case "ItemClassID":
                    case "Inactive":
                    case "HQID":
                        
                        _Column.Hidden = true;
                        break;
                }
            }
        }

        protected override bool SaveRecord(int action)
        {
            bool isSaved = false;
            try
            {
                // Leaving edit mode first commits a cell still being typed into its row, so
                // FillAttributes reads the value on screen.
                grdAttribute.PerformAction(UltraGridAction.ExitEditMode);

                // An empty set name skips the duplicate check and is left to Validate.
                if (!string.IsNullOrEmpty(txtSet.Text))
                    if (!CheckForDuplication_CopyMode()) return false;

                var object_ = (borDimension)GetDetails();
                object_.ValidationResult = new CommonEvents.ValidatonResultHandler(borDimension_ValidationResult);
                
                // If validation fails, borDimension_ValidationResult reports it and moves focus,
                // and false is returned without saving.
                if (object_.Validate())
                {
                    BO.Save(object_);
                    _RecordID = object_.ID;
                    isSaved = true;
                }
            }
            catch (CancellException) {}
            catch (ValidationException _exp)
            {
                GlobalRMS.HandleError(_exp.Message);
            }
            
            return isSaved;
        }

        void borDimension_ValidationResult(RREventArgs e)
        {
            GlobalRMS.HandleValidation(e.CustomMessage);
            // Status 0 focuses the set name and 1 the dimension name; 3 and any other value leave
            // focus where it is.
            switch (e.CustomStatus)
            {
                case 0:
                    txtSet.Focus();
                    break;
                case 1:
                    txtDimension.Focus();
                   
                    break;
                case 3:
                    break;
            }
        }
     
        private object GetDetails()
        {
            ReadProperties();
            return _borDimension;
        }

        private bool CheckForDuplication_CopyMode()
        {
            // The lookup gets the trimmed name and BO.Current.ID; only the first returned row is
            // then compared, against the text exactly as typed.
            DataSet dscheck = _borDimension.CheckDuplicateDimensionName(txtSet.Value.ToString().Trim(), BO.Current.ID);
            if (dscheck.Tables[0].Rows.Count > 0)
            {
                if (Convert.ToString(dscheck.Tables[0].Rows[0]["Description"]) == txtSet.Value.ToString())
                {
                    MessageBox.Show(AppResource.MSG_DIMENSIONNAME_UNIQUE, AppResource.APP_PRODCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtSet.Focus();
                    return false;
                }
            }
            return true;
        }
        
        private void ReadProperties()
        {
            _borDimension.DimensionName = txtDimension.Text.Trim();
            _borDimension.Description = txtSet.Text.Trim();
            
            // Grid rows are merged in before the remembered deletions are applied, so a deleted
            // key is removed even if a matching attribute was just updated.
            FillAttributes();
            DeleteAttributes();

        }

        // deletes to be done at save time, for newly added records no deletion happens
        private void DeleteAttributes()
        {
            foreach(string code in _deletedAttributeKeys)
            {
                _borDimension.DimensionAttributes.Remove(code);
            }
        }

        private void FillAttributes()
        {
            DimensionAttribute _attr;
            bool bNew = false;
            // Attributes with ID 0 have not been saved yet; they are removed here and rebuilt from
            // the grid rows below, so nothing is added twice.
            var collection = from x in _borDimension.DimensionAttributes
                             where x.ID == 0
                             select new Tuple<int, string>(x.ID, x.Key);
            // The query is lazy, so it is turned into a list before items are removed from the
            // same collection it reads.
            List<Tuple<int, string>> IDs = collection.ToList();
            foreach (Tuple<int, string> _tup in IDs)
            {
                if (_tup.Item1 == 0)
                {
                    _borDimension.DimensionAttributes.Remove(_tup.Item2);
                }
            }

            for (int i = 0; i <= grdAttribute.Rows.Count - 1; i++)
            {
                UltraGridRow _row = grdAttribute.Rows[i];
                bNew = false;
               
                // A row whose Key matches a saved attribute updates it in place; otherwise a new
                // attribute is built.
                _attr = _borDimension.DimensionAttributes.Search(Convert.ToString(_row.Cells["Key"].Value));
                if (_attr == null)
                {
                    _attr = new DimensionAttribute();
                    bNew = true;
                }

                _attr.Attribute = Convert.ToString(_row.Cells["Attribute"].Value);
                _attr.Code = Convert.ToString(_row.Cells["Code"].Value);
                _attr.DimensionID = (_row.Cells["DimensionID"].Value == DBNull.Value ? 0 : Convert.ToInt32(_row.Cells["DimensionID"].Value));
                // Display order follows the grid position: the third row, index 2, gets 3.
                _attr.DisplayOrder = Convert.ToInt32(_row.Index + 1);
                
                // A new row with a blank Attribute (DBNull turns into an empty string) is not
                // added to the record.
                if (bNew && !string.IsNullOrEmpty(_row.Cells["Attribute"].Value.ToString()))
                    _borDimension.DimensionAttributes.Add(_attr);
            }
        }

        private void frmDimensionSet_Load(object sender, EventArgs e)
        {
            // Translates the form's texts through the current session when it loads.
            GlobalRMS.DbRms.Session.Translate.TranslateForm(this);
        }
        #endregion
        #region events
        private void grdAttribute_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Leaving a cell whose value is DBNull is cancelled, so focus stays there until a
            // value is entered.
            if (grdAttribute.ActiveCell.Value == DBNull.Value)
            {
                GlobalRMS.HandleValidation("Cell can not be blank.");
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
        }
        #endregion

        private void grdAttribute_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Delete key is handled, and nothing is removed unless the user confirms.
            if (e.KeyCode == Keys.Delete)
            {
                if (GlobalRMS.Confirm("The selected entry will be deleted.\r\n This operation can NOT be undone, do you wish to continue?", true))
                {
                    // The keys of the selected rows, or of the active row when none is selected (the
                    // row DeleteSelectedRows then removes), are read before the rows are removed,
                    // because they can no longer be read after deletion. The band has AllowDelete set to False, so this
                    // handler is the only delete path. Passing false skips the grid's own prompt
                    // after the confirmation above.
                    if (grdAttribute.Selected.Rows.Count > 0)
                        foreach (UltraGridRow _selRow in grdAttribute.Selected.Rows)
                            _deletedAttributeKeys.Add(Convert.ToString(_selRow.Cells["Key"].Value));
                    else if (grdAttribute.ActiveRow != null)
                        _deletedAttributeKeys.Add(Convert.ToString(grdAttribute.ActiveRow.Cells["Key"].Value));
                    grdAttribute.DeleteSelectedRows(false);
                }
            }
        }
     
    }
}

/*
 * Edits one mask profile record: its code, description and create mode, nine mask texts, default
 * tax and barcode, and up to three matrix dimensions. InitRecord loads or initialises BO, then
 * InitRecordControl fills the combos, takes BO.Current into _borMaskProfile and pushes its values
 * into the controls through SetDetails. SaveRecord calls GetDetails, which writes the control
 * values back into that same object, then validates and saves it and keeps the new ID. The create
 * mode is held in _type, and only the cmbMode and chkIsMatrix handlers write it. The mode combo
 * has no BoxMatrix entry, so Box with "Is Matrix" ticked stands for it.
 */
using System;

using System.Windows.Forms;
using System.Data;
using MELDADEX.RMSPOP.Common;
using MELDADEX.WF.Base;
using JCS;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmMaskProfile : frmBaseCard
    {
        private MaskProfile BO;
        /// <summary>
        /// Stays 0 until a save succeeds; both RecordID and ParentRecordID return it.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// GetDetails saves this value as CreateMode, so it holds whatever the mode combo and
        /// matrix checkbox handlers last set.
        /// </summary>
        private enumWizardItemType _type;
        /// <summary>
        /// The same object as BO.Current, filled by SetDetails and then overwritten in place by
        /// GetDetails, so GetDetails needs InitRecordControl to have run first.
        /// </summary>
        private borMaskProfile _borMaskProfile;
        const string FORM_CAPTION = "MaskProfile";

        /// <summary>
        /// InitializeComponent sets Name to "frmMaskProfile", so FormName must be built after it,
        /// giving the assembly name followed by ".frmMaskProfile".
        /// </summary>
        public frmMaskProfile()
        {
            InitializeComponent();
            BO = new MaskProfile();
            // set the form name - used to load permission
            FormName = GetType().Assembly.GetName().Name + "." + Name;
        }
        #region Declaration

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

        public MaskProfile CBO
        {
            get { return BO; }
        }

        #endregion
		
        /// <summary>
        /// Mode rows pair the numeric enum value with the enum's name as display text. The None row
        /// shows a single space.
        /// </summary>
        private void FillCombo()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ID");
            dt.Columns.Add(MELDADEX.APP.Resources.AppResource.LBL_GENERAL_DESCRIPTION);

            dt.Rows.Add(Convert.ToInt16(enumWizardItemType.None), " ");
            dt.Rows.Add(Convert.ToInt16(enumWizardItemType.AdvancedMatrix), Convert.ToString(enumWizardItemType.AdvancedMatrix));
            dt.Rows.Add(Convert.ToInt16(enumWizardItemType.SimpleMatrix), Convert.ToString(enumWizardItemType.SimpleMatrix));
            dt.Rows.Add(Convert.ToInt16(enumWizardItemType.Article), Convert.ToString(enumWizardItemType.Article));
            dt.Rows.Add(Convert.ToInt16(enumWizardItemType.Pack), Convert.ToString(enumWizardItemType.Pack));
            dt.Rows.Add(Convert.ToInt16(enumWizardItemType.Box), Convert.ToString(enumWizardItemType.Box));

            ComboHelper.FillCombo(cmbMode, dt, "Description");
            ComboHelper.FillCombo(cmbBarcode, PreviewData.BarcodeType, "Description", 0);
            ComboHelper.FillCombo(cmbTax, PreviewData.ItemTax(), "Description");
            // Resets the box before SetDetails runs, so a previously loaded BoxMatrix record does
            // not leave it ticked.
            chkIsMatrix.Checked = false;

        }

        #region Overrides
        protected override bool InitForm(bool readOnly)
        {
            try
            {
                base.InitForm(readOnly);

                UpdateFieldStatus(readOnly);
                // Only an editable card shows in the taskbar.
                this.ShowInTaskbar = !readOnly;

                // Save tools are first made visible and enabled, and are then disabled below when
                // the store is HQ-controlled.
                this._toolBar.Tools["SAVE1"].SharedProps.Visible = true;
                this._toolBar.Tools["SAVE2"].SharedProps.Visible = true;
                this._toolBar.Tools["SAVE3"].SharedProps.Visible = true;
                this._toolBar.Tools["SAVE1"].SharedProps.Enabled = true;
                this._toolBar.Tools["SAVE2"].SharedProps.Enabled = true;
                this._toolBar.Tools["SAVE3"].SharedProps.Enabled = true;

                // An HQ-controlled store also loses New, Refresh and Delete, which leaves the card
                // view-only in practice.
                if (GlobalRMS.DbRms.Session.Store.IsHQControlled)
                {
                    this._toolBar.Tools["SAVE1"].SharedProps.Enabled = false;
                    this._toolBar.Tools["SAVE2"].SharedProps.Enabled = false;
                    this._toolBar.Tools["SAVE3"].SharedProps.Enabled = false;
                    this._toolBar.Tools["NEW"].SharedProps.Enabled = false;
                    this._toolBar.Tools["REFRESH"].SharedProps.Enabled = false;
                    this._toolBar.Tools["Delete"].SharedProps.Enabled = false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Errors are reported and false is returned, not rethrown.
                GlobalRMS.HandleError(ex.Message);
                return false;
            }
        }

        protected override bool InitRecord(CardFormAction action, int ID)
        {
            try
            {
                bool retval = false;

                // only if adding - check if the object was initialised - not set ID = 0
                if (action == CardFormAction.Add)
                {
                    // Add with ID 0 starts a blank record. Add with a nonzero ID loads that record
                    // as a template; InitRecordControl later clears its ID so it is saved as a new
                    // record.
                    if (ID == 0)
                    {
                        retval = BO.InitRec();
                    }
                    else
                    {
                        retval = BO.Load(ID);
                    }
                }
                else
                    retval = BO.Load(ID);


                // A failed load returns before the base call and before the controls are touched.
                if (!retval)
                    return false;
                base.InitRecord(action, ID);
                InitRecordControl();
                return true;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Returns true only when validation passes and BO.Save completes. CancellException is
        /// swallowed and returns false, ValidationException is shown to the user, and any other
        /// exception type is not caught here.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            bool retval = false;
            try
            {
                borMaskProfile bor = GetDetails();
                // The handler is attached before Validate so that it can report each failure and
                // move focus.
                bor.ValidationResult = new MELDADEX.SR.Rules.CommonEvents.ValidatonResultHandler(borMaskProfile_ValidationResult);
                if (bor.Validate())
                {
                    BO.Save(bor);
                    //set this so that the form can return the new record

                    this._RecordID = bor.ID;

                    retval = true;
                }
            }
            catch (CancellException)
            {
            }
            catch (ValidationException e)
            {
                GlobalRMS.HandleValidation(e.Message);
            }
            return retval;
        }
        /// <summary>
        /// CustomStatus 0 moves focus to the code field and 1 to the mode combo. Any other status
        /// only shows the message.
        /// </summary>
        private void borMaskProfile_ValidationResult(RREventArgs e)
        {
            // Display the message
            GlobalRMS.HandleValidation(e.CustomMessage);
            
            switch (e.CustomStatus)
            {
                case 0:
                    txtCode.Focus();
                    break;
                case 1:
                    cmbMode.Focus();
                    break;
                default:
                    break;
            }
        }

        private borMaskProfile GetDetails()
        {
            // Code and description are trimmed, so a value of only spaces is saved as an empty
            // string.
            _borMaskProfile.Code                    = txtCode.Text.Trim();
            _borMaskProfile.Description             = txtDesc.Text.Trim();
            _borMaskProfile.CreateMode              = _type;

            _borMaskProfile.ItemLookupCodeMask      = ctlItemLookup.GetText;
            _borMaskProfile.DescriptionMask         = ctlDescription.GetText;
            _borMaskProfile.BinLocationMask         = ctlBinLocation.GetText;
            _borMaskProfile.ExtendedDescriptionMask = ctlExtDescription.GetText;
            _borMaskProfile.SubDescription1Mask     = ctlSubDesc1.GetText;
            _borMaskProfile.SubDescription2Mask     = ctlSubDesc2.GetText;
            _borMaskProfile.SubDescription3Mask     = ctlSubDesc3.GetText;
            _borMaskProfile.MatrixLookupCodeMask    = ctlMatrixLookup.GetText;
            _borMaskProfile.MatrixDescriptionMask   = ctlMatrixDesc.GetText;

            // Convert.ToInt32 of a null combo value gives 0, so no selected tax is saved as tax ID
            // 0.
            _borMaskProfile.ItemTaxID               = Convert.ToInt32(cmbTax.Value);
            _borMaskProfile.ItemBarcodeFormat       = Convert.ToInt16(cmbBarcode.Value);

            // All three dimensions are read whatever nupDim shows, so a hidden lookup still
            // supplies its DimensionID.
            _borMaskProfile.MatrixDimension1        = ctlDimensionLookup1.DimensionID;
            _borMaskProfile.MatrixDimension2        = ctlDimensionLookup2.DimensionID;
            _borMaskProfile.MatrixDimension3        = ctlDimensionLookup3.DimensionID;
            _borMaskProfile.IsDefault               = chkDefault.Checked;
            return _borMaskProfile;
        }

        protected override void InitRecordControl()
        {
            try
            {
                FillCombo();

                // The card always opens on the General tab.
                ultraTabControl1.Tabs["G"].Selected = true;

                _borMaskProfile = BO.Current;

                if (Action == CardFormAction.Add)
                {
                    if (_borMaskProfile.ID != 0)
                    {
                        // Clearing the ID makes a record loaded as a template in Add mode save as
                        // a new one.
                        _borMaskProfile.ID = 0;
                    }
                }

                SetDetails(_borMaskProfile);
            }
            catch (Exception ex)
            {
                // Errors are reported and not rethrown, so the card can stay open partly filled.
                GlobalRMS.HandleError(ex.Message);
            }
        }

        private void SetDetails(borMaskProfile borMaskProfile)
        {
            txtCode.Text = borMaskProfile.Code;
            txtDesc.Text = borMaskProfile.Description;

            // the combo has no entry for the matrix variant; show the base mode and tick "Is Matrix"
            if (borMaskProfile.CreateMode == enumWizardItemType.BoxMatrix)
            {
                // This changes CreateMode on the shared record object itself; GetDetails later
                // overwrites it with _type.
                borMaskProfile.CreateMode = enumWizardItemType.Box;
                cmbMode.SelectedIndex = ComboHelper.GetCmbIndex(cmbMode, Convert.ToInt32(borMaskProfile.CreateMode)); 
                // This must come after the combo is set. Selecting Box while the box is unticked
                // sets _type to Box and hides the group; ticking it then fires CheckedChanged,
                // which sets BoxMatrix and shows the group.
                chkIsMatrix.Checked = true;

            }
            else
                cmbMode.SelectedIndex = ComboHelper.GetCmbIndex(cmbMode, Convert.ToInt32(borMaskProfile.CreateMode));

            ctlItemLookup.SetText = borMaskProfile.ItemLookupCodeMask;
            ctlDescription.SetText = borMaskProfile.DescriptionMask;
            ctlExtDescription.SetText = borMaskProfile.ExtendedDescriptionMask;
            ctlBinLocation.SetText = borMaskProfile.BinLocationMask;
            ctlSubDesc1.SetText = borMaskProfile.SubDescription1Mask;
            ctlSubDesc2.SetText = borMaskProfile.SubDescription2Mask;
            ctlSubDesc3.SetText = borMaskProfile.SubDescription3Mask;
            ctlMatrixLookup.SetText = borMaskProfile.MatrixLookupCodeMask;
            ctlMatrixDesc.SetText = borMaskProfile.MatrixDescriptionMask;

            cmbTax.SelectedIndex = ComboHelper.GetCmbIndex(cmbTax, borMaskProfile.ItemTaxID);
            cmbBarcode.SelectedIndex = ComboHelper.GetCmbIndex(cmbBarcode, Convert.ToInt32(borMaskProfile.ItemBarcodeFormat));


            // Each lookup receives the stored dimension value and its display name.
            ctlDimensionLookup1.SetDetails(borMaskProfile.Dimension1, borMaskProfile.Dimension1Name);
            ctlDimensionLookup2.SetDetails(borMaskProfile.Dimension2, borMaskProfile.Dimension2Name);
            ctlDimensionLookup3.SetDetails(borMaskProfile.Dimension3, borMaskProfile.Dimension3Name);

            nupDim.Value = borMaskProfile.DimensionCount;
            // Called directly so the lookups match the count even if setting nupDim.Value fires no
            // change event.
            HideMatrixOptions(borMaskProfile.DimensionCount);
            chkDefault.Checked = borMaskProfile.IsDefault;

        }

        private void UpdateFieldStatus(bool disable)
        {
            // do nothing
          

        }
        #endregion

        #region Event Handlers

        private void frmMaskProfile_Load(object sender, EventArgs e)
        {
            GlobalRMS.DbRms.Session.Translate.TranslateForm(this);
        }
        private void cmbMode_SelectionChanged(object sender, EventArgs e)
        {
            // The combo value is the numeric enum value from FillCombo's ID column, cast back to
            // the enum.
            _type=(enumWizardItemType)Convert.ToInt16(cmbMode.Value);
            switch (_type)
            { 
                // SimpleMatrix shows the dimension group and leaves the Is Matrix box's visibility
                // as it was.
                case enumWizardItemType.SimpleMatrix:
                    grpMatrix.Visible = true;
                    break;

                case enumWizardItemType.Box:
                    // Box becomes BoxMatrix only while the box is ticked, and the group is shown
                    // only then.
                    if (chkIsMatrix.Checked)
                        _type = enumWizardItemType.BoxMatrix;
                    grpMatrix.Visible = chkIsMatrix.Checked;
                    chkIsMatrix.Visible = true;
                    break;
                default:
                    // Every other mode, None included, hides both the dimension group and the Is
                    // Matrix box.
                    grpMatrix.Visible = false;
                    chkIsMatrix.Visible = false;
                    break;
            } 
        }

        /// <summary>
        /// All three lookups are shown first, then those above the count are hidden. A count of 1
        /// leaves only the first lookup, 2 leaves the first two, and 3 or any other value leaves
        /// all three. nupDim limits the count to 1 to 3 and wraps around.
        /// </summary>
        private void HideMatrixOptions(Int16 dimension)
        {
            ctlDimensionLookup1.Visible = true;
            ctlDimensionLookup2.Visible = true;
            ctlDimensionLookup3.Visible = true;
            switch (dimension)
            {
                case 1:
                    ctlDimensionLookup2.Visible = false;
                    ctlDimensionLookup3.Visible = false;
                    break;
                case 2:
                    ctlDimensionLookup3.Visible = false;
                    break;
            }
        }

        private void nupDim_ValueChanged(object sender, EventArgs e)
        {
            HideMatrixOptions(Convert.ToInt16(nupDim.Value));
        }


        #endregion

        private void chkIsMatrix_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking the box always switches to BoxMatrix and shows the group, whatever mode is
            // selected.
            if (chkIsMatrix.Checked)
            {
                _type = enumWizardItemType.BoxMatrix;
                grpMatrix.Visible = true;
                    
            }
            else if (_type == enumWizardItemType.BoxMatrix)
            {
                _type = enumWizardItemType.Box;
                grpMatrix.Visible = false;
            }
        }
    }
}

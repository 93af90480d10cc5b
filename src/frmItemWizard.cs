/*
 * Runs a tabbed Windows Forms wizard that gathers item attributes into an ItemBatch business
 * object and, for automatic or matrix creation, generates the items, previews them and saves the
 * result. Navigation is driven only by cmdNext and cmdBack. Each click reads the active tab's key
 * and moves to another page by key (WELCOME, OPTTYPE, LOOKUPMASK, FINISH), validating on the way.
 * BO and its current record _borItemBatch are created once in the constructor and shared by every
 * step, while _wizardType is re-read from the type combo on every Next click. Derived wizards plug
 * in through the virtual hooks for optical validation, the grouping page and finishing types other
 * than automatic and matrix creation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Base class for the item wizards; manages the common wizard operations
    /// </summary>
    public partial class frmItemWizard : Form
    {
        #region " Constants and Values "

        protected const string welcomeTitle1 = "Welcome to item  wizard";
        protected const string welcomeTitle2 =
            "this wizard will help you to create the all type of RMS items. ";
        protected const string Page1TitleOptTypeSelection = "Define create mode of the item.";
        protected const string page1SubTitle =
            "Specify item type to be created and fill the attributes if mode is one of the optical type(Lens,Contact Lens,Frame)";
        protected const string page2TitleAttributes = "Specify item attributes.";
        protected const string page2SubTitle = "";
        protected const string page3TitleOptGrouping = "Specify the optical grouping";
        protected const string page3SubTitle = "";
        protected const string page5TitleFinish = "Finished";
        protected const string page5SubTitleFinish = "Completed the various steps to create optical items" +
                                                     " using optical matrix.";

        #endregion

        #region " Private Variables "

        /// <summary>
        /// Business object created in the constructor; its InitRec must run before its Current
        /// record is taken into _borItemBatch.
        /// </summary>
        private ItemBatch BO;
        /// <summary>
        /// The batch record every step edits: suppliers are cleared from it, matrix components are
        /// added to it, and it is passed to the preview and save calls.
        /// </summary>
        private borItemBatch _borItemBatch;
        System.Collections.Hashtable hsDetail;
        /// <summary>
        /// Reset from cmbWizardItemType on every Next click, then possibly promoted to
        /// FrameMatrixItemsCreation, so it always reflects the selection at the last Next press.
        /// </summary>
        public enumWizardItemType _wizardType;
        private UserField _UserField;
        private Supplier sup;
        private string _deptCode = "";
        private string _catCode = "";
        private string _supCode = "";

        /// <summary>
        /// Read-only access to the wizard's business object. The instance is fixed at construction,
        /// so callers always see the same batch.
        /// </summary>
        public ItemBatch CBO
        {
            get { return BO; }
        }

        #endregion

        #region " Controls "

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSuppCost;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMPQ;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private System.Windows.Forms.SplitContainer spcOptAttrib2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtWeight;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbItemType;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSupplier;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSuppPartNo;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPriceC;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPriceB;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPriceA;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPrice;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtReplaceMe;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtCost;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPicture;
        private Infragistics.Win.Misc.UltraLabel ultraLabel23;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor RestockLevel;
        private Infragistics.Win.Misc.UltraLabel ultraLabel27;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtReorderPoint;
        private Infragistics.Win.Misc.UltraLabel ultraLabel26;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSuppTaxRate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel25;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNotes;
        private Infragistics.Win.Misc.UltraLabel ultraLabel24;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkNoDiscount;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkInactive;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel29;
        private Infragistics.Win.Misc.UltraLabel ultraLabel30;
        private Infragistics.Win.Misc.UltraLabel ultraLabel32;
        private Infragistics.Win.Misc.UltraLabel ultraLabel33;
        private Infragistics.Win.Misc.UltraLabel lblWelcome;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
        private ctlDimension ctlDimension3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private ctlDimension ctlDimension2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private ctlDimension ctlDimension1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtDimension;
        private Infragistics.Win.Misc.UltraLabel ultraLabel34;
        private Infragistics.Win.Misc.UltraLabel ultraLabel36;
        private Infragistics.Win.Misc.UltraLabel ultraLabel37;
        private Infragistics.Win.Misc.UltraLabel ultraLabel40;
        private Infragistics.Win.Misc.UltraLabel ultraLabel39;
        private Infragistics.Win.Misc.UltraLabel ultraLabel38;
        private Infragistics.Win.Misc.UltraLabel ultraLabel41;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkPrintLabels;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEditItem;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkCreateNewItem;
        private ctlMaskButton ctlMatDescription;
        private ctlMaskButton ctlMatLookupCode;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
        private Infragistics.Win.UltraWinCalcManager.UltraCalcManager ultraCalcManager1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdUserField;
        private System.Windows.Forms.PictureBox picItem;
        protected Infragistics.Win.UltraWinTabControl.UltraTabControl tabWizard;
        protected Infragistics.Win.UltraWinEditors.UltraComboEditor cmbWizardItemType;
        protected Infragistics.Win.UltraWinTabControl.UltraTabControl tabItemAttrib;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDept;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCat;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbBarcode;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTax;
        private ctlMaskButton ctlItemLookupCode;
        private ctlMaskButton ctlExtDescription;
        private ctlMaskButton ctlBinLocation;
        private ctlMaskButton ctlDescription;
        private ctlMaskButton ctlSubDesc1;
        private ctlMaskButton ctlSubDesc3;
        private ctlMaskButton ctlSubDesc2;
        protected Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        protected Infragistics.Win.Misc.UltraButton cmdBack;
        protected Infragistics.Win.Misc.UltraButton cmdNext;
        protected Infragistics.Win.Misc.UltraButton cmdCancel;
        protected System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel42;
        protected Infragistics.Win.UltraWinEditors.UltraTextEditor txtProfile;
        protected System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel2;
        protected Infragistics.Win.Misc.UltraLabel lblTitle1;
        protected Infragistics.Win.Misc.UltraLabel lblTitle2;

        #endregion

        #region " Constructors "

        /// <summary>
        /// Constructor
        /// </summary>
        public frmItemWizard()
        {
            // InitializeComponent must run first, because every statement after it touches
            // designer-created controls.
            InitializeComponent();
            // Each dimension control is given its own count (one, two, three), so each edits a
            // different dimension of the matrix.
            ctlDimension1.DimensionCount = enumDimensionCount.DimensionOne;
            ctlDimension2.DimensionCount = enumDimensionCount.DimensionTwo;
            ctlDimension3.DimensionCount = enumDimensionCount.DimensionThree;
            BO = new ItemBatch();
            _UserField = new UserField();
            // InitRec runs before Current is read, so _borItemBatch holds the freshly initialised
            // record.
            BO.InitRec();
            _borItemBatch = BO.Current;
            // Opens on the welcome page, selected by the resource key. After this, pages change
            // only when the Next and Back handlers set SelectedTab by key.
            tabWizard.SelectedTab = tabWizard.Tabs[APP.Resources.AppResource.LBL_WELCOME];
            tabWizard.Style = (Infragistics.Win.UltraWinTabControl.UltraTabControlStyle) 8;
            tabWizard.TabSize = new System.Drawing.Size(0, 0);
            //Handle the Profile event
            txtProfile.EditorButtonClick += txtProfile_EditorButtonClick;
        }

        #endregion

        #region " Methods "

        /// <summary>
        /// Resets every attribute control to the values of a freshly constructed borItemBatch, not
        /// the wizard's own _borItemBatch. The finish step calls it when the user chooses to create
        /// another item. Department, category and supplier keep their display name in Text and
        /// their numeric ID in Tag, and ValidateMandatoryFields reads those Tag IDs back.
        /// </summary>
        private void SetDetails()
        {
            var borItemBatch = new borItemBatch();
            ctlItemLookupCode.SetText = Convert.ToString(borItemBatch.borItem.ItemLookupCode);
            ctlDescription.SetText = Convert.ToString(borItemBatch.borItem.Description);
            ctlBinLocation.SetText = Convert.ToString(borItemBatch.borItem.BinLocation);
            ctlSubDesc1.SetText = Convert.ToString(borItemBatch.borItem.SubDescription1);
            ctlSubDesc2.SetText = Convert.ToString(borItemBatch.borItem.SubDescription2);
            ctlSubDesc3.SetText = Convert.ToString(borItemBatch.borItem.SubDescription3);
            txtDept.Text = Convert.ToString(borItemBatch.borItem.Department);
            txtDept.Tag = Convert.ToInt32(borItemBatch.borItem.DepartmentID);
            txtCat.Text = Convert.ToString(borItemBatch.borItem.Category);
            txtCat.Tag = Convert.ToInt32(borItemBatch.borItem.CategoryID);
            txtSupplier.Text = Convert.ToString(borItemBatch.borItem.SupplierName);
            txtSupplier.Tag = Convert.ToInt32(borItemBatch.borItem.SupplierID);
            txtPrice.Value = Convert.ToDecimal(borItemBatch.borItem.Price);
            txtPriceA.Value = Convert.ToDecimal(borItemBatch.borItem.PriceA);
            txtPriceB.Value = Convert.ToDecimal(borItemBatch.borItem.PriceB);
            txtPriceC.Value = Convert.ToDecimal(borItemBatch.borItem.PriceC);
            txtNotes.Text = Convert.ToString(borItemBatch.borItem.Notes);
            ctlExtDescription.SetText = Convert.ToString(borItemBatch.borItem.ExtendedDescription);

            // Tax and barcode start with nothing selected (-1), while the item type combo falls
            // back to its first entry.
            cmbTax.SelectedIndex = -1;
            cmbBarcode.SelectedIndex = -1;
            txtWeight.Value = Convert.ToDecimal(borItemBatch.borItem.Weight);
            cmbItemType.SelectedIndex = 0;
            txtCost.Value = Convert.ToDecimal(borItemBatch.borItem.Cost);
            txtReplaceMe.Value = Convert.ToDecimal(borItemBatch.borItem.ReplacementCost);
            txtPicture.Text = Convert.ToString(borItemBatch.borItem.PictureName);
            txtSuppTaxRate.Value = 0;
            txtReorderPoint.Value = Convert.ToDecimal(borItemBatch.borItem.ReorderPoint);
            RestockLevel.Value = Convert.ToDecimal(borItemBatch.borItem.RestockLevel);
            chkInactive.Checked = Convert.ToBoolean(borItemBatch.borItem.Inactive);
            // DiscountMode is cast to int before converting, so any nonzero mode checks the box
            // and 0 leaves it clear.
            chkNoDiscount.Checked = Convert.ToBoolean((int) borItemBatch.borItem.DiscountMode);
            ctlMatDescription.SetText = Convert.ToString(borItemBatch.borMatrix.Item.Description);
            ctlMatLookupCode.SetText = Convert.ToString(borItemBatch.borMatrix.Item.ItemLookupCode);
            // One borDimension instance is handed to all three dimension controls, so they all
            // start from the same empty state.
            var borDim = new borDimension();
            ctlDimension1.SetDetails(borDim);
            ctlDimension2.SetDetails(borDim);
            ctlDimension3.SetDetails(borDim);
            // The dimension count starts at 1, the same value a type change (ChangeType) sets.
            txtDimension.Value = (Convert.ToInt16(1));
        }

        /// <summary>
        /// Fills the combo with the item types the wizard can create
        /// </summary>
        protected virtual void FillWizardType()
        {
            // The columns are untyped, so the Int16 IDs are stored as strings (for example "0").
            // ChangeType's string comparison relies on this, and Enum.Parse accepts the numeric
            // text.
            var dt = new DataTable();
            dt.Columns.Add("ID");
            dt.Columns.Add("Description");
            // The Standard entry shows a single space, so that choice appears blank. The other two
            // entries display their enum names.
            dt.Rows.Add(Convert.ToInt16(enumWizardItemType.Standard), " ");
            dt.Rows.Add(Convert.ToInt16(enumWizardItemType.AutoItemsCreation),
                Convert.ToString(enumWizardItemType.AutoItemsCreation));
            dt.Rows.Add(Convert.ToInt16(enumWizardItemType.MatrixItemsCreation),
                Convert.ToString(enumWizardItemType.MatrixItemsCreation));
            ComboHelper.FillCombo(cmbWizardItemType, dt, "Description");
        }

        /// <summary>
        /// Runs when the wizard type changes and resets everything tied to the previous type.
        /// Outside the welcome page, Next stays disabled while the combo value converts to the
        /// string "0". The MATRIX tab and the dimension count go back to their defaults, and any
        /// chosen supplier is dropped, both the local reference and the suppliers on the batch
        /// item.
        /// </summary>
        protected virtual void ChangeType()
        {
            if (tabWizard.ActiveTab.Key != "WELCOME")
                cmdNext.Enabled =
                Convert.ToString(cmbWizardItemType.Value) != "0";

            tabItemAttrib.Tabs["MATRIX"].Enabled = false;
            // Changing the type resets the dimension count to 1.
            txtDimension.Value = (1);
            sup = null;
            _borItemBatch.borItem.Suppliers.Clear();


            // Value must be set here, because ToString on a null value throws before Enum.Parse
            // runs. Only MatrixItemsCreation re-enables the matrix tab.
            if ((enumWizardItemType) Enum.Parse(typeof (enumWizardItemType),
                cmbWizardItemType.Value.ToString()) == enumWizardItemType.MatrixItemsCreation)
            {
                EnableMatrix(true);
            }
        }

        /// <summary>
        /// Switches the attribute tabs back to General first, so the view never stays on MATRIX
        /// when that tab is being disabled. The chained assignment enables or disables dimensions
        /// two and three together, and dimension one is never touched here.
        /// </summary>
        private void EnableMatrix(bool blnEnable)
        {
            tabItemAttrib.Tabs["General"].Selected = true;
            tabItemAttrib.Tabs["MATRIX"].Enabled = blnEnable;
            ctlDimension2.Enabled = ctlDimension3.Enabled = blnEnable;
        }

        /// <summary>
        /// Called when the user clicks the next button
        /// </summary>
        protected virtual void ManageNextButtonClick(string tabKey)
        {
            // Dispatches on the page being left. Each case either advances SelectedTab or, when
            // validation fails, leaves the page unchanged so the user can correct the input.
            switch (tabKey)
            {
                case "WELCOME":
                    tabWizard.SelectedTab = tabWizard.Tabs["OPTTYPE"];
                    // On the Standard type, Next is disabled after arriving on OPTTYPE, and
                    // ChangeType re-enables it once a type whose value is not "0" is chosen.
                    if (_wizardType == enumWizardItemType.Standard)
                        cmdNext.Enabled = false;
                    break;
                case "OPTTYPE":
                    lblTitle1.Text = APP.Resources.AppResource.WIZ_SPECIFY_ITEM_ATTRIBUTE;
                    lblTitle2.Text = "";
                    // The base ValidateOpticalProperties always returns true. A derived override
                    // returning false keeps the wizard on OPTTYPE with Back still in its previous
                    // state.
                    if (ValidateOpticalProperties(_wizardType))
                    {
                        tabWizard.SelectedTab = tabWizard.Tabs["LOOKUPMASK"];
                        cmdBack.Enabled = true;
                    }
                    break;
                case "LOOKUPMASK":
                    if (Validate())
                    {
                        // The branch tests the combo value, not _wizardType. A FixedProducts
                        // choice promoted to FrameMatrixItemsCreation therefore takes the else
                        // path into the grouping hook, even though Validate treats it as a matrix
                        // type.
                        if ((enumWizardItemType) Enum.Parse(typeof(enumWizardItemType),
                                                            cmbWizardItemType.Value.ToString()) ==
                            enumWizardItemType.AutoItemsCreation ||
                            (enumWizardItemType) Enum.Parse(typeof(enumWizardItemType),
                                                            cmbWizardItemType.Value.ToString()) ==
                            enumWizardItemType.MatrixItemsCreation)
                        {
                            tabWizard.SelectedTab = tabWizard.Tabs["FINISH"];
                            // The Next button becomes the finish button here, and the Back
                            // handler's FINISH case restores the "Next>" caption.
                            cmdNext.Text = APP.Resources.AppResource.BTN_FINISH;
                        }
                        else
                            ManageGroupTabForNextClick();
                    }
                    break;
                case "FINISH":
                {
                    // CreateItems runs only after the user confirms. A declined prompt leaves the
                    // wizard on this page without resetting or closing it.
                    if (GlobalRMS.Confirm("You are about to create new item, do you wish to continue?", true))
                    {
                        // Only the automatic and matrix types are built here. For example, a combo
                        // value parsing to MatrixItemsCreation runs CreateItems, while any other
                        // type hands over to the derived ManageFinishTabForNextClick.
                        if ((enumWizardItemType) Enum.Parse(typeof (enumWizardItemType),
                                cmbWizardItemType.Value.ToString()) == enumWizardItemType.AutoItemsCreation ||
                            (enumWizardItemType) Enum.Parse(typeof (enumWizardItemType),
                                cmbWizardItemType.Value.ToString()) == enumWizardItemType.MatrixItemsCreation)
                            CreateItems();
                        else
                            ManageFinishTabForNextClick();
                    }
                    else break;
                    // Reached only after a confirmed finish. With chkCreateNewItem checked, the
                    // form is reset through SetDetails and returned to type selection with the
                    // combo value set to 0. Otherwise the wizard closes.
                    if (chkCreateNewItem.Checked)
                    {
                        SetDetails();
                        tabWizard.SelectedTab = tabWizard.Tabs["OPTTYPE"];
                        cmbWizardItemType.Value = 0;
                    }
                    else Close();
                    break;
                }
            }
        }

        /// <summary>
        /// Set by the caller. When true, a FixedProducts selection is treated as frame matrix
        /// creation in cmdNext_Click, which also turns on the matrix tab.
        /// </summary>
        public bool IsMatrixFrame { get; set; }

        /// <summary>
        /// Hook for leaving the LOOKUPMASK page on types other than automatic or matrix. The base
        /// does nothing, so without an override the wizard stays on that page.
        /// </summary>
        protected virtual void ManageGroupTabForNextClick()
        {
        }

        /// <summary>
        /// Hook for Back from FINISH on types other than automatic or matrix. The base does
        /// nothing, so the page does not change.
        /// </summary>
        protected virtual void ManageGroupTabForBackClick()
        {
        }

        /// <summary>
        /// Hook for the confirmed finish of types other than automatic or matrix. It runs before
        /// the create-another-or-close step.
        /// </summary>
        protected virtual void ManageFinishTabForNextClick()
        {
        }

        /// <summary>
        /// Validates the properties of the selected wizard type
        /// </summary>
        protected virtual bool ValidateOpticalProperties(enumWizardItemType wizardType)
        {
            // Base behaviour accepts every type, so the OPTTYPE page always advances unless a
            // derived wizard overrides this.
            return true;
        } 

        #endregion

        #region " Methods :: Item Wizard "

        private void cmdNext_Click(object sender, EventArgs e)
        {
            // The type is parsed from the combo on every click, so a change made on an earlier
            // page takes effect here. A null combo value throws at ToString.
            _wizardType = (enumWizardItemType) Enum.Parse(typeof (enumWizardItemType),
                cmbWizardItemType.Value.ToString());

            // The matrix tab is disabled first and then re-enabled only for matrix types, so its
            // state always follows the current type. FixedProducts with IsMatrixFrame becomes
            // FrameMatrixItemsCreation and gets the matrix tab as well.
            EnableMatrix(false);
            if (_wizardType == enumWizardItemType.FixedProducts && IsMatrixFrame)
            {
                _wizardType = enumWizardItemType.FrameMatrixItemsCreation;

                EnableMatrix(true);
            }
            if (_wizardType == enumWizardItemType.MatrixItemsCreation)
                EnableMatrix(true);
            // The active tab's key is read after the type is settled, so the page handlers see the
            // final _wizardType.
            ManageNextButtonClick(tabWizard.ActiveTab.Key);
        }

        /// <summary>
        /// Called when the user clicks the back button
        /// </summary>
        protected virtual void ManageBackButtonClick(string tabKey)
        {
            // Next is re-enabled on every Back press, undoing the Standard-type lock applied on
            // the way forward.
            cmdNext.Enabled = true;
            switch (tabKey)
            {
                // Back on the welcome page only disables itself; there is no earlier page.
                case "WELCOME":
                    cmdBack.Enabled = false;
                    break;
                case "OPTTYPE":
                    // Returning to the welcome page disables Back, hides panel2 and restores the
                    // welcome titles from resources.
                    cmdBack.Enabled = false;
                    panel2.Visible = false;
                    lblTitle1.Text = APP.Resources.AppResource.WIZ_TO_WELCOME;
                    lblTitle2.Text = APP.Resources.AppResource.WIZ_HELP_TO_ALL_TYPES;
                    tabWizard.SelectedTab = tabWizard.Tabs["WELCOME"];
                    break;
                case "LOOKUPMASK":
                    // Back from LOOKUPMASK restores the type-selection title and leaves Back
                    // enabled.
                    lblTitle1.Text = APP.Resources.AppResource.WIZ_DEFINE_CREATE_MODE;
                    tabWizard.SelectedTab = tabWizard.Tabs["OPTTYPE"];
                    break;
                case "FINISH":
                    cmdNext.Text = "Next>";
                    // Mirrors the forward path: automatic and matrix types return straight to
                    // LOOKUPMASK, and other types go through the derived back hook.
                    if ((enumWizardItemType) Enum.Parse(typeof (enumWizardItemType),
                            cmbWizardItemType.Value.ToString()) == enumWizardItemType.AutoItemsCreation ||
                        (enumWizardItemType) Enum.Parse(typeof (enumWizardItemType),
                            cmbWizardItemType.Value.ToString()) == enumWizardItemType.MatrixItemsCreation)
                    {
                        lblTitle1.Text = APP.Resources.AppResource.WIZ_SPECIFY_ITEM_ATTRIBUTE;
                        lblTitle2.Text = "";
                        tabWizard.SelectedTab = tabWizard.Tabs["LOOKUPMASK"];
                    }
                    else
                        ManageGroupTabForBackClick();
                    break;
            }
        }

        /// <summary>
        /// Checks that the fields configured as mandatory are filled
        /// </summary>
        /// <returns></returns>
        private bool ValidateMandatoryFields()
        {
            // Each check is switched on by its flag in GlobalRMS.MaskOption.Mandatory and runs in
            // a fixed order. The first failure shows one message and returns false, so at most one
            // problem is reported per click.
            if (GlobalRMS.MaskOption.Mandatory.Description)
            {
                // Text fields are checked on their raw length without trimming, while the lookup
                // code in Validate is trimmed.
                if (ctlDescription.GetText.Length == 0)
                {
                    GlobalRMS.Response(APP.Resources.AppResource.VAL_DESCRIPTIONBLANCK);
                    return false;
                }
            }
            if (GlobalRMS.MaskOption.Mandatory.ExtendedDescription)
            {
                if (ctlExtDescription.GetText.Length == 0)
                {
                    GlobalRMS.Response(APP.Resources.AppResource.LBL_EXTENDED + " " +
                                       APP.Resources.AppResource.VAL_DESCRIPTIONBLANCK);
                    return false;
                }
            }
            if (GlobalRMS.MaskOption.Mandatory.Department)
            {
                // Department and category are judged by the ID in Tag, not by the visible text. An
                // ID of 0 counts as missing, and so does a null Tag, because Convert.ToInt32(null)
                // returns 0.
                if (Convert.ToInt32(txtDept.Tag) == 0)
                {
                    GlobalRMS.Response(APP.Resources.AppResource.VAL_SELECTDEPT);
                    return false;
                }
            }
            if (GlobalRMS.MaskOption.Mandatory.Category)
            {
                if (Convert.ToInt32(txtCat.Tag) == 0)
                {
                    GlobalRMS.Response(APP.Resources.AppResource.VAL_CATEGORY_NOTBLANCK);
                    return false;
                }
            }
            if (GlobalRMS.MaskOption.Mandatory.SubDescription1)
            {
                if (ctlSubDesc1.GetText.Length == 0)
                {
                    GlobalRMS.Response(APP.Resources.AppResource.ITEM_COLCAP_SUBDESC1 + " " +
                                       APP.Resources.AppResource.VAL_CANNOT_BLANCK_OR_SPACES);
                    return false;
                }
            }
            if (GlobalRMS.MaskOption.Mandatory.SubDescription2)
            {
                if (ctlSubDesc2.GetText.Length == 0)
                {
                    GlobalRMS.Response(APP.Resources.AppResource.ITEM_COLCAP_SUBDESC2 + " " +
                                       APP.Resources.AppResource.VAL_CANNOT_BLANCK_OR_SPACES);
                    return false;
                }
            }
            if (GlobalRMS.MaskOption.Mandatory.SubDescription3)
            {
                if (ctlSubDesc3.GetText.Length == 0)
                {
                    GlobalRMS.Response(APP.Resources.AppResource.ITEM_COLCAP_SUBDESC3 + " " +
                                       APP.Resources.AppResource.VAL_CANNOT_BLANCK_OR_SPACES);
                    return false;
                }
            }
            if (GlobalRMS.MaskOption.Mandatory.Weight)
            {
                // A weight of exactly zero counts as missing. For example, 0.0 fails, while 0.01
                // passes.
                if (Convert.ToDouble(txtWeight.Value) == 0)
                {
                    GlobalRMS.Response(APP.Resources.AppResource.VAL_ENTER_WEIGHT);
                    return false;
                }
            }
            if (GlobalRMS.MaskOption.Mandatory.BinLocation) {
                if (ctlBinLocation.GetText.Length == 0)
                {
                    GlobalRMS.Response(APP.Resources.AppResource.ITEMCARD_LBL_BINLOC + " " +
                                       APP.Resources.AppResource.VAL_CANNOT_BLANCK_OR_SPACES);
                    return false;
                }
            }
            return true;
        }

        private void cmdBack_Click(object sender, EventArgs e)
        {
            // Back is driven by the tab currently shown, the same way Next is.
            ManageBackButtonClick(tabWizard.ActiveTab.Key);
        }

        /// <summary>
        /// Validates the user entries that will be used to create the items
        /// </summary>
        /// <returns></returns>
        private bool Validate()
        {
            // The batch returned by GetDetails is used below only for the matrix dimension check.
            var borItemBatch = GetDetails();
            // The item lookup code is required for every type, and a value of only spaces is
            // rejected after Trim.
            if (ctlItemLookupCode.GetText.Trim().Length == 0)
            {
                GlobalRMS.Response(APP.Resources.AppResource.VAL_ITEMLOOKUPCODE);
                return false;
            }
            if (!ValidateMandatoryFields())
                return false;
            // This switches on _wizardType after promotion, so both matrix creation and frame
            // matrix creation must supply a matrix lookup code that is new and, when dimensions
            // are requested, at least one dimension.
            switch (_wizardType)
            {
                case enumWizardItemType.FrameMatrixItemsCreation:
                case enumWizardItemType.MatrixItemsCreation:
                    if (ctlMatLookupCode.GetText.Trim().Length == 0)
                    {
                        GlobalRMS.Response(APP.Resources.AppResource.VAL_ENTER_MATRIX_ITEMCODE);
                        return false;
                    }
                    // Any row in the first returned table means the matrix lookup code is already
                    // in use, and the step fails.
                    var dset = BO.SelectMatrixDuplicateItemLookupCodes(ctlMatLookupCode.GetText.Trim());

                    if (dset.Tables[0].Rows.Count > 0)
                    {
                        GlobalRMS.Response(APP.Resources.AppResource.VAL_ENTER_UNIQUE_MATRIX);
                        return false;
                    }
                    // A dimension count above 0 requires the batch's matrix to hold at least one
                    // dimension. For example, a count of 2 with no dimensions set fails.
                    if (Convert.ToInt16(txtDimension.Value) > 0)
                    {
                        if (!(borItemBatch.borMatrix.Dimensions.Count > 0))
                        {
                            GlobalRMS.Response(APP.Resources.AppResource.VAL_SELECT_DIMENSIONS);
                            return false;
                        }
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Builds items only for the automatic and matrix types; any other value of _wizardType
        /// falls through and does nothing. Both paths end in a modal preview whose OK event
        /// performs any saving.
        /// </summary>
        private void CreateItems()
        {
            switch (_wizardType)
            {
                case enumWizardItemType.AutoItemsCreation:
                    // MakeAuto's result is cast to List<borRmsItem> before being shown in the
                    // preview.
                    List<borRmsItem> vOptItems = (List<borRmsItem>) BO.MakeAuto(_borItemBatch);
                    ShowItemPreview(vOptItems);
                    break;
                case enumWizardItemType.MatrixItemsCreation:
                    List<borClassComponent> optMatrixItems = BO.CreateMatrixComponentsNew(_borItemBatch);
                    // The generated components are appended to the batch's matrix before the
                    // preview opens. On OK, the preview handler then attaches the user's selection
                    // to the same collection.
                    foreach (borClassComponent comp in optMatrixItems)
                    {
                        _borItemBatch.borMatrix.ClassComponents.Add(comp);
                    }
                    ShowMatrixItemPreview(optMatrixItems);
                    break;
            }
        }

        private void ShowItemPreview(List<borRmsItem> Items)
        {
            var preview = new frmItemPreview(Items, _wizardType, _borItemBatch);
            // The handler is subscribed before ShowDialog because ShowDialog blocks until the
            // preview closes, and the event is raised while it is open.
            preview.Ok_Clicked += preview_Ok_Clicked;
            preview.ShowDialog();
        }

        private void ShowMatrixItemPreview(List<borClassComponent> CompItems)
        {
            var preview = new frmItemPreview(CompItems, _wizardType, _borItemBatch);
            // As with the item preview, the matrix OK handler is wired before the modal call so
            // that the user's selection can reach preview_MatrixOk_Clicked.
            preview.MatrixOk_Clicked += preview_MatrixOk_Clicked;
            preview.ShowDialog();
        }

        private void preview_MatrixOk_Clicked(List<borClassComponent> selctedCompItems)
        {
            // The selection is attached before the count test, so even an empty selection is
            // applied to the matrix, although nothing is saved in that case.
            _borItemBatch.borMatrix.ClassComponents.AttachNewComponentList(selctedCompItems);

            if (selctedCompItems.Count > 0)
            {
                // Stores under HQ control go through the commit dialog: cancelling it returns
                // without saving, and otherwise the chosen CommitMode decides how
                // CommitMatrixItems stores the matrix.
                if (GlobalRMS.DbRms.Session.Store.IsHQControlled)
                {
                    var frm = new frmCommitItems();
                    if (frm.ShowDialog() == DialogResult.Cancel) return;
                    CommitMatrixItems(frm.CommitMode, _borItemBatch.borMatrix);
                }
                else
                {
                    // Stores not under HQ control save straight to the Aropos target database and
                    // then show the success message.
                    BO.SaveMatrix(_borItemBatch.borMatrix, enumTargetDatabase.Aropos);
                    GlobalRMS.Response(APP.Resources.AppResource.MSG_ITEM_SUCCESSFULLY_CREATED);
                }
            }
        }

        #endregion
    }
}

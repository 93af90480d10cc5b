/*
 * Edits one tender-type record in a card form built on frmBaseCard. InitRecord loads or starts the
 * TenderTypes object BO, and SetTenderTypesDetails copies BO.current into the controls. SaveRecord
 * copies the controls back through ReadProperties, validates the record and saves it. The tender
 * type chosen in cmbTenderType drives two places that must stay in step: EnableDisableControl
 * decides which controls are usable, and ReadProperties clears or forces the fields that do not
 * apply to that type. DisplayVoucher opens the voucher tab only for VOUCHER tenders, and
 * denomination editing goes to a frmRMSDenominationCard that shares the same BO.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.APP.Core;
using MELDADEX.APP.DB;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Common;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// frmRMSTenderCard
    /// </summary>
    public class frmRMSTenderCard : frmBaseCard
    {
        /// <summary>
        /// The business object behind the form; BO.current is the row that every load, display,
        /// read-back and save step works on, and the same instance is handed to the denomination
        /// card.
        /// </summary>
        private TenderTypes BO;
        /// <summary>
        /// Used here only by FillCurrency to fetch the currency table for cmbCurrency.
        /// </summary>
        borTenderTypes _borTenderTypes = new borTenderTypes();
        /// <summary>
        /// Exposes BO so callers can reach the record being edited.
        /// </summary>
        public TenderTypes CBO { get { return BO; } }
        /// <summary>
        /// Created on the first Denomination click and reused for later clicks, so it keeps the BO
        /// reference it was built with.
        /// </summary>
        frmRMSDenominationCard _frmRMSDenominationCard;      
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tbTender;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.Misc.UltraGroupBox grbRegisterSetting;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAllowEntries;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkRequiredSign;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkPopCashDrawer;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkOverTendering;
        private Infragistics.Win.Misc.UltraLabel lblRoundValue;
        private Infragistics.Win.Misc.UltraLabel lblScanCode;
        private Infragistics.Win.Misc.UltraLabel lblDisplayOrder;
        private Infragistics.Win.Misc.UltraGroupBox grbGeneralSetting;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkTenderType;
        private Infragistics.Win.Misc.UltraLabel lblCurrency;
        private Infragistics.Win.Misc.UltraLabel lblTenderType;
        private Infragistics.Win.Misc.UltraLabel lblTenderCode;
        private Infragistics.Win.Misc.UltraLabel lblDescription;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraButton btnDenomination;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTenderCode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
        private Infragistics.Win.Misc.UltraLabel lblText;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRoundValue;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbCurrency;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTenderType;
        private Infragistics.Win.Misc.UltraGroupBox grbDraftCapture;
        private Infragistics.Win.Misc.UltraGroupBox grbTnderVerification;
        private Infragistics.Win.Misc.UltraGroupBox grbCheckVerification;
        private Infragistics.Win.Misc.UltraGroupBox grbVerificationText;
        private Infragistics.Win.Misc.UltraLabel lblCashBackFee;
        private Infragistics.Win.Misc.UltraLabel lblCashBackLimit;
        private Infragistics.Win.Misc.UltraLabel lblSurcharge;
        private Infragistics.Win.Misc.UltraLabel lblValidationMask;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optCheck;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtValidationL3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtValidationL2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtValidationL1;
        private Infragistics.Win.Misc.UltraLabel lblValidationL3;
        private Infragistics.Win.Misc.UltraLabel lblValidationL2;
        private Infragistics.Win.Misc.UltraLabel lblValidationL1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkPrintOnTender;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkPerformViaEDC;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSupportCashBack;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtCashBackFee;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtCashBackLimit;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSurcharge;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtValidationMask;
        private UltraNumericEditor txtDisplayOrder;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.Misc.UltraGroupBox grbVoucherItem;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdVoucherItem;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMaximumAmt;
        private Infragistics.Win.Misc.UltraLabel lblMaximumAmt;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtScanCode;
        private Panel panel1;
        private Panel panel2;

        /// <summary>
        /// Hands the base card the manager-right key for tender-type setup.
        /// </summary>
        protected override string GetManagerRightKey
        {
            get
            {
                return ManagerRights.Setup.Financial.MERCH_TENDER_TYPES;
            }
        }

        private const int NoVerificationAcc = 0;
        private const int NotListedChecks = 1;
        private const int ListedChecks = 2;

        /// <summary>
        /// The order of steps matters: controls must exist before AssignLabel writes captions, and
        /// BO must exist before any handler that reads BO.current can run.
        /// </summary>
        public frmRMSTenderCard()
        {
            InitializeComponent();
            AssignLabel();
            this.BO = new TenderTypes();
            
            // The combo is filled before its ValueChanged handler is attached, so selecting index
            // 0 here does not run DisplayVoucher while no record is loaded; EnableDisableControl
            // is called directly a few lines below instead.
            cmbTenderType.Items.Clear();
            cmbTenderType.Items.Add(new ValueListItem(EnumTenderType.CASH, AppResource.LBL_CASH));
            cmbTenderType.Items.Add(new ValueListItem(EnumTenderType.CreditCard, AppResource.LBL_CR_CARD));
            cmbTenderType.Items.Add(new ValueListItem(EnumTenderType.DebitCard, AppResource.LBL_DBT_CARD));
            cmbTenderType.Items.Add(new ValueListItem(EnumTenderType.ACCOUNT, AppResource.FRM_NAME_ACCOUNT));
            cmbTenderType.Items.Add(new ValueListItem(EnumTenderType.FoodStamp, AppResource.LBL_FOOD_STAMP));
            cmbTenderType.Items.Add(new ValueListItem(EnumTenderType.ECCashCard, AppResource.LBL_ECCASH_CARD));
            cmbTenderType.Items.Add(new ValueListItem(EnumTenderType.VOUCHER, AppResource.CUST_LBL_VOUCHER));
            cmbTenderType.Items.Add(new ValueListItem(EnumTenderType.OTHER,AppResource.LBL_OTHER));
            cmbTenderType.SelectedIndex = 0;
            cmbTenderType.ValueChanged += new System.EventHandler(this.cmbTenderType_ValueChanged);

            FillCurrency();

            // Default for a fresh form only; SetTenderTypesDetails later overwrites it from the
            // loaded record.
            chkPopCashDrawer.Checked = true;
            EnableDisableControl();

            // These handlers are attached after the first EnableDisableControl call, so they play
            // no part in building the form; from then on each toggle re-evaluates the enable
            // rules.
            chkPrintOnTender.CheckStateChanged += new EventHandler(chkPrintOnTender_CheckStateChanged);
            chkPerformViaEDC.CheckStateChanged += new EventHandler(chkPerformViaEDC_CheckStateChanged);
            chkSupportCashBack.CheckStateChanged += new EventHandler(chkSupportCashBack_CheckStateChanged);
            btnDenomination.Click += new EventHandler(btnDenomination_Click);

            // Built from the assembly name plus the form Name, e.g. an assembly named Asm gives
            // "Asm.frmRMSTenderCard".
            FormName = this.GetType().Assembly.GetName().Name + "." + this.Name;
            // Tab index 2 is the voucher tab; DisplayVoucher enables it again only when the type
            // is VOUCHER.
            tbTender.Tabs[2].Enabled = false; //Vouchers
            txtDescription.Focus();

            // Both money editors share one mask from FormHelper, so Maximum Amount and Round To
            // Value display alike.
            string sCurrMask = MELDADEX.APP.Forms.FormHelper.GetCurrencyMask(0, true);
            txtMaximumAmt.MaskInput = sCurrMask;
            txtRoundValue.MaskInput = sCurrMask;
        }

        /// <summary>
        /// ID of the current record.
        /// </summary>
        public override int RecordID
        {
            get
            {
                // The ID of BO.current; for a copied record SetTenderTypesDetails sets it to 0, so
                // a copy reports 0 until it is saved.
                return BO.current.ID;
            }
        }        

        protected override void Navigate(int action)
        {
            // Record navigation is passed to the shared Navigator together with this form.
            Navigator.Navigate(action, this);
        }

        /// <summary>
        /// Opens the denomination card in Add mode with ID 0 and shows it modally. The dialog
        /// result is not used, so any changes reach this form only through the shared BO.
        /// Exceptions are reduced to their message and passed to GlobalRMS.HandleError.
        /// </summary>
        private void btnDenomination_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (_frmRMSDenominationCard == null)
                    _frmRMSDenominationCard = new frmRMSDenominationCard(this.BO);
                if (_frmRMSDenominationCard.OpenRecord(CardFormAction.Add, 0))
                    if (_frmRMSDenominationCard.ShowDialog() == DialogResult.OK)
                    { }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        /// <summary>
        /// Toggling Print On Tender re-runs the enable rules; the three validation-line labels and
        /// boxes follow this checkbox.
        /// </summary>
        void chkPrintOnTender_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                EnableDisableControl();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Toggling Support Cash Back re-runs the enable rules; the cash-back limit and fee fields
        /// follow this checkbox.
        /// </summary>
        void chkSupportCashBack_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                EnableDisableControl();
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. The tab order is relied on by index elsewhere: 0 is General, 1 is
        /// Verification and 2 is Vouchers. The Verification tab is created with Visible false, but
        /// its controls still exist and are still read by ReadProperties and enabled by
        /// EnableDisableControl. The optCheck items are created here in the order whose index is
        /// stored as VerificationType.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();            
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRMSTenderCard));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grbGeneralSetting = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtMaximumAmt = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblMaximumAmt = new Infragistics.Win.Misc.UltraLabel();
            this.cmbCurrency = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbTenderType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.btnDenomination = new Infragistics.Win.Misc.UltraButton();
            this.txtTenderCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.chkTenderType = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblCurrency = new Infragistics.Win.Misc.UltraLabel();
            this.lblTenderType = new Infragistics.Win.Misc.UltraLabel();
            this.lblTenderCode = new Infragistics.Win.Misc.UltraLabel();
            this.lblDescription = new Infragistics.Win.Misc.UltraLabel();
            this.grbRegisterSetting = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtScanCode = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtDisplayOrder = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtRoundValue = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblText = new Infragistics.Win.Misc.UltraLabel();
            this.chkAllowEntries = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkRequiredSign = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkPopCashDrawer = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkOverTendering = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblRoundValue = new Infragistics.Win.Misc.UltraLabel();
            this.lblScanCode = new Infragistics.Win.Misc.UltraLabel();
            this.lblDisplayOrder = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grbVerificationText = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtValidationL3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtValidationL2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtValidationL1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblValidationL3 = new Infragistics.Win.Misc.UltraLabel();
            this.lblValidationL2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblValidationL1 = new Infragistics.Win.Misc.UltraLabel();
            this.chkPrintOnTender = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.grbDraftCapture = new Infragistics.Win.Misc.UltraGroupBox();
            this.chkPerformViaEDC = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.grbCheckVerification = new Infragistics.Win.Misc.UltraGroupBox();
            this.optCheck = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.grbTnderVerification = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtCashBackFee = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtCashBackLimit = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtSurcharge = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtValidationMask = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblCashBackFee = new Infragistics.Win.Misc.UltraLabel();
            this.lblCashBackLimit = new Infragistics.Win.Misc.UltraLabel();
            this.chkSupportCashBack = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblSurcharge = new Infragistics.Win.Misc.UltraLabel();
            this.lblValidationMask = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grbVoucherItem = new Infragistics.Win.Misc.UltraGroupBox();
            this.grdVoucherItem = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tbTender = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grbGeneralSetting)).BeginInit();
            this.grbGeneralSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaximumAmt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCurrency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTenderType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenderCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTenderType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbRegisterSetting)).BeginInit();
            this.grbRegisterSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtScanCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDisplayOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoundValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowEntries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRequiredSign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPopCashDrawer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverTendering)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grbVerificationText)).BeginInit();
            this.grbVerificationText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtValidationL3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValidationL2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValidationL1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintOnTender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbDraftCapture)).BeginInit();
            this.grbDraftCapture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPerformViaEDC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbCheckVerification)).BeginInit();
            this.grbCheckVerification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbTnderVerification)).BeginInit();
            this.grbTnderVerification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCashBackFee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCashBackLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSurcharge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValidationMask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSupportCashBack)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grbVoucherItem)).BeginInit();
            this.grbVoucherItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdVoucherItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTender)).BeginInit();
            this.tbTender.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance4.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance4;
            appearance6.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance6;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;

            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.panel1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(659, 312);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grbGeneralSetting);
            this.panel1.Controls.Add(this.grbRegisterSetting);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(659, 312);
            this.panel1.TabIndex = 12;
            // 
            // grbGeneralSetting
            // 
            this.grbGeneralSetting.Controls.Add(this.txtMaximumAmt);
            this.grbGeneralSetting.Controls.Add(this.lblMaximumAmt);
            this.grbGeneralSetting.Controls.Add(this.cmbCurrency);
            this.grbGeneralSetting.Controls.Add(this.cmbTenderType);
            this.grbGeneralSetting.Controls.Add(this.btnDenomination);
            this.grbGeneralSetting.Controls.Add(this.txtTenderCode);
            this.grbGeneralSetting.Controls.Add(this.txtDescription);
            this.grbGeneralSetting.Controls.Add(this.chkTenderType);
            this.grbGeneralSetting.Controls.Add(this.lblCurrency);
            this.grbGeneralSetting.Controls.Add(this.lblTenderType);
            this.grbGeneralSetting.Controls.Add(this.lblTenderCode);
            this.grbGeneralSetting.Controls.Add(this.lblDescription);
            this.grbGeneralSetting.Location = new System.Drawing.Point(13, 17);
            this.grbGeneralSetting.Name = "grbGeneralSetting";
            this.grbGeneralSetting.Size = new System.Drawing.Size(329, 287);
            this.grbGeneralSetting.TabIndex = 0;
            // 
            // txtMaximumAmt
            // 
            this.txtMaximumAmt.FormatString = "c";
            this.txtMaximumAmt.Location = new System.Drawing.Point(142, 163);

            this.txtMaximumAmt.Name = "txtMaximumAmt";
            this.txtMaximumAmt.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtMaximumAmt.PromptChar = ' ';
            this.txtMaximumAmt.Size = new System.Drawing.Size(100, 21);
            this.txtMaximumAmt.TabIndex = 10;
            // 
            // lblMaximumAmt
            // 
            this.lblMaximumAmt.Location = new System.Drawing.Point(6, 166);
            this.lblMaximumAmt.Name = "lblMaximumAmt";
            this.lblMaximumAmt.Size = new System.Drawing.Size(130, 18);
            this.lblMaximumAmt.TabIndex = 9;
            this.lblMaximumAmt.Text = "Maximum Amount:";
            // 
            // cmbCurrency
            // 
            this.cmbCurrency.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbCurrency.Location = new System.Drawing.Point(142, 107);
            this.cmbCurrency.Name = "cmbCurrency";
            this.cmbCurrency.Size = new System.Drawing.Size(180, 21);
            this.cmbCurrency.TabIndex = 7;
            // 
            // cmbTenderType
            // 
            this.cmbTenderType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbTenderType.Location = new System.Drawing.Point(142, 78);
            this.cmbTenderType.Name = "cmbTenderType";
            this.cmbTenderType.Size = new System.Drawing.Size(181, 21);
            this.cmbTenderType.TabIndex = 5;
            // 
            // btnDenomination
            // 
            this.btnDenomination.Location = new System.Drawing.Point(138, 205);
            this.btnDenomination.Name = "btnDenomination";
            this.btnDenomination.Size = new System.Drawing.Size(117, 23);
            this.btnDenomination.TabIndex = 11;
            this.btnDenomination.Text = "Denomination";
            // 
            // txtTenderCode
            // 
            this.txtTenderCode.Location = new System.Drawing.Point(142, 48);
            this.txtTenderCode.MaxLength = 17;
            this.txtTenderCode.Name = "txtTenderCode";
            this.txtTenderCode.Size = new System.Drawing.Size(140, 21);
            this.txtTenderCode.TabIndex = 3;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(142, 21);
            this.txtDescription.MaxLength = 25;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(181, 21);
            this.txtDescription.TabIndex = 1;            
            // 
            // chkTenderType
            // 
            this.chkTenderType.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTenderType.Location = new System.Drawing.Point(6, 131);
            this.chkTenderType.Name = "chkTenderType";
            this.chkTenderType.Size = new System.Drawing.Size(150, 30);
            this.chkTenderType.TabIndex = 8;
            this.chkTenderType.Text = "Tender Type is inactive:";
            // 
            // lblCurrency
            // 
            this.lblCurrency.Location = new System.Drawing.Point(6, 106);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(130, 23);
            this.lblCurrency.TabIndex = 6;
            this.lblCurrency.Text = "&Currency";
            // 
            // lblTenderType
            // 
            this.lblTenderType.Location = new System.Drawing.Point(6, 78);
            this.lblTenderType.Name = "lblTenderType";
            this.lblTenderType.Size = new System.Drawing.Size(130, 23);
            this.lblTenderType.TabIndex = 4;
            this.lblTenderType.Text = "&TenderCode";
            // 
            // lblTenderCode
            // 
            this.lblTenderCode.Location = new System.Drawing.Point(6, 50);
            this.lblTenderCode.Name = "lblTenderCode";
            this.lblTenderCode.Size = new System.Drawing.Size(126, 23);
            this.lblTenderCode.TabIndex = 2;
            this.lblTenderCode.Text = "TenderCod&e :";
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(6, 22);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(130, 23);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Description";
            // 
            // grbRegisterSetting
            // 
            this.grbRegisterSetting.Controls.Add(this.txtScanCode);
            this.grbRegisterSetting.Controls.Add(this.txtDisplayOrder);
            this.grbRegisterSetting.Controls.Add(this.txtRoundValue);
            this.grbRegisterSetting.Controls.Add(this.lblText);
            this.grbRegisterSetting.Controls.Add(this.chkAllowEntries);
            this.grbRegisterSetting.Controls.Add(this.chkRequiredSign);
            this.grbRegisterSetting.Controls.Add(this.chkPopCashDrawer);
            this.grbRegisterSetting.Controls.Add(this.chkOverTendering);
            this.grbRegisterSetting.Controls.Add(this.lblRoundValue);
            this.grbRegisterSetting.Controls.Add(this.lblScanCode);
            this.grbRegisterSetting.Controls.Add(this.lblDisplayOrder);
            this.grbRegisterSetting.Location = new System.Drawing.Point(348, 16);
            this.grbRegisterSetting.Name = "grbRegisterSetting";
            this.grbRegisterSetting.Size = new System.Drawing.Size(303, 287);
            this.grbRegisterSetting.TabIndex = 0;
            // 
            // txtScanCode
            // 
            this.txtScanCode.Location = new System.Drawing.Point(186, 52);
            this.txtScanCode.MaxValue = 9999;
            this.txtScanCode.Name = "txtScanCode";
            this.txtScanCode.PromptChar = ' ';
            this.txtScanCode.Size = new System.Drawing.Size(109, 21);
            this.txtScanCode.TabIndex = 14;
            // 
            // txtDisplayOrder
            // 
            this.txtDisplayOrder.Location = new System.Drawing.Point(186, 21);
            this.txtDisplayOrder.MaxValue = 999999;            
            this.txtDisplayOrder.Name = "txtDisplayOrder";
            this.txtDisplayOrder.PromptChar = ' ';
            this.txtDisplayOrder.Size = new System.Drawing.Size(109, 21);

            this.txtDisplayOrder.TabIndex = 12;
            // 
            // txtRoundValue
            // 
            this.txtRoundValue.FormatString = "c";
            this.txtRoundValue.Location = new System.Drawing.Point(186, 83);
            this.txtRoundValue.Name = "txtRoundValue";
            this.txtRoundValue.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtRoundValue.PromptChar = ' ';
            this.txtRoundValue.Size = new System.Drawing.Size(109, 21);
            this.txtRoundValue.TabIndex = 16;
            // 
            // lblText
            // 
            this.lblText.Location = new System.Drawing.Point(7, 221);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(288, 57);
            this.lblText.TabIndex = 7;
            this.lblText.Text = "(Extra lines will be added on the tender screen when a partial amount is enterd)";
            // 
            // chkAllowEntries
            // 
            this.chkAllowEntries.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAllowEntries.Location = new System.Drawing.Point(7, 189);
            this.chkAllowEntries.Name = "chkAllowEntries";
            this.chkAllowEntries.Size = new System.Drawing.Size(192, 17);
            this.chkAllowEntries.TabIndex = 20;
            this.chkAllowEntries.Text = "Allow multiple Entries";
            // 
            // chkRequiredSign
            // 
            this.chkRequiredSign.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkRequiredSign.Location = new System.Drawing.Point(7, 163);
            this.chkRequiredSign.Name = "chkRequiredSign";
            this.chkRequiredSign.Size = new System.Drawing.Size(192, 17);
            this.chkRequiredSign.TabIndex = 19;
            this.chkRequiredSign.Text = "Required Signature";
            // 
            // chkPopCashDrawer
            // 
            this.chkPopCashDrawer.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkPopCashDrawer.Location = new System.Drawing.Point(7, 138);
            this.chkPopCashDrawer.Name = "chkPopCashDrawer";
            this.chkPopCashDrawer.Size = new System.Drawing.Size(192, 17);
            this.chkPopCashDrawer.TabIndex = 18;
            this.chkPopCashDrawer.Text = "Pop Cash Drawer";
            // 
            // chkOverTendering
            // 
            this.chkOverTendering.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkOverTendering.Location = new System.Drawing.Point(7, 108);
            this.chkOverTendering.Name = "chkOverTendering";
            this.chkOverTendering.Size = new System.Drawing.Size(192, 17);
            this.chkOverTendering.TabIndex = 17;
            this.chkOverTendering.Text = "Prevent Cashier OverTendering";
            // 
            // lblRoundValue
            // 
            this.lblRoundValue.Location = new System.Drawing.Point(7, 82);
            this.lblRoundValue.Name = "lblRoundValue";
            this.lblRoundValue.Size = new System.Drawing.Size(161, 20);
            this.lblRoundValue.TabIndex = 15;
            this.lblRoundValue.Text = "Round To Value";
            // 
            // lblScanCode
            // 
            this.lblScanCode.Location = new System.Drawing.Point(6, 51);
            this.lblScanCode.Name = "lblScanCode";
            this.lblScanCode.Size = new System.Drawing.Size(161, 20);
            this.lblScanCode.TabIndex = 13;
            this.lblScanCode.Text = "ScanCode";
            // 
            // lblDisplayOrder
            // 
            this.lblDisplayOrder.Location = new System.Drawing.Point(7, 24);
            this.lblDisplayOrder.Name = "lblDisplayOrder";
            this.lblDisplayOrder.Size = new System.Drawing.Size(161, 20);
            this.lblDisplayOrder.TabIndex = 11;
            this.lblDisplayOrder.Text = "DisplayOrder";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.panel2);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(659, 312);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.grbVerificationText);
            this.panel2.Controls.Add(this.grbDraftCapture);
            this.panel2.Controls.Add(this.grbCheckVerification);
            this.panel2.Controls.Add(this.grbTnderVerification);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(659, 312);
            this.panel2.TabIndex = 4;
            // 
            // grbVerificationText
            // 
            this.grbVerificationText.Controls.Add(this.txtValidationL3);
            this.grbVerificationText.Controls.Add(this.txtValidationL2);
            this.grbVerificationText.Controls.Add(this.txtValidationL1);
            this.grbVerificationText.Controls.Add(this.lblValidationL3);
            this.grbVerificationText.Controls.Add(this.lblValidationL2);
            this.grbVerificationText.Controls.Add(this.lblValidationL1);
            this.grbVerificationText.Controls.Add(this.chkPrintOnTender);
            this.grbVerificationText.Location = new System.Drawing.Point(19, 16);
            this.grbVerificationText.Name = "grbVerificationText";
            this.grbVerificationText.Size = new System.Drawing.Size(308, 135);
            this.grbVerificationText.TabIndex = 0;
            this.grbVerificationText.Text = "Validation Text";
            // 
            // txtValidationL3
            // 
            this.txtValidationL3.Enabled = false;
            this.txtValidationL3.Location = new System.Drawing.Point(122, 103);
            this.txtValidationL3.MaxLength = 20;
            this.txtValidationL3.Name = "txtValidationL3";
            this.txtValidationL3.Size = new System.Drawing.Size(177, 21);
            this.txtValidationL3.TabIndex = 2;
            // 
            // txtValidationL2
            // 
            this.txtValidationL2.Enabled = false;
            this.txtValidationL2.Location = new System.Drawing.Point(122, 75);
            this.txtValidationL2.MaxLength = 20;
            this.txtValidationL2.Name = "txtValidationL2";
            this.txtValidationL2.Size = new System.Drawing.Size(177, 21);
            this.txtValidationL2.TabIndex = 1;
            // 
            // txtValidationL1
            // 
            this.txtValidationL1.Enabled = false;
            this.txtValidationL1.Location = new System.Drawing.Point(122, 45);
            this.txtValidationL1.MaxLength = 20;
            this.txtValidationL1.Name = "txtValidationL1";
            this.txtValidationL1.Size = new System.Drawing.Size(177, 21);
            this.txtValidationL1.TabIndex = 0;
            // 
            // lblValidationL3
            // 
            this.lblValidationL3.Enabled = false;
            this.lblValidationL3.Location = new System.Drawing.Point(6, 107);
            this.lblValidationL3.Name = "lblValidationL3";
            this.lblValidationL3.Size = new System.Drawing.Size(91, 18);
            this.lblValidationL3.TabIndex = 3;
            this.lblValidationL3.Text = "Validation 3";
            // 
            // lblValidationL2
            // 
            this.lblValidationL2.Enabled = false;
            this.lblValidationL2.Location = new System.Drawing.Point(6, 78);
            this.lblValidationL2.Name = "lblValidationL2";
            this.lblValidationL2.Size = new System.Drawing.Size(91, 18);
            this.lblValidationL2.TabIndex = 2;
            this.lblValidationL2.Text = "Validation 2";
            // 
            // lblValidationL1
            // 
            this.lblValidationL1.Enabled = false;
            this.lblValidationL1.Location = new System.Drawing.Point(6, 49);
            this.lblValidationL1.Name = "lblValidationL1";
            this.lblValidationL1.Size = new System.Drawing.Size(91, 18);
            this.lblValidationL1.TabIndex = 1;
            this.lblValidationL1.Text = "Validation 1";
            // 
            // chkPrintOnTender
            // 
            this.chkPrintOnTender.Location = new System.Drawing.Point(12, 19);
            this.chkPrintOnTender.Name = "chkPrintOnTender";
            this.chkPrintOnTender.Size = new System.Drawing.Size(293, 20);
            this.chkPrintOnTender.TabIndex = 0;
            this.chkPrintOnTender.Text = "Print On Tender";
            // 
            // grbDraftCapture
            // 
            this.grbDraftCapture.Controls.Add(this.chkPerformViaEDC);
            this.grbDraftCapture.Enabled = false;
            this.grbDraftCapture.Location = new System.Drawing.Point(329, 153);
            this.grbDraftCapture.Name = "grbDraftCapture";
            this.grbDraftCapture.Size = new System.Drawing.Size(326, 148);
            this.grbDraftCapture.TabIndex = 3;
            // 
            // chkPerformViaEDC
            // 
            this.chkPerformViaEDC.Location = new System.Drawing.Point(7, 14);
            this.chkPerformViaEDC.Name = "chkPerformViaEDC";
            this.chkPerformViaEDC.Size = new System.Drawing.Size(277, 20);
            this.chkPerformViaEDC.TabIndex = 0;
            this.chkPerformViaEDC.Text = "Perform Via EDC";
            // 
            // grbCheckVerification
            // 
            this.grbCheckVerification.Controls.Add(this.optCheck);
            this.grbCheckVerification.Enabled = false;
            this.grbCheckVerification.Location = new System.Drawing.Point(327, 16);
            this.grbCheckVerification.Name = "grbCheckVerification";
            this.grbCheckVerification.Size = new System.Drawing.Size(326, 135);
            this.grbCheckVerification.TabIndex = 2;
            // 
            // optCheck
            // 
            appearance7.TextHAlignAsString = "Center";
            this.optCheck.Appearance = appearance7;
            this.optCheck.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem1.DataValue = "Default Item";
            valueListItem1.DisplayText = "";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem3.DataValue = "ValueListItem2";
            this.optCheck.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.optCheck.Location = new System.Drawing.Point(6, 19);
            this.optCheck.Name = "optCheck";
            this.optCheck.Size = new System.Drawing.Size(305, 105);
            this.optCheck.TabIndex = 0;
            // 
            // grbTnderVerification
            // 
            this.grbTnderVerification.Controls.Add(this.txtCashBackFee);
            this.grbTnderVerification.Controls.Add(this.txtCashBackLimit);
            this.grbTnderVerification.Controls.Add(this.txtSurcharge);
            this.grbTnderVerification.Controls.Add(this.txtValidationMask);
            this.grbTnderVerification.Controls.Add(this.lblCashBackFee);
            this.grbTnderVerification.Controls.Add(this.lblCashBackLimit);
            this.grbTnderVerification.Controls.Add(this.chkSupportCashBack);
            this.grbTnderVerification.Controls.Add(this.lblSurcharge);
            this.grbTnderVerification.Controls.Add(this.lblValidationMask);
            this.grbTnderVerification.Enabled = false;
            this.grbTnderVerification.Location = new System.Drawing.Point(17, 154);
            this.grbTnderVerification.Name = "grbTnderVerification";
            this.grbTnderVerification.Size = new System.Drawing.Size(308, 147);
            this.grbTnderVerification.TabIndex = 1;
            // 
            // txtCashBackFee
            // 
            this.txtCashBackFee.FormatString = "C";
            this.txtCashBackFee.Location = new System.Drawing.Point(128, 112);
            this.txtCashBackFee.Name = "txtCashBackFee";
            this.txtCashBackFee.PromptChar = ' ';
            this.txtCashBackFee.Size = new System.Drawing.Size(100, 21);
            this.txtCashBackFee.TabIndex = 5;
            // 
            // txtCashBackLimit
            // 
            this.txtCashBackLimit.FormatString = "C";
            this.txtCashBackLimit.Location = new System.Drawing.Point(128, 88);
            this.txtCashBackLimit.Name = "txtCashBackLimit";
            this.txtCashBackLimit.PromptChar = ' ';
            this.txtCashBackLimit.Size = new System.Drawing.Size(100, 21);
            this.txtCashBackLimit.TabIndex = 4;
            // 
            // txtSurcharge
            // 
            this.txtSurcharge.FormatString = "C";
            this.txtSurcharge.Location = new System.Drawing.Point(128, 39);
            this.txtSurcharge.Name = "txtSurcharge";
            this.txtSurcharge.PromptChar = ' ';
            this.txtSurcharge.Size = new System.Drawing.Size(100, 21);
            this.txtSurcharge.TabIndex = 2;
            // 
            // txtValidationMask
            // 
            this.txtValidationMask.Location = new System.Drawing.Point(128, 11);
            this.txtValidationMask.MaxLength = 25;
            this.txtValidationMask.Name = "txtValidationMask";
            this.txtValidationMask.Size = new System.Drawing.Size(177, 21);
            this.txtValidationMask.TabIndex = 0;
            // 
            // lblCashBackFee
            // 
            this.lblCashBackFee.Location = new System.Drawing.Point(6, 115);
            this.lblCashBackFee.Name = "lblCashBackFee";
            this.lblCashBackFee.Size = new System.Drawing.Size(116, 18);
            this.lblCashBackFee.TabIndex = 5;
            this.lblCashBackFee.Text = "Cash Back Fee";
            // 
            // lblCashBackLimit
            // 
            this.lblCashBackLimit.Location = new System.Drawing.Point(6, 91);
            this.lblCashBackLimit.Name = "lblCashBackLimit";
            this.lblCashBackLimit.Size = new System.Drawing.Size(116, 18);
            this.lblCashBackLimit.TabIndex = 4;
            this.lblCashBackLimit.Text = "Cash Back Limit";
            // 
            // chkSupportCashBack
            // 
            this.chkSupportCashBack.Location = new System.Drawing.Point(6, 67);
            this.chkSupportCashBack.Name = "chkSupportCashBack";
            this.chkSupportCashBack.Size = new System.Drawing.Size(222, 18);
            this.chkSupportCashBack.TabIndex = 3;
            this.chkSupportCashBack.Text = "Support Cash Back";
            // 
            // lblSurcharge
            // 
            this.lblSurcharge.Location = new System.Drawing.Point(6, 37);
            this.lblSurcharge.Name = "lblSurcharge";
            this.lblSurcharge.Size = new System.Drawing.Size(116, 18);
            this.lblSurcharge.TabIndex = 2;
            this.lblSurcharge.Text = "Surcharge";
            // 
            // lblValidationMask
            // 
            this.lblValidationMask.Location = new System.Drawing.Point(6, 11);
            this.lblValidationMask.Name = "lblValidationMask";
            this.lblValidationMask.Size = new System.Drawing.Size(116, 17);
            this.lblValidationMask.TabIndex = 0;
            this.lblValidationMask.Text = "Validation Mask";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.grbVoucherItem);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(659, 312);
            // 
            // grbVoucherItem
            // 
            this.grbVoucherItem.Controls.Add(this.grdVoucherItem);
            this.grbVoucherItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbVoucherItem.Location = new System.Drawing.Point(0, 0);
            this.grbVoucherItem.Name = "grbVoucherItem";
            this.grbVoucherItem.Size = new System.Drawing.Size(659, 312);
            this.grbVoucherItem.TabIndex = 0;
            this.grbVoucherItem.Text = "Linked voucher items";
            this.grbVoucherItem.Click += new System.EventHandler(this.grbVoucherItem_Click);
            // 
            // grdVoucherItem
            // 
            this.grdVoucherItem.Location = new System.Drawing.Point(21, 19);
            this.grdVoucherItem.Name = "grdVoucherItem";
            this.grdVoucherItem.Size = new System.Drawing.Size(627, 263);
            this.grdVoucherItem.TabIndex = 0;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(620, 291);
            // 
            // tbTender
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Control;
            this.tbTender.Appearance = appearance1;
            this.tbTender.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tbTender.Controls.Add(this.ultraTabPageControl1);
            this.tbTender.Controls.Add(this.ultraTabPageControl3);
            this.tbTender.Controls.Add(this.ultraTabPageControl4);
            this.tbTender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbTender.Location = new System.Drawing.Point(8, 151);
            this.tbTender.Name = "tbTender";
            this.tbTender.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tbTender.Size = new System.Drawing.Size(663, 338);
            this.tbTender.TabIndex = 9;
            appearance2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            ultraTab1.Appearance = appearance2;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "&General";
            ultraTab2.TabPage = this.ultraTabPageControl3;
            ultraTab2.Text = "&Verification";
            ultraTab2.Visible = false;
            ultraTab3.TabPage = this.ultraTabPageControl4;
            ultraTab3.Text = "Vou&chers";
            this.tbTender.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(659, 312);
            // 
            // frmRMSTenderCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(679, 497);
            this.Controls.Add(this.tbTender);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRMSTenderCard";
            this.Text = "";
            this.Controls.SetChildIndex(this.tbTender, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grbGeneralSetting)).EndInit();
            this.grbGeneralSetting.ResumeLayout(false);
            this.grbGeneralSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaximumAmt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCurrency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTenderType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenderCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTenderType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbRegisterSetting)).EndInit();
            this.grbRegisterSetting.ResumeLayout(false);
            this.grbRegisterSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtScanCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDisplayOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoundValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowEntries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRequiredSign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPopCashDrawer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverTendering)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grbVerificationText)).EndInit();
            this.grbVerificationText.ResumeLayout(false);
            this.grbVerificationText.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtValidationL3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValidationL2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValidationL1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintOnTender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbDraftCapture)).EndInit();
            this.grbDraftCapture.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkPerformViaEDC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbCheckVerification)).EndInit();
            this.grbCheckVerification.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbTnderVerification)).EndInit();
            this.grbTnderVerification.ResumeLayout(false);
            this.grbTnderVerification.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCashBackFee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCashBackLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSurcharge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValidationMask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSupportCashBack)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grbVoucherItem)).EndInit();
            this.grbVoucherItem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdVoucherItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTender)).EndInit();
            this.tbTender.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Assigns labels and captions from the resource texts.
        /// </summary>
        private void AssignLabel()
        {
            //tabs         
            tbTender.Tabs[0].Text = ResAppText.Text("LBL_TENDER_TAB_0");
            // Tab captions are assigned by index, so they depend on the designer's tab order of
            // General, Verification, Vouchers.
            tbTender.Tabs[1].Text = ResAppText.Text("LBL_TENDER_TAB_1");
            tbTender.Tabs[2].Text = ResAppText.Text("LBL_TENDER_TAB_2");   

            //Group Boxes
            grbGeneralSetting.Text = ResAppText.Text("LBL_TENDER_GRBOX_0");
            grbRegisterSetting.Text = ResAppText.Text("LBL_TENDER_GRBOX_1");

            //General Setting tab
            lblDescription.Text = ResAppText.Text("LBL_DESCRIPTION");
            lblTenderCode.Text = ResAppText.Text("LBL_TENDER_TENDERCODE");
            lblTenderType.Text = ResAppText.Text("LBL_TENDER_TENDERTYPE");
            lblCurrency.Text = ResAppText.Text("LBL_TENDER_CURRENCY");
            chkTenderType.Text = ResAppText.Text("CHK_TENDER_TENDERTYPE");
            lblDisplayOrder.Text = ResAppText.Text("LBL_TENDER_DISPLAYORDER");
            lblScanCode.Text = ResAppText.Text("LBL_TENDER_SCANCODE");
            lblRoundValue.Text = ResAppText.Text("LBL_TENDER_ROUNDVALUE");
            chkOverTendering.Text = ResAppText.Text("LBL_TENDER_OVERTENDERING");
            chkPopCashDrawer.Text = ResAppText.Text("LBL_TENDER_POPCASHDR");
            chkRequiredSign.Text = ResAppText.Text("LBL_TENDER_SIGN");
            chkAllowEntries.Text = ResAppText.Text("LBL__TENDER_ALLOWENTRY");
            btnDenomination.Text = ResAppText.Text("BTN_TENDER_DENOMINATION");
            lblText.Text = ResAppText.Text("LBL_TENDER_TEXT");
            //Verification tab
            grbVerificationText.Text = ResAppText.Text("GRB_TENDER_VERIF_TEXT");

            chkPrintOnTender.Text = ResAppText.Text("CHK_TENDER_PRINTONTENDER");
            lblValidationL1.Text = ResAppText.Text("LBL_TENDER_VALIDATION_L1");
            lblValidationL2.Text = ResAppText.Text("LBL_TENDER_VALIDATION_L2");
            lblValidationL3.Text = ResAppText.Text("LBL_TENDER_VALIDATION_L3");

            grbCheckVerification.Text = ResAppText.Text("GRB_TENDER_VERIF_CHECK");

            // The three option captions follow optCheck's item order, which must stay fixed:
            // ReadProperties stores CheckedIndex as VerificationType, and SetTenderTypesDetails
            // maps 0, 1 and 2 back to these same items.
            optCheck.Items[0].DisplayText = ResAppText.Text("OPT_TENDER_PERFORM");
            optCheck.Items[1].DisplayText = ResAppText.Text("OPT_TENDER_CLOSE");
            optCheck.Items[2].DisplayText = ResAppText.Text("OPT_TENDER_OPEN");


            grbTnderVerification.Text = ResAppText.Text("GRB_TENDER_VERIF_TENDER");
            lblValidationMask.Text = ResAppText.Text("LBL_TENDER_VALMASK");
            lblMaximumAmt.Text = ResAppText.Text("LBL_TENDER_MAXAMT");
            lblSurcharge.Text = ResAppText.Text("LBL_TENDER_DEBITSC");
            chkSupportCashBack.Text = ResAppText.Text("CHK_TENDER_SUPPORTCASHBACK");
            lblCashBackLimit.Text = ResAppText.Text("LBL_TENDER_CASHLIMIT");
            lblCashBackFee.Text = ResAppText.Text("LBL_TENDER_CASHFEE");

            grbDraftCapture.Text = ResAppText.Text("GRB_TENDER_DRAFTCAPTURE");
            chkPerformViaEDC.Text = ResAppText.Text("CHK_TENDER_PERFORMVIAEDC");

            //Vouchers tab
            grbVoucherItem.Text = AppResource.GRP_LINKED_VOUCHER_ITEMS;
        }  

        #endregion

        /// <summary>
        /// this function is overridden from base form. It's used for initialization for form type, 
        /// readonly or not.
        /// </summary>
        /// <param name="readOnly"></param>
        /// <returns></returns>
        protected override bool InitForm(bool readOnly)
        {
            // The form appears in the taskbar only when editable, and the REFRESH tool is hidden
            // in either mode; the method always reports success.
            base.InitForm(readOnly);
            this.ShowInTaskbar = !readOnly;

            this._toolBar.Tools["REFRESH"].SharedProps.Visible = false;

            return true;

        }

        /// <summary>
        /// populate Currency DrowDown List
        /// </summary>
        private void FillCurrency()
        {
            // The currency table must have ID and Description columns. DataColumnCollection
            // returns null for a missing name, so the ToString calls below would then throw. A
            // DataColumn's ToString gives its column name, so the combo binds by "ID" and shows
            // "Description".
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = _borTenderTypes.FillCurrrency();

            //Select this values
            cmbCurrency.ValueMember = dt.Columns["ID"].ToString();
            cmbCurrency.DisplayMember = dt.Columns["Description"].ToString();
            cmbCurrency.DataSource = dt;

            //Select this values
            cmbCurrency.SelectedIndex = 0;
        }

        /// <summary>
        /// reset all value for new record as default.
        /// </summary>
        private void SetInitialControlBlank()
        {
            // Resets every control to its new-record default. The tender-type list is rebuilt the
            // same way as in the constructor, but ValueChanged is now subscribed, so the
            // reselection goes through cmbTenderType_ValueChanged just like a change made by the
            // user.
            this.txtTenderCode.Text = string.Empty;

            cmbTenderType.Items.Clear();
            cmbTenderType.Items.Add(new ValueListItem(EnumTenderType.CASH, AppResource.LBL_CASH));
            cmbTenderType.Items.Add(new ValueListItem(EnumTenderType.CreditCard, AppResource.LBL_CR_CARD));
            cmbTenderType.Items.Add(new ValueListItem(EnumTenderType.DebitCard, AppResource.LBL_DBT_CARD));
            cmbTenderType.Items.Add(new ValueListItem(EnumTenderType.ACCOUNT, AppResource.FRM_NAME_ACCOUNT));
            cmbTenderType.Items.Add(new ValueListItem(EnumTenderType.FoodStamp, AppResource.LBL_FOOD_STAMP));
            cmbTenderType.Items.Add(new ValueListItem(EnumTenderType.ECCashCard, AppResource.LBL_ECCASH_CARD));
            cmbTenderType.Items.Add(new ValueListItem(EnumTenderType.VOUCHER, AppResource.CUST_LBL_VOUCHER));
            cmbTenderType.Items.Add(new ValueListItem(EnumTenderType.OTHER, AppResource.LBL_OTHER));
            cmbTenderType.SelectedIndex = 0;

            FillCurrency();
            txtDisplayOrder.Value = 0;
            txtScanCode.Value = 0;
            txtRoundValue.Value = 0;
            this.chkOverTendering.CheckState = CheckState.Unchecked;
            // Unlike the constructor default, Pop Cash Drawer starts unchecked here;
            // SetTenderTypesDetails then sets it from the record anyway.
            this.chkPopCashDrawer.CheckState = CheckState.Unchecked;
            this.chkRequiredSign.CheckState = CheckState.Unchecked;
            this.chkAllowEntries.CheckState = CheckState.Unchecked;
            this.chkPrintOnTender.CheckState = CheckState.Unchecked;

            this.txtValidationL1.Text = string.Empty;
            this.txtValidationL2.Text = string.Empty;
            this.txtValidationL3.Text = string.Empty;
            this.txtValidationMask.Text = string.Empty;

            txtMaximumAmt.Value = 0;
            txtSurcharge.Value = 0;
            this.chkSupportCashBack.CheckState = CheckState.Unchecked;
            txtCashBackLimit.Value = 0;
            txtCashBackFee.Value = 0;

            // Selecting the first option corresponds to VerificationType 0 when read back.
            this.optCheck.CheckedItem = optCheck.Items[0];

            this.chkPerformViaEDC.CheckState = CheckState.Unchecked;
        }

        /// <summary>
        /// This function initial value for existing or new record.
        /// </summary>
        /// <param name="action"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        protected override bool InitRecord(CardFormAction action, int ID)
        {
            // Focus goes to Description for new records; the General tab is then selected so every
            // load starts on the same page.
            if (action == CardFormAction.Add)
                base.ActiveControl = txtDescription;
            //switch to first tab
            tbTender.Tabs[0].Selected = true;
            bool recloaded;
            // Three cases: Add with ID 0 starts a blank record; Add with a non-zero ID loads that
            // record as a template that SetTenderTypesDetails turns into a copy; any other action
            // loads the record for editing.
            if (action == CardFormAction.Add)
                if (ID == 0)
                {
                    recloaded = BO.InitRec();
                    SetInitialControlBlank();
                    this.Text = AppResource.TENDER_HEADER_CAPTION + " : " + AppResource.TXT_NEW;
                }
                else
                {
                    recloaded = BO.Load(ID);
                    this.Text = AppResource.TENDER_HEADER_CAPTION + " : " + AppResource.TXT_NEW;
                }
            else
            {
                recloaded = BO.Load(ID);
                // Edit caption example: Description "Visa" and Code "VS" give the header text
                // followed by " : Visa - VS".
                this.Text = AppResource.TENDER_HEADER_CAPTION + " : " + BO.current.Description + " - " + BO.current.Code;
            }
            // When loading or initialising fails, the method returns before base.InitRecord, so
            // neither the base state nor the controls are updated for this ID.
            if (!recloaded)
                return false;

            // base.InitRecord runs before SetTenderTypesDetails, which reads Action to decide
            // whether the loaded record is treated as a copy.
            base.InitRecord(action, ID);
            base.ActiveControl = txtDescription;

            SetTenderTypesDetails(BO.current);

            return recloaded;

        }

        /// <summary>
        /// Set Tender Type Details
        /// </summary>
        /// <param name="borTenderTypes"></param>
        private void SetTenderTypesDetails(borTenderTypes borTenderTypes)
        {
            // In Add mode a non-zero ID means a record was loaded as a template. The record ID,
            // description, code, scan code and every denomination ID are cleared, so the copy
            // looks like a new record and SaveRecord takes its ID == 0 branch. A blank new record
            // instead gets the placeholder description from TENDER_NEW_MESSAGE.
            if (Action == CardFormAction.Add)
                if (BO.current.ID != 0)
                {
                    BO.current.ID = 0;
                    borTenderTypes.Description = "";
                    borTenderTypes.Code = "";
                    borTenderTypes.ScanCode = 0;
                    if (borTenderTypes._Denominations != null)
                    {
                        foreach (TenderDenominations borTenderDenominations in borTenderTypes._Denominations)
                        {
                            borTenderDenominations.ID = 0;
                        }
                    }
                }
                else
                    borTenderTypes.Description = AppResource.TENDER_NEW_MESSAGE;

            txtDescription.Text = borTenderTypes.Description;
            txtTenderCode.Text = borTenderTypes.Code;

            // A stored type of 2 is shown as combo value 1, and any other value is shown as is.
            // Because ReadProperties writes the combo value back, a record stored with 2 is saved
            // with 1 once it is saved through this form.
            if (borTenderTypes.AdditionalDetailType == 2)
                cmbTenderType.Value = 1;
            else
                cmbTenderType.Value = borTenderTypes.AdditionalDetailType;
            // Selects the currency whose ID column matches, because FillCurrency bound ValueMember
            // to ID.
            cmbCurrency.Value = borTenderTypes.CurrencyID;
            chkTenderType.Checked = borTenderTypes.Inactive;
            txtDisplayOrder.Text = Convert.ToString(borTenderTypes.DisplayOrder);
            txtScanCode.Text = Convert.ToString(borTenderTypes.ScanCode);
            txtRoundValue.Text = Convert.ToString(borTenderTypes.RoundToValue);
            //prevent cashier for overtendering classes
            chkOverTendering.Checked = borTenderTypes.PreventOverTendering;
            // The stored flag is the inverse of the checkbox: DoNotPopCashDrawer true shows as
            // unchecked, and ReadProperties inverts it again on save.
            chkPopCashDrawer.Checked = !borTenderTypes.DoNotPopCashDrawer;
            chkRequiredSign.Checked = borTenderTypes.SignatureRequired;
            chkAllowEntries.Checked = borTenderTypes.AllowMultipleEntries;
            // The stored print-on-tender flag checks this box, and its CheckStateChanged handler
            // then runs EnableDisableControl again.
            chkPrintOnTender.Checked = borTenderTypes.PrinterValidation;
            txtValidationL1.Text = borTenderTypes.ValidationLine1;
            txtValidationL2.Text = borTenderTypes.ValidationLine2;
            txtValidationL3.Text = borTenderTypes.ValidationLine3;
            txtValidationMask.Text = borTenderTypes.ValidationMask;
            txtMaximumAmt.Value = borTenderTypes.MaximumAmount;
            txtSurcharge.Value = borTenderTypes.DebitSurcharge;

            // Setting this raises chkSupportCashBack's CheckStateChanged handler, so the limit and
            // fee fields are enabled or disabled before their values are filled in.
            this.chkSupportCashBack.Checked = borTenderTypes.SupportCashBack;
            txtCashBackLimit.Value = borTenderTypes.CashBackLimit;
            txtCashBackFee.Value = borTenderTypes.CashBackFee;

            // Only 0, 1 and 2 change the selection. Any other stored value leaves whichever option
            // was selected before, for example the first item set by SetInitialControlBlank.
            if (borTenderTypes.VerificationType == 0)
            {
                optCheck.CheckedItem = optCheck.Items[0];
            }
            else if (borTenderTypes.VerificationType == 1)
            {
                optCheck.CheckedItem = optCheck.Items[1];
            }
            else if (borTenderTypes.VerificationType == 2)
            {
                optCheck.CheckedItem = optCheck.Items[2];
            }

            chkPerformViaEDC.Checked = borTenderTypes.VerifyViaEDC;
        }

        /// <summary>
        /// This function overridden from base form. It's used for saving the record transection.
        /// </summary>
        /// <param name="action"></param>
        protected override bool SaveRecord(int action)
        {
            // Copies the controls into BO.current, validates and saves. On success it shows the
            // Z-out notice and returns true. A failed validation reactivates the form and returns
            // false. CancellException is swallowed and returns false, a ValidationException's
            // message is shown and false is returned, and any other exception propagates to the
            // caller.
            bool _bStatus = false;
            try
            {
                ReadProperties();
                if (BO.current.Validation())
                {

                    // Which message appears depends on whether the record is new and on the
                    // inactive checkbox: a new record gets MSG_TENDER_INACTIVETENDER only when the
                    // box is checked, while an existing record always gets one of the two
                    // messages.
                    if (BO.current.ID == 0)
                    {
                        if (chkTenderType.CheckState == CheckState.Checked)
                            MessageBox.Show(AppResource.MSG_TENDER_INACTIVETENDER, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        if (chkTenderType.CheckState == CheckState.Checked)
                            MessageBox.Show(AppResource.MSG_TENDER_ACTIVETENDER, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        else
                            MessageBox.Show(AppResource.MSG_TENDER_INACTIVETENDER, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                    BO.Save(BO.current);

                    // Shown after every successful save, whatever was changed.
                    GlobalRMS.HandleValidation(AppResource.MSG_EACH_POS_MUST_Z_OUT_TO_TAKE_NEW_CHANGES);
                    return true;
                }
                else
                    base.Activate();
            }
            catch (CancellException) { }
            catch (RMSPOP.Common.ValidationException ex) { GlobalRMS.HandleError(ex.Message); }
            return _bStatus;
        }

        private void ReadProperties()
        {
            // The unboxing cast works because every combo item was added with an EnumTenderType
            // value; the same value is also stored numerically as AdditionalDetailType below.
            EnumTenderType TerderType = (EnumTenderType)cmbTenderType.Value;

            // These two fields are reset on save, whatever the loaded record held; a check, voucher
            // or other tender sets PrinterValidation again from Print On Tender below.
            BO.current.PrinterValidation = false;

            // GLAccount is always cleared on save, whatever value the record had when loaded.
            BO.current.GLAccount = "";
            BO.current.Description = txtDescription.Text.Trim();
            BO.current.Code = txtTenderCode.Text.Trim();
            BO.current.AdditionalDetailType = Convert.ToInt16(cmbTenderType.Value);
            BO.current.CurrencyID = Convert.ToInt32(cmbCurrency.Value);
            BO.current.Inactive = chkTenderType.Checked;
            // Convert.ToInt16 throws OverflowException above 32767, which txtDisplayOrder's
            // MaxValue of 999999 allows; that exception is not one of those SaveRecord catches.
            // ScanCode's MaxValue of 9999 stays within range.
            BO.current.DisplayOrder = Convert.ToInt16(txtDisplayOrder.Value);
            BO.current.ScanCode = Convert.ToInt16(txtScanCode.Value);
            BO.current.RoundToValue = Convert.ToDouble(txtRoundValue.Value);

            // Only the listed types keep the checkbox value; every other type, such as CreditCard
            // and DebitCard, is saved with PreventOverTendering true, which matches the box that
            // EnableDisableControl forces checked for them.
            switch (TerderType)
            {
                case EnumTenderType.CASH:
                case EnumTenderType.CHECK:
                case EnumTenderType.ACCOUNT:
                case EnumTenderType.FoodStamp:
                case EnumTenderType.ECCashCard:
                case EnumTenderType.VOUCHER:
                case EnumTenderType.OTHER:
                    BO.current.PreventOverTendering = chkOverTendering.Checked;
                    break;
                default:
                    BO.current.PreventOverTendering = true;
                    break;
            }

            // Saved inverted, mirroring the way SetTenderTypesDetails loads it.
            BO.current.DoNotPopCashDrawer = !chkPopCashDrawer.Checked;
            BO.current.SignatureRequired = chkRequiredSign.Checked;

            // Every type not listed, such as DebitCard, ACCOUNT and FoodStamp, is saved with
            // AllowMultipleEntries false, matching the box that EnableDisableControl forces
            // unchecked.
            switch (TerderType)
            {
                case EnumTenderType.CASH:
                case EnumTenderType.CHECK:
                case EnumTenderType.CreditCard:
                case EnumTenderType.ECCashCard:
                case EnumTenderType.VOUCHER:
                case EnumTenderType.OTHER:
                    BO.current.AllowMultipleEntries = chkAllowEntries.Checked;
                    break;
                default:
                    BO.current.AllowMultipleEntries = false;
                    break;
            }

            // Validation text is kept only for CHECK, VOUCHER and OTHER; other types get empty
            // lines. The VerificationType of 0 written in the default branch is replaced at the
            // end of this method by optCheck.CheckedIndex.
            switch (TerderType)
            {
                case EnumTenderType.CHECK:                
                case EnumTenderType.VOUCHER:
                case EnumTenderType.OTHER:
                    BO.current.PrinterValidation = chkPrintOnTender.Checked;
                    BO.current.ValidationLine1 = txtValidationL1.Text;
                    BO.current.ValidationLine2 = txtValidationL2.Text;
                    BO.current.ValidationLine3 = txtValidationL3.Text;
                    break;
                default:
                    BO.current.VerificationType = 0;
                    BO.current.ValidationLine1 = "";
                    BO.current.ValidationLine2 = "";
                    BO.current.ValidationLine3 = "";
                    break;
            }

            // The validation mask is stored only for the two types whose mask field
            // EnableDisableControl enables; every other type saves an empty string.
            if (TerderType == EnumTenderType.CreditCard
                || TerderType == EnumTenderType.OTHER)
            {
                BO.current.ValidationMask = txtValidationMask.Text;
            }
            else
            {
                BO.current.ValidationMask = "";
            }

            // Maximum Amount is stored for every type, matching its field being always enabled.
            BO.current.MaximumAmount = Convert.ToDouble(txtMaximumAmt.Value);

            // The surcharge is kept only for DebitCard; every other type is saved with 0.
            if (TerderType == EnumTenderType.DebitCard)
            {
                BO.current.DebitSurcharge = Convert.ToDouble(txtSurcharge.Value);
            }
            else
            {
                BO.current.DebitSurcharge = 0;
            }

            // Cash-back settings are kept only for DebitCard; every other type saves them as false
            // and 0, even if the fields still held values.
            if (TerderType == EnumTenderType.DebitCard)
            {
                BO.current.SupportCashBack = chkSupportCashBack.Checked;
                BO.current.CashBackLimit = Convert.ToDouble(txtCashBackLimit.Value);
                BO.current.CashBackFee = Convert.ToDouble(txtCashBackFee.Value);
            }
            else
            {
                BO.current.SupportCashBack = false;
                BO.current.CashBackLimit = 0;
                BO.current.CashBackFee = 0;
            }

            // Stores the index of the checked option, e.g. the second option gives 1;
            // SetTenderTypesDetails maps 0 to 2 back to the items.
            BO.current.VerificationType = optCheck.CheckedIndex;

            // Saved for every type, although the draft-capture group is enabled only for
            // CreditCard and OTHER.
            BO.current.VerifyViaEDC = chkPerformViaEDC.Checked;
        }

        /// <summary>
        /// A handler when Tender Type changed occurred
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbTenderType_ValueChanged(object sender, System.EventArgs e)
        {
            // The enable rules run first, then the voucher tab and grid are refreshed for the new
            // type.
            EnableDisableControl();
            DisplayVoucher();

        }

        /// <summary>
        /// It's binding voucher detials to grid view.
        /// </summary>
        private void DisplayVoucher()
        {
            try
            {
                // The voucher tab is enabled only for VOUCHER, but the grid is rebound from
                // FillVoucherItem(BO.current.ID) for every type. Any exception is reduced to its
                // message and passed to GlobalRMS.HandleError.
                EnumTenderType TerderType = (EnumTenderType)cmbTenderType.Value;
                tbTender.Tabs[2].Enabled = (TerderType == EnumTenderType.VOUCHER); //Vouchers
                // Attached before DataSource is set, so the layout handler shapes the grid when
                // the new source is bound.
                grdVoucherItem.InitializeLayout += new InitializeLayoutEventHandler(this.grdVoucherItem_InitializeLayout);

                grdVoucherItem.DataSource = BO.current.FillVoucherItem(BO.current.ID);

            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        /// <summary>
        /// It's used to For format of VoucherItem Grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdVoucherItem_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Header clicks sort on several columns, columns stretch to fit, and only the top band
            // is shown.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            e.Layout.ViewStyle = ViewStyle.SingleBand;

            // Only ItemLookupCode and Description stay visible. Each gets a fixed, read-only
            // width, with MinWidth and MaxWidth equal to Width (150 and 455), and every other
            // column is hidden.
            foreach (var col in grdVoucherItem.DisplayLayout.Bands[0].Columns)
            {
                //this will take only 2 column and rest will not be taken
                switch (col.Key)
                {
                    case ("ItemLookupCode"):
                        col.Width = 150;
                        col.MinWidth = col.Width;
                        col.MaxWidth = col.Width;
                        col.Tag = col.Width;
                        col.CellActivation = Activation.NoEdit;
                        col.Header.Caption = AppResource.TENDER_COLUMN_ITEMLOOKUP;
                        break;
                    case ("Description"):
                        col.Width = 455;
                        col.MinWidth = col.Width;
                        col.MaxWidth = col.Width;
                        col.Tag = col.Width;
                        col.CellActivation = Activation.NoEdit;
                        col.Header.Caption = AppResource.TENDER_COLUMN_DESC;
                        break;
                    default:
                        col.Hidden = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Enable/Disable for controls according to Tender Type.
        /// </summary>
        private void EnableDisableControl()
        {
            // Recomputes every enable state from the selected type and the current checkbox
            // values. It runs from the constructor, on a type change, and on the Print On Tender
            // and Support Cash Back toggles, so it has to give the same result whenever it is
            // called. The per-type sets here must match the switches in ReadProperties.
            EnumTenderType TerderType = (EnumTenderType)cmbTenderType.Value;
            //verification group
            this.grbVerificationText.Enabled =
                (
                TerderType == EnumTenderType.CHECK
                || TerderType == EnumTenderType.VOUCHER
                || TerderType == EnumTenderType.OTHER
                );
            // The validation-line controls follow the checkbox alone; within a disabled
            // grbVerificationText they still cannot be used, because a disabled container disables
            // its children.
            this.lblValidationL1.Enabled = chkPrintOnTender.Checked;
            this.txtValidationL1.Enabled = chkPrintOnTender.Checked;
            this.lblValidationL2.Enabled = chkPrintOnTender.Checked;
            this.txtValidationL2.Enabled = chkPrintOnTender.Checked;
            this.lblValidationL3.Enabled = chkPrintOnTender.Checked;
            this.txtValidationL3.Enabled = chkPrintOnTender.Checked;

            this.grbCheckVerification.Enabled = TerderType == EnumTenderType.CHECK || TerderType == EnumTenderType.OTHER;

            // The group stays enabled for every type; only the fields inside it are switched by
            // type.
            this.grbTnderVerification.Enabled = true;
    

            this.lblValidationMask.Enabled = TerderType == EnumTenderType.CreditCard || TerderType == EnumTenderType.OTHER;
            this.txtValidationMask.Enabled = TerderType == EnumTenderType.CreditCard || TerderType == EnumTenderType.OTHER;

            this.lblMaximumAmt.Enabled = true;
            this.txtMaximumAmt.Enabled = true;
            this.lblSurcharge.Enabled = TerderType == EnumTenderType.DebitCard;
            this.txtSurcharge.Enabled = TerderType == EnumTenderType.DebitCard;

            // tg-1200 support cash back
            this.chkSupportCashBack.Enabled = TerderType == EnumTenderType.DebitCard;
            // The limit and fee follow chkSupportCashBack.Checked rather than the type, so they
            // depend on the checkbox's current state even when the checkbox itself is disabled.
            this.lblCashBackLimit.Enabled = chkSupportCashBack.Checked;
            this.txtCashBackLimit.Enabled = chkSupportCashBack.Checked;
            this.lblCashBackFee.Enabled = chkSupportCashBack.Checked;
            this.txtCashBackFee.Enabled = chkSupportCashBack.Checked;

            //Draft capture group
            this.grbDraftCapture.Enabled = TerderType == EnumTenderType.CreditCard || TerderType == EnumTenderType.OTHER;

            //General
            this.chkOverTendering.Enabled =
                (
                TerderType == EnumTenderType.CASH
                || TerderType == EnumTenderType.CHECK
                || TerderType == EnumTenderType.ACCOUNT
                || TerderType == EnumTenderType.FoodStamp
                || TerderType == EnumTenderType.ECCashCard
                || TerderType == EnumTenderType.VOUCHER
                || TerderType == EnumTenderType.OTHER
                );

            // The box is forced checked only while it is disabled (CreditCard and DebitCard).
            // Otherwise the loaded or user-chosen value is kept.
            if (!this.chkOverTendering.Enabled)
                this.chkOverTendering.Checked = true;

            // Enabled for CHECK and for every type the combo offers.
            this.chkPopCashDrawer.Enabled =
                (
                TerderType == EnumTenderType.CASH
                || TerderType == EnumTenderType.CHECK
                || TerderType == EnumTenderType.CreditCard
                || TerderType == EnumTenderType.DebitCard
                || TerderType == EnumTenderType.ACCOUNT
                || TerderType == EnumTenderType.FoodStamp
                || TerderType == EnumTenderType.ECCashCard
                || TerderType == EnumTenderType.VOUCHER
                || TerderType == EnumTenderType.OTHER
                );

            this.chkAllowEntries.Enabled =
                (
                TerderType == EnumTenderType.CASH
                || TerderType == EnumTenderType.CHECK
                || TerderType == EnumTenderType.CreditCard
                || TerderType == EnumTenderType.ECCashCard
                || TerderType == EnumTenderType.VOUCHER
                || TerderType == EnumTenderType.OTHER
                );

            // Forced unchecked when disabled, which matches ReadProperties saving
            // AllowMultipleEntries false for those types.
            if (!this.chkAllowEntries.Enabled)
                chkAllowEntries.Checked = false;//disable it if it is unable to use

            // Enabled for every listed type except FoodStamp.
            this.txtRoundValue.Enabled =
                (
                TerderType == EnumTenderType.CASH
                || TerderType == EnumTenderType.CHECK
                || TerderType == EnumTenderType.DebitCard
                || TerderType == EnumTenderType.CreditCard
                || TerderType == EnumTenderType.ACCOUNT
                || TerderType == EnumTenderType.ECCashCard
                || TerderType == EnumTenderType.VOUCHER
                || TerderType == EnumTenderType.OTHER
                );

            // The denomination editor is offered only for CASH, FoodStamp and OTHER.
            this.btnDenomination.Enabled =
                (
                TerderType == EnumTenderType.CASH
                || TerderType == EnumTenderType.FoodStamp
                || TerderType == EnumTenderType.OTHER
                );

            // Currency cannot be chosen for CreditCard or DebitCard, which are absent from this
            // list.
            this.cmbCurrency.Enabled =
                (
                TerderType == EnumTenderType.CASH
                || TerderType == EnumTenderType.CHECK
                || TerderType == EnumTenderType.ACCOUNT
                || TerderType == EnumTenderType.FoodStamp
                || TerderType == EnumTenderType.ECCashCard
                || TerderType == EnumTenderType.VOUCHER
                || TerderType == EnumTenderType.OTHER
                );

        }

        private void chkPerformViaEDC_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Unchecking Perform Via EDC on a CreditCard tender asks for confirmation. Yes
                // keeps it unchecked, and No checks it again. Re-checking raises this handler once
                // more, but with Checked true the condition fails, so the question is not
                // repeated.
                EnumTenderType TerderType = (EnumTenderType)cmbTenderType.Value;
                if (chkPerformViaEDC.Checked == false
                    && TerderType == EnumTenderType.CreditCard)
                {
                    if (MessageBox.Show(ResAppText.Text("MSG_TENDER_VIAEDC"),
                        AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                    {
                        chkPerformViaEDC.Checked = false;
                    }
                    else
                    {
                        chkPerformViaEDC.Checked = true;
                    }
                }

            }
            catch (Exception)
            {
                throw;
            }


        }

        /// <summary>
        /// Wired to the voucher group box's Click event in the designer; it does nothing.
        /// </summary>
        private void grbVoucherItem_Click(object sender, EventArgs e)
        {

        }
    }
}

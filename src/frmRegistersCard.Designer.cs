using System;
using MELDADEX.APP.Core.Shared;

namespace MELDADEX.RMSPOP.Forms
{

    public partial class frmRegistersCard : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
    {
        public frmRegistersCard()
        {
            InitializeComponent();
            _appSession = (ApplicationSession)MELDADEX.APP.Core.Shared.ServiceProvider.Instance.GetObject(typeof(ApplicationSession));
            // set the form name to be used with form security
            this.FormName = this.GetType().Assembly.GetName().Name + '.' + this.Name;
            this.AssignLable();
            BO = new Registers();

            this.cmbGenPrLevel.Items.Clear();
            this.cmbGenPrLevel.Items.Add(new Infragistics.Win.ValueListItem(EnumpriceLevel.plStandard, MELDADEX.APP.Resources.AppResource.LBL_STANDARD));
            this.cmbGenPrLevel.Items.Add(new Infragistics.Win.ValueListItem(EnumpriceLevel.plPrice_A, MELDADEX.APP.Resources.AppResource.COL_CAP_PRICEA));
            this.cmbGenPrLevel.Items.Add(new Infragistics.Win.ValueListItem(EnumpriceLevel.plPrice_B, MELDADEX.APP.Resources.AppResource.COL_CAP_PRICEB));
            this.cmbGenPrLevel.Items.Add(new Infragistics.Win.ValueListItem(EnumpriceLevel.plPrice_C, MELDADEX.APP.Resources.AppResource.COL_CAP_PRICEC));
            this.cmbGenPrLevel.SelectedIndex = 0;

            this.cmbReceiptPosition.Items.Clear();
            this.cmbReceiptPosition.Items.Add(new Infragistics.Win.ValueListItem(MELDADEX.APP.Resources.AppResource.LBL_RECEIPT_POSITION_LEFT));
            this.cmbReceiptPosition.Items.Add(new Infragistics.Win.ValueListItem(MELDADEX.APP.Resources.AppResource.LBL_RECEIPT_POSITION_RIGHT));
            this.cmbReceiptPosition.Items.Add(new Infragistics.Win.ValueListItem(MELDADEX.APP.Resources.AppResource.LBL_RECEIPT_POSITION_BOTTOM));
            this.cmbReceiptPosition.Items.Add(new Infragistics.Win.ValueListItem(MELDADEX.APP.Resources.AppResource.LBL_RECEIPT_POSITION_TOP));
            this.cmbReceiptPosition.SelectedIndex = 0;

            this.optReceiptP1PRType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            new Infragistics.Win.ValueListItem(1, MELDADEX.APP.Resources.AppResource.LBL_PRINTERTYPE_WINDOWS),
            new Infragistics.Win.ValueListItem(0, MELDADEX.APP.Resources.AppResource.LBL_PRINTERTYPE_OPOS)});

            this.optReceiptP2PRType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            new Infragistics.Win.ValueListItem(1, MELDADEX.APP.Resources.AppResource.LBL_PRINTERTYPE_WINDOWS),
            new Infragistics.Win.ValueListItem(0, MELDADEX.APP.Resources.AppResource.LBL_PRINTERTYPE_OPOS)});

            SetDefaultValue();

            this.txtGenCarrier.EditorButtonClick += TxtGenCarrier_EditorButtonClick;
            this.txtPOSProfile.EditorButtonClick += TxtPOSProfile_EditorButtonClick;
            this.chkScaleEnabled.CheckedChanged += ChkScaleEnabled_CheckedChanged;
            this.txtPOSTaskpad.EditorButtonClick += txtPOSTaskpad_EditorButtonClick;
        }

        private void ChkScaleEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkScaleEnabled.Checked)
            {
                this.txtMaxScaleCapacity.Enabled = true;
                this.txtScaleDevName.Enabled = true;
                this.txtScaleTimeOut.Enabled = true;
                this.chkIsAsyncScale.Enabled = true;
            }
            else
            {
                this.chkIsAsyncScale.Enabled = false;
                this.txtMaxScaleCapacity.Enabled = false;
                this.txtScaleDevName.Enabled = false;
                this.txtScaleTimeOut.Enabled = false;
            }
        }

        private void TxtPOSProfile_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "lookup":

                    MELDADEX.RMSPOP.Common.recLookup r = new MELDADEX.RMSPOP.Common.recLookup();

                    DateTime aTime = DateTime.Now;
                    if (GlobalRMS.Lookup.POSProfile(r, aTime))
                    {
                        txtPOSProfile.Text = Convert.ToString(r.Code.Trim()) + " - " + Convert.ToString(r.Name.Trim());
                        txtPOSProfile.Tag = r.ID;
                    }

                    break;

                case "delete":

                    txtPOSProfile.Text = "";
                    txtPOSProfile.Tag = 0;
                    break;
            }
        }

        private void TxtGenCarrier_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "lookup":

                    MELDADEX.RMSPOP.Common.recLookup r = new MELDADEX.RMSPOP.Common.recLookup();

                    DateTime aTime = DateTime.Now;
                    if (GlobalRMS.Lookup.ShippingCarrier(r, aTime))
                    {
                        txtGenCarrier.Text = Convert.ToString(r.Name);
                        txtGenCarrier.Tag = r.ID;

                        this.FillDefaultServices(r.ID);
                    }
                    break;

                case "delete":

                    txtGenCarrier.Text = "";
                    txtGenCarrier.Tag = 0;
                    break;
            }
        }

        public Registers CBO
        {
            get { return this.BO; }
        }

        public override int ParentRecordID
        {
            get { return _RecordID; }
        }

        public override int RecordID
        {
            get { return _RecordID; }
        }

        protected override string GetManagerRightKey
        {
            get { return MELDADEX.APP.Common.ManagerRights.Setup.Hardware.REGISTERS; }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private ApplicationSession _appSession;
        private int processorType = 0;
        private Registers BO;
        private int _RecordID;

        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabRegister;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl10;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl11;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl12;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl13;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl14;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl15;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkCashD1Close;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkCashD1Enb;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCashD1TimeOut;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCashD1DevName;
        private Infragistics.Win.Misc.UltraLabel lblCashD1DevName;
        private Infragistics.Win.Misc.UltraLabel lblCashD2TimeOut;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkNetDisp;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNetDispChannel;
        private Infragistics.Win.Misc.UltraLabel lblNetDispChannel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSignCapFormName;
        private Infragistics.Win.Misc.UltraLabel lblSignCapFormName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSignCapDevName;
        private Infragistics.Win.Misc.UltraLabel lblSignCapDevName;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSignCapEnb;
        private Infragistics.Win.AppStyling.Runtime.InboxControlStyler inboxControlStyler1;
        private Infragistics.Win.Misc.UltraGroupBox grbSignCapt;
        private Infragistics.Win.Misc.UltraLabel lblSignCapText;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSignCapSupport;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMSRDevName;
        private Infragistics.Win.Misc.UltraLabel lblMSRDevName;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkMSREnb;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTouchScrDevName;
        private Infragistics.Win.Misc.UltraLabel lblTouchScrDevName;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkTouchScrEnb;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPinPadDevName;
        private Infragistics.Win.Misc.UltraLabel lblPinPadDevName;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkPinPadEnb;
        private Infragistics.Win.Misc.UltraGroupBox grbPinPadHostID;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPinPadHost;
        private Infragistics.Win.Misc.UltraLabel lblPinPadHost;
        private Infragistics.Win.Misc.UltraLabel lblPinPadText;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtScannerDevName;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkScannerEnb;
        private Infragistics.Win.Misc.UltraLabel lblScannerDevName;
        private Infragistics.Win.Misc.UltraLabel lblMICRTimeOut;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMICRTimeOut;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMICRDevName;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkMICREnb;
        private Infragistics.Win.Misc.UltraLabel lblMICRDevName;
        private Infragistics.Win.Misc.UltraGroupBox grbReceiptP2Option;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtReceiptP2Format;
        private Infragistics.Win.Misc.UltraLabel lblReceiptP2Format;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkReceiptP2Journal;
        private Infragistics.Win.Misc.UltraGroupBox grbReceiptP2PrinterTy;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optReceiptP2PRType;
        private Infragistics.Win.Misc.UltraGroupBox grbReceiptP2Printint;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbReceiptP2Gift;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbReceiptP2Scale;
        private Infragistics.Win.Misc.UltraLabel lblReceiptP2Gift;
        private Infragistics.Win.Misc.UltraLabel lblReceiptP2Scale;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGenRegNo1;
        private System.Windows.Forms.ImageList imageList1;
        private Infragistics.Win.Misc.UltraLabel lblD2TimeOut;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkCashD2Close;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCashD2TimeOut;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCashD2DevName;
        private Infragistics.Win.Misc.UltraLabel lblCashD2DevName;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkCashD2Enb;
        private Infragistics.Win.Misc.UltraGroupBox grbGeneralInfo;
        private Infragistics.Win.Misc.UltraLabel lblGenService;
        private Infragistics.Win.Misc.UltraLabel lblGenCarrier;
        private Infragistics.Win.Misc.UltraGroupBox grbGeneralProp;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtGenRegNo;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbGenPrLevel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGenDesc;
        private Infragistics.Win.Misc.UltraLabel lblGenPOS;
        private Infragistics.Win.Misc.UltraLabel lblGenPrLevel;
        private Infragistics.Win.Misc.UltraLabel lblGenDesc;
        private Infragistics.Win.Misc.UltraLabel lblGenRegNo;
        private Infragistics.Win.Misc.UltraGroupBox grbReceiptP1Option;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtReceiptP1Format;
        private Infragistics.Win.Misc.UltraLabel lblReceiptP1Format;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkReceiptP1Journal;
        public Infragistics.Win.Misc.UltraGroupBox grbReceiptP1PrinterTy;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optReceiptP1PRType;
        private Infragistics.Win.Misc.UltraGroupBox grbReceiptP1Printint;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbReceiptP1Gift;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbReceiptP1Scale;
        private Infragistics.Win.Misc.UltraLabel lblReceiptP1Gift;
        private Infragistics.Win.Misc.UltraLabel lblReceiptP1Scale;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPoleDisMess;
        private Infragistics.Win.Misc.UltraLabel lblPoleDisMess;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPoleDisDevName;
        private Infragistics.Win.Misc.UltraLabel lblPoleDisDevName;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkPoleDisEnb;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel11;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtReceiptP2DevName;
        private Infragistics.Win.Misc.UltraLabel lblReceiptP2DevName;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtReceiptP1DevName;
        private Infragistics.Win.Misc.UltraLabel lblReceiptP1DevName;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private System.Windows.Forms.Panel panel12;
        private Infragistics.Win.Misc.UltraLabel lblPaymentFunctionality;
        private Infragistics.Win.Misc.UltraLabel lblPaymentDevice;
        private Infragistics.Win.Misc.UltraLabel lblPaymentProfile;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor cmbPayProfile;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor cmbPayDevice;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor cmbPayFunct;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.Misc.UltraLabel lblPOSProfile;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGenCarrier;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPOSProfile;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkScaleEnabled;
        private Infragistics.Win.Misc.UltraLabel lblScaleDevName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtScaleDevName;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtScaleTimeOut;
        private Infragistics.Win.Misc.UltraLabel lblScaleTimeOut;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMaxScaleCapacity;
        private Infragistics.Win.Misc.UltraLabel lblMaxScaleCapacity;
        private System.Windows.Forms.Panel panel13;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkIsAsyncScale;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPOSTaskpad;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbGenService;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbReceiptPosition;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkShowReceipt;

        #region Methods

        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}

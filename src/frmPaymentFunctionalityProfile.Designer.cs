using System.Windows.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Common.Resources;
using MELDADEX.RMSPOP.Forms.Support;
using MELDADEX.RMSPOP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmPaymentFunctionalityProfile : frmBaseCard
    {
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPaymentFunctionalityProfile));
			Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton9 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton10 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			this.ultraTabPageControl13 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.chkPrintDeclineRec = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraGroupBox5 = new Infragistics.Win.Misc.UltraGroupBox();
			this.txtCashBackItem_Cayan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.lblCashBackItem_Cayan = new Infragistics.Win.Misc.UltraLabel();
			this.txGiftCardItem_Cayan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblDiscountItem_Cayan = new Infragistics.Win.Misc.UltraLabel();
			this.txtDiscountItem_Cayan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblGiftCardItem_Cayan = new Infragistics.Win.Misc.UltraLabel();
			this.chkVoidTransaction = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.lblVoidTransaction = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl15 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gbAddressVerification_Heartland = new Infragistics.Win.Misc.UltraGroupBox();
			this.cmbAVSRTAT_Heartland = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblAddressVerification_Heartland = new Infragistics.Win.Misc.UltraLabel();
			this.lblAVSRTAT_Heartland = new Infragistics.Win.Misc.UltraLabel();
			this.chkAddressVerification_Heartland = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.gbCustomer_Heartland = new Infragistics.Win.Misc.UltraGroupBox();
			this.txtGiftCard_Heartland = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblSCTT_Heartland = new Infragistics.Win.Misc.UltraLabel();
			this.lblGiftCard_Heartland = new Infragistics.Win.Misc.UltraLabel();
			this.chkSCTT_Heartland = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraTabPageControl17 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.txtCharityItem_Optomany = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblCharityItem_Optomany = new Infragistics.Win.Misc.UltraLabel();
			this.txtGratuityItem_Optomany = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblGratuityItem_Optomany = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl21 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gbShift4PartialAuthorizationItemSettings_Shift4 = new Infragistics.Win.Misc.UltraGroupBox();
			this.txtCashBackItem_Shift4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblCashBackItem_Shift4 = new Infragistics.Win.Misc.UltraLabel();
			this.gbShift4ItemSetting_Shift4 = new Infragistics.Win.Misc.UltraGroupBox();
			this.txtGiftCardItem_Shift4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblGiftCardItem_Shift4 = new Infragistics.Win.Misc.UltraLabel();
			this.gbAddressVerification_Shift4 = new Infragistics.Win.Misc.UltraGroupBox();
			this.cmbAVSRTAT_Shift4 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblAddressVerification_Shift4 = new Infragistics.Win.Misc.UltraLabel();
			this.lblAVSRTAT_Shift4 = new Infragistics.Win.Misc.UltraLabel();
			this.chkAddressVerification_Shift4 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.gbCustomer_Shift4 = new Infragistics.Win.Misc.UltraGroupBox();
			this.lblSCTT_Shift4 = new Infragistics.Win.Misc.UltraLabel();
			this.chkSCTT_Shift4 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraTabPageControl23 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.txtCahsback_SmartMerchants = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblCashBack_SmartMerchants = new Infragistics.Win.Misc.UltraLabel();
			this.txtCharityItem_SmartMerchants = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblCharityItem_SmartMerchants = new Infragistics.Win.Misc.UltraLabel();
			this.txtGratuityItem_SmartMerchants = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblGratuityItem_SmartMerchants = new Infragistics.Win.Misc.UltraLabel();
			this.gbCustomer_SmartMerchants = new Infragistics.Win.Misc.UltraGroupBox();
			this.lblTip_SmartMerchants = new Infragistics.Win.Misc.UltraLabel();
			this.chkAllowTip_SmartMerchants = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.lblSCTT_SmartMerchants = new Infragistics.Win.Misc.UltraLabel();
			this.chkSCTT_SmartMerchants = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraTabPageControl26 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ChkGCCardReciepts_Vantiv = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.gbDeviceSetting_Vantiv = new Infragistics.Win.Misc.UltraGroupBox();
			this.chkAmtConformation_Vantiv = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.lblAmtConformation_Vantiv = new Infragistics.Win.Misc.UltraLabel();
			this.txtGiftCard_Vantiv = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblGiftCard_Vantiv = new Infragistics.Win.Misc.UltraLabel();
			this.gbForceEntryType_Vantiv = new Infragistics.Win.Misc.UltraGroupBox();
			this.cmbForceEntryType_Vantiv = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblForceEntryType_Vantiv = new Infragistics.Win.Misc.UltraLabel();
			this.gbAddressVerification_Vantiv = new Infragistics.Win.Misc.UltraGroupBox();
			this.cmbAVSRTAT_Vantiv = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblAddressVerification_Vantiv = new Infragistics.Win.Misc.UltraLabel();
			this.lblAVSRTAT_Vantiv = new Infragistics.Win.Misc.UltraLabel();
			this.chkAddressVerification_Vantiv = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.gbCustomer_Vantiv = new Infragistics.Win.Misc.UltraGroupBox();
			this.lblVantivCustToken = new Infragistics.Win.Misc.UltraLabel();
			this.chkEnableCustToken_Vantiv = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.txtCashBackItem_Vantiv = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblSCTT_Vantiv = new Infragistics.Win.Misc.UltraLabel();
			this.lblCashBackItem_Vantiv = new Infragistics.Win.Misc.UltraLabel();
			this.chkSCTT_Vantiv = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraTabPageControl28 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.chkEnableCNPOpt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.txtAutoLoginDelay = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.lblAPIKey_Index = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.chkAutoLogin = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.gbAddressVerification_Varifone = new Infragistics.Win.Misc.UltraGroupBox();
			this.cmbAVSRTAT_Verifone = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblAddressVerification_Varifone = new Infragistics.Win.Misc.UltraLabel();
			this.lblAVSRTAT_Varifone = new Infragistics.Win.Misc.UltraLabel();
			this.chkAddressVerification_Verifone = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.gbCustomer_Varifone = new Infragistics.Win.Misc.UltraGroupBox();
			this.txtCharityItem_Verifone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblSCTT_Varifone = new Infragistics.Win.Misc.UltraLabel();
			this.lblCharityItem_Varifone = new Infragistics.Win.Misc.UltraLabel();
			this.chkSCTT_Verifone = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraTabPageControl30 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.upGiftCardItem = new Infragistics.Win.Misc.UltraPanel();
			this.txtCashBackItem_WorldPay = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblCashBackItem_WorldPay = new Infragistics.Win.Misc.UltraLabel();
			this.txtGiftCardItem_WorldPay = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.btnFirstMileConfiguration_WorldPay = new Infragistics.Win.Misc.UltraButton();
			this.lblGiftCardItem_WorldPay = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl33 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.txtSurchargesItem_Tyro = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl16 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.txtDiscountItem_Index = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblDiscountIndex = new Infragistics.Win.Misc.UltraLabel();
			this.txtGiftCardItem_Index = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.txtCashBack_Index = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl22 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.txtGift_SoundPayment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblGift_SoundPayment = new Infragistics.Win.Misc.UltraLabel();
			this.txtCashBack_SoundPayment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl18 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.txtGiftCardItem_Streling = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblGiftCardItem_Streling = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl25_TDMS = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.txtGiftCardItem_TDMS = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel5_TDMS = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl31_ELAVON = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultgbElavon = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.chkToken_Elavon = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraTabPageControl34 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.utgPinPad = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
			this.uceDisableZipCodePrompt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
			this.uceBypassPINForDebit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
			this.uceDisableEMVSign = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
			this.uceAmountConfirmationPromt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
			this.uceDebitSupport = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceSupportSign = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uTabPageControl_WPUK = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraTabPageControl36 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
			this.cmb_AVSSmartPayCA = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
			this.Chk_AVSSmartPayCA = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraGroupBox6 = new Infragistics.Win.Misc.UltraGroupBox();
			this.txtGiftItem_SmartPayCA = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
			this.Chk_TokenSmartPayCA = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraTabPageControl38 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.txtGiftItemPayG = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.utcBanctek = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.utcCayan = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage4 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.utcHeartland = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage5 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.utcOptomany = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage6 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.utcPCEFTPOS = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage7 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.utcShift4 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage8 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.utcSmartMerchants = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage9 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.utcTransactionService = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage10 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.utcVantiv = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage11 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl11 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.utcVarifone = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage12 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl12 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.utcWorldPay = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage13 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraTabControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage15 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl14 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraTabControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.grdCardTypes = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage14 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl19 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraTabControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage16 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl20 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraTabControl5_Sterling = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage17 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl24 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraTabControl10_TDMS = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage23 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage19 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl25 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraTabControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage24 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl27 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraTabControl_Elavon = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage26 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl29 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraTabControl11 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage25 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl31 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.utbCardConnect = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPageCardConnect = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl32 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraTabPageControl_WprlPayUK = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraTabControl12_WPUK = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage27 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl35 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.utb_SmartPayCA = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.utbSharedControls_SmartPayCA = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl37 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.Utb_PayG = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage28 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.Utb_Mexico = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage_Mexico = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
			this.txtGiftItemWPUK = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
			this.chkCNP_WPUK = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.txtEFTProfile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblProcessorType = new Infragistics.Win.Misc.UltraLabel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.utcMain = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.cmbProcessorType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblEFTProfile = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabSharedControlsPage18 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage20 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage21 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage22 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
			this.ultraTabPageControl13.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkPrintDeclineRec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).BeginInit();
			this.ultraGroupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtCashBackItem_Cayan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txGiftCardItem_Cayan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDiscountItem_Cayan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkVoidTransaction)).BeginInit();
			this.ultraTabPageControl15.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbAddressVerification_Heartland)).BeginInit();
			this.gbAddressVerification_Heartland.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbAVSRTAT_Heartland)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAddressVerification_Heartland)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbCustomer_Heartland)).BeginInit();
			this.gbCustomer_Heartland.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtGiftCard_Heartland)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSCTT_Heartland)).BeginInit();
			this.ultraTabPageControl17.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtCharityItem_Optomany)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGratuityItem_Optomany)).BeginInit();
			this.ultraTabPageControl21.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbShift4PartialAuthorizationItemSettings_Shift4)).BeginInit();
			this.gbShift4PartialAuthorizationItemSettings_Shift4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtCashBackItem_Shift4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbShift4ItemSetting_Shift4)).BeginInit();
			this.gbShift4ItemSetting_Shift4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtGiftCardItem_Shift4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbAddressVerification_Shift4)).BeginInit();
			this.gbAddressVerification_Shift4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbAVSRTAT_Shift4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAddressVerification_Shift4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbCustomer_Shift4)).BeginInit();
			this.gbCustomer_Shift4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkSCTT_Shift4)).BeginInit();
			this.ultraTabPageControl23.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtCahsback_SmartMerchants)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCharityItem_SmartMerchants)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGratuityItem_SmartMerchants)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbCustomer_SmartMerchants)).BeginInit();
			this.gbCustomer_SmartMerchants.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkAllowTip_SmartMerchants)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSCTT_SmartMerchants)).BeginInit();
			this.ultraTabPageControl26.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ChkGCCardReciepts_Vantiv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbDeviceSetting_Vantiv)).BeginInit();
			this.gbDeviceSetting_Vantiv.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkAmtConformation_Vantiv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGiftCard_Vantiv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbForceEntryType_Vantiv)).BeginInit();
			this.gbForceEntryType_Vantiv.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbForceEntryType_Vantiv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbAddressVerification_Vantiv)).BeginInit();
			this.gbAddressVerification_Vantiv.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbAVSRTAT_Vantiv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAddressVerification_Vantiv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbCustomer_Vantiv)).BeginInit();
			this.gbCustomer_Vantiv.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkEnableCustToken_Vantiv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCashBackItem_Vantiv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSCTT_Vantiv)).BeginInit();
			this.ultraTabPageControl28.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
			this.ultraGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkEnableCNPOpt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAutoLoginDelay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAutoLogin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbAddressVerification_Varifone)).BeginInit();
			this.gbAddressVerification_Varifone.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbAVSRTAT_Verifone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAddressVerification_Verifone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbCustomer_Varifone)).BeginInit();
			this.gbCustomer_Varifone.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtCharityItem_Verifone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSCTT_Verifone)).BeginInit();
			this.ultraTabPageControl30.SuspendLayout();
			this.upGiftCardItem.ClientArea.SuspendLayout();
			this.upGiftCardItem.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtCashBackItem_WorldPay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGiftCardItem_WorldPay)).BeginInit();
			this.ultraTabPageControl33.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSurchargesItem_Tyro)).BeginInit();
			this.ultraTabPageControl16.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDiscountItem_Index)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGiftCardItem_Index)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCashBack_Index)).BeginInit();
			this.ultraTabPageControl22.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtGift_SoundPayment)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCashBack_SoundPayment)).BeginInit();
			this.ultraTabPageControl18.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtGiftCardItem_Streling)).BeginInit();
			this.ultraTabPageControl25_TDMS.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtGiftCardItem_TDMS)).BeginInit();
			this.ultraTabPageControl31_ELAVON.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultgbElavon)).BeginInit();
			this.ultgbElavon.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkToken_Elavon)).BeginInit();
			this.ultraTabPageControl34.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utgPinPad)).BeginInit();
			this.utgPinPad.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uceDisableZipCodePrompt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceBypassPINForDebit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceDisableEMVSign)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceAmountConfirmationPromt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceDebitSupport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceSupportSign)).BeginInit();
			this.ultraTabPageControl36.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
			this.ultraGroupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmb_AVSSmartPayCA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Chk_AVSSmartPayCA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox6)).BeginInit();
			this.ultraGroupBox6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtGiftItem_SmartPayCA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Chk_TokenSmartPayCA)).BeginInit();
			this.ultraTabPageControl38.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtGiftItemPayG)).BeginInit();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utcBanctek)).BeginInit();
			this.utcBanctek.SuspendLayout();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utcCayan)).BeginInit();
			this.utcCayan.SuspendLayout();
			this.ultraTabPageControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utcHeartland)).BeginInit();
			this.utcHeartland.SuspendLayout();
			this.ultraTabPageControl5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utcOptomany)).BeginInit();
			this.utcOptomany.SuspendLayout();
			this.ultraTabPageControl6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utcPCEFTPOS)).BeginInit();
			this.utcPCEFTPOS.SuspendLayout();
			this.ultraTabPageControl7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utcShift4)).BeginInit();
			this.utcShift4.SuspendLayout();
			this.ultraTabPageControl8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utcSmartMerchants)).BeginInit();
			this.utcSmartMerchants.SuspendLayout();
			this.ultraTabPageControl9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utcTransactionService)).BeginInit();
			this.utcTransactionService.SuspendLayout();
			this.ultraTabPageControl10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utcVantiv)).BeginInit();
			this.utcVantiv.SuspendLayout();
			this.ultraTabPageControl11.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utcVarifone)).BeginInit();
			this.utcVarifone.SuspendLayout();
			this.ultraTabPageControl12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utcWorldPay)).BeginInit();
			this.utcWorldPay.SuspendLayout();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl3)).BeginInit();
			this.ultraTabControl3.SuspendLayout();
			this.ultraTabSharedControlsPage15.SuspendLayout();
			this.ultraTabPageControl14.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl2)).BeginInit();
			this.ultraTabControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdCardTypes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
			this.ultraTabControl1.SuspendLayout();
			this.ultraTabPageControl19.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl4)).BeginInit();
			this.ultraTabControl4.SuspendLayout();
			this.ultraTabPageControl20.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl5_Sterling)).BeginInit();
			this.ultraTabControl5_Sterling.SuspendLayout();
			this.ultraTabPageControl24.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl10_TDMS)).BeginInit();
			this.ultraTabControl10_TDMS.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl7)).BeginInit();
			this.ultraTabControl7.SuspendLayout();
			this.ultraTabPageControl25.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl10)).BeginInit();
			this.ultraTabControl10.SuspendLayout();
			this.ultraTabPageControl27.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl_Elavon)).BeginInit();
			this.ultraTabControl_Elavon.SuspendLayout();
			this.ultraTabPageControl29.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl11)).BeginInit();
			this.ultraTabControl11.SuspendLayout();
			this.ultraTabPageControl31.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utbCardConnect)).BeginInit();
			this.utbCardConnect.SuspendLayout();
			this.ultraTabPageControl_WprlPayUK.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl12_WPUK)).BeginInit();
			this.ultraTabControl12_WPUK.SuspendLayout();
			this.ultraTabPageControl35.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utb_SmartPayCA)).BeginInit();
			this.utb_SmartPayCA.SuspendLayout();
			this.utbSharedControls_SmartPayCA.SuspendLayout();
			this.ultraTabPageControl37.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Utb_PayG)).BeginInit();
			this.Utb_PayG.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Utb_Mexico)).BeginInit();
			this.Utb_Mexico.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtGiftItemWPUK)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
			this.ultraGroupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkCNP_WPUK)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEFTProfile)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utcMain)).BeginInit();
			this.utcMain.SuspendLayout();
			this.ultraTabSharedControlsPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbProcessorType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl6)).BeginInit();
			this.ultraTabControl6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl5)).BeginInit();
			this.ultraTabControl5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl8)).BeginInit();
			this.ultraTabControl8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl9)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTB
			// 
			this.ultraTB.MenuSettings.ForceSerialization = true;
			appearance28.Image = "SelneRia_Large 32.ico";
			this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance28;
			appearance29.Image = "SelneRia_Large 32.ico";
			this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance29;
			this.ultraTB.Ribbon.Visible = true;
			this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			// 
			// ultraTabPageControl13
			// 
			this.ultraTabPageControl13.Controls.Add(this.chkPrintDeclineRec);
			this.ultraTabPageControl13.Controls.Add(this.ultraLabel8);
			this.ultraTabPageControl13.Controls.Add(this.ultraGroupBox5);
			this.ultraTabPageControl13.Controls.Add(this.chkVoidTransaction);
			this.ultraTabPageControl13.Controls.Add(this.lblVoidTransaction);
			this.ultraTabPageControl13.Location = new System.Drawing.Point(2, 24);
			this.ultraTabPageControl13.Name = "ultraTabPageControl13";
			this.ultraTabPageControl13.Size = new System.Drawing.Size(652, 369);
			// 
			// chkPrintDeclineRec
			// 
			this.chkPrintDeclineRec.Location = new System.Drawing.Point(279, 121);
			this.chkPrintDeclineRec.Name = "chkPrintDeclineRec";
			this.chkPrintDeclineRec.Size = new System.Drawing.Size(16, 18);
			this.chkPrintDeclineRec.TabIndex = 105;
			// 
			// ultraLabel8
			// 
			this.ultraLabel8.Location = new System.Drawing.Point(26, 121);
			this.ultraLabel8.Name = "ultraLabel8";
			this.ultraLabel8.Size = new System.Drawing.Size(240, 19);
			this.ultraLabel8.TabIndex = 104;
			this.ultraLabel8.Text = "Print decline receipt";
			// 
			// ultraGroupBox5
			// 
			this.ultraGroupBox5.Controls.Add(this.txtCashBackItem_Cayan);
			this.ultraGroupBox5.Controls.Add(this.lblCashBackItem_Cayan);
			this.ultraGroupBox5.Controls.Add(this.txGiftCardItem_Cayan);
			this.ultraGroupBox5.Controls.Add(this.lblDiscountItem_Cayan);
			this.ultraGroupBox5.Controls.Add(this.txtDiscountItem_Cayan);
			this.ultraGroupBox5.Controls.Add(this.lblGiftCardItem_Cayan);
			this.ultraGroupBox5.Location = new System.Drawing.Point(19, 1);
			this.ultraGroupBox5.Name = "ultraGroupBox5";
			this.ultraGroupBox5.Size = new System.Drawing.Size(616, 87);
			this.ultraGroupBox5.TabIndex = 103;
			this.ultraGroupBox5.Text = "Item";

			// 
			// txtCashBackItem_Cayan
			// 
			this.txtCashBackItem_Cayan.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			appearance30.Image = "Delete.BMP";
			editorButton5.Appearance = appearance30;
			editorButton5.Key = "delete";
			editorButton5.Text = "";
			appearance31.Image = "lookup.ico";
			editorButton6.Appearance = appearance31;
			editorButton6.Key = "lookup";
			editorButton6.Text = "";
			this.txtCashBackItem_Cayan.ButtonsRight.Add(editorButton5);
			this.txtCashBackItem_Cayan.ButtonsRight.Add(editorButton6);
			this.txtCashBackItem_Cayan.ImageList = this.imageList1;
			this.txtCashBackItem_Cayan.Location = new System.Drawing.Point(253, 91);
			this.txtCashBackItem_Cayan.Name = "txtCashBackItem_Cayan";
			this.txtCashBackItem_Cayan.ReadOnly = true;
			this.txtCashBackItem_Cayan.Size = new System.Drawing.Size(281, 21);
			this.txtCashBackItem_Cayan.TabIndex = 87;
			this.txtCashBackItem_Cayan.Visible = false;
			this.txtCashBackItem_Cayan.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtCashBackItem_Cayan_EditorButtonClick);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "lookup.ico");
			this.imageList1.Images.SetKeyName(1, "Delete.BMP");
			// 
			// lblCashBackItem_Cayan
			// 
			this.lblCashBackItem_Cayan.Location = new System.Drawing.Point(5, 95);
			this.lblCashBackItem_Cayan.Name = "lblCashBackItem_Cayan";
			this.lblCashBackItem_Cayan.Size = new System.Drawing.Size(210, 19);
			this.lblCashBackItem_Cayan.TabIndex = 88;
			this.lblCashBackItem_Cayan.Text = "CashBack Item:";
			this.lblCashBackItem_Cayan.Visible = false;
			// 
			// txGiftCardItem_Cayan
			// 
			this.txGiftCardItem_Cayan.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			appearance32.Image = "Delete.BMP";
			editorButton7.Appearance = appearance32;
			editorButton7.Key = "delete";
			editorButton7.Text = "";
			appearance33.Image = "lookup.ico";
			editorButton8.Appearance = appearance33;
			editorButton8.Key = "lookup";
			editorButton8.Text = "";
			this.txGiftCardItem_Cayan.ButtonsRight.Add(editorButton7);
			this.txGiftCardItem_Cayan.ButtonsRight.Add(editorButton8);
			this.txGiftCardItem_Cayan.ImageList = this.imageList1;
			this.txGiftCardItem_Cayan.Location = new System.Drawing.Point(253, 58);
			this.txGiftCardItem_Cayan.Name = "txGiftCardItem_Cayan";
			this.txGiftCardItem_Cayan.ReadOnly = true;
			this.txGiftCardItem_Cayan.Size = new System.Drawing.Size(281, 21);
			this.txGiftCardItem_Cayan.TabIndex = 85;
			this.txGiftCardItem_Cayan.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txGiftCardItem_Cayan_EditorButtonClick);
			// 
			// lblDiscountItem_Cayan
			// 
			this.lblDiscountItem_Cayan.Location = new System.Drawing.Point(7, 23);
			this.lblDiscountItem_Cayan.Name = "lblDiscountItem_Cayan";
			this.lblDiscountItem_Cayan.Size = new System.Drawing.Size(210, 19);
			this.lblDiscountItem_Cayan.TabIndex = 84;
			this.lblDiscountItem_Cayan.Text = "Discount Item:";
			// 
			// txtDiscountItem_Cayan
			// 
			this.txtDiscountItem_Cayan.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			appearance34.Image = "Delete.BMP";
			editorButton9.Appearance = appearance34;
			editorButton9.Key = "delete";
			editorButton9.Text = "";
			appearance35.Image = "lookup.ico";
			editorButton10.Appearance = appearance35;
			editorButton10.Key = "lookup";
			editorButton10.Text = "";
			this.txtDiscountItem_Cayan.ButtonsRight.Add(editorButton9);
			this.txtDiscountItem_Cayan.ButtonsRight.Add(editorButton10);
			this.txtDiscountItem_Cayan.ImageList = this.imageList1;
			this.txtDiscountItem_Cayan.Location = new System.Drawing.Point(253, 25);
			this.txtDiscountItem_Cayan.Name = "txtDiscountItem_Cayan";
			this.txtDiscountItem_Cayan.ReadOnly = true;
			this.txtDiscountItem_Cayan.Size = new System.Drawing.Size(281, 21);
			this.txtDiscountItem_Cayan.TabIndex = 83;
			this.txtDiscountItem_Cayan.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtDiscountItem_Cayan_EditorButtonClick);
			// 
			// lblGiftCardItem_Cayan
			// 
			this.lblGiftCardItem_Cayan.Location = new System.Drawing.Point(7, 59);
			this.lblGiftCardItem_Cayan.Name = "lblGiftCardItem_Cayan";
			this.lblGiftCardItem_Cayan.Size = new System.Drawing.Size(210, 19);
			this.lblGiftCardItem_Cayan.TabIndex = 86;
			this.lblGiftCardItem_Cayan.Text = "Gift Card Item:";
			// 
			// chkVoidTransaction
			// 
			this.chkVoidTransaction.Enabled = false;
			this.chkVoidTransaction.Location = new System.Drawing.Point(272, 148);
			this.chkVoidTransaction.Name = "chkVoidTransaction";
			this.chkVoidTransaction.Size = new System.Drawing.Size(16, 18);
			this.chkVoidTransaction.TabIndex = 5;
			this.chkVoidTransaction.Visible = false;
			// 
			// lblVoidTransaction
			// 
			this.lblVoidTransaction.Location = new System.Drawing.Point(21, 148);
			this.lblVoidTransaction.Name = "lblVoidTransaction";
			this.lblVoidTransaction.Size = new System.Drawing.Size(297, 19);
			this.lblVoidTransaction.TabIndex = 71;
			this.lblVoidTransaction.Text = "Void transaction when no result available:";
			this.lblVoidTransaction.Visible = false;
			// 
			// ultraTabPageControl15
			// 
			this.ultraTabPageControl15.Controls.Add(this.gbAddressVerification_Heartland);
			this.ultraTabPageControl15.Controls.Add(this.gbCustomer_Heartland);
			this.ultraTabPageControl15.Location = new System.Drawing.Point(2, 24);
			this.ultraTabPageControl15.Name = "ultraTabPageControl15";
			this.ultraTabPageControl15.Size = new System.Drawing.Size(652, 369);
			// 
			// gbAddressVerification_Heartland
			// 
			this.gbAddressVerification_Heartland.Controls.Add(this.cmbAVSRTAT_Heartland);
			this.gbAddressVerification_Heartland.Controls.Add(this.lblAddressVerification_Heartland);
			this.gbAddressVerification_Heartland.Controls.Add(this.lblAVSRTAT_Heartland);
			this.gbAddressVerification_Heartland.Controls.Add(this.chkAddressVerification_Heartland);
			this.gbAddressVerification_Heartland.Location = new System.Drawing.Point(19, 1);
			this.gbAddressVerification_Heartland.Name = "gbAddressVerification_Heartland";
			this.gbAddressVerification_Heartland.Size = new System.Drawing.Size(610, 105);
			this.gbAddressVerification_Heartland.TabIndex = 102;
			this.gbAddressVerification_Heartland.Text = "Address Verification";
			// 
			// cmbAVSRTAT_Heartland
			// 
			this.cmbAVSRTAT_Heartland.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.cmbAVSRTAT_Heartland.Enabled = false;
			this.cmbAVSRTAT_Heartland.Location = new System.Drawing.Point(253, 60);
			this.cmbAVSRTAT_Heartland.Name = "cmbAVSRTAT_Heartland";
			this.cmbAVSRTAT_Heartland.Size = new System.Drawing.Size(275, 21);
			this.cmbAVSRTAT_Heartland.TabIndex = 100;
			// 
			// lblAddressVerification_Heartland
			// 
			this.lblAddressVerification_Heartland.Location = new System.Drawing.Point(10, 22);
			this.lblAddressVerification_Heartland.Name = "lblAddressVerification_Heartland";
			this.lblAddressVerification_Heartland.Size = new System.Drawing.Size(210, 19);
			this.lblAddressVerification_Heartland.TabIndex = 89;
			this.lblAddressVerification_Heartland.Text = "Address Verification:";
			// 
			// lblAVSRTAT_Heartland
			// 
			this.lblAVSRTAT_Heartland.Location = new System.Drawing.Point(10, 60);
			this.lblAVSRTAT_Heartland.Name = "lblAVSRTAT_Heartland";
			this.lblAVSRTAT_Heartland.Size = new System.Drawing.Size(210, 33);
			this.lblAVSRTAT_Heartland.TabIndex = 91;
			this.lblAVSRTAT_Heartland.Text = "Address Verification Status Required To Accept Transaction:";
			// 
			// chkAddressVerification_Heartland
			// 
			this.chkAddressVerification_Heartland.Location = new System.Drawing.Point(253, 19);
			this.chkAddressVerification_Heartland.Name = "chkAddressVerification_Heartland";
			this.chkAddressVerification_Heartland.Size = new System.Drawing.Size(83, 20);
			this.chkAddressVerification_Heartland.TabIndex = 99;
			this.chkAddressVerification_Heartland.CheckedChanged += new System.EventHandler(this.chkAddressVerification_Heartland_CheckedChanged);
			// 
			// gbCustomer_Heartland
			// 
			this.gbCustomer_Heartland.Controls.Add(this.txtGiftCard_Heartland);
			this.gbCustomer_Heartland.Controls.Add(this.lblSCTT_Heartland);
			this.gbCustomer_Heartland.Controls.Add(this.lblGiftCard_Heartland);
			this.gbCustomer_Heartland.Controls.Add(this.chkSCTT_Heartland);
			this.gbCustomer_Heartland.Location = new System.Drawing.Point(19, 106);
			this.gbCustomer_Heartland.Name = "gbCustomer_Heartland";

			InitializeComponentPart2();
			InitializeComponentPart3();
			InitializeComponentPart4();
			InitializeComponentPart5();
		}
    }
}

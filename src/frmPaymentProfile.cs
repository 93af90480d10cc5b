/*
 * Builds the card form for editing a payment profile, where a processor-type combo picks the card
 * processor and a tab control holds that processor's settings editors. The constructor runs in a
 * fixed order. Designer setup creates the controls first. Then the processor combo and every
 * option combo get their allowed values and a default selection. Last, an empty PaymentProfile
 * becomes the business object, and the form name and labels are set. The Get_ helpers share one
 * pattern: clear the combo, add ValueListItems whose data value is an enum member or constant and
 * whose text is what the user sees, then select index 0.
 */
using Infragistics.Win.UltraWinTabControl;
using MELDADEX.APP.Common;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;
using System;
using System.Windows.Forms;

namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmPaymentProfile : frmBaseCard
    {
        #region Local Members
        /// <summary>
        /// Business object for the profile on this card. The constructor assigns a fresh
        /// PaymentProfile, so it is non-null once construction finishes. Because it is a public
        /// field, callers can reassign it, and CBO then returns whatever object the field holds at
        /// that moment.
        /// </summary>
        public MELDADEX.RMSPOP.Common.PaymentProfile BO;
        /// <summary>
        /// Starts at 0. RecordID and ParentRecordID both return this one field, so the two
        /// properties always report the same value.
        /// </summary>
        private int _RecordID = 0;
        private borPaymentProfile _borPaymentProfile;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Chooses the processor the profile is for. Its entries come from a shared value list
        /// assigned in the constructor, not from items added one by one like the other combos.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbProcessorType;
        private Infragistics.Win.Misc.UltraLabel lblEFTProfile;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtEFTProfile;
        private Infragistics.Win.Misc.UltraLabel lblProcessorType;
        private Infragistics.Win.Misc.UltraLabel lblServerPortVarifone;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtUserIDVarifone;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPasswordVarifone;
        private Infragistics.Win.Misc.UltraLabel lblUserIDVarifone;
        private Infragistics.Win.Misc.UltraLabel lblPasswordVarifoneNew;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtServerPortVarifone;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtServerAddressVarifone;
        private Infragistics.Win.Misc.UltraLabel lblVarifoneServerAddress;
        private Infragistics.Win.Misc.UltraLabel lblHostPortVantiv;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTokenHostAddressVantiv;
        private Infragistics.Win.Misc.UltraLabel lblTokenHostAddressVantiv;
        private Infragistics.Win.Misc.UltraLabel lblDeviceVantiv;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtHostPortVantiv;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMerchantIDVantiv;
        private Infragistics.Win.Misc.UltraLabel lblMarchantIDVantiv;
        private Infragistics.Win.Misc.UltraLabel lblHostAddressVantiv;
        /// <summary>
        /// Filled with Test then Live by Get_TransactionMode_Values. The data value stored is an
        /// EftTransactionMode member, and the localized text is only for display.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTransactionModeVantiv;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtHostAddressVantiv;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkUseNetePayVantiv;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbDeviceVantiv;
        private Infragistics.Win.Misc.UltraLabel lblTransactionModeVantiv;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGiftHostAddressVantiv;
        private Infragistics.Win.Misc.UltraLabel lblUseNetePayVantiv;
        private Infragistics.Win.Misc.UltraLabel lblGiftHostAddressVantiv;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDeviceCOMPortVantiv;
        private Infragistics.Win.Misc.UltraLabel lblDeviceCOMPortVantiv;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMerchantKeyCayan;
        private Infragistics.Win.Misc.UltraLabel lblDeviceIPCayan;
        /// <summary>
        /// Filled with Http then Https by Get_Protocol_Values, with Http selected by default.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbProtocolCayan;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDeviceIPCayan;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkLineDisplayCayan;
        private Infragistics.Win.Misc.UltraLabel lblLineDisplayCayan;
        private Infragistics.Win.Misc.UltraLabel lblProtocolCayan;
        private Infragistics.Win.Misc.UltraLabel lblMerchantSiteIDCayan;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtServerPortCayan;
        private Infragistics.Win.Misc.UltraLabel lblServerPortCayan;
        private Infragistics.Win.Misc.UltraLabel lblMerchantKeyCayan;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMerchantSiteIDCayan;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMerchantIDCayan;
        private Infragistics.Win.Misc.UltraLabel lblMerchantIDCayan;
        private Infragistics.Win.Misc.UltraLabel lblDeviceIPHearland;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDeviceIPHeartland;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSeverPortHearland;
        private Infragistics.Win.Misc.UltraLabel lblSeverPortHearland;
        private Infragistics.Win.Misc.UltraLabel lblPasswordOptomany;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLoginIDOptomany;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCurrencyCodeOptomany;
        private Infragistics.Win.Misc.UltraLabel lblLoginIDOptomany;
        private Infragistics.Win.Misc.UltraLabel lblCurrencyCodeOptomany;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPasswordOptomany;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDepartmentIDOptomany;
        private Infragistics.Win.Misc.UltraLabel lblDepartmentIDOptomany;
        private Infragistics.Win.Misc.UltraLabel lblHostAddressPayGuardian;
        private Infragistics.Win.Misc.UltraLabel lblPasswordPayGuardian;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLoginIDPayGuardian;
        private Infragistics.Win.Misc.UltraLabel lblLoginIDPayGuardian;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPasswordPayGuardian;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtHostAddressPayGuardian;
        private Infragistics.Win.Misc.UltraLabel lblDeviceCOMPortTransactionServices;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDeviceCOMPortTransactionServices;
        private Infragistics.Win.Misc.UltraLabel lblDeviceCOMPortBanctek;
        private Infragistics.Win.Misc.UltraLabel lblDeviceIPBanctek;
        /// <summary>
        /// Holds the eight EMV_VX805 device entries added by Get_SecureDeviceID_Values. Each
        /// entry's value is an EftGlobalMerchantID constant, and its text is that constant's name
        /// written as a literal string.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbEMVSecureDeviceIDBanctek;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDeviceIPBanctek;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkUseNetePayBanctek;
        private Infragistics.Win.Misc.UltraLabel lblEMVSecureDeviceIDBanctek;
        private Infragistics.Win.Misc.UltraLabel lblDeviceBanctek;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDeviceCOMPortBanctek;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMerchantIDBanctec;
        private Infragistics.Win.Misc.UltraLabel lblMerchantIDBanctec;
        private Infragistics.Win.Misc.UltraLabel lblUseNetePayBanctek;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbDeviceBanctek;
        private Infragistics.Win.Misc.UltraLabel lblGlobalTokenShift4;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkGlobalTokenShift4;
        private Infragistics.Win.Misc.UltraLabel lblShiftAccessTokenShift4;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkShiftAccessTokenShift4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDestinationZipCodeShift4;
        private Infragistics.Win.Misc.UltraLabel lblDestinationZipCodeShift4;
        private Infragistics.Win.Misc.UltraGroupBox gbAccessTokenShift4;
        private Infragistics.Win.Misc.UltraButton btnAccessTokenShift4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAutTokenShift4;
        private Infragistics.Win.Misc.UltraLabel lblAutTokenShift4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAPISerialPasswordShift4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAPISerialNumberShift4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGlobalMerchantIDShift4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGlobalAPISerialNumberShift4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGlobalAPISerialPasswordShift4;
        private Infragistics.Win.Misc.UltraLabel lblGlobalAPISerialPasswordShift4;
        private Infragistics.Win.Misc.UltraLabel lblGlobalAPISerialNumberShift4;
        private Infragistics.Win.Misc.UltraLabel lblGlobalMerchantIDShift4;
        private Infragistics.Win.Misc.UltraLabel lblAPISerialPasswordShift4;
        private Infragistics.Win.Misc.UltraLabel lblAPISerialNumberShift4;
        private Infragistics.Win.Misc.UltraLabel lblServerPortNumberShift4;
        private Infragistics.Win.Misc.UltraLabel lblServerAddressShift4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtServerAddressShift4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtServerPortNumberShift4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMerchantIDShift4;
        private Infragistics.Win.Misc.UltraLabel lblMerchantIDShift4;
        /// <summary>
        /// Main tab control for the card. The tab pages declared below hold the editors, which are
        /// named after the processor they configure, for example Vantiv, Cayan, Shift4, Optomany or
        /// TDMS. UltraTabSharedControlsPage holds controls that appear on every tab rather than on
        /// one page.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcMain;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tbBanktec;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl10;
        private Infragistics.Win.Misc.UltraLabel lblAuthID_Index;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAPIKey_Index;
        private Infragistics.Win.Misc.UltraLabel lblHostAddress_Index;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtHostAddressIndex;
        private Infragistics.Win.Misc.UltraLabel lblAPIKey_Index;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAuthID_Index;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl11;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl12;
        private Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager ultraTabbedMdiManager1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl13;
        private Infragistics.Win.Misc.UltraLabel lblSerialNumber;
        private Infragistics.Win.Misc.UltraLabel lblPostID;
        private Infragistics.Win.Misc.UltraLabel lblPassword;
        private Infragistics.Win.Misc.UltraLabel lblUserName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPostId;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPassword;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtUserName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSerialNumber;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl14;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtHostPort_Sterling;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtHostAdd_Sterling;
        private Infragistics.Win.Misc.UltraLabel lblHostPort_Sterling;
        private Infragistics.Win.Misc.UltraLabel lblHostAdd_Sterling;
        /// <summary>
        /// Currency choices for the Optomany settings, one per CurrencyCode member, shown in
        /// ascending order. A separate text editor, txtCurrencyCodeOptomany, is also declared for
        /// the same setting name.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbCurrencyCodeOptomany;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTransactMode_SP;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtToken_SoundPayment;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1tdms;
        private Infragistics.Win.Misc.UltraLabel lblPayLimitOptomany;
        /// <summary>
        /// A currency editor rather than a plain text editor, so the pay limit is typed as a
        /// monetary amount instead of free text.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor txtPaylimitOptomany;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl15;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTerminalUser_TDMS;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDeviceTerminalID_TDMS;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTerminalPwd_TDMS;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        /// <summary>
        /// The four TDMS combos, day close, download type, receipt option and clear memory, are
        /// each filled from their own enum. Each defaults to the enum's lowest-valued member; see
        /// the Get_TDMS helpers.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbDayClose_TDMS;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbDownloadType_TDMS;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbReceiptOpt_TDMS;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbClearMemory_TDMS;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTMSServerIP_TDMS;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtHostIP_TDMS;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTMSServerPort_TDMS;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpAdyen;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpElavon;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpAssemblyPayments;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtHostIP_Adyen;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMerchantID_Adyen;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPassword_Adyen;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtUserID_Adyen;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.Misc.UltraLabel ultraLabel23;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtHostPort_Elavon;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtHostAddress_Elavon;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtVendorID_Elavon;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMerchant_Elavon;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPIN_Elavon;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtUser_Elavon;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtHostAddress_AssemblyP;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ChkEthernet_Elavon;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl16;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAuthKey_CardConnect;
        private Infragistics.Win.Misc.UltraLabel ultraLabel30;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAPIBaseURL_CardConnect;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtBoltURL_CardConnect;
        private Infragistics.Win.Misc.UltraLabel ultraLabel24;
        private Infragistics.Win.Misc.UltraLabel ultraLabel25;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtHSN_CardConnect;
        private Infragistics.Win.Misc.UltraLabel ultraLabel26;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMerchantID_CardConnect;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPassword_CardConnect;
        private Infragistics.Win.Misc.UltraLabel ultraLabel27;
        private Infragistics.Win.Misc.UltraLabel ultraLabel28;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtUserName_CardConnect;
        private Infragistics.Win.Misc.UltraLabel ultraLabel29;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl_Network;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtServerPort_Network;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtServerAddress_Network;
        private Infragistics.Win.Misc.UltraLabel ultraLabel31;
        private Infragistics.Win.Misc.UltraLabel ultraLabel32;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl17;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPOSTransURL_Mexico;
        private Infragistics.Win.Misc.UltraLabel ultraLabel33;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPublicKeyURL_Mexico;
        private Infragistics.Win.Misc.UltraLabel ultraLabel35;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPassword_Mexico;
        private Infragistics.Win.Misc.UltraLabel ultraLabel38;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtUserName_Mexico;
        private Infragistics.Win.Misc.UltraLabel ultraLabel39;
        /// <summary>
        /// Offers the same EftTransactionMode values as the Vantiv and Sound Payment mode combos,
        /// but labelled as demo and production. Code reading its Value therefore gets Test or Live,
        /// not a separate environment type.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbEnvironment;
        private Infragistics.Win.Misc.UltraLabel ultraLabel34;
        private Infragistics.Win.Misc.UltraLabel lblElavonUSB;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl18;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPort_WPUK;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtIP_WPUK;
        private Infragistics.Win.Misc.UltraLabel ultraLabel36;
        private Infragistics.Win.Misc.UltraLabel ultraLabel37;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkLinedispCardCont;
        private Infragistics.Win.Misc.UltraLabel lblLineDispCardConn;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl19;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl UtbPayG;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkLineDispSmartPayCA;
        private Infragistics.Win.Misc.UltraLabel ultraLabel42;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtServerPort_SmartPayCA;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtServerIP_SmartPayCA;
        private Infragistics.Win.Misc.UltraLabel ultraLabel40;
        private Infragistics.Win.Misc.UltraLabel ultraLabel41;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPwd_PAYLOG;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtUserID_PAYLOG;
        private Infragistics.Win.Misc.UltraLabel ultraLabel44;
        private Infragistics.Win.Misc.UltraLabel ultraLabel45;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtServerPort_PAYLOG;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtServerAdd_PAYLOG;
        private Infragistics.Win.Misc.UltraLabel ultraLabel46;
        private Infragistics.Win.Misc.UltraLabel ultraLabel47;
        #endregion

        #region Properties
        /// <summary>
        /// Both identity overrides read _RecordID, so this card reports its own record and its
        /// parent record as the same id.
        /// </summary>
        public override int ParentRecordID
        {
            get { return _RecordID; }
        }

        public override int RecordID
        {
            get { return _RecordID; }
        }

        /// <summary>
        /// Read-only access to BO. It returns the field's current contents, so reassigning BO
        /// changes what later CBO calls yield.
        /// </summary>
        public MELDADEX.RMSPOP.Common.PaymentProfile CBO
        {
            get { return BO; }
        }
        #endregion

        #region Constructor
        public frmPaymentProfile()
        {
            // Must stay first. The designer code creates every control, and all the combo set-up
            // below dereferences those control fields, which are null until it has run. Moving any
            // of these calls above it would throw a NullReferenceException.
            InitializeComponent();

            // The existing entries are cleared, and then the shared value list is assigned. From
            // then on, the processor choices come entirely from
            // EftProcessorCommon.GetProcessorTypeValueList.
            this.cmbProcessorType.Items.Clear();
            this.cmbProcessorType.ValueList = EftProcessorCommon.GetProcessorTypeValueList();
            // Default processor is Vantiv. Setting Value selects the list entry whose data value
            // equals EftProcessorType.Vantiv, so this default depends on that value being in the
            // list returned just above.
            this.cmbProcessorType.Value = EftProcessorType.Vantiv;

            // Each helper fills its combos and selects index 0, so every option has a default
            // value before the card is shown or a profile is loaded into it.
            this.Get_SecureDeviceID_Values();
            this.Get_TransactionMode_Values();
            this.Get_Protocol_Values();
            this.Get_CurrencyCodeOptomany();
            this.Get_TDMSClearMemory();
            this.Get_TDMSDayClose();
            this.Get_TDMSReceipOption();
            this.Get_TDMSDownloadType();
            // The empty business object is created only after every combo is populated, and from
            // here on the card always has a non-null BO to work with.
            this.BO = new MELDADEX.RMSPOP.Common.PaymentProfile();
            // The form name comes from AppResource rather than a literal string, the same source
            // the combo labels use.
            this.FormName = AppResource.PAYMENTPROFILE1;
            
            //Handle Label
            this.AssignLabel();
        }
        #endregion

        #region public Methods

        #region Get Values for Combo

        /// <summary>
        /// Fills the Banctek secure-device combo with eight fixed entries in a fixed order. The
        /// order matters only for the default: whatever is added first ends up at index 0. Adding
        /// another device means adding another Add call with its EftGlobalMerchantID constant and
        /// display text.
        /// </summary>
        private void Get_SecureDeviceID_Values()
        {
            this.cmbEMVSecureDeviceIDBanctek.Items.Clear();
            this.cmbEMVSecureDeviceIDBanctek.Items.Add(new Infragistics.Win.ValueListItem(EftGlobalMerchantID.EMV_VX805_TSYS, "EMV_VX805_TSYS"));
            this.cmbEMVSecureDeviceIDBanctek.Items.Add(new Infragistics.Win.ValueListItem(EftGlobalMerchantID.EMV_VX805_MERCURY, "EMV_VX805_MERCURY"));
            this.cmbEMVSecureDeviceIDBanctek.Items.Add(new Infragistics.Win.ValueListItem(EftGlobalMerchantID.EMV_VX805_PAYMENTECH, "EMV_VX805_PAYMENTECH"));
            this.cmbEMVSecureDeviceIDBanctek.Items.Add(new Infragistics.Win.ValueListItem(EftGlobalMerchantID.EMV_VX805_VANTIV, "EMV_VX805_VANTIV"));
            this.cmbEMVSecureDeviceIDBanctek.Items.Add(new Infragistics.Win.ValueListItem(EftGlobalMerchantID.EMV_VX805_WORLDPAY, "EMV_VX805_WORLDPAY"));
            this.cmbEMVSecureDeviceIDBanctek.Items.Add(new Infragistics.Win.ValueListItem(EftGlobalMerchantID.EMV_VX805_RAPIDCONNECT, "EMV_VX805_RAPIDCONNECT"));
            this.cmbEMVSecureDeviceIDBanctek.Items.Add(new Infragistics.Win.ValueListItem(EftGlobalMerchantID.EMV_VX805_ELAVON, "EMV_VX805_ELAVON"));
            this.cmbEMVSecureDeviceIDBanctek.Items.Add(new Infragistics.Win.ValueListItem(EftGlobalMerchantID.EMV_VX805_HEARTLAND, "EMV_VX805_HEARTLAND"));

            // Index 0 is the first entry added, EMV_VX805_TSYS. Reordering the Add calls above
            // changes the default device for a new profile.
            this.cmbEMVSecureDeviceIDBanctek.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills three two-entry combos with the same pair of EftTransactionMode values, Test first
        /// and Live second, and selects index 0 in each. So Test is the default in all three. The
        /// Vantiv and Sound Payment combos show test and live labels, while the environment combo
        /// shows demo and production labels for the same values.
        /// </summary>
        private void Get_TransactionMode_Values()
        {
            this.cmbTransactionModeVantiv.Items.Clear();
            this.cmbTransactionModeVantiv.Items.Add(new Infragistics.Win.ValueListItem(EftTransactionMode.Test, AppResource.LBL_TEST));
            this.cmbTransactionModeVantiv.Items.Add(new Infragistics.Win.ValueListItem(EftTransactionMode.Live, AppResource.LBL_LIVE));

            // Test is selected because it was added first. Swapping the two Add calls would make
            // Live the default for new profiles.
            this.cmbTransactionModeVantiv.SelectedIndex = 0;

            this.cmbTransactMode_SP.Items.Clear();
            this.cmbTransactMode_SP.Items.Add(new Infragistics.Win.ValueListItem(EftTransactionMode.Test, AppResource.LBL_TEST));
            this.cmbTransactMode_SP.Items.Add(new Infragistics.Win.ValueListItem(EftTransactionMode.Live, AppResource.LBL_LIVE));
            this.cmbTransactMode_SP.SelectedIndex = 0;

            this.cmbEnvironment.Items.Clear();
            this.cmbEnvironment.Items.Add(new Infragistics.Win.ValueListItem(EftTransactionMode.Test,AppResource.LBL_DEMO));
            this.cmbEnvironment.Items.Add(new Infragistics.Win.ValueListItem(EftTransactionMode.Live, AppResource.LBL_PROD));
            // Same rule as the other two: index 0 is Test, shown here under the demo label.
            this.cmbEnvironment.SelectedIndex = 0;
        }
        /// <summary>
        /// Adds one entry per CurrencyCode member. The data value is the enum member itself, and
        /// the display text is its name, because Convert.ToString on an enum value yields the
        /// member name. Unlike the TDMS combos, this list also gets an ascending SortStyle. The
        /// default is therefore picked after the sort style is in place, not by declaration order.
        /// </summary>
        private void Get_CurrencyCodeOptomany()
        {
            this.cmbCurrencyCodeOptomany.Items.Clear();
            // Enum.GetValues returns members ordered by their underlying numeric value, not by
            // declaration. For example, members declared as B = 2 then A = 1 come out as A, then
            // B.
            foreach (CurrencyCode CurrencyCode in Enum.GetValues(typeof(CurrencyCode)))
            {
                this.cmbCurrencyCodeOptomany.Items.Add(new Infragistics.Win.ValueListItem(CurrencyCode, Convert.ToString(CurrencyCode)));
            }
            // The ascending sort is applied after all entries are added, so the displayed order
            // does not depend on the enum's numbering.
            this.cmbCurrencyCodeOptomany.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;

            // Selection happens after the sort style is set, so index 0 refers to the list as
            // ordered for display.
            this.cmbCurrencyCodeOptomany.SelectedIndex = 0;
        }

        /// <summary>
        /// Same pattern as the currency combo, but without sorting. Entries follow
        /// enumReceiptOption's underlying-value order, and index 0, the lowest-valued member,
        /// becomes the default. For example, if members were valued 0, 1 and 2, the member valued 0
        /// would be preselected.
        /// </summary>
        private void Get_TDMSReceipOption()
        {
            this.cmbReceiptOpt_TDMS.Items.Clear();
            foreach (enumReceiptOption ReceiptOption in Enum.GetValues(typeof(enumReceiptOption)))
            {
                this.cmbReceiptOpt_TDMS.Items.Add(new Infragistics.Win.ValueListItem(ReceiptOption, Convert.ToString(ReceiptOption)));
            }
            this.cmbReceiptOpt_TDMS.SelectedIndex = 0;
        }
        /// <summary>
        /// Fills the TDMS download-type combo with every enumDownloadType member, in
        /// underlying-value order, and selects the lowest-valued one.
        /// </summary>
        private void Get_TDMSDownloadType()
        {
            this.cmbDownloadType_TDMS.Items.Clear();
            foreach (enumDownloadType DType in Enum.GetValues(typeof(enumDownloadType)))
            {
                this.cmbDownloadType_TDMS.Items.Add(new Infragistics.Win.ValueListItem(DType, Convert.ToString(DType)));
            }
            this.cmbDownloadType_TDMS.SelectedIndex = 0;
        }
        /// <summary>
        /// Fills the TDMS clear-memory combo from enumClearMemory using the same unsorted pattern.
        /// The lowest-valued member is the default.
        /// </summary>
        private void Get_TDMSClearMemory()
        {
            this.cmbClearMemory_TDMS.Items.Clear();
            foreach (enumClearMemory ClearMemory in Enum.GetValues(typeof(enumClearMemory)))
            {
                this.cmbClearMemory_TDMS.Items.Add(new Infragistics.Win.ValueListItem(ClearMemory, Convert.ToString(ClearMemory)));
            }
            this.cmbClearMemory_TDMS.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills the TDMS day-close combo from enumDayClose. Because no sort style is set,
        /// renumbering the enum changes both the order shown and the default selection.
        /// </summary>
        private void Get_TDMSDayClose()
        {
            this.cmbDayClose_TDMS.Items.Clear();
            foreach (enumDayClose OptionDayClose in Enum.GetValues(typeof(enumDayClose)))
            {
                this.cmbDayClose_TDMS.Items.Add(new Infragistics.Win.ValueListItem(OptionDayClose, Convert.ToString(OptionDayClose)));
            }
            this.cmbDayClose_TDMS.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills the Cayan protocol combo with Http then Https. The stored values are EftProtocol
        /// members, and the displayed text comes from AppResource.
        /// </summary>
        private void Get_Protocol_Values()
        {
            this.cmbProtocolCayan.Items.Clear();
            this.cmbProtocolCayan.Items.Add(new Infragistics.Win.ValueListItem(EftProtocol.Http, AppResource.LBL_HTTP));
            this.cmbProtocolCayan.Items.Add(new Infragistics.Win.ValueListItem(EftProtocol.Https, AppResource.LBL_HTTPS));
            // Http becomes the default because it was added first and index 0 is selected.
            this.cmbProtocolCayan.SelectedIndex = 0;
        }
        #endregion
        #endregion
    }
}

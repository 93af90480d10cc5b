using System;
using System.Drawing;
using Infragistics.Win;
using System.ComponentModel;
using Infragistics.Shared;
using Infragistics.Win.Misc;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTabControl;
using MELDADEX.SR.Rules;
using MELDADEX.APP.Core.Shared.Constants;

namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmPaymentProfile : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();

            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();

            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab13 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();

            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();

            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab11 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab12 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab16 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab21 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab22 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab23 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab24 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab14 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab15 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab17 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab18 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab19 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab20 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab25 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPaymentProfile));
            this.tbBanktec = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblUseNetePayBanctek = new Infragistics.Win.Misc.UltraLabel();
            this.cmbEMVSecureDeviceIDBanctek = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbDeviceBanctek = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblMerchantIDBanctec = new Infragistics.Win.Misc.UltraLabel();
            this.lblDeviceCOMPortBanctek = new Infragistics.Win.Misc.UltraLabel();
            this.txtMerchantIDBanctec = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDeviceIPBanctek = new Infragistics.Win.Misc.UltraLabel();
            this.txtDeviceCOMPortBanctek = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDeviceBanctek = new Infragistics.Win.Misc.UltraLabel();
            this.txtDeviceIPBanctek = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblEMVSecureDeviceIDBanctek = new Infragistics.Win.Misc.UltraLabel();
            this.chkUseNetePayBanctek = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.txtMerchantKeyCayan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbProtocolCayan = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblDeviceIPCayan = new Infragistics.Win.Misc.UltraLabel();
            this.lblMerchantIDCayan = new Infragistics.Win.Misc.UltraLabel();
            this.txtMerchantIDCayan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDeviceIPCayan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtMerchantSiteIDCayan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.chkLineDisplayCayan = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblMerchantKeyCayan = new Infragistics.Win.Misc.UltraLabel();
            this.lblLineDisplayCayan = new Infragistics.Win.Misc.UltraLabel();
            this.lblServerPortCayan = new Infragistics.Win.Misc.UltraLabel();
            this.lblProtocolCayan = new Infragistics.Win.Misc.UltraLabel();
            this.txtServerPortCayan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblMerchantSiteIDCayan = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblDeviceIPHearland = new Infragistics.Win.Misc.UltraLabel();
            this.txtSeverPortHearland = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDeviceIPHeartland = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblSeverPortHearland = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblPayLimitOptomany = new Infragistics.Win.Misc.UltraLabel();
            this.txtPaylimitOptomany = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.cmbCurrencyCodeOptomany = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblPasswordOptomany = new Infragistics.Win.Misc.UltraLabel();
            this.txtCurrencyCodeOptomany = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtLoginIDOptomany = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDepartmentIDOptomany = new Infragistics.Win.Misc.UltraLabel();
            this.txtDepartmentIDOptomany = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblLoginIDOptomany = new Infragistics.Win.Misc.UltraLabel();
            this.txtPasswordOptomany = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblCurrencyCodeOptomany = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblHostAddressPayGuardian = new Infragistics.Win.Misc.UltraLabel();
            this.txtLoginIDPayGuardian = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblPasswordPayGuardian = new Infragistics.Win.Misc.UltraLabel();
            this.txtHostAddressPayGuardian = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtPasswordPayGuardian = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblLoginIDPayGuardian = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblGlobalTokenShift4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDestinationZipCodeShift4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.chkGlobalTokenShift4 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblMerchantIDShift4 = new Infragistics.Win.Misc.UltraLabel();
            this.lblShiftAccessTokenShift4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMerchantIDShift4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.chkShiftAccessTokenShift4 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.txtServerPortNumberShift4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtServerAddressShift4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDestinationZipCodeShift4 = new Infragistics.Win.Misc.UltraLabel();
            this.lblServerAddressShift4 = new Infragistics.Win.Misc.UltraLabel();
            this.gbAccessTokenShift4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnAccessTokenShift4 = new Infragistics.Win.Misc.UltraButton();
            this.txtAutTokenShift4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblAutTokenShift4 = new Infragistics.Win.Misc.UltraLabel();
            this.lblServerPortNumberShift4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtAPISerialPasswordShift4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblAPISerialNumberShift4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtAPISerialNumberShift4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblAPISerialPasswordShift4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtGlobalMerchantIDShift4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblGlobalMerchantIDShift4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtGlobalAPISerialNumberShift4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblGlobalAPISerialNumberShift4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtGlobalAPISerialPasswordShift4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblGlobalAPISerialPasswordShift4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblDeviceCOMPortTransactionServices = new Infragistics.Win.Misc.UltraLabel();
            this.txtDeviceCOMPortTransactionServices = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblHostAddressVantiv = new Infragistics.Win.Misc.UltraLabel();
            this.txtGiftHostAddressVantiv = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbTransactionModeVantiv = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblMarchantIDVantiv = new Infragistics.Win.Misc.UltraLabel();
            this.txtHostAddressVantiv = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtMerchantIDVantiv = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.chkUseNetePayVantiv = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.txtHostPortVantiv = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbDeviceVantiv = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblDeviceVantiv = new Infragistics.Win.Misc.UltraLabel();
            this.lblTransactionModeVantiv = new Infragistics.Win.Misc.UltraLabel();
            this.lblTokenHostAddressVantiv = new Infragistics.Win.Misc.UltraLabel();
            this.txtTokenHostAddressVantiv = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblUseNetePayVantiv = new Infragistics.Win.Misc.UltraLabel();
            this.lblHostPortVantiv = new Infragistics.Win.Misc.UltraLabel();
            this.lblGiftHostAddressVantiv = new Infragistics.Win.Misc.UltraLabel();
            this.lblDeviceCOMPortVantiv = new Infragistics.Win.Misc.UltraLabel();
            this.txtDeviceCOMPortVantiv = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblServerPortVarifone = new Infragistics.Win.Misc.UltraLabel();
            this.txtPasswordVarifone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtUserIDVarifone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblVarifoneServerAddress = new Infragistics.Win.Misc.UltraLabel();
            this.txtServerAddressVarifone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblUserIDVarifone = new Infragistics.Win.Misc.UltraLabel();
            this.txtServerPortVarifone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblPasswordVarifoneNew = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblAuthID_Index = new Infragistics.Win.Misc.UltraLabel();
            this.txtAPIKey_Index = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblHostAddress_Index = new Infragistics.Win.Misc.UltraLabel();
            this.txtHostAddressIndex = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblAPIKey_Index = new Infragistics.Win.Misc.UltraLabel();
            this.txtAuthID_Index = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl11 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl12 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl13 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cmbTransactMode_SP = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtToken_SoundPayment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtPostId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtUserName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblSerialNumber = new Infragistics.Win.Misc.UltraLabel();
            this.lblPostID = new Infragistics.Win.Misc.UltraLabel();
            this.lblPassword = new Infragistics.Win.Misc.UltraLabel();
            this.lblUserName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl14 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.txtHostPort_Sterling = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtHostAdd_Sterling = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblHostPort_Sterling = new Infragistics.Win.Misc.UltraLabel();
            this.lblHostAdd_Sterling = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl15 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTerminalUser_TDMS = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDeviceTerminalID_TDMS = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtTerminalPwd_TDMS = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbDayClose_TDMS = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbDownloadType_TDMS = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbReceiptOpt_TDMS = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1tdms = new Infragistics.Win.Misc.UltraLabel();
            this.cmbClearMemory_TDMS = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTMSServerIP_TDMS = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.txtHostIP_TDMS = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTMSServerPort_TDMS = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.utpAdyen = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.txtHostIP_Adyen = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMerchantID_Adyen = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtPassword_Adyen = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtUserID_Adyen = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.utpElavon = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblElavonUSB = new Infragistics.Win.Misc.UltraLabel();
            this.cmbEnvironment = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel34 = new Infragistics.Win.Misc.UltraLabel();
            this.ChkEthernet_Elavon = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.txtHostPort_Elavon = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtHostAddress_Elavon = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.txtVendorID_Elavon = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMerchant_Elavon = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtPIN_Elavon = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.txtUser_Elavon = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.utpAssemblyPayments = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.txtHostAddress_AssemblyP = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl16 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.chkLinedispCardCont = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblLineDispCardConn = new Infragistics.Win.Misc.UltraLabel();
            this.txtAuthKey_CardConnect = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel30 = new Infragistics.Win.Misc.UltraLabel();
            this.txtAPIBaseURL_CardConnect = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtBoltURL_CardConnect = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
            this.txtHSN_CardConnect = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMerchantID_CardConnect = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtPassword_CardConnect = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel28 = new Infragistics.Win.Misc.UltraLabel();
            this.txtUserName_CardConnect = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel29 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl_Network = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.txtServerPort_Network = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtServerAddress_Network = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel31 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel32 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl17 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.txtPOSTransURL_Mexico = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel33 = new Infragistics.Win.Misc.UltraLabel();
            this.txtPublicKeyURL_Mexico = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel35 = new Infragistics.Win.Misc.UltraLabel();
            this.txtPassword_Mexico = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel38 = new Infragistics.Win.Misc.UltraLabel();
            this.txtUserName_Mexico = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel39 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl18 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.txtPort_WPUK = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtIP_WPUK = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel36 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel37 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl19 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.UtbPayG = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cmbProcessorType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblEFTProfile = new Infragistics.Win.Misc.UltraLabel();
            this.txtEFTProfile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblProcessorType = new Infragistics.Win.Misc.UltraLabel();
            this.utcMain = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraTabbedMdiManager1 = new Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager(this.components);
            this.chkLineDispSmartPayCA = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel42 = new Infragistics.Win.Misc.UltraLabel();
            this.txtServerPort_SmartPayCA = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtServerIP_SmartPayCA = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel40 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel41 = new Infragistics.Win.Misc.UltraLabel();
            this.txtPwd_PAYLOG = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtUserID_PAYLOG = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel44 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel45 = new Infragistics.Win.Misc.UltraLabel();
            this.txtServerPort_PAYLOG = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtServerAdd_PAYLOG = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel46 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel47 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            this.tbBanktec.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEMVSecureDeviceIDBanctek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDeviceBanctek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMerchantIDBanctec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeviceCOMPortBanctek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeviceIPBanctek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseNetePayBanctek)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMerchantKeyCayan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProtocolCayan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMerchantIDCayan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeviceIPCayan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMerchantSiteIDCayan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLineDisplayCayan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerPortCayan)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSeverPortHearland)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeviceIPHeartland)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaylimitOptomany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCurrencyCodeOptomany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrencyCodeOptomany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoginIDOptomany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepartmentIDOptomany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordOptomany)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoginIDPayGuardian)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostAddressPayGuardian)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordPayGuardian)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestinationZipCodeShift4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGlobalTokenShift4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMerchantIDShift4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShiftAccessTokenShift4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerPortNumberShift4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerAddressShift4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAccessTokenShift4)).BeginInit();
            this.gbAccessTokenShift4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAutTokenShift4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAPISerialPasswordShift4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAPISerialNumberShift4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGlobalMerchantIDShift4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGlobalAPISerialNumberShift4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGlobalAPISerialPasswordShift4)).BeginInit();
            this.ultraTabPageControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeviceCOMPortTransactionServices)).BeginInit();
            this.ultraTabPageControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiftHostAddressVantiv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTransactionModeVantiv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostAddressVantiv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMerchantIDVantiv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseNetePayVantiv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostPortVantiv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDeviceVantiv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTokenHostAddressVantiv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeviceCOMPortVantiv)).BeginInit();
            this.ultraTabPageControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordVarifone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserIDVarifone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerAddressVarifone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerPortVarifone)).BeginInit();
            this.ultraTabPageControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAPIKey_Index)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostAddressIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthID_Index)).BeginInit();
            this.ultraTabPageControl13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTransactMode_SP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtToken_SoundPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName)).BeginInit();
            this.ultraTabPageControl14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostPort_Sterling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostAdd_Sterling)).BeginInit();
            this.ultraTabPageControl15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalUser_TDMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeviceTerminalID_TDMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalPwd_TDMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDayClose_TDMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDownloadType_TDMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReceiptOpt_TDMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbClearMemory_TDMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTMSServerIP_TDMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostIP_TDMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTMSServerPort_TDMS)).BeginInit();
            this.utpAdyen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostIP_Adyen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMerchantID_Adyen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword_Adyen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserID_Adyen)).BeginInit();
            this.utpElavon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEnvironment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkEthernet_Elavon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostPort_Elavon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostAddress_Elavon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVendorID_Elavon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMerchant_Elavon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPIN_Elavon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser_Elavon)).BeginInit();
            this.utpAssemblyPayments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostAddress_AssemblyP)).BeginInit();
            this.ultraTabPageControl16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkLinedispCardCont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthKey_CardConnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAPIBaseURL_CardConnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoltURL_CardConnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHSN_CardConnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMerchantID_CardConnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword_CardConnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName_CardConnect)).BeginInit();
            this.ultraTabPageControl_Network.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerPort_Network)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerAddress_Network)).BeginInit();
            this.ultraTabPageControl17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPOSTransURL_Mexico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPublicKeyURL_Mexico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword_Mexico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName_Mexico)).BeginInit();
            this.ultraTabPageControl18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort_WPUK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIP_WPUK)).BeginInit();
            this.ultraTabPageControl19.SuspendLayout();
            this.UtbPayG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProcessorType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEFTProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utcMain)).BeginInit();
            this.utcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLineDispSmartPayCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerPort_SmartPayCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerIP_SmartPayCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPwd_PAYLOG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserID_PAYLOG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerPort_PAYLOG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerAdd_PAYLOG)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance1.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance1;
            appearance2.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance2;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            // 
            // tbBanktec
            // 
            this.tbBanktec.Controls.Add(this.lblUseNetePayBanctek);
            this.tbBanktec.Controls.Add(this.cmbEMVSecureDeviceIDBanctek);
            this.tbBanktec.Controls.Add(this.cmbDeviceBanctek);
            this.tbBanktec.Controls.Add(this.lblMerchantIDBanctec);
            this.tbBanktec.Controls.Add(this.lblDeviceCOMPortBanctek);
            this.tbBanktec.Controls.Add(this.txtMerchantIDBanctec);
            this.tbBanktec.Controls.Add(this.lblDeviceIPBanctek);
            this.tbBanktec.Controls.Add(this.txtDeviceCOMPortBanctek);
            this.tbBanktec.Controls.Add(this.lblDeviceBanctek);
            this.tbBanktec.Controls.Add(this.txtDeviceIPBanctek);
            this.tbBanktec.Controls.Add(this.lblEMVSecureDeviceIDBanctek);
            this.tbBanktec.Controls.Add(this.chkUseNetePayBanctek);
            this.tbBanktec.Location = new System.Drawing.Point(-10000, -10000);
            this.tbBanktec.Name = "tbBanktec";
            this.tbBanktec.Size = new System.Drawing.Size(484, 360);
            // 
            // lblUseNetePayBanctek
            // 
            this.lblUseNetePayBanctek.Location = new System.Drawing.Point(10, 121);
            this.lblUseNetePayBanctek.Name = "lblUseNetePayBanctek";
            this.lblUseNetePayBanctek.Size = new System.Drawing.Size(110, 19);
            this.lblUseNetePayBanctek.TabIndex = 100;
            this.lblUseNetePayBanctek.Text = "Use Net ePay:";
            // 
            // cmbEMVSecureDeviceIDBanctek
            // 
            this.cmbEMVSecureDeviceIDBanctek.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbEMVSecureDeviceIDBanctek.Location = new System.Drawing.Point(176, 143);
            this.cmbEMVSecureDeviceIDBanctek.Name = "cmbEMVSecureDeviceIDBanctek";
            this.cmbEMVSecureDeviceIDBanctek.Size = new System.Drawing.Size(262, 21);
            this.cmbEMVSecureDeviceIDBanctek.TabIndex = 7;
            // 
            // cmbDeviceBanctek
            // 
            this.cmbDeviceBanctek.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbDeviceBanctek.Location = new System.Drawing.Point(176, 65);
            this.cmbDeviceBanctek.Name = "cmbDeviceBanctek";
            this.cmbDeviceBanctek.Size = new System.Drawing.Size(262, 21);
            this.cmbDeviceBanctek.TabIndex = 4;
            // 
            // lblMerchantIDBanctec
            // 
            this.lblMerchantIDBanctec.Location = new System.Drawing.Point(11, 13);
            this.lblMerchantIDBanctec.Name = "lblMerchantIDBanctec";
            this.lblMerchantIDBanctec.Size = new System.Drawing.Size(110, 19);
            this.lblMerchantIDBanctec.TabIndex = 90;
            this.lblMerchantIDBanctec.Text = "Merchant ID:";
            // 
            // lblDeviceCOMPortBanctek
            // 
            this.lblDeviceCOMPortBanctek.Location = new System.Drawing.Point(11, 94);
            this.lblDeviceCOMPortBanctek.Name = "lblDeviceCOMPortBanctek";
            this.lblDeviceCOMPortBanctek.Size = new System.Drawing.Size(160, 19);
            this.lblDeviceCOMPortBanctek.TabIndex = 86;
            this.lblDeviceCOMPortBanctek.Text = "Device COM Port:";
            // 
            // txtMerchantIDBanctec
            // 
            this.txtMerchantIDBanctec.Location = new System.Drawing.Point(176, 11);
            this.txtMerchantIDBanctec.Name = "txtMerchantIDBanctec";
            this.txtMerchantIDBanctec.Size = new System.Drawing.Size(262, 21);
            this.txtMerchantIDBanctec.TabIndex = 2;
            // 
            // lblDeviceIPBanctek
            // 
            this.lblDeviceIPBanctek.Location = new System.Drawing.Point(11, 40);
            this.lblDeviceIPBanctek.Name = "lblDeviceIPBanctek";
            this.lblDeviceIPBanctek.Size = new System.Drawing.Size(110, 19);
            this.lblDeviceIPBanctek.TabIndex = 69;
            this.lblDeviceIPBanctek.Text = "Device IP:";
            // 
            // txtDeviceCOMPortBanctek
            // 
            this.txtDeviceCOMPortBanctek.Location = new System.Drawing.Point(176, 92);
            this.txtDeviceCOMPortBanctek.Name = "txtDeviceCOMPortBanctek";
            this.txtDeviceCOMPortBanctek.Size = new System.Drawing.Size(262, 21);
            this.txtDeviceCOMPortBanctek.TabIndex = 5;
            // 
            // lblDeviceBanctek
            // 
            this.lblDeviceBanctek.Location = new System.Drawing.Point(11, 67);
            this.lblDeviceBanctek.Name = "lblDeviceBanctek";
            this.lblDeviceBanctek.Size = new System.Drawing.Size(110, 19);
            this.lblDeviceBanctek.TabIndex = 87;
            this.lblDeviceBanctek.Text = "Device:";
            // 
            // txtDeviceIPBanctek
            // 
            this.txtDeviceIPBanctek.Location = new System.Drawing.Point(176, 38);
            this.txtDeviceIPBanctek.Name = "txtDeviceIPBanctek";
            this.txtDeviceIPBanctek.Size = new System.Drawing.Size(262, 21);
            this.txtDeviceIPBanctek.TabIndex = 3;
            // 
            // lblEMVSecureDeviceIDBanctek
            // 
            this.lblEMVSecureDeviceIDBanctek.Location = new System.Drawing.Point(11, 148);
            this.lblEMVSecureDeviceIDBanctek.Name = "lblEMVSecureDeviceIDBanctek";
            this.lblEMVSecureDeviceIDBanctek.Size = new System.Drawing.Size(124, 19);
            this.lblEMVSecureDeviceIDBanctek.TabIndex = 98;
            this.lblEMVSecureDeviceIDBanctek.Text = "EMV Secure Device ID:";
            // 
            // chkUseNetePayBanctek
            // 
            this.chkUseNetePayBanctek.Location = new System.Drawing.Point(176, 119);
            this.chkUseNetePayBanctek.Name = "chkUseNetePayBanctek";
            this.chkUseNetePayBanctek.Size = new System.Drawing.Size(15, 18);
            this.chkUseNetePayBanctek.TabIndex = 6;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.txtMerchantKeyCayan);
            this.ultraTabPageControl1.Controls.Add(this.cmbProtocolCayan);
            this.ultraTabPageControl1.Controls.Add(this.lblDeviceIPCayan);
            this.ultraTabPageControl1.Controls.Add(this.lblMerchantIDCayan);
            this.ultraTabPageControl1.Controls.Add(this.txtMerchantIDCayan);
            this.ultraTabPageControl1.Controls.Add(this.txtDeviceIPCayan);
            this.ultraTabPageControl1.Controls.Add(this.txtMerchantSiteIDCayan);
            this.ultraTabPageControl1.Controls.Add(this.chkLineDisplayCayan);
            this.ultraTabPageControl1.Controls.Add(this.lblMerchantKeyCayan);
            this.ultraTabPageControl1.Controls.Add(this.lblLineDisplayCayan);
            this.ultraTabPageControl1.Controls.Add(this.lblServerPortCayan);
            this.ultraTabPageControl1.Controls.Add(this.lblProtocolCayan);
            this.ultraTabPageControl1.Controls.Add(this.txtServerPortCayan);
            this.ultraTabPageControl1.Controls.Add(this.lblMerchantSiteIDCayan);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(484, 360);
            // 
            // txtMerchantKeyCayan
            // 
            this.txtMerchantKeyCayan.Location = new System.Drawing.Point(177, 116);
            this.txtMerchantKeyCayan.Name = "txtMerchantKeyCayan";
            this.txtMerchantKeyCayan.Size = new System.Drawing.Size(262, 21);
            this.txtMerchantKeyCayan.TabIndex = 6;
            // 
            // cmbProtocolCayan
            // 
            this.cmbProtocolCayan.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbProtocolCayan.Location = new System.Drawing.Point(177, 143);
            this.cmbProtocolCayan.Name = "cmbProtocolCayan";
            this.cmbProtocolCayan.Size = new System.Drawing.Size(262, 21);
            this.cmbProtocolCayan.TabIndex = 7;
            // 
            // lblDeviceIPCayan
            // 
            this.lblDeviceIPCayan.Location = new System.Drawing.Point(10, 37);
            this.lblDeviceIPCayan.Name = "lblDeviceIPCayan";
            this.lblDeviceIPCayan.Size = new System.Drawing.Size(110, 19);
            this.lblDeviceIPCayan.TabIndex = 69;
            this.lblDeviceIPCayan.Text = "Device IP:";
            // 
            // lblMerchantIDCayan
            // 
            this.lblMerchantIDCayan.Location = new System.Drawing.Point(10, 10);
            this.lblMerchantIDCayan.Name = "lblMerchantIDCayan";
            this.lblMerchantIDCayan.Size = new System.Drawing.Size(110, 19);
            this.lblMerchantIDCayan.TabIndex = 90;
            this.lblMerchantIDCayan.Text = "Merchant ID:";
            // 
            // txtMerchantIDCayan
            // 
            this.txtMerchantIDCayan.Location = new System.Drawing.Point(177, 8);
            this.txtMerchantIDCayan.Name = "txtMerchantIDCayan";
            this.txtMerchantIDCayan.Size = new System.Drawing.Size(262, 21);
            this.txtMerchantIDCayan.TabIndex = 2;
            // 
            // txtDeviceIPCayan
            // 
            this.txtDeviceIPCayan.Location = new System.Drawing.Point(177, 35);
            this.txtDeviceIPCayan.Name = "txtDeviceIPCayan";
            this.txtDeviceIPCayan.Size = new System.Drawing.Size(262, 21);
            this.txtDeviceIPCayan.TabIndex = 3;
            // 
            // txtMerchantSiteIDCayan
            // 
            this.txtMerchantSiteIDCayan.Location = new System.Drawing.Point(177, 62);
            this.txtMerchantSiteIDCayan.Name = "txtMerchantSiteIDCayan";
            this.txtMerchantSiteIDCayan.Size = new System.Drawing.Size(262, 21);
            this.txtMerchantSiteIDCayan.TabIndex = 4;
            // 
            // chkLineDisplayCayan
            // 
            this.chkLineDisplayCayan.Location = new System.Drawing.Point(178, 170);
            this.chkLineDisplayCayan.Name = "chkLineDisplayCayan";
            this.chkLineDisplayCayan.Size = new System.Drawing.Size(15, 18);
            this.chkLineDisplayCayan.TabIndex = 8;
            // 
            // lblMerchantKeyCayan
            // 
            this.lblMerchantKeyCayan.Location = new System.Drawing.Point(10, 118);
            this.lblMerchantKeyCayan.Name = "lblMerchantKeyCayan";
            this.lblMerchantKeyCayan.Size = new System.Drawing.Size(110, 19);
            this.lblMerchantKeyCayan.TabIndex = 89;
            this.lblMerchantKeyCayan.Text = "Merchant Key:";
            // 
            // lblLineDisplayCayan
            // 
            this.lblLineDisplayCayan.Location = new System.Drawing.Point(10, 172);
            this.lblLineDisplayCayan.Name = "lblLineDisplayCayan";
            this.lblLineDisplayCayan.Size = new System.Drawing.Size(110, 19);
            this.lblLineDisplayCayan.TabIndex = 96;
            this.lblLineDisplayCayan.Text = "Line Display:";
            // 
            // lblServerPortCayan
            // 
            this.lblServerPortCayan.Location = new System.Drawing.Point(10, 91);
            this.lblServerPortCayan.Name = "lblServerPortCayan";
            this.lblServerPortCayan.Size = new System.Drawing.Size(110, 19);
            this.lblServerPortCayan.TabIndex = 88;
            this.lblServerPortCayan.Text = "Server Port:";
            // 
            // lblProtocolCayan
            // 
            this.lblProtocolCayan.Location = new System.Drawing.Point(10, 145);
            this.lblProtocolCayan.Name = "lblProtocolCayan";
            this.lblProtocolCayan.Size = new System.Drawing.Size(110, 19);
            this.lblProtocolCayan.TabIndex = 98;
            this.lblProtocolCayan.Text = "Protocol:";
            // 
            // txtServerPortCayan
            // 
            this.txtServerPortCayan.Location = new System.Drawing.Point(177, 89);
            this.txtServerPortCayan.Name = "txtServerPortCayan";
            this.txtServerPortCayan.Size = new System.Drawing.Size(262, 21);
            this.txtServerPortCayan.TabIndex = 5;
            // 
            // lblMerchantSiteIDCayan
            // 
            this.lblMerchantSiteIDCayan.Location = new System.Drawing.Point(10, 64);
            this.lblMerchantSiteIDCayan.Name = "lblMerchantSiteIDCayan";
            this.lblMerchantSiteIDCayan.Size = new System.Drawing.Size(110, 19);
            this.lblMerchantSiteIDCayan.TabIndex = 87;
            this.lblMerchantSiteIDCayan.Text = "Merchant Site ID:";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.lblDeviceIPHearland);
            this.ultraTabPageControl2.Controls.Add(this.txtSeverPortHearland);
            this.ultraTabPageControl2.Controls.Add(this.txtDeviceIPHeartland);
            this.ultraTabPageControl2.Controls.Add(this.lblSeverPortHearland);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(484, 360);
            // 
            // lblDeviceIPHearland
            // 
            this.lblDeviceIPHearland.Location = new System.Drawing.Point(10, 13);
            this.lblDeviceIPHearland.Name = "lblDeviceIPHearland";
            this.lblDeviceIPHearland.Size = new System.Drawing.Size(110, 19);
            this.lblDeviceIPHearland.TabIndex = 69;
            this.lblDeviceIPHearland.Text = "Device IP:";
            // 
            // txtSeverPortHearland
            // 
            this.txtSeverPortHearland.Location = new System.Drawing.Point(176, 38);
            this.txtSeverPortHearland.Name = "txtSeverPortHearland";
            this.txtSeverPortHearland.Size = new System.Drawing.Size(262, 21);
            this.txtSeverPortHearland.TabIndex = 3;
            // 
            // txtDeviceIPHeartland
            // 
            this.txtDeviceIPHeartland.Location = new System.Drawing.Point(176, 11);
            this.txtDeviceIPHeartland.Name = "txtDeviceIPHeartland";
            this.txtDeviceIPHeartland.Size = new System.Drawing.Size(262, 21);
            this.txtDeviceIPHeartland.TabIndex = 2;
            // 
            // lblSeverPortHearland
            // 
            this.lblSeverPortHearland.Location = new System.Drawing.Point(10, 41);
            this.lblSeverPortHearland.Name = "lblSeverPortHearland";
            this.lblSeverPortHearland.Size = new System.Drawing.Size(110, 19);
            this.lblSeverPortHearland.TabIndex = 88;
            this.lblSeverPortHearland.Text = "Server Port:";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.lblPayLimitOptomany);
            this.ultraTabPageControl3.Controls.Add(this.txtPaylimitOptomany);
            this.ultraTabPageControl3.Controls.Add(this.cmbCurrencyCodeOptomany);
            this.ultraTabPageControl3.Controls.Add(this.lblPasswordOptomany);
            this.ultraTabPageControl3.Controls.Add(this.txtCurrencyCodeOptomany);
            this.ultraTabPageControl3.Controls.Add(this.txtLoginIDOptomany);
            this.ultraTabPageControl3.Controls.Add(this.lblDepartmentIDOptomany);
            this.ultraTabPageControl3.Controls.Add(this.txtDepartmentIDOptomany);
            this.ultraTabPageControl3.Controls.Add(this.lblLoginIDOptomany);
            this.ultraTabPageControl3.Controls.Add(this.txtPasswordOptomany);
            this.ultraTabPageControl3.Controls.Add(this.lblCurrencyCodeOptomany);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(484, 360);
            // 
            // lblPayLimitOptomany
            // 
            this.lblPayLimitOptomany.Location = new System.Drawing.Point(9, 122);
            this.lblPayLimitOptomany.Name = "lblPayLimitOptomany";
            this.lblPayLimitOptomany.Size = new System.Drawing.Size(110, 18);
            this.lblPayLimitOptomany.TabIndex = 92;
            this.lblPayLimitOptomany.Text = "Payment Limit:";
            // 
            // txtPaylimitOptomany
            // 
            this.txtPaylimitOptomany.Location = new System.Drawing.Point(178, 120);
            this.txtPaylimitOptomany.MaxValue = new decimal(new int[] {
            9999999,
            0,
            0,
            131072});
            this.txtPaylimitOptomany.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPaylimitOptomany.Name = "txtPaylimitOptomany";
            this.txtPaylimitOptomany.Size = new System.Drawing.Size(262, 21);
            this.txtPaylimitOptomany.TabIndex = 91;
            // 
            // cmbCurrencyCodeOptomany
            // 
            this.cmbCurrencyCodeOptomany.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbCurrencyCodeOptomany.Location = new System.Drawing.Point(177, 92);
            this.cmbCurrencyCodeOptomany.Name = "cmbCurrencyCodeOptomany";
            this.cmbCurrencyCodeOptomany.Size = new System.Drawing.Size(264, 21);
            this.cmbCurrencyCodeOptomany.TabIndex = 5;
            // 
            // lblPasswordOptomany
            // 
            this.lblPasswordOptomany.Location = new System.Drawing.Point(9, 67);
            this.lblPasswordOptomany.Name = "lblPasswordOptomany";
            this.lblPasswordOptomany.Size = new System.Drawing.Size(110, 18);
            this.lblPasswordOptomany.TabIndex = 87;
            this.lblPasswordOptomany.Text = "Password:";
            // 
            // txtCurrencyCodeOptomany
            // 
            this.txtCurrencyCodeOptomany.Location = new System.Drawing.Point(177, 92);
            this.txtCurrencyCodeOptomany.Name = "txtCurrencyCodeOptomany";
            this.txtCurrencyCodeOptomany.Size = new System.Drawing.Size(262, 21);
            this.txtCurrencyCodeOptomany.TabIndex = 5;
            this.txtCurrencyCodeOptomany.Visible = false;
            // 
            // txtLoginIDOptomany
            // 
            this.txtLoginIDOptomany.Location = new System.Drawing.Point(177, 38);
            this.txtLoginIDOptomany.Name = "txtLoginIDOptomany";
            this.txtLoginIDOptomany.Size = new System.Drawing.Size(262, 21);
            this.txtLoginIDOptomany.TabIndex = 3;
            // 
            // lblDepartmentIDOptomany
            // 
            this.lblDepartmentIDOptomany.Location = new System.Drawing.Point(9, 13);
            this.lblDepartmentIDOptomany.Name = "lblDepartmentIDOptomany";
            this.lblDepartmentIDOptomany.Size = new System.Drawing.Size(110, 18);
            this.lblDepartmentIDOptomany.TabIndex = 90;
            this.lblDepartmentIDOptomany.Text = "Department ID:";
            // 
            // txtDepartmentIDOptomany
            // 
            this.txtDepartmentIDOptomany.Location = new System.Drawing.Point(177, 11);
            this.txtDepartmentIDOptomany.Name = "txtDepartmentIDOptomany";
            this.txtDepartmentIDOptomany.Size = new System.Drawing.Size(262, 21);
            this.txtDepartmentIDOptomany.TabIndex = 2;
            // 
            // lblLoginIDOptomany
            // 
            this.lblLoginIDOptomany.Location = new System.Drawing.Point(9, 40);
            this.lblLoginIDOptomany.Name = "lblLoginIDOptomany";
            this.lblLoginIDOptomany.Size = new System.Drawing.Size(110, 18);
            this.lblLoginIDOptomany.TabIndex = 88;
            this.lblLoginIDOptomany.Text = "Login ID:";
            // 
            // txtPasswordOptomany
            // 
            this.txtPasswordOptomany.Location = new System.Drawing.Point(177, 65);
            this.txtPasswordOptomany.Name = "txtPasswordOptomany";
            this.txtPasswordOptomany.PasswordChar = '*';
            this.txtPasswordOptomany.Size = new System.Drawing.Size(262, 21);
            this.txtPasswordOptomany.TabIndex = 4;
            // 
            // lblCurrencyCodeOptomany
            // 
            this.lblCurrencyCodeOptomany.Location = new System.Drawing.Point(9, 94);
            this.lblCurrencyCodeOptomany.Name = "lblCurrencyCodeOptomany";
            this.lblCurrencyCodeOptomany.Size = new System.Drawing.Size(110, 18);
            this.lblCurrencyCodeOptomany.TabIndex = 89;
            this.lblCurrencyCodeOptomany.Text = "Currency Code:";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.lblHostAddressPayGuardian);
            this.ultraTabPageControl4.Controls.Add(this.txtLoginIDPayGuardian);
            this.ultraTabPageControl4.Controls.Add(this.lblPasswordPayGuardian);
            this.ultraTabPageControl4.Controls.Add(this.txtHostAddressPayGuardian);
            this.ultraTabPageControl4.Controls.Add(this.txtPasswordPayGuardian);
            this.ultraTabPageControl4.Controls.Add(this.lblLoginIDPayGuardian);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(484, 360);
            // 
            // lblHostAddressPayGuardian
            // 
            this.lblHostAddressPayGuardian.Location = new System.Drawing.Point(10, 11);
            this.lblHostAddressPayGuardian.Name = "lblHostAddressPayGuardian";
            this.lblHostAddressPayGuardian.Size = new System.Drawing.Size(110, 19);
            this.lblHostAddressPayGuardian.TabIndex = 68;
            this.lblHostAddressPayGuardian.Text = "Host Address:";
            // 
            // txtLoginIDPayGuardian
            // 
            this.txtLoginIDPayGuardian.Location = new System.Drawing.Point(177, 36);
            this.txtLoginIDPayGuardian.Name = "txtLoginIDPayGuardian";
            this.txtLoginIDPayGuardian.Size = new System.Drawing.Size(262, 21);
            this.txtLoginIDPayGuardian.TabIndex = 5;
            // 
            // lblPasswordPayGuardian
            // 
            this.lblPasswordPayGuardian.Location = new System.Drawing.Point(10, 65);
            this.lblPasswordPayGuardian.Name = "lblPasswordPayGuardian";
            this.lblPasswordPayGuardian.Size = new System.Drawing.Size(110, 18);
            this.lblPasswordPayGuardian.TabIndex = 87;
            this.lblPasswordPayGuardian.Text = "Password:";
            // 
            // txtHostAddressPayGuardian
            // 
            this.txtHostAddressPayGuardian.Location = new System.Drawing.Point(177, 9);
            this.txtHostAddressPayGuardian.Name = "txtHostAddressPayGuardian";
            this.txtHostAddressPayGuardian.Size = new System.Drawing.Size(262, 21);
            this.txtHostAddressPayGuardian.TabIndex = 3;
            // 
            // txtPasswordPayGuardian
            // 
            this.txtPasswordPayGuardian.Location = new System.Drawing.Point(177, 63);
            this.txtPasswordPayGuardian.Name = "txtPasswordPayGuardian";
            this.txtPasswordPayGuardian.PasswordChar = '*';
            this.txtPasswordPayGuardian.Size = new System.Drawing.Size(262, 21);
            this.txtPasswordPayGuardian.TabIndex = 4;
            // 
            // lblLoginIDPayGuardian
            // 
            this.lblLoginIDPayGuardian.Location = new System.Drawing.Point(10, 38);
            this.lblLoginIDPayGuardian.Name = "lblLoginIDPayGuardian";
            this.lblLoginIDPayGuardian.Size = new System.Drawing.Size(110, 18);
            this.lblLoginIDPayGuardian.TabIndex = 88;
            this.lblLoginIDPayGuardian.Text = "Login ID:";
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.lblGlobalTokenShift4);
            this.ultraTabPageControl6.Controls.Add(this.txtDestinationZipCodeShift4);
            this.ultraTabPageControl6.Controls.Add(this.chkGlobalTokenShift4);
            this.ultraTabPageControl6.Controls.Add(this.lblMerchantIDShift4);
            this.ultraTabPageControl6.Controls.Add(this.lblShiftAccessTokenShift4);
            this.ultraTabPageControl6.Controls.Add(this.txtMerchantIDShift4);
            this.ultraTabPageControl6.Controls.Add(this.chkShiftAccessTokenShift4);
            this.ultraTabPageControl6.Controls.Add(this.txtServerPortNumberShift4);
            this.ultraTabPageControl6.Controls.Add(this.txtServerAddressShift4);
            this.ultraTabPageControl6.Controls.Add(this.lblDestinationZipCodeShift4);
            this.ultraTabPageControl6.Controls.Add(this.lblServerAddressShift4);
            this.ultraTabPageControl6.Controls.Add(this.gbAccessTokenShift4);
            this.ultraTabPageControl6.Controls.Add(this.lblServerPortNumberShift4);
            this.ultraTabPageControl6.Controls.Add(this.txtAPISerialPasswordShift4);
            this.ultraTabPageControl6.Controls.Add(this.lblAPISerialNumberShift4);
            this.ultraTabPageControl6.Controls.Add(this.txtAPISerialNumberShift4);
            this.ultraTabPageControl6.Controls.Add(this.lblAPISerialPasswordShift4);
            this.ultraTabPageControl6.Controls.Add(this.txtGlobalMerchantIDShift4);
            this.ultraTabPageControl6.Controls.Add(this.lblGlobalMerchantIDShift4);
            this.ultraTabPageControl6.Controls.Add(this.txtGlobalAPISerialNumberShift4);
            this.ultraTabPageControl6.Controls.Add(this.lblGlobalAPISerialNumberShift4);
            this.ultraTabPageControl6.Controls.Add(this.txtGlobalAPISerialPasswordShift4);
            this.ultraTabPageControl6.Controls.Add(this.lblGlobalAPISerialPasswordShift4);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(484, 360);
            // 
            // lblGlobalTokenShift4
            // 
            this.lblGlobalTokenShift4.Location = new System.Drawing.Point(9, 235);
            this.lblGlobalTokenShift4.Name = "lblGlobalTokenShift4";
            this.lblGlobalTokenShift4.Size = new System.Drawing.Size(157, 19);
            this.lblGlobalTokenShift4.TabIndex = 105;
            this.lblGlobalTokenShift4.Text = "Global Token:";
            // 
            // txtDestinationZipCodeShift4
            // 
            this.txtDestinationZipCodeShift4.Location = new System.Drawing.Point(177, 329);
            this.txtDestinationZipCodeShift4.Name = "txtDestinationZipCodeShift4";
            this.txtDestinationZipCodeShift4.Size = new System.Drawing.Size(MAX_PICTURE_FILE_PATH_LENGTH, 21);
            this.txtDestinationZipCodeShift4.TabIndex = 14;
            // 
            // chkGlobalTokenShift4
            // 
            this.chkGlobalTokenShift4.Location = new System.Drawing.Point(177, 236);
            this.chkGlobalTokenShift4.Name = "chkGlobalTokenShift4";
            this.chkGlobalTokenShift4.Size = new System.Drawing.Size(15, 18);
            this.chkGlobalTokenShift4.TabIndex = 11;
            // 
            // lblMerchantIDShift4
            // 
            this.lblMerchantIDShift4.Location = new System.Drawing.Point(9, 10);
            this.lblMerchantIDShift4.Name = "lblMerchantIDShift4";
            this.lblMerchantIDShift4.Size = new System.Drawing.Size(157, 19);
            this.lblMerchantIDShift4.TabIndex = 90;
            this.lblMerchantIDShift4.Text = "Merchant ID:";
            // 
            // lblShiftAccessTokenShift4
            // 
            this.lblShiftAccessTokenShift4.Location = new System.Drawing.Point(9, 85);
            this.lblShiftAccessTokenShift4.Name = "lblShiftAccessTokenShift4";
            this.lblShiftAccessTokenShift4.Size = new System.Drawing.Size(165, 19);
            this.lblShiftAccessTokenShift4.TabIndex = 103;
            this.lblShiftAccessTokenShift4.Text = "Shift Access Token:";
            // 
            // txtMerchantIDShift4
            // 
            this.txtMerchantIDShift4.Location = new System.Drawing.Point(177, 5);
            this.txtMerchantIDShift4.Name = "txtMerchantIDShift4";
            this.txtMerchantIDShift4.Size = new System.Drawing.Size(262, 21);
            this.txtMerchantIDShift4.TabIndex = 2;
            // 
            // chkShiftAccessTokenShift4
            // 
            this.chkShiftAccessTokenShift4.Location = new System.Drawing.Point(178, 83);
            this.chkShiftAccessTokenShift4.Name = "chkShiftAccessTokenShift4";
            this.chkShiftAccessTokenShift4.Size = new System.Drawing.Size(15, 18);
            this.chkShiftAccessTokenShift4.TabIndex = 5;
            this.chkShiftAccessTokenShift4.CheckedChanged += new System.EventHandler(this.chkShiftAccessTokenShift4_CheckedChanged);
            // 
            // txtServerPortNumberShift4
            // 
            this.txtServerPortNumberShift4.Location = new System.Drawing.Point(177, 57);
            this.txtServerPortNumberShift4.Name = "txtServerPortNumberShift4";
            this.txtServerPortNumberShift4.Size = new System.Drawing.Size(262, 21);
            this.txtServerPortNumberShift4.TabIndex = 4;
            // 
            // txtServerAddressShift4
            // 
            this.txtServerAddressShift4.Location = new System.Drawing.Point(177, 31);
            this.txtServerAddressShift4.Name = "txtServerAddressShift4";
            this.txtServerAddressShift4.Size = new System.Drawing.Size(262, 21);
            this.txtServerAddressShift4.TabIndex = 3;
            // 
            // lblDestinationZipCodeShift4
            // 
            this.lblDestinationZipCodeShift4.Location = new System.Drawing.Point(8, 333);
            this.lblDestinationZipCodeShift4.Name = "lblDestinationZipCodeShift4";
            this.lblDestinationZipCodeShift4.Size = new System.Drawing.Size(128, 23);
            this.lblDestinationZipCodeShift4.TabIndex = 102;
            this.lblDestinationZipCodeShift4.Text = "Destination Zip Code:";
            // 
            // lblServerAddressShift4
            // 
            this.lblServerAddressShift4.Location = new System.Drawing.Point(9, 35);
            this.lblServerAddressShift4.Name = "lblServerAddressShift4";
            this.lblServerAddressShift4.Size = new System.Drawing.Size(157, 19);
            this.lblServerAddressShift4.TabIndex = 69;
            this.lblServerAddressShift4.Text = "Server Address:";
            // 
            // gbAccessTokenShift4
            // 
            this.gbAccessTokenShift4.Controls.Add(this.btnAccessTokenShift4);
            this.gbAccessTokenShift4.Controls.Add(this.txtAutTokenShift4);
            this.gbAccessTokenShift4.Controls.Add(this.lblAutTokenShift4);
            this.gbAccessTokenShift4.Location = new System.Drawing.Point(2, 253);
            this.gbAccessTokenShift4.Name = "gbAccessTokenShift4";
            this.gbAccessTokenShift4.Size = new System.Drawing.Size(453, 71);
            this.gbAccessTokenShift4.TabIndex = 12;
            this.gbAccessTokenShift4.Text = "Access Token";
            // 
            // btnAccessTokenShift4
            // 
            this.btnAccessTokenShift4.Location = new System.Drawing.Point(335, 45);
            this.btnAccessTokenShift4.Name = "btnAccessTokenShift4";
            this.btnAccessTokenShift4.Size = new System.Drawing.Size(94, 23);
            this.btnAccessTokenShift4.TabIndex = 13;
            this.btnAccessTokenShift4.Text = "Access Token";
            this.btnAccessTokenShift4.Click += new System.EventHandler(this.btnAccessTokenShift4_Click);
            // 
            // txtAutTokenShift4
            // 
            this.txtAutTokenShift4.Location = new System.Drawing.Point(174, 20);
            this.txtAutTokenShift4.Name = "txtAutTokenShift4";
            this.txtAutTokenShift4.Size = new System.Drawing.Size(263, 21);
            this.txtAutTokenShift4.TabIndex = 12;
            // 
            // lblAutTokenShift4
            // 
            this.lblAutTokenShift4.Location = new System.Drawing.Point(8, 21);
            this.lblAutTokenShift4.Name = "lblAutTokenShift4";
            this.lblAutTokenShift4.Size = new System.Drawing.Size(140, 23);
            this.lblAutTokenShift4.TabIndex = 13;
            this.lblAutTokenShift4.Text = "Auth Token:";
            // 
            // lblServerPortNumberShift4
            // 
            this.lblServerPortNumberShift4.Location = new System.Drawing.Point(9, 60);
            this.lblServerPortNumberShift4.Name = "lblServerPortNumberShift4";
            this.lblServerPortNumberShift4.Size = new System.Drawing.Size(157, 19);
            this.lblServerPortNumberShift4.TabIndex = 86;
            this.lblServerPortNumberShift4.Text = "Server Port Number:";
            // 
            // txtAPISerialPasswordShift4
            // 
            this.txtAPISerialPasswordShift4.Location = new System.Drawing.Point(176, 132);
            this.txtAPISerialPasswordShift4.Name = "txtAPISerialPasswordShift4";
            this.txtAPISerialPasswordShift4.PasswordChar = '*';
            this.txtAPISerialPasswordShift4.Size = new System.Drawing.Size(262, 21);
            this.txtAPISerialPasswordShift4.TabIndex = 7;
            // 
            // lblAPISerialNumberShift4
            // 
            this.lblAPISerialNumberShift4.Location = new System.Drawing.Point(9, 110);
            this.lblAPISerialNumberShift4.Name = "lblAPISerialNumberShift4";
            this.lblAPISerialNumberShift4.Size = new System.Drawing.Size(157, 19);
            this.lblAPISerialNumberShift4.TabIndex = 91;
            this.lblAPISerialNumberShift4.Text = "API Serial Number:";
            // 
            // txtAPISerialNumberShift4
            // 
            this.txtAPISerialNumberShift4.Location = new System.Drawing.Point(176, 106);
            this.txtAPISerialNumberShift4.Name = "txtAPISerialNumberShift4";
            this.txtAPISerialNumberShift4.Size = new System.Drawing.Size(262, 21);
            this.txtAPISerialNumberShift4.TabIndex = 6;
            // 
            // lblAPISerialPasswordShift4
            // 
            this.lblAPISerialPasswordShift4.Location = new System.Drawing.Point(9, 135);
            this.lblAPISerialPasswordShift4.Name = "lblAPISerialPasswordShift4";
            this.lblAPISerialPasswordShift4.Size = new System.Drawing.Size(157, 19);
            this.lblAPISerialPasswordShift4.TabIndex = 92;
            this.lblAPISerialPasswordShift4.Text = "API Serial Password:";
            // 
            // txtGlobalMerchantIDShift4
            // 
            this.txtGlobalMerchantIDShift4.Location = new System.Drawing.Point(176, 158);
            this.txtGlobalMerchantIDShift4.Name = "txtGlobalMerchantIDShift4";
            this.txtGlobalMerchantIDShift4.Size = new System.Drawing.Size(262, 21);
            this.txtGlobalMerchantIDShift4.TabIndex = 8;
            // 
            // lblGlobalMerchantIDShift4
            // 
            this.lblGlobalMerchantIDShift4.Location = new System.Drawing.Point(9, 160);
            this.lblGlobalMerchantIDShift4.Name = "lblGlobalMerchantIDShift4";
            this.lblGlobalMerchantIDShift4.Size = new System.Drawing.Size(157, 19);
            this.lblGlobalMerchantIDShift4.TabIndex = 93;
            this.lblGlobalMerchantIDShift4.Text = "Global Merchant ID:";
            // 
            // txtGlobalAPISerialNumberShift4
            // 
            this.txtGlobalAPISerialNumberShift4.Location = new System.Drawing.Point(176, 184);
            this.txtGlobalAPISerialNumberShift4.Name = "txtGlobalAPISerialNumberShift4";
            this.txtGlobalAPISerialNumberShift4.Size = new System.Drawing.Size(262, 21);
            this.txtGlobalAPISerialNumberShift4.TabIndex = 9;
            // 
            // lblGlobalAPISerialNumberShift4
            // 
            this.lblGlobalAPISerialNumberShift4.Location = new System.Drawing.Point(9, 185);
            this.lblGlobalAPISerialNumberShift4.Name = "lblGlobalAPISerialNumberShift4";
            this.lblGlobalAPISerialNumberShift4.Size = new System.Drawing.Size(157, 19);
            this.lblGlobalAPISerialNumberShift4.TabIndex = 94;
            this.lblGlobalAPISerialNumberShift4.Text = "Global API Serial Number:";
            // 
            // txtGlobalAPISerialPasswordShift4
            // 
            this.txtGlobalAPISerialPasswordShift4.Location = new System.Drawing.Point(176, 210);
            this.txtGlobalAPISerialPasswordShift4.Name = "txtGlobalAPISerialPasswordShift4";
            this.txtGlobalAPISerialPasswordShift4.PasswordChar = '*';
            this.txtGlobalAPISerialPasswordShift4.Size = new System.Drawing.Size(262, 21);
            this.txtGlobalAPISerialPasswordShift4.TabIndex = 10;
            // 
            // lblGlobalAPISerialPasswordShift4
            // 
            this.lblGlobalAPISerialPasswordShift4.Location = new System.Drawing.Point(9, 210);
            this.lblGlobalAPISerialPasswordShift4.Name = "lblGlobalAPISerialPasswordShift4";
            this.lblGlobalAPISerialPasswordShift4.Size = new System.Drawing.Size(157, 19);
            this.lblGlobalAPISerialPasswordShift4.TabIndex = 95;
            this.lblGlobalAPISerialPasswordShift4.Text = "Global API Serial Password:";
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.lblDeviceCOMPortTransactionServices);
            this.ultraTabPageControl7.Controls.Add(this.txtDeviceCOMPortTransactionServices);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(484, 360);
            // 
            // lblDeviceCOMPortTransactionServices
            // 
            this.lblDeviceCOMPortTransactionServices.Location = new System.Drawing.Point(11, 16);
            this.lblDeviceCOMPortTransactionServices.Name = "lblDeviceCOMPortTransactionServices";
            this.lblDeviceCOMPortTransactionServices.Size = new System.Drawing.Size(160, 19);
            this.lblDeviceCOMPortTransactionServices.TabIndex = 71;
            this.lblDeviceCOMPortTransactionServices.Text = "Device COM port:";
            // 
            // txtDeviceCOMPortTransactionServices
            // 
            this.txtDeviceCOMPortTransactionServices.Location = new System.Drawing.Point(177, 13);
            this.txtDeviceCOMPortTransactionServices.Name = "txtDeviceCOMPortTransactionServices";
            this.txtDeviceCOMPortTransactionServices.Size = new System.Drawing.Size(262, 21);
            this.txtDeviceCOMPortTransactionServices.TabIndex = 2;
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.lblHostAddressVantiv);
            this.ultraTabPageControl8.Controls.Add(this.txtGiftHostAddressVantiv);
            this.ultraTabPageControl8.Controls.Add(this.cmbTransactionModeVantiv);
            this.ultraTabPageControl8.Controls.Add(this.lblMarchantIDVantiv);
            this.ultraTabPageControl8.Controls.Add(this.txtHostAddressVantiv);
            this.ultraTabPageControl8.Controls.Add(this.txtMerchantIDVantiv);
            this.ultraTabPageControl8.Controls.Add(this.chkUseNetePayVantiv);
            this.ultraTabPageControl8.Controls.Add(this.txtHostPortVantiv);
            this.ultraTabPageControl8.Controls.Add(this.cmbDeviceVantiv);
            this.ultraTabPageControl8.Controls.Add(this.lblDeviceVantiv);
            this.ultraTabPageControl8.Controls.Add(this.lblTransactionModeVantiv);
            this.ultraTabPageControl8.Controls.Add(this.lblTokenHostAddressVantiv);
            this.ultraTabPageControl8.Controls.Add(this.txtTokenHostAddressVantiv);
            this.ultraTabPageControl8.Controls.Add(this.lblUseNetePayVantiv);
            this.ultraTabPageControl8.Controls.Add(this.lblHostPortVantiv);
            this.ultraTabPageControl8.Controls.Add(this.lblGiftHostAddressVantiv);
            this.ultraTabPageControl8.Controls.Add(this.lblDeviceCOMPortVantiv);
            this.ultraTabPageControl8.Controls.Add(this.txtDeviceCOMPortVantiv);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(484, 360);
            // 
            // lblHostAddressVantiv
            // 
            this.lblHostAddressVantiv.Location = new System.Drawing.Point(11, 38);
            this.lblHostAddressVantiv.Name = "lblHostAddressVantiv";
            this.lblHostAddressVantiv.Size = new System.Drawing.Size(110, 19);
            this.lblHostAddressVantiv.TabIndex = 69;
            this.lblHostAddressVantiv.Text = "Host Address:";
            // 
            // txtGiftHostAddressVantiv
            // 
            this.txtGiftHostAddressVantiv.Location = new System.Drawing.Point(177, 222);
            this.txtGiftHostAddressVantiv.Name = "txtGiftHostAddressVantiv";
            this.txtGiftHostAddressVantiv.Size = new System.Drawing.Size(262, 21);
            this.txtGiftHostAddressVantiv.TabIndex = 10;
            // 
            // cmbTransactionModeVantiv
            // 
            this.cmbTransactionModeVantiv.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbTransactionModeVantiv.Location = new System.Drawing.Point(178, 171);
            this.cmbTransactionModeVantiv.Name = "cmbTransactionModeVantiv";
            this.cmbTransactionModeVantiv.Size = new System.Drawing.Size(262, 21);
            this.cmbTransactionModeVantiv.TabIndex = 8;
            // 
            // lblMarchantIDVantiv
            // 
            this.lblMarchantIDVantiv.Location = new System.Drawing.Point(11, 11);
            this.lblMarchantIDVantiv.Name = "lblMarchantIDVantiv";
            this.lblMarchantIDVantiv.Size = new System.Drawing.Size(110, 19);
            this.lblMarchantIDVantiv.TabIndex = 90;
            this.lblMarchantIDVantiv.Text = "Merchant ID:";
            // 
            // txtHostAddressVantiv
            // 
            this.txtHostAddressVantiv.Location = new System.Drawing.Point(177, 36);
            this.txtHostAddressVantiv.Name = "txtHostAddressVantiv";
            this.txtHostAddressVantiv.Size = new System.Drawing.Size(262, 21);
            this.txtHostAddressVantiv.TabIndex = 3;
            // 
            // txtMerchantIDVantiv
            // 
            this.txtMerchantIDVantiv.Location = new System.Drawing.Point(177, 9);
            this.txtMerchantIDVantiv.Name = "txtMerchantIDVantiv";
            this.txtMerchantIDVantiv.Size = new System.Drawing.Size(262, 21);
            this.txtMerchantIDVantiv.TabIndex = 2;
            // 
            // chkUseNetePayVantiv
            // 
            this.chkUseNetePayVantiv.Location = new System.Drawing.Point(178, 198);
            this.chkUseNetePayVantiv.Name = "chkUseNetePayVantiv";
            this.chkUseNetePayVantiv.Size = new System.Drawing.Size(15, 18);
            this.chkUseNetePayVantiv.TabIndex = 9;
            // 
            // txtHostPortVantiv
            // 
            this.txtHostPortVantiv.Location = new System.Drawing.Point(177, 63);
            this.txtHostPortVantiv.Name = "txtHostPortVantiv";
            this.txtHostPortVantiv.Size = new System.Drawing.Size(262, 21);
            this.txtHostPortVantiv.TabIndex = 4;
            // 
            // cmbDeviceVantiv
            // 
            this.cmbDeviceVantiv.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbDeviceVantiv.Location = new System.Drawing.Point(177, 117);
            this.cmbDeviceVantiv.Name = "cmbDeviceVantiv";
            this.cmbDeviceVantiv.Size = new System.Drawing.Size(262, 21);
            this.cmbDeviceVantiv.TabIndex = 6;
            // 
            // lblDeviceVantiv
            // 
            this.lblDeviceVantiv.Location = new System.Drawing.Point(11, 119);
            this.lblDeviceVantiv.Name = "lblDeviceVantiv";
            this.lblDeviceVantiv.Size = new System.Drawing.Size(110, 19);
            this.lblDeviceVantiv.TabIndex = 89;
            this.lblDeviceVantiv.Text = "Device:";
            // 
            // lblTransactionModeVantiv
            // 
            this.lblTransactionModeVantiv.Location = new System.Drawing.Point(11, 173);
            this.lblTransactionModeVantiv.Name = "lblTransactionModeVantiv";
            this.lblTransactionModeVantiv.Size = new System.Drawing.Size(110, 19);
            this.lblTransactionModeVantiv.TabIndex = 95;
            this.lblTransactionModeVantiv.Text = "Transaction Mode:";
            // 
            // lblTokenHostAddressVantiv
            // 
            this.lblTokenHostAddressVantiv.Location = new System.Drawing.Point(11, 92);
            this.lblTokenHostAddressVantiv.Name = "lblTokenHostAddressVantiv";
            this.lblTokenHostAddressVantiv.Size = new System.Drawing.Size(110, 19);
            this.lblTokenHostAddressVantiv.TabIndex = 88;
            this.lblTokenHostAddressVantiv.Text = "Token Host Address:";
            // 
            // txtTokenHostAddressVantiv
            // 
            this.txtTokenHostAddressVantiv.Location = new System.Drawing.Point(177, 90);
            this.txtTokenHostAddressVantiv.Name = "txtTokenHostAddressVantiv";
            this.txtTokenHostAddressVantiv.Size = new System.Drawing.Size(262, 21);
            this.txtTokenHostAddressVantiv.TabIndex = 5;
            // 
            // lblUseNetePayVantiv
            // 
            this.lblUseNetePayVantiv.Location = new System.Drawing.Point(11, 200);
            this.lblUseNetePayVantiv.Name = "lblUseNetePayVantiv";
            this.lblUseNetePayVantiv.Size = new System.Drawing.Size(110, 19);
            this.lblUseNetePayVantiv.TabIndex = 96;
            this.lblUseNetePayVantiv.Text = "Use Net ePay:";
            // 
            // lblHostPortVantiv
            // 
            this.lblHostPortVantiv.Location = new System.Drawing.Point(11, 65);
            this.lblHostPortVantiv.Name = "lblHostPortVantiv";
            this.lblHostPortVantiv.Size = new System.Drawing.Size(110, 19);
            this.lblHostPortVantiv.TabIndex = 87;
            this.lblHostPortVantiv.Text = "Host Port:";
            // 
            // lblGiftHostAddressVantiv
            // 
            this.lblGiftHostAddressVantiv.Location = new System.Drawing.Point(11, 227);
            this.lblGiftHostAddressVantiv.Name = "lblGiftHostAddressVantiv";
            this.lblGiftHostAddressVantiv.Size = new System.Drawing.Size(110, 19);
            this.lblGiftHostAddressVantiv.TabIndex = 97;
            this.lblGiftHostAddressVantiv.Text = "Gift Host Address:";
            // 
            // lblDeviceCOMPortVantiv
            // 
            this.lblDeviceCOMPortVantiv.Location = new System.Drawing.Point(11, 146);
            this.lblDeviceCOMPortVantiv.Name = "lblDeviceCOMPortVantiv";
            this.lblDeviceCOMPortVantiv.Size = new System.Drawing.Size(110, 19);
            this.lblDeviceCOMPortVantiv.TabIndex = 98;
            this.lblDeviceCOMPortVantiv.Text = "Device COM port:";
            // 
            // txtDeviceCOMPortVantiv
            // 
            this.txtDeviceCOMPortVantiv.Location = new System.Drawing.Point(177, 144);
            this.txtDeviceCOMPortVantiv.Name = "txtDeviceCOMPortVantiv";
            this.txtDeviceCOMPortVantiv.Size = new System.Drawing.Size(262, 21);
            this.txtDeviceCOMPortVantiv.TabIndex = 7;
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.Controls.Add(this.lblServerPortVarifone);
            this.ultraTabPageControl9.Controls.Add(this.txtPasswordVarifone);
            this.ultraTabPageControl9.Controls.Add(this.txtUserIDVarifone);
            this.ultraTabPageControl9.Controls.Add(this.lblVarifoneServerAddress);
            this.ultraTabPageControl9.Controls.Add(this.txtServerAddressVarifone);
            this.ultraTabPageControl9.Controls.Add(this.lblUserIDVarifone);
            this.ultraTabPageControl9.Controls.Add(this.txtServerPortVarifone);
            this.ultraTabPageControl9.Controls.Add(this.lblPasswordVarifoneNew);
            this.ultraTabPageControl9.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabPageControl9.Size = new System.Drawing.Size(484, 360);
            // 
            // lblServerPortVarifone
            // 
            this.lblServerPortVarifone.Location = new System.Drawing.Point(10, 36);
            this.lblServerPortVarifone.Name = "lblServerPortVarifone";
            this.lblServerPortVarifone.Size = new System.Drawing.Size(110, 18);
            this.lblServerPortVarifone.TabIndex = 87;
            this.lblServerPortVarifone.Text = "Server Port:";
            // 
            // txtPasswordVarifone
            // 
            this.txtPasswordVarifone.Location = new System.Drawing.Point(177, 88);
            this.txtPasswordVarifone.Name = "txtPasswordVarifone";
            this.txtPasswordVarifone.PasswordChar = '*';
            this.txtPasswordVarifone.Size = new System.Drawing.Size(262, 21);
            this.txtPasswordVarifone.TabIndex = 5;
            // 
            // txtUserIDVarifone
            // 
            this.txtUserIDVarifone.Location = new System.Drawing.Point(177, 61);
            this.txtUserIDVarifone.Name = "txtUserIDVarifone";
            this.txtUserIDVarifone.Size = new System.Drawing.Size(262, 21);
            this.txtUserIDVarifone.TabIndex = 4;
            // 
            // lblVarifoneServerAddress
            // 
            this.lblVarifoneServerAddress.Location = new System.Drawing.Point(10, 9);
            this.lblVarifoneServerAddress.Name = "lblVarifoneServerAddress";
            this.lblVarifoneServerAddress.Size = new System.Drawing.Size(110, 18);
            this.lblVarifoneServerAddress.TabIndex = 90;
            this.lblVarifoneServerAddress.Text = "Server Address:";
            // 
            // txtServerAddressVarifone
            // 
            this.txtServerAddressVarifone.Location = new System.Drawing.Point(177, 7);
            this.txtServerAddressVarifone.Name = "txtServerAddressVarifone";
            this.txtServerAddressVarifone.Size = new System.Drawing.Size(262, 21);
            this.txtServerAddressVarifone.TabIndex = 2;
            // 
            // lblUserIDVarifone
            // 
            this.lblUserIDVarifone.Location = new System.Drawing.Point(10, 63);
            this.lblUserIDVarifone.Name = "lblUserIDVarifone";
            this.lblUserIDVarifone.Size = new System.Drawing.Size(110, 18);
            this.lblUserIDVarifone.TabIndex = 88;
            this.lblUserIDVarifone.Text = "User ID:";
            // 
            // txtServerPortVarifone
            // 
            this.txtServerPortVarifone.Location = new System.Drawing.Point(177, 34);
            this.txtServerPortVarifone.Name = "txtServerPortVarifone";
            this.txtServerPortVarifone.Size = new System.Drawing.Size(262, 21);
            this.txtServerPortVarifone.TabIndex = 3;
            // 
            // lblPasswordVarifoneNew
            // 
            this.lblPasswordVarifoneNew.Location = new System.Drawing.Point(10, 90);
            this.lblPasswordVarifoneNew.Name = "lblPasswordVarifoneNew";
            this.lblPasswordVarifoneNew.Size = new System.Drawing.Size(110, 18);
            this.lblPasswordVarifoneNew.TabIndex = 89;
            this.lblPasswordVarifoneNew.Text = "Password:";
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(484, 360);
            // 
            // ultraTabPageControl10
            // 
            this.ultraTabPageControl10.Controls.Add(this.lblAuthID_Index);
            this.ultraTabPageControl10.Controls.Add(this.txtAPIKey_Index);
            this.ultraTabPageControl10.Controls.Add(this.lblHostAddress_Index);
            this.ultraTabPageControl10.Controls.Add(this.txtHostAddressIndex);
            this.ultraTabPageControl10.Controls.Add(this.lblAPIKey_Index);
            this.ultraTabPageControl10.Controls.Add(this.txtAuthID_Index);
            this.ultraTabPageControl10.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            this.ultraTabPageControl10.Size = new System.Drawing.Size(484, 360);
            // 
            // lblAuthID_Index
            // 
            this.lblAuthID_Index.Location = new System.Drawing.Point(11, 54);
            this.lblAuthID_Index.Name = "lblAuthID_Index";
            this.lblAuthID_Index.Size = new System.Drawing.Size(110, 18);
            this.lblAuthID_Index.TabIndex = 95;
            this.lblAuthID_Index.Text = "Auth ID\t\t";
            // 
            // txtAPIKey_Index
            // 
            this.txtAPIKey_Index.Location = new System.Drawing.Point(178, 79);
            this.txtAPIKey_Index.Name = "txtAPIKey_Index";
            this.txtAPIKey_Index.PasswordChar = '*';
            this.txtAPIKey_Index.Size = new System.Drawing.Size(262, 21);
            this.txtAPIKey_Index.TabIndex = 93;
            // 
            // lblHostAddress_Index
            // 
            this.lblHostAddress_Index.Location = new System.Drawing.Point(11, 27);
            this.lblHostAddress_Index.Name = "lblHostAddress_Index";
            this.lblHostAddress_Index.Size = new System.Drawing.Size(110, 18);
            this.lblHostAddress_Index.TabIndex = 98;
            this.lblHostAddress_Index.Text = "Host Address:";
            // 
            // txtHostAddressIndex
            // 
            this.txtHostAddressIndex.Location = new System.Drawing.Point(178, 25);
            this.txtHostAddressIndex.Name = "txtHostAddressIndex";
            this.txtHostAddressIndex.Size = new System.Drawing.Size(262, 21);
            this.txtHostAddressIndex.TabIndex = 91;
            // 
            // lblAPIKey_Index
            // 
            this.lblAPIKey_Index.Location = new System.Drawing.Point(11, 81);
            this.lblAPIKey_Index.Name = "lblAPIKey_Index";
            this.lblAPIKey_Index.Size = new System.Drawing.Size(110, 18);
            this.lblAPIKey_Index.TabIndex = 96;
            this.lblAPIKey_Index.Text = "API Key:";
            // 
            // txtAuthID_Index
            // 
            this.txtAuthID_Index.Location = new System.Drawing.Point(178, 52);
            this.txtAuthID_Index.Name = "txtAuthID_Index";
            this.txtAuthID_Index.Size = new System.Drawing.Size(262, 21);
            this.txtAuthID_Index.TabIndex = 92;
            // 
            // ultraTabPageControl11
            // 
            this.ultraTabPageControl11.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl11.Name = "ultraTabPageControl11";
            this.ultraTabPageControl11.Size = new System.Drawing.Size(484, 360);
            // 
            // ultraTabPageControl12
            // 
            this.ultraTabPageControl12.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl12.Name = "ultraTabPageControl12";
            this.ultraTabPageControl12.Size = new System.Drawing.Size(484, 360);
            // 
            // ultraTabPageControl13
            // 
            this.ultraTabPageControl13.Controls.Add(this.cmbTransactMode_SP);
            this.ultraTabPageControl13.Controls.Add(this.ultraLabel2);
            this.ultraTabPageControl13.Controls.Add(this.txtToken_SoundPayment);
            this.ultraTabPageControl13.Controls.Add(this.ultraLabel1);
            this.ultraTabPageControl13.Controls.Add(this.txtSerialNumber);
            this.ultraTabPageControl13.Controls.Add(this.txtPostId);
            this.ultraTabPageControl13.Controls.Add(this.txtPassword);
            this.ultraTabPageControl13.Controls.Add(this.txtUserName);
            this.ultraTabPageControl13.Controls.Add(this.lblSerialNumber);
            this.ultraTabPageControl13.Controls.Add(this.lblPostID);
            this.ultraTabPageControl13.Controls.Add(this.lblPassword);
            this.ultraTabPageControl13.Controls.Add(this.lblUserName);
            this.ultraTabPageControl13.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl13.Name = "ultraTabPageControl13";
            this.ultraTabPageControl13.Size = new System.Drawing.Size(484, 360);
            // 
            // cmbTransactMode_SP
            // 
            this.cmbTransactMode_SP.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbTransactMode_SP.Location = new System.Drawing.Point(117, 160);
            this.cmbTransactMode_SP.Name = "cmbTransactMode_SP";
            this.cmbTransactMode_SP.Size = new System.Drawing.Size(262, 21);
            this.cmbTransactMode_SP.TabIndex = 96;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(9, 161);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(110, 19);
            this.ultraLabel2.TabIndex = 97;
            this.ultraLabel2.Text = "Transaction Mode:";
            // 
            // txtToken_SoundPayment
            // 
            this.txtToken_SoundPayment.Location = new System.Drawing.Point(117, 131);
            this.txtToken_SoundPayment.MaxLength = 100;
            this.txtToken_SoundPayment.Name = "txtToken_SoundPayment";
            this.txtToken_SoundPayment.Size = new System.Drawing.Size(325, 21);
            this.txtToken_SoundPayment.TabIndex = 9;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(9, 135);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(89, 23);
            this.ultraLabel1.TabIndex = 8;
            this.ultraLabel1.Text = "Token";
            // 
            // txtSerialNumber
            // 
            this.txtSerialNumber.Location = new System.Drawing.Point(117, 102);
            this.txtSerialNumber.MaxLength = 100;
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.Size = new System.Drawing.Size(325, 21);
            this.txtSerialNumber.TabIndex = 7;
            // 
            // txtPostId
            // 
            this.txtPostId.Location = new System.Drawing.Point(117, 74);
            this.txtPostId.MaxLength = 50;
            this.txtPostId.Name = "txtPostId";
            this.txtPostId.Size = new System.Drawing.Size(324, 21);
            this.txtPostId.TabIndex = 6;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(117, 46);
            this.txtPassword.MaxLength = 50;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(324, 21);
            this.txtPassword.TabIndex = 5;
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(117, 16);
            this.txtUserName.MaxLength = 20;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(324, 21);
            this.txtUserName.TabIndex = 4;
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.Location = new System.Drawing.Point(9, 106);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(89, 23);
            this.lblSerialNumber.TabIndex = 3;
            this.lblSerialNumber.Text = "Serial Number";
            // 
            // lblPostID
            // 
            this.lblPostID.Location = new System.Drawing.Point(9, 76);
            this.lblPostID.Name = "lblPostID";
            this.lblPostID.Size = new System.Drawing.Size(89, 23);
            this.lblPostID.TabIndex = 2;
            this.lblPostID.Text = "PosID";
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(9, 46);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(89, 23);
            this.lblPassword.TabIndex = 1;
            this.lblPassword.Text = "Password";
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(9, 16);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(89, 23);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "User Name";
            // 
            // ultraTabPageControl14
            // 
            this.ultraTabPageControl14.Controls.Add(this.txtHostPort_Sterling);
            this.ultraTabPageControl14.Controls.Add(this.txtHostAdd_Sterling);
            this.ultraTabPageControl14.Controls.Add(this.lblHostPort_Sterling);
            this.ultraTabPageControl14.Controls.Add(this.lblHostAdd_Sterling);
            this.ultraTabPageControl14.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl14.Name = "ultraTabPageControl14";
            this.ultraTabPageControl14.Size = new System.Drawing.Size(484, 360);
            // 
            // txtHostPort_Sterling
            // 
            this.txtHostPort_Sterling.Location = new System.Drawing.Point(117, 46);
            this.txtHostPort_Sterling.MaxLength = 100;
            this.txtHostPort_Sterling.Name = "txtHostPort_Sterling";
            this.txtHostPort_Sterling.Size = new System.Drawing.Size(325, 21);
            this.txtHostPort_Sterling.TabIndex = 11;
            // 
            // txtHostAdd_Sterling
            // 
            this.txtHostAdd_Sterling.Location = new System.Drawing.Point(117, 16);
            this.txtHostAdd_Sterling.MaxLength = 50;
            this.txtHostAdd_Sterling.Name = "txtHostAdd_Sterling";
            this.txtHostAdd_Sterling.Size = new System.Drawing.Size(324, 21);
            this.txtHostAdd_Sterling.TabIndex = 10;
            // 
            // lblHostPort_Sterling
            // 
            this.lblHostPort_Sterling.Location = new System.Drawing.Point(11, 46);
            this.lblHostPort_Sterling.Name = "lblHostPort_Sterling";
            this.lblHostPort_Sterling.Size = new System.Drawing.Size(89, 23);
            this.lblHostPort_Sterling.TabIndex = 9;
            this.lblHostPort_Sterling.Text = "Host Port";
            // 
            // lblHostAdd_Sterling
            // 
            this.lblHostAdd_Sterling.Location = new System.Drawing.Point(11, 16);
            this.lblHostAdd_Sterling.Name = "lblHostAdd_Sterling";
            this.lblHostAdd_Sterling.Size = new System.Drawing.Size(89, 23);
            this.lblHostAdd_Sterling.TabIndex = 8;
            this.lblHostAdd_Sterling.Text = "Host Address ";
            // 
            // ultraTabPageControl15
            // 
            this.ultraTabPageControl15.Controls.Add(this.ultraLabel22);
            this.ultraTabPageControl15.Controls.Add(this.txtTerminalUser_TDMS);
            this.ultraTabPageControl15.Controls.Add(this.txtDeviceTerminalID_TDMS);
            this.ultraTabPageControl15.Controls.Add(this.txtTerminalPwd_TDMS);
            this.ultraTabPageControl15.Controls.Add(this.ultraLabel5);
            this.ultraTabPageControl15.Controls.Add(this.ultraGroupBox2);
            this.ultraTabPageControl15.Controls.Add(this.ultraLabel7);
            this.ultraTabPageControl15.Controls.Add(this.txtTMSServerIP_TDMS);
            this.ultraTabPageControl15.Controls.Add(this.ultraLabel8);
            this.ultraTabPageControl15.Controls.Add(this.txtHostIP_TDMS);
            this.ultraTabPageControl15.Controls.Add(this.ultraLabel9);
            this.ultraTabPageControl15.Controls.Add(this.txtTMSServerPort_TDMS);
            this.ultraTabPageControl15.Controls.Add(this.ultraLabel10);
            this.ultraTabPageControl15.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl15.Name = "ultraTabPageControl15";
            this.ultraTabPageControl15.Size = new System.Drawing.Size(484, 360);
            // 
            // ultraLabel22
            // 
            this.ultraLabel22.Location = new System.Drawing.Point(13, 10);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(157, 19);
            this.ultraLabel22.TabIndex = 120;
            this.ultraLabel22.Text = "Terminal User:";
            // 
            // txtTerminalUser_TDMS
            // 
            this.txtTerminalUser_TDMS.Location = new System.Drawing.Point(181, 5);
            this.txtTerminalUser_TDMS.Name = "txtTerminalUser_TDMS";
            this.txtTerminalUser_TDMS.Size = new System.Drawing.Size(262, 21);
            this.txtTerminalUser_TDMS.TabIndex = 106;
            // 
            // txtDeviceTerminalID_TDMS
            // 
            this.txtDeviceTerminalID_TDMS.Location = new System.Drawing.Point(181, 57);
            this.txtDeviceTerminalID_TDMS.Name = "txtDeviceTerminalID_TDMS";
            this.txtDeviceTerminalID_TDMS.Size = new System.Drawing.Size(262, 21);
            this.txtDeviceTerminalID_TDMS.TabIndex = 108;
            // 
            // txtTerminalPwd_TDMS
            // 
            this.txtTerminalPwd_TDMS.Location = new System.Drawing.Point(181, 31);
            this.txtTerminalPwd_TDMS.Name = "txtTerminalPwd_TDMS";
            this.txtTerminalPwd_TDMS.Size = new System.Drawing.Size(262, 21);
            this.txtTerminalPwd_TDMS.TabIndex = 107;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(13, 35);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(157, 19);
            this.ultraLabel5.TabIndex = 118;
            this.ultraLabel5.Text = "Terminal Password:";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox2.Controls.Add(this.cmbDayClose_TDMS);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox2.Controls.Add(this.cmbDownloadType_TDMS);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox2.Controls.Add(this.cmbReceiptOpt_TDMS);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel1tdms);
            this.ultraGroupBox2.Controls.Add(this.cmbClearMemory_TDMS);
            this.ultraGroupBox2.Location = new System.Drawing.Point(6, 163);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(453, 131);
            this.ultraGroupBox2.TabIndex = 116;
            this.ultraGroupBox2.Text = "Miscellaneous";
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.Location = new System.Drawing.Point(9, 100);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(157, 19);
            this.ultraLabel11.TabIndex = 130;
            this.ultraLabel11.Text = "Day Close:";
            this.ultraLabel11.Visible = false;
            // 
            // cmbDayClose_TDMS
            // 
            this.cmbDayClose_TDMS.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbDayClose_TDMS.Location = new System.Drawing.Point(172, 99);
            this.cmbDayClose_TDMS.Name = "cmbDayClose_TDMS";
            this.cmbDayClose_TDMS.Size = new System.Drawing.Size(262, 21);
            this.cmbDayClose_TDMS.TabIndex = 129;
            this.cmbDayClose_TDMS.Visible = false;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(9, 73);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(157, 19);
            this.ultraLabel6.TabIndex = 128;
            this.ultraLabel6.Text = "Download Type:";
            // 
            // cmbDownloadType_TDMS
            // 
            this.cmbDownloadType_TDMS.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbDownloadType_TDMS.Location = new System.Drawing.Point(172, 72);
            this.cmbDownloadType_TDMS.Name = "cmbDownloadType_TDMS";
            this.cmbDownloadType_TDMS.Size = new System.Drawing.Size(262, 21);
            this.cmbDownloadType_TDMS.TabIndex = 127;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(9, 46);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(157, 19);
            this.ultraLabel4.TabIndex = 126;
            this.ultraLabel4.Text = "Receipt Option:";
            // 
            // cmbReceiptOpt_TDMS
            // 
            this.cmbReceiptOpt_TDMS.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbReceiptOpt_TDMS.Location = new System.Drawing.Point(172, 45);
            this.cmbReceiptOpt_TDMS.Name = "cmbReceiptOpt_TDMS";
            this.cmbReceiptOpt_TDMS.Size = new System.Drawing.Size(262, 21);
            this.cmbReceiptOpt_TDMS.TabIndex = 125;
            // 
            // ultraLabel1tdms
            // 
            this.ultraLabel1tdms.Location = new System.Drawing.Point(9, 19);
            this.ultraLabel1tdms.Name = "ultraLabel1tdms";
            this.ultraLabel1tdms.Size = new System.Drawing.Size(157, 19);
            this.ultraLabel1tdms.TabIndex = 124;
            this.ultraLabel1tdms.Text = "Clear Memory:";
            // 
            // cmbClearMemory_TDMS
            // 
            this.cmbClearMemory_TDMS.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbClearMemory_TDMS.Location = new System.Drawing.Point(172, 18);
            this.cmbClearMemory_TDMS.Name = "cmbClearMemory_TDMS";
            this.cmbClearMemory_TDMS.Size = new System.Drawing.Size(262, 21);
            this.cmbClearMemory_TDMS.TabIndex = 8;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(13, 60);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(157, 19);
            this.ultraLabel7.TabIndex = 119;
            this.ultraLabel7.Text = "Device Terminal ID:";
            // 
            // txtTMSServerIP_TDMS
            // 
            this.txtTMSServerIP_TDMS.Location = new System.Drawing.Point(181, 111);
            this.txtTMSServerIP_TDMS.Name = "txtTMSServerIP_TDMS";
            this.txtTMSServerIP_TDMS.Size = new System.Drawing.Size(262, 21);
            this.txtTMSServerIP_TDMS.TabIndex = 111;
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Location = new System.Drawing.Point(13, 85);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(157, 19);
            this.ultraLabel8.TabIndex = 121;
            this.ultraLabel8.Text = "Terminal IP Address:";
            // 
            // txtHostIP_TDMS
            // 
            this.txtHostIP_TDMS.Location = new System.Drawing.Point(181, 84);
            this.txtHostIP_TDMS.Name = "txtHostIP_TDMS";
            this.txtHostIP_TDMS.Size = new System.Drawing.Size(262, 21);
            this.txtHostIP_TDMS.TabIndex = 110;
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Location = new System.Drawing.Point(13, 114);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(157, 19);
            this.ultraLabel9.TabIndex = 122;
            this.ultraLabel9.Text = "TMS Host 2 IP:";
            // 
            // txtTMSServerPort_TDMS
            // 
            this.txtTMSServerPort_TDMS.Location = new System.Drawing.Point(181, 137);
            this.txtTMSServerPort_TDMS.Name = "txtTMSServerPort_TDMS";
            this.txtTMSServerPort_TDMS.Size = new System.Drawing.Size(262, 21);
            this.txtTMSServerPort_TDMS.TabIndex = 112;
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Location = new System.Drawing.Point(13, 139);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(157, 19);
            this.ultraLabel10.TabIndex = 123;
            this.ultraLabel10.Text = "TMS Host 2 Port:";
            // 
            // utpAdyen
            // 
            this.utpAdyen.Controls.Add(this.txtHostIP_Adyen);
            this.utpAdyen.Controls.Add(this.ultraLabel19);
            this.utpAdyen.Controls.Add(this.txtMerchantID_Adyen);
            this.utpAdyen.Controls.Add(this.txtPassword_Adyen);
            this.utpAdyen.Controls.Add(this.txtUserID_Adyen);
            this.utpAdyen.Controls.Add(this.ultraLabel20);
            this.utpAdyen.Controls.Add(this.ultraLabel21);
            this.utpAdyen.Controls.Add(this.ultraLabel23);
            this.utpAdyen.Location = new System.Drawing.Point(-10000, -10000);
            this.utpAdyen.Name = "utpAdyen";
            this.utpAdyen.Size = new System.Drawing.Size(484, 360);
            // 
            // txtHostIP_Adyen
            // 
            this.txtHostIP_Adyen.Location = new System.Drawing.Point(125, 112);
            this.txtHostIP_Adyen.MaxLength = 100;
            this.txtHostIP_Adyen.Name = "txtHostIP_Adyen";
            this.txtHostIP_Adyen.Size = new System.Drawing.Size(325, 21);
            this.txtHostIP_Adyen.TabIndex = 27;
            // 
            // ultraLabel19
            // 
            this.ultraLabel19.Location = new System.Drawing.Point(11, 115);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(89, 23);
            this.ultraLabel19.TabIndex = 26;
            this.ultraLabel19.Text = "Host IP";
            // 
            // txtMerchantID_Adyen
            // 
            this.txtMerchantID_Adyen.Location = new System.Drawing.Point(125, 81);
            this.txtMerchantID_Adyen.MaxLength = 50;
            this.txtMerchantID_Adyen.Name = "txtMerchantID_Adyen";
            this.txtMerchantID_Adyen.Size = new System.Drawing.Size(324, 21);
            this.txtMerchantID_Adyen.TabIndex = 25;
            // 
            // txtPassword_Adyen
            // 
            this.txtPassword_Adyen.Location = new System.Drawing.Point(125, 53);
            this.txtPassword_Adyen.MaxLength = 50;
            this.txtPassword_Adyen.Name = "txtPassword_Adyen";
            this.txtPassword_Adyen.PasswordChar = '*';
            this.txtPassword_Adyen.Size = new System.Drawing.Size(324, 21);
            this.txtPassword_Adyen.TabIndex = 24;
            // 
            // txtUserID_Adyen
            // 
            this.txtUserID_Adyen.Location = new System.Drawing.Point(125, 22);
            this.txtUserID_Adyen.MaxLength = 20;
            this.txtUserID_Adyen.Name = "txtUserID_Adyen";
            this.txtUserID_Adyen.Size = new System.Drawing.Size(324, 21);
            this.txtUserID_Adyen.TabIndex = 23;
            // 
            // ultraLabel20
            // 
            this.ultraLabel20.Location = new System.Drawing.Point(11, 83);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(89, 23);
            this.ultraLabel20.TabIndex = 22;
            this.ultraLabel20.Text = "MerchantID";
            // 
            // ultraLabel21
            // 
            this.ultraLabel21.Location = new System.Drawing.Point(11, 53);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(89, 23);
            this.ultraLabel21.TabIndex = 21;
            this.ultraLabel21.Text = "Password";
            // 
            // ultraLabel23
            // 
            this.ultraLabel23.Location = new System.Drawing.Point(11, 23);
            this.ultraLabel23.Name = "ultraLabel23";
            this.ultraLabel23.Size = new System.Drawing.Size(89, 23);
            this.ultraLabel23.TabIndex = 20;
            this.ultraLabel23.Text = "User ID";
            // 
            // utpElavon
            // 
            this.utpElavon.Controls.Add(this.lblElavonUSB);
            this.utpElavon.Controls.Add(this.cmbEnvironment);
            this.utpElavon.Controls.Add(this.ultraLabel34);
            this.utpElavon.Controls.Add(this.ChkEthernet_Elavon);
            this.utpElavon.Controls.Add(this.ultraLabel13);
            this.utpElavon.Controls.Add(this.txtHostPort_Elavon);
            this.utpElavon.Controls.Add(this.txtHostAddress_Elavon);
            this.utpElavon.Controls.Add(this.ultraLabel3);
            this.utpElavon.Controls.Add(this.ultraLabel12);
            this.utpElavon.Controls.Add(this.txtVendorID_Elavon);
            this.utpElavon.Controls.Add(this.ultraLabel14);
            this.utpElavon.Controls.Add(this.txtMerchant_Elavon);
            this.utpElavon.Controls.Add(this.txtPIN_Elavon);
            this.utpElavon.Controls.Add(this.ultraLabel15);
            this.utpElavon.Controls.Add(this.ultraLabel16);
            this.utpElavon.Controls.Add(this.txtUser_Elavon);
            this.utpElavon.Controls.Add(this.ultraLabel17);
            this.utpElavon.Location = new System.Drawing.Point(-10000, -10000);
            this.utpElavon.Name = "utpElavon";
            this.utpElavon.Size = new System.Drawing.Size(484, 360);
            // 
            // lblElavonUSB
            // 
            appearance3.ForeColor = System.Drawing.Color.Red;
            this.lblElavonUSB.Appearance = appearance3;
            this.lblElavonUSB.Location = new System.Drawing.Point(142, 144);
            this.lblElavonUSB.Name = "lblElavonUSB";
            this.lblElavonUSB.Size = new System.Drawing.Size(304, 19);
            this.lblElavonUSB.TabIndex = 119;
            // 
            // cmbEnvironment
            // 
            this.cmbEnvironment.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbEnvironment.Location = new System.Drawing.Point(121, 229);
            this.cmbEnvironment.Name = "cmbEnvironment";
            this.cmbEnvironment.Size = new System.Drawing.Size(262, 21);
            this.cmbEnvironment.TabIndex = 117;
            // 
            // ultraLabel34
            // 
            this.ultraLabel34.Location = new System.Drawing.Point(7, 230);
            this.ultraLabel34.Name = "ultraLabel34";
            this.ultraLabel34.Size = new System.Drawing.Size(110, 19);
            this.ultraLabel34.TabIndex = 118;
            this.ultraLabel34.Text = "Environment:";
            // 
            // ChkEthernet_Elavon
            // 
            this.ChkEthernet_Elavon.Location = new System.Drawing.Point(121, 144);
            this.ChkEthernet_Elavon.Name = "ChkEthernet_Elavon";
            this.ChkEthernet_Elavon.Size = new System.Drawing.Size(15, 18);
            this.ChkEthernet_Elavon.TabIndex = 116;
            this.ChkEthernet_Elavon.CheckStateChanged += new System.EventHandler(this.ChkEthernet_Elavon_CheckStateChanged);
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.Location = new System.Drawing.Point(7, 143);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(110, 19);
            this.ultraLabel13.TabIndex = 115;
            this.ultraLabel13.Text = "Use Ethernet";
            // 
            // txtHostPort_Elavon
            // 
            this.txtHostPort_Elavon.Location = new System.Drawing.Point(121, 198);
            this.txtHostPort_Elavon.MaxLength = 100;
            this.txtHostPort_Elavon.Name = "txtHostPort_Elavon";
            this.txtHostPort_Elavon.Size = new System.Drawing.Size(325, 21);
            this.txtHostPort_Elavon.TabIndex = 108;
            // 
            // txtHostAddress_Elavon
            // 
            this.txtHostAddress_Elavon.Location = new System.Drawing.Point(121, 168);
            this.txtHostAddress_Elavon.MaxLength = 50;
            this.txtHostAddress_Elavon.Name = "txtHostAddress_Elavon";
            this.txtHostAddress_Elavon.Size = new System.Drawing.Size(324, 21);
            this.txtHostAddress_Elavon.TabIndex = 107;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(7, 198);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(89, 23);
            this.ultraLabel3.TabIndex = 114;
            this.ultraLabel3.Text = "Host Port";
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.Location = new System.Drawing.Point(7, 168);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(89, 23);
            this.ultraLabel12.TabIndex = 113;
            this.ultraLabel12.Text = "Host Address ";
            // 
            // txtVendorID_Elavon
            // 
            this.txtVendorID_Elavon.Location = new System.Drawing.Point(121, 116);
            this.txtVendorID_Elavon.MaxLength = 100;
            this.txtVendorID_Elavon.Name = "txtVendorID_Elavon";
            this.txtVendorID_Elavon.Size = new System.Drawing.Size(325, 21);
            this.txtVendorID_Elavon.TabIndex = 106;
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.Location = new System.Drawing.Point(7, 119);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(89, 23);
            this.ultraLabel14.TabIndex = 112;
            this.ultraLabel14.Text = "Vendor ID";
            // 
            // txtMerchant_Elavon
            // 
            this.txtMerchant_Elavon.Location = new System.Drawing.Point(121, 23);
            this.txtMerchant_Elavon.MaxLength = 50;
            this.txtMerchant_Elavon.Name = "txtMerchant_Elavon";
            this.txtMerchant_Elavon.Size = new System.Drawing.Size(324, 21);
            this.txtMerchant_Elavon.TabIndex = 103;
            // 
            // txtPIN_Elavon
            // 
            this.txtPIN_Elavon.Location = new System.Drawing.Point(121, 85);
            this.txtPIN_Elavon.MaxLength = 100;
            this.txtPIN_Elavon.Name = "txtPIN_Elavon";
            this.txtPIN_Elavon.Size = new System.Drawing.Size(324, 21);
            this.txtPIN_Elavon.TabIndex = 105;
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.Location = new System.Drawing.Point(7, 24);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(89, 23);
            this.ultraLabel15.TabIndex = 111;
            this.ultraLabel15.Text = "Merchant";
            // 
            // ultraLabel16
            // 
            this.ultraLabel16.Location = new System.Drawing.Point(7, 85);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(89, 23);
            this.ultraLabel16.TabIndex = 110;
            this.ultraLabel16.Text = "Pin";
            // 
            // txtUser_Elavon
            // 
            this.txtUser_Elavon.Location = new System.Drawing.Point(121, 55);
            this.txtUser_Elavon.MaxLength = 20;
            this.txtUser_Elavon.Name = "txtUser_Elavon";
            this.txtUser_Elavon.Size = new System.Drawing.Size(324, 21);
            this.txtUser_Elavon.TabIndex = 104;
            // 
            // ultraLabel17
            // 
            this.ultraLabel17.Location = new System.Drawing.Point(7, 56);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(89, 23);
            this.ultraLabel17.TabIndex = 109;
            this.ultraLabel17.Text = "User";
            // 
            // utpAssemblyPayments
            // 
            this.utpAssemblyPayments.Controls.Add(this.txtHostAddress_AssemblyP);
            this.utpAssemblyPayments.Controls.Add(this.ultraLabel18);
            this.utpAssemblyPayments.Location = new System.Drawing.Point(-10000, -10000);
            this.utpAssemblyPayments.Name = "utpAssemblyPayments";
            this.utpAssemblyPayments.Size = new System.Drawing.Size(484, 360);
            // 
            // txtHostAddress_AssemblyP
            // 
            this.txtHostAddress_AssemblyP.Location = new System.Drawing.Point(125, 25);
            this.txtHostAddress_AssemblyP.MaxLength = 50;
            this.txtHostAddress_AssemblyP.Name = "txtHostAddress_AssemblyP";
            this.txtHostAddress_AssemblyP.Size = new System.Drawing.Size(324, 21);
            this.txtHostAddress_AssemblyP.TabIndex = 114;
            // 
            // ultraLabel18
            // 
            this.ultraLabel18.Location = new System.Drawing.Point(11, 25);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(89, 23);
            this.ultraLabel18.TabIndex = 115;
            this.ultraLabel18.Text = "Host Address ";
            // 
            // ultraTabPageControl16
            // 
            this.ultraTabPageControl16.Controls.Add(this.chkLinedispCardCont);
            this.ultraTabPageControl16.Controls.Add(this.lblLineDispCardConn);
            this.ultraTabPageControl16.Controls.Add(this.txtAuthKey_CardConnect);
            this.ultraTabPageControl16.Controls.Add(this.ultraLabel30);
            this.ultraTabPageControl16.Controls.Add(this.txtAPIBaseURL_CardConnect);
            this.ultraTabPageControl16.Controls.Add(this.txtBoltURL_CardConnect);
            this.ultraTabPageControl16.Controls.Add(this.ultraLabel24);
            this.ultraTabPageControl16.Controls.Add(this.ultraLabel25);
            this.ultraTabPageControl16.Controls.Add(this.txtHSN_CardConnect);
            this.ultraTabPageControl16.Controls.Add(this.ultraLabel26);
            this.ultraTabPageControl16.Controls.Add(this.txtMerchantID_CardConnect);
            this.ultraTabPageControl16.Controls.Add(this.txtPassword_CardConnect);
            this.ultraTabPageControl16.Controls.Add(this.ultraLabel27);
            this.ultraTabPageControl16.Controls.Add(this.ultraLabel28);
            this.ultraTabPageControl16.Controls.Add(this.txtUserName_CardConnect);
            this.ultraTabPageControl16.Controls.Add(this.ultraLabel29);
            this.ultraTabPageControl16.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl16.Name = "ultraTabPageControl16";
            this.ultraTabPageControl16.Size = new System.Drawing.Size(484, 360);
            // 
            // chkLinedispCardCont
            // 
            this.chkLinedispCardCont.Location = new System.Drawing.Point(153, 222);
            this.chkLinedispCardCont.Name = "chkLinedispCardCont";
            this.chkLinedispCardCont.Size = new System.Drawing.Size(15, 18);
            this.chkLinedispCardCont.TabIndex = 129;
            // 
            // lblLineDispCardConn
            // 
            this.lblLineDispCardConn.Location = new System.Drawing.Point(11, 222);
            this.lblLineDispCardConn.Name = "lblLineDispCardConn";
            this.lblLineDispCardConn.Size = new System.Drawing.Size(110, 19);
            this.lblLineDispCardConn.TabIndex = 130;
            this.lblLineDispCardConn.Text = "Line Display:";
            // 
            // txtAuthKey_CardConnect
            // 
            this.txtAuthKey_CardConnect.Location = new System.Drawing.Point(153, 104);
            this.txtAuthKey_CardConnect.MaxLength = 100;
            this.txtAuthKey_CardConnect.Name = "txtAuthKey_CardConnect";
            this.txtAuthKey_CardConnect.Size = new System.Drawing.Size(325, 21);
            this.txtAuthKey_CardConnect.TabIndex = 127;
            // 
            // ultraLabel30
            // 
            this.ultraLabel30.Location = new System.Drawing.Point(10, 106);
            this.ultraLabel30.Name = "ultraLabel30";
            this.ultraLabel30.Size = new System.Drawing.Size(89, 23);
            this.ultraLabel30.TabIndex = 128;
            this.ultraLabel30.Text = "Auth Key";
            // 
            // txtAPIBaseURL_CardConnect
            // 
            this.txtAPIBaseURL_CardConnect.Location = new System.Drawing.Point(153, 160);
            this.txtAPIBaseURL_CardConnect.MaxLength = 100;
            this.txtAPIBaseURL_CardConnect.Name = "txtAPIBaseURL_CardConnect";
            this.txtAPIBaseURL_CardConnect.Size = new System.Drawing.Size(325, 21);
            this.txtAPIBaseURL_CardConnect.TabIndex = 120;
            // 
            // txtBoltURL_CardConnect
            // 
            this.txtBoltURL_CardConnect.Location = new System.Drawing.Point(154, 132);
            this.txtBoltURL_CardConnect.MaxLength = 50;
            this.txtBoltURL_CardConnect.Name = "txtBoltURL_CardConnect";
            this.txtBoltURL_CardConnect.Size = new System.Drawing.Size(324, 21);
            this.txtBoltURL_CardConnect.TabIndex = 119;
            // 
            // ultraLabel24
            // 
            this.ultraLabel24.Location = new System.Drawing.Point(10, 164);
            this.ultraLabel24.Name = "ultraLabel24";
            this.ultraLabel24.Size = new System.Drawing.Size(141, 23);
            this.ultraLabel24.TabIndex = 126;
            this.ultraLabel24.Text = "Gateway API Base URL";
            // 
            // ultraLabel25
            // 
            this.ultraLabel25.Location = new System.Drawing.Point(11, 135);
            this.ultraLabel25.Name = "ultraLabel25";
            this.ultraLabel25.Size = new System.Drawing.Size(89, 23);
            this.ultraLabel25.TabIndex = 125;
            this.ultraLabel25.Text = "Bolt URL";
            // 
            // txtHSN_CardConnect
            // 
            this.txtHSN_CardConnect.Location = new System.Drawing.Point(153, 188);
            this.txtHSN_CardConnect.MaxLength = 100;
            this.txtHSN_CardConnect.Name = "txtHSN_CardConnect";
            this.txtHSN_CardConnect.Size = new System.Drawing.Size(325, 21);
            this.txtHSN_CardConnect.TabIndex = 118;
            // 
            // ultraLabel26
            // 
            this.ultraLabel26.Location = new System.Drawing.Point(10, 193);
            this.ultraLabel26.Name = "ultraLabel26";
            this.ultraLabel26.Size = new System.Drawing.Size(141, 23);
            this.ultraLabel26.TabIndex = 124;
            this.ultraLabel26.Text = "Device Serial Number/HSN";
            // 
            // txtMerchantID_CardConnect
            // 
            this.txtMerchantID_CardConnect.Location = new System.Drawing.Point(153, 20);
            this.txtMerchantID_CardConnect.MaxLength = 50;
            this.txtMerchantID_CardConnect.Name = "txtMerchantID_CardConnect";
            this.txtMerchantID_CardConnect.Size = new System.Drawing.Size(324, 21);
            this.txtMerchantID_CardConnect.TabIndex = 115;
            // 
            // txtPassword_CardConnect
            // 
            this.txtPassword_CardConnect.Location = new System.Drawing.Point(153, 76);
            this.txtPassword_CardConnect.MaxLength = 100;
            this.txtPassword_CardConnect.Name = "txtPassword_CardConnect";
            this.txtPassword_CardConnect.Size = new System.Drawing.Size(324, 21);
            this.txtPassword_CardConnect.TabIndex = 117;
            // 
            // ultraLabel27
            // 
            this.ultraLabel27.Location = new System.Drawing.Point(10, 19);
            this.ultraLabel27.Name = "ultraLabel27";
            this.ultraLabel27.Size = new System.Drawing.Size(89, 23);
            this.ultraLabel27.TabIndex = 123;
            this.ultraLabel27.Text = "MerchantID";
            // 
            // ultraLabel28
            // 
            this.ultraLabel28.Location = new System.Drawing.Point(10, 77);
            this.ultraLabel28.Name = "ultraLabel28";
            this.ultraLabel28.Size = new System.Drawing.Size(89, 23);
            this.ultraLabel28.TabIndex = 122;
            this.ultraLabel28.Text = "Password";
            // 
            // txtUserName_CardConnect
            // 
            this.txtUserName_CardConnect.Location = new System.Drawing.Point(153, 48);
            this.txtUserName_CardConnect.MaxLength = 20;
            this.txtUserName_CardConnect.Name = "txtUserName_CardConnect";
            this.txtUserName_CardConnect.Size = new System.Drawing.Size(324, 21);
            this.txtUserName_CardConnect.TabIndex = 116;
            // 
            // ultraLabel29
            // 
            this.ultraLabel29.Location = new System.Drawing.Point(10, 48);
            this.ultraLabel29.Name = "ultraLabel29";
            this.ultraLabel29.Size = new System.Drawing.Size(89, 23);
            this.ultraLabel29.TabIndex = 121;
            this.ultraLabel29.Text = "User Name";
            // 
            // ultraTabPageControl_Network
            // 
            this.ultraTabPageControl_Network.Controls.Add(this.txtServerPort_Network);
            this.ultraTabPageControl_Network.Controls.Add(this.txtServerAddress_Network);
            this.ultraTabPageControl_Network.Controls.Add(this.ultraLabel31);
            this.ultraTabPageControl_Network.Controls.Add(this.ultraLabel32);
            this.ultraTabPageControl_Network.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl_Network.Name = "ultraTabPageControl_Network";
            this.ultraTabPageControl_Network.Size = new System.Drawing.Size(484, 360);
            // 
            // txtServerPort_Network
            // 
            this.txtServerPort_Network.Location = new System.Drawing.Point(146, 51);
            this.txtServerPort_Network.MaxLength = 100;
            this.txtServerPort_Network.Name = "txtServerPort_Network";
            this.txtServerPort_Network.Size = new System.Drawing.Size(325, 21);
            this.txtServerPort_Network.TabIndex = 116;
            // 
            // txtServerAddress_Network
            // 
            this.txtServerAddress_Network.Location = new System.Drawing.Point(146, 21);
            this.txtServerAddress_Network.MaxLength = 50;
            this.txtServerAddress_Network.Name = "txtServerAddress_Network";
            this.txtServerAddress_Network.Size = new System.Drawing.Size(324, 21);
            this.txtServerAddress_Network.TabIndex = 115;
            // 
            // ultraLabel31
            // 
            this.ultraLabel31.Location = new System.Drawing.Point(32, 51);
            this.ultraLabel31.Name = "ultraLabel31";
            this.ultraLabel31.Size = new System.Drawing.Size(89, 23);
            this.ultraLabel31.TabIndex = 118;
            this.ultraLabel31.Text = "Server Port";
            // 
            // ultraLabel32
            // 
            this.ultraLabel32.Location = new System.Drawing.Point(32, 21);
            this.ultraLabel32.Name = "ultraLabel32";
            this.ultraLabel32.Size = new System.Drawing.Size(89, 23);
            this.ultraLabel32.TabIndex = 117;
            this.ultraLabel32.Text = "Server Address ";
            // 
            // ultraTabPageControl17
            // 
            this.ultraTabPageControl17.Controls.Add(this.txtPOSTransURL_Mexico);
            this.ultraTabPageControl17.Controls.Add(this.ultraLabel33);
            this.ultraTabPageControl17.Controls.Add(this.txtPublicKeyURL_Mexico);
            this.ultraTabPageControl17.Controls.Add(this.ultraLabel35);
            this.ultraTabPageControl17.Controls.Add(this.txtPassword_Mexico);
            this.ultraTabPageControl17.Controls.Add(this.ultraLabel38);
            this.ultraTabPageControl17.Controls.Add(this.txtUserName_Mexico);
            this.ultraTabPageControl17.Controls.Add(this.ultraLabel39);
            this.ultraTabPageControl17.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl17.Name = "ultraTabPageControl17";
            this.ultraTabPageControl17.Size = new System.Drawing.Size(484, 360);
            // 
            // txtPOSTransURL_Mexico
            // 
            this.txtPOSTransURL_Mexico.Location = new System.Drawing.Point(157, 84);
            this.txtPOSTransURL_Mexico.MaxLength = 100;
            this.txtPOSTransURL_Mexico.Name = "txtPOSTransURL_Mexico";
            this.txtPOSTransURL_Mexico.Size = new System.Drawing.Size(325, 21);
            this.txtPOSTransURL_Mexico.TabIndex = 141;
            // 
            // ultraLabel33
            // 
            this.ultraLabel33.Location = new System.Drawing.Point(14, 86);
            this.ultraLabel33.Name = "ultraLabel33";
            this.ultraLabel33.Size = new System.Drawing.Size(123, 23);
            this.ultraLabel33.TabIndex = 142;
            this.ultraLabel33.Text = "POS Transaction URL";
            // 
            // txtPublicKeyURL_Mexico
            // 
            this.txtPublicKeyURL_Mexico.Location = new System.Drawing.Point(158, 112);
            this.txtPublicKeyURL_Mexico.MaxLength = 50;
            this.txtPublicKeyURL_Mexico.Name = "txtPublicKeyURL_Mexico";
            this.txtPublicKeyURL_Mexico.Size = new System.Drawing.Size(324, 21);
            this.txtPublicKeyURL_Mexico.TabIndex = 133;
            // 
            // ultraLabel35
            // 
            this.ultraLabel35.Location = new System.Drawing.Point(15, 115);
            this.ultraLabel35.Name = "ultraLabel35";
            this.ultraLabel35.Size = new System.Drawing.Size(89, 23);
            this.ultraLabel35.TabIndex = 139;
            this.ultraLabel35.Text = "Public Key URL";
            // 
            // txtPassword_Mexico
            // 
            this.txtPassword_Mexico.Location = new System.Drawing.Point(157, 56);
            this.txtPassword_Mexico.MaxLength = 100;
            this.txtPassword_Mexico.Name = "txtPassword_Mexico";
            this.txtPassword_Mexico.Size = new System.Drawing.Size(324, 21);
            this.txtPassword_Mexico.TabIndex = 131;
            // 
            // ultraLabel38
            // 
            this.ultraLabel38.Location = new System.Drawing.Point(14, 57);
            this.ultraLabel38.Name = "ultraLabel38";
            this.ultraLabel38.Size = new System.Drawing.Size(89, 23);
            this.ultraLabel38.TabIndex = 136;
            this.ultraLabel38.Text = "Password";
            // 
            // txtUserName_Mexico
            // 
            this.txtUserName_Mexico.Location = new System.Drawing.Point(157, 28);
            this.txtUserName_Mexico.MaxLength = 20;
            this.txtUserName_Mexico.Name = "txtUserName_Mexico";
            this.txtUserName_Mexico.Size = new System.Drawing.Size(324, 21);
            this.txtUserName_Mexico.TabIndex = 130;
            // 
            // ultraLabel39
            // 
            this.ultraLabel39.Location = new System.Drawing.Point(14, 28);
            this.ultraLabel39.Name = "ultraLabel39";
            this.ultraLabel39.Size = new System.Drawing.Size(89, 23);
            this.ultraLabel39.TabIndex = 135;
            this.ultraLabel39.Text = "User Name";
            // 
            // ultraTabPageControl18
            // 
            this.ultraTabPageControl18.Controls.Add(this.txtPort_WPUK);
            this.ultraTabPageControl18.Controls.Add(this.txtIP_WPUK);
            this.ultraTabPageControl18.Controls.Add(this.ultraLabel36);
            this.ultraTabPageControl18.Controls.Add(this.ultraLabel37);
            this.ultraTabPageControl18.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl18.Name = "ultraTabPageControl18";
            this.ultraTabPageControl18.Size = new System.Drawing.Size(484, 360);
            // 
            // txtPort_WPUK
            // 
            this.txtPort_WPUK.Location = new System.Drawing.Point(141, 72);
            this.txtPort_WPUK.MaxLength = 100;
            this.txtPort_WPUK.Name = "txtPort_WPUK";
            this.txtPort_WPUK.Size = new System.Drawing.Size(325, 21);
            this.txtPort_WPUK.TabIndex = 120;
            // 
            // txtIP_WPUK
            // 
            this.txtIP_WPUK.Location = new System.Drawing.Point(141, 42);
            this.txtIP_WPUK.MaxLength = 50;
            this.txtIP_WPUK.Name = "txtIP_WPUK";
            this.txtIP_WPUK.Size = new System.Drawing.Size(324, 21);
            this.txtIP_WPUK.TabIndex = 119;
            // 
            // ultraLabel36
            // 
            this.ultraLabel36.Location = new System.Drawing.Point(27, 72);
            this.ultraLabel36.Name = "ultraLabel36";
            this.ultraLabel36.Size = new System.Drawing.Size(89, 23);
            this.ultraLabel36.TabIndex = 122;
            this.ultraLabel36.Text = "Server Port";
            // 
            // ultraLabel37
            // 
            this.ultraLabel37.Location = new System.Drawing.Point(27, 42);
            this.ultraLabel37.Name = "ultraLabel37";
            this.ultraLabel37.Size = new System.Drawing.Size(89, 23);
            this.ultraLabel37.TabIndex = 121;
            this.ultraLabel37.Text = "Server Address ";
            // 
            // ultraTabPageControl19
            // 
            this.ultraTabPageControl19.Controls.Add(this.chkLineDispSmartPayCA);
            this.ultraTabPageControl19.Controls.Add(this.ultraLabel42);
            this.ultraTabPageControl19.Controls.Add(this.txtServerPort_SmartPayCA);
            this.ultraTabPageControl19.Controls.Add(this.txtServerIP_SmartPayCA);
            this.ultraTabPageControl19.Controls.Add(this.ultraLabel40);
            this.ultraTabPageControl19.Controls.Add(this.ultraLabel41);
            this.ultraTabPageControl19.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl19.Name = "ultraTabPageControl19";
            this.ultraTabPageControl19.Size = new System.Drawing.Size(484, 360);
            // 
            // UtbPayG
            // 
            this.UtbPayG.Controls.Add(this.txtPwd_PAYLOG);
            this.UtbPayG.Controls.Add(this.txtUserID_PAYLOG);
            this.UtbPayG.Controls.Add(this.ultraLabel44);
            this.UtbPayG.Controls.Add(this.ultraLabel45);
            this.UtbPayG.Controls.Add(this.txtServerPort_PAYLOG);
            this.UtbPayG.Controls.Add(this.txtServerAdd_PAYLOG);
            this.UtbPayG.Controls.Add(this.ultraLabel46);
            this.UtbPayG.Controls.Add(this.ultraLabel47);
            this.UtbPayG.Location = new System.Drawing.Point(0, 0);
            this.UtbPayG.Name = "UtbPayG";
            this.UtbPayG.Size = new System.Drawing.Size(484, 360);
            // 
            // cmbProcessorType
            // 
            this.cmbProcessorType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbProcessorType.Location = new System.Drawing.Point(177, 19);
            this.cmbProcessorType.Name = "cmbProcessorType";
            this.cmbProcessorType.Size = new System.Drawing.Size(264, 21);
            this.cmbProcessorType.TabIndex = 0;
            this.cmbProcessorType.ValueChanged += new System.EventHandler(this.cmbProcessorType_ValueChanged);
            this.cmbProcessorType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbProcessorType_KeyDown);
            // 
            // lblEFTProfile
            // 
            this.lblEFTProfile.Location = new System.Drawing.Point(10, 48);
            this.lblEFTProfile.Name = "lblEFTProfile";
            this.lblEFTProfile.Size = new System.Drawing.Size(108, 19);
            this.lblEFTProfile.TabIndex = 30;
            this.lblEFTProfile.Text = "Payment Profile:";
            // 
            // txtEFTProfile
            // 
            this.txtEFTProfile.Location = new System.Drawing.Point(177, 47);
            this.txtEFTProfile.Name = "txtEFTProfile";
            this.txtEFTProfile.Size = new System.Drawing.Size(263, 21);
            this.txtEFTProfile.TabIndex = 1;
            this.txtEFTProfile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEFTProfile_KeyDown);
            // 
            // lblProcessorType
            // 
            this.lblProcessorType.Location = new System.Drawing.Point(10, 20);
            this.lblProcessorType.Name = "lblProcessorType";
            this.lblProcessorType.Size = new System.Drawing.Size(110, 19);
            this.lblProcessorType.TabIndex = 33;
            this.lblProcessorType.Text = "Processor Type:";
            // 
            // utcMain
            // 
            appearance4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.utcMain.Appearance = appearance4;
            this.utcMain.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcMain.Controls.Add(this.tbBanktec);
            this.utcMain.Controls.Add(this.ultraTabPageControl1);
            this.utcMain.Controls.Add(this.ultraTabPageControl2);
            this.utcMain.Controls.Add(this.ultraTabPageControl3);
            this.utcMain.Controls.Add(this.ultraTabPageControl4);
            this.utcMain.Controls.Add(this.ultraTabPageControl6);
            this.utcMain.Controls.Add(this.ultraTabPageControl7);
            this.utcMain.Controls.Add(this.ultraTabPageControl8);
            this.utcMain.Controls.Add(this.ultraTabPageControl9);
            this.utcMain.Controls.Add(this.ultraTabPageControl5);
            this.utcMain.Controls.Add(this.ultraTabPageControl10);
            this.utcMain.Controls.Add(this.ultraTabPageControl11);
            this.utcMain.Controls.Add(this.ultraTabPageControl12);
            this.utcMain.Controls.Add(this.ultraTabPageControl13);
            this.utcMain.Controls.Add(this.ultraTabPageControl14);
            this.utcMain.Controls.Add(this.ultraTabPageControl15);
            this.utcMain.Controls.Add(this.utpAdyen);
            this.utcMain.Controls.Add(this.utpElavon);
            this.utcMain.Controls.Add(this.utpAssemblyPayments);
            this.utcMain.Controls.Add(this.ultraTabPageControl16);
            this.utcMain.Controls.Add(this.ultraTabPageControl_Network);
            this.utcMain.Controls.Add(this.ultraTabPageControl17);
            this.utcMain.Controls.Add(this.ultraTabPageControl18);
            this.utcMain.Controls.Add(this.ultraTabPageControl19);
            this.utcMain.Controls.Add(this.UtbPayG);
            this.utcMain.ImageTransparentColor = System.Drawing.SystemColors.ButtonFace;
            this.utcMain.Location = new System.Drawing.Point(16, 247);
            this.utcMain.Name = "utcMain";
            this.utcMain.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcMain.Size = new System.Drawing.Size(484, 360);
            this.utcMain.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2003;
            this.utcMain.TabIndex = 103;
            appearance5.BackColor = System.Drawing.SystemColors.ButtonFace;
            ultraTab1.Appearance = appearance5;
            ultraTab1.Key = "Banctek";
            ultraTab1.TabPage = this.tbBanktec;
            ultraTab1.Text = "Banktec";
            appearance6.BackColor = System.Drawing.SystemColors.ButtonFace;
            ultraTab13.Appearance = appearance6;
            ultraTab13.Key = "Cayan";
            ultraTab13.TabPage = this.ultraTabPageControl1;
            ultraTab13.Text = "Cayan";
            appearance8.BackColor = System.Drawing.SystemColors.ButtonFace;
            ultraTab3.Appearance = appearance8;
            ultraTab3.Key = "Heartland";
            ultraTab3.TabPage = this.ultraTabPageControl2;
            ultraTab3.Text = "Heartland";
            appearance10.BackColor = System.Drawing.SystemColors.ButtonFace;
            ultraTab4.Appearance = appearance10;
            ultraTab4.Key = "Optomany";
            ultraTab4.TabPage = this.ultraTabPageControl3;
            ultraTab4.Text = "Optomany";
            appearance13.BackColor = System.Drawing.SystemColors.ButtonFace;
            ultraTab6.Appearance = appearance13;
            ultraTab6.Key = "SmartMerchants";
            ultraTab6.TabPage = this.ultraTabPageControl4;
            ultraTab6.Text = "SmartMerchants";
            appearance15.BackColor = System.Drawing.SystemColors.ButtonFace;
            ultraTab7.Appearance = appearance15;
            ultraTab7.Key = "Shift4";
            ultraTab7.TabPage = this.ultraTabPageControl6;
            ultraTab7.Text = "Shift4";
            appearance17.BackColor = System.Drawing.SystemColors.ButtonFace;
            ultraTab8.Appearance = appearance17;
            ultraTab8.Key = "TranServices";
            ultraTab8.TabPage = this.ultraTabPageControl7;
            ultraTab8.Text = "TranServices";
            appearance19.BackColor = System.Drawing.SystemColors.ButtonFace;
            ultraTab9.Appearance = appearance19;
            ultraTab9.Key = "Vantiv";
            ultraTab9.TabPage = this.ultraTabPageControl8;
            ultraTab9.Text = "Vantiv";
            appearance21.BackColor = System.Drawing.SystemColors.ButtonFace;
            ultraTab10.Appearance = appearance21;
            ultraTab10.Key = "VeriFone";
            ultraTab10.TabPage = this.ultraTabPageControl9;
            ultraTab10.Text = "VeriFone";
            appearance23.BackColor = System.Drawing.SystemColors.ButtonFace;
            ultraTab11.Appearance = appearance23;
            ultraTab11.Key = "Tyro";
            ultraTab11.TabPage = this.ultraTabPageControl5;
            ultraTab11.Text = "Tyro";
            appearance25.BackColor = System.Drawing.SystemColors.ButtonFace;
            ultraTab12.Appearance = appearance25;
            ultraTab12.Key = "Index";
            ultraTab12.TabPage = this.ultraTabPageControl10;
            ultraTab12.Text = "Index";
            appearance27.BackColor = System.Drawing.SystemColors.ButtonFace;
            ultraTab16.Appearance = appearance27;
            ultraTab16.Key = "WorldPay";
            ultraTab16.TabPage = this.ultraTabPageControl11;
            ultraTab16.Text = "WorldPay";
            appearance29.BackColor = System.Drawing.SystemColors.ButtonFace;
            ultraTab21.Appearance = appearance29;
            ultraTab21.Key = "PceftPos";
            ultraTab21.TabPage = this.ultraTabPageControl12;
            ultraTab21.Text = "PceftPos";
            appearance31.BackColor = System.Drawing.SystemColors.ButtonFace;
            ultraTab22.Appearance = appearance31;
            ultraTab22.Key = "SoundPayment";
            ultraTab22.TabPage = this.ultraTabPageControl13;
            ultraTab22.Text = "Sound Payment";
            appearance33.BackColor = System.Drawing.SystemColors.ButtonFace;
            ultraTab23.Appearance = appearance33;
            ultraTab23.Key = "Sterling";
            ultraTab23.TabPage = this.ultraTabPageControl14;
            ultraTab23.Text = "Sterling";
            appearance35.BackColor = System.Drawing.SystemColors.ButtonFace;
            ultraTab24.Appearance = appearance35;
            ultraTab24.Key = "TDMS";
            ultraTab24.TabPage = this.ultraTabPageControl15;
            ultraTab24.Text = "TD Merchant Service";
            appearance37.BackColor = System.Drawing.SystemColors.ButtonFace;
            ultraTab2.Appearance = appearance37;
            ultraTab2.Key = "Adyen";
            ultraTab2.TabPage = this.utpAdyen;
            ultraTab2.Text = "Adyen";
            appearance39.BackColor = System.Drawing.SystemColors.ButtonFace;
            ultraTab5.Appearance = appearance39;
            ultraTab5.Key = "Elavon";
            ultraTab5.TabPage = this.utpElavon;
            ultraTab5.Text = "Elavon";
            appearance41.BackColor = System.Drawing.SystemColors.ButtonFace;
            ultraTab14.Appearance = appearance41;
            ultraTab14.Key = "AssemblyPayments";
            ultraTab14.TabPage = this.utpAssemblyPayments;
            ultraTab14.Text = "AssemblyPayments";
            appearance44.BackColor = System.Drawing.SystemColors.ButtonFace;
            ultraTab15.Appearance = appearance44;
            ultraTab15.Key = "CardConnect";
            ultraTab15.TabPage = this.ultraTabPageControl16;
            ultraTab15.Text = "CardConnect";
            appearance45.BackColor = System.Drawing.SystemColors.ButtonFace;
            ultraTab17.Appearance = appearance45;
            ultraTab17.Key = "Network";
            ultraTab17.TabPage = this.ultraTabPageControl_Network;
            ultraTab17.Text = "Network";
            appearance46.BackColor = System.Drawing.SystemColors.ButtonFace;
            ultraTab18.Appearance = appearance46;
            ultraTab18.Key = "Mexico";
            ultraTab18.TabPage = this.ultraTabPageControl17;
            ultraTab18.Text = "Mexico";
            appearance47.BackColor = System.Drawing.SystemColors.ButtonFace;
            ultraTab19.Appearance = appearance47;
            ultraTab19.Key = "WorldPayUK";
            ultraTab19.TabPage = this.ultraTabPageControl18;
            ultraTab19.Text = "WorldPayUK";
            ultraTab20.Key = "SmartPayCA";
            ultraTab20.TabPage = this.ultraTabPageControl19;
            ultraTab20.Text = "Smart Pay CA";
            appearance48.BackColor = System.Drawing.SystemColors.ButtonFace;
            ultraTab25.Appearance = appearance48;
            ultraTab25.Key = "PaymentLogistics";
            ultraTab25.TabPage = this.UtbPayG;
            ultraTab25.Text = "PaymentLogistics";
            this.utcMain.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab13,
            ultraTab3,
            ultraTab4,
            ultraTab6,
            ultraTab7,
            ultraTab8,
            ultraTab9,
            ultraTab10,
            ultraTab11,
            ultraTab12,
            ultraTab16,
            ultraTab21,
            ultraTab22,
            ultraTab23,
            ultraTab24,
            ultraTab2,
            ultraTab5,
            ultraTab14,
            ultraTab15,
            ultraTab17,
            ultraTab18,
            ultraTab19,
            ultraTab20,
            ultraTab25});
            this.utcMain.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.utcMain_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(484, 360);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.txtEFTProfile);
            this.ultraGroupBox1.Controls.Add(this.lblProcessorType);
            this.ultraGroupBox1.Controls.Add(this.lblEFTProfile);
            this.ultraGroupBox1.Controls.Add(this.cmbProcessorType);
            this.ultraGroupBox1.Location = new System.Drawing.Point(17, 154);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(464, 78);
            this.ultraGroupBox1.TabIndex = 105;
            this.ultraGroupBox1.Text = "Select Processor";
            // 
            // ultraTabbedMdiManager1
            // 
            this.ultraTabbedMdiManager1.MdiParent = this;
            // 
            // chkLineDispSmartPayCA
            // 
            this.chkLineDispSmartPayCA.Location = new System.Drawing.Point(132, 85);
            this.chkLineDispSmartPayCA.Name = "chkLineDispSmartPayCA";
            this.chkLineDispSmartPayCA.Size = new System.Drawing.Size(15, 18);
            this.chkLineDispSmartPayCA.TabIndex = 129;
            // 
            // ultraLabel42
            // 
            this.ultraLabel42.Location = new System.Drawing.Point(19, 85);
            this.ultraLabel42.Name = "ultraLabel42";
            this.ultraLabel42.Size = new System.Drawing.Size(110, 19);
            this.ultraLabel42.TabIndex = 130;
            this.ultraLabel42.Text = "Line Display:";
            // 
            // txtServerPort_SmartPayCA
            // 
            this.txtServerPort_SmartPayCA.Location = new System.Drawing.Point(132, 57);
            this.txtServerPort_SmartPayCA.MaxLength = 100;
            this.txtServerPort_SmartPayCA.Name = "txtServerPort_SmartPayCA";
            this.txtServerPort_SmartPayCA.Size = new System.Drawing.Size(325, 21);
            this.txtServerPort_SmartPayCA.TabIndex = 126;
            // 
            // txtServerIP_SmartPayCA
            // 
            this.txtServerIP_SmartPayCA.Location = new System.Drawing.Point(132, 27);
            this.txtServerIP_SmartPayCA.MaxLength = 50;
            this.txtServerIP_SmartPayCA.Name = "txtServerIP_SmartPayCA";
            this.txtServerIP_SmartPayCA.Size = new System.Drawing.Size(324, 21);
            this.txtServerIP_SmartPayCA.TabIndex = 125;
            // 
            // ultraLabel40
            // 
            this.ultraLabel40.Location = new System.Drawing.Point(18, 56);
            this.ultraLabel40.Name = "ultraLabel40";
            this.ultraLabel40.Size = new System.Drawing.Size(89, 23);
            this.ultraLabel40.TabIndex = 128;
            this.ultraLabel40.Text = "Server Port";
            // 
            // ultraLabel41
            // 
            appearance43.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ultraLabel41.Appearance = appearance43;
            this.ultraLabel41.Location = new System.Drawing.Point(18, 26);
            this.ultraLabel41.Name = "ultraLabel41";
            this.ultraLabel41.Size = new System.Drawing.Size(89, 23);
            this.ultraLabel41.TabIndex = 127;
            this.ultraLabel41.Text = "Server Address ";
            // 
            // txtPwd_PAYLOG
            // 
            this.txtPwd_PAYLOG.Location = new System.Drawing.Point(140, 119);
            this.txtPwd_PAYLOG.MaxLength = 100;
            this.txtPwd_PAYLOG.Name = "txtPwd_PAYLOG";
            this.txtPwd_PAYLOG.PasswordChar = '*';
            this.txtPwd_PAYLOG.Size = new System.Drawing.Size(325, 21);
            this.txtPwd_PAYLOG.TabIndex = 152;
            // 
            // txtUserID_PAYLOG
            // 
            this.txtUserID_PAYLOG.Location = new System.Drawing.Point(140, 89);
            this.txtUserID_PAYLOG.MaxLength = 50;
            this.txtUserID_PAYLOG.Name = "txtUserID_PAYLOG";
            this.txtUserID_PAYLOG.Size = new System.Drawing.Size(324, 21);
            this.txtUserID_PAYLOG.TabIndex = 151;
            // 
            // ultraLabel44
            // 
            this.ultraLabel44.Location = new System.Drawing.Point(24, 119);
            this.ultraLabel44.Name = "ultraLabel44";
            this.ultraLabel44.Size = new System.Drawing.Size(89, 25);
            this.ultraLabel44.TabIndex = 154;
            this.ultraLabel44.Text = "Password:";
            // 
            // ultraLabel45
            // 
            this.ultraLabel45.Location = new System.Drawing.Point(24, 89);
            this.ultraLabel45.Name = "ultraLabel45";
            this.ultraLabel45.Size = new System.Drawing.Size(89, 25);
            this.ultraLabel45.TabIndex = 153;
            this.ultraLabel45.Text = "UserID:";
            // 
            // txtServerPort_PAYLOG
            // 
            this.txtServerPort_PAYLOG.Location = new System.Drawing.Point(140, 60);
            this.txtServerPort_PAYLOG.MaxLength = 100;
            this.txtServerPort_PAYLOG.Name = "txtServerPort_PAYLOG";
            this.txtServerPort_PAYLOG.Size = new System.Drawing.Size(325, 21);
            this.txtServerPort_PAYLOG.TabIndex = 148;
            // 
            // txtServerAdd_PAYLOG
            // 
            this.txtServerAdd_PAYLOG.Location = new System.Drawing.Point(140, 30);
            this.txtServerAdd_PAYLOG.MaxLength = 50;
            this.txtServerAdd_PAYLOG.Name = "txtServerAdd_PAYLOG";
            this.txtServerAdd_PAYLOG.Size = new System.Drawing.Size(324, 21);
            this.txtServerAdd_PAYLOG.TabIndex = 147;
            // 
            // ultraLabel46
            // 
            this.ultraLabel46.Location = new System.Drawing.Point(24, 60);
            this.ultraLabel46.Name = "ultraLabel46";
            this.ultraLabel46.Size = new System.Drawing.Size(89, 25);
            this.ultraLabel46.TabIndex = 150;
            this.ultraLabel46.Text = "Service port:";
            // 
            // ultraLabel47
            // 
            this.ultraLabel47.Location = new System.Drawing.Point(24, 30);
            this.ultraLabel47.Name = "ultraLabel47";
            this.ultraLabel47.Size = new System.Drawing.Size(110, 25);
            this.ultraLabel47.TabIndex = 149;
            this.ultraLabel47.Text = "Service IP address:";
            // 
            // frmPaymentProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 816);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.utcMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPaymentProfile";
            this.Text = "Payment Profile";
            this.Load += new System.EventHandler(this.frmPaymentProfile_Load);
            this.Controls.SetChildIndex(this.utcMain, 0);
            this.Controls.SetChildIndex(this.ultraGroupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            this.tbBanktec.ResumeLayout(false);
            this.tbBanktec.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEMVSecureDeviceIDBanctek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDeviceBanctek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMerchantIDBanctec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeviceCOMPortBanctek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeviceIPBanctek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseNetePayBanctek)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMerchantKeyCayan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProtocolCayan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMerchantIDCayan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeviceIPCayan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMerchantSiteIDCayan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLineDisplayCayan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerPortCayan)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSeverPortHearland)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeviceIPHeartland)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaylimitOptomany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCurrencyCodeOptomany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrencyCodeOptomany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoginIDOptomany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepartmentIDOptomany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordOptomany)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoginIDPayGuardian)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostAddressPayGuardian)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordPayGuardian)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            this.ultraTabPageControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestinationZipCodeShift4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGlobalTokenShift4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMerchantIDShift4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShiftAccessTokenShift4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerPortNumberShift4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerAddressShift4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAccessTokenShift4)).EndInit();
            this.gbAccessTokenShift4.ResumeLayout(false);
            this.gbAccessTokenShift4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAutTokenShift4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAPISerialPasswordShift4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAPISerialNumberShift4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGlobalMerchantIDShift4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGlobalAPISerialNumberShift4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGlobalAPISerialPasswordShift4)).EndInit();
            this.ultraTabPageControl7.ResumeLayout(false);
            this.ultraTabPageControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeviceCOMPortTransactionServices)).EndInit();
            this.ultraTabPageControl8.ResumeLayout(false);
            this.ultraTabPageControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiftHostAddressVantiv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTransactionModeVantiv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostAddressVantiv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMerchantIDVantiv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseNetePayVantiv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostPortVantiv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDeviceVantiv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTokenHostAddressVantiv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeviceCOMPortVantiv)).EndInit();
            this.ultraTabPageControl9.ResumeLayout(false);
            this.ultraTabPageControl9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordVarifone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserIDVarifone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerAddressVarifone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerPortVarifone)).EndInit();
            this.ultraTabPageControl10.ResumeLayout(false);
            this.ultraTabPageControl10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAPIKey_Index)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostAddressIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthID_Index)).EndInit();
            this.ultraTabPageControl13.ResumeLayout(false);
            this.ultraTabPageControl13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTransactMode_SP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtToken_SoundPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName)).EndInit();
            this.ultraTabPageControl14.ResumeLayout(false);
            this.ultraTabPageControl14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostPort_Sterling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostAdd_Sterling)).EndInit();
            this.ultraTabPageControl15.ResumeLayout(false);
            this.ultraTabPageControl15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalUser_TDMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeviceTerminalID_TDMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalPwd_TDMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDayClose_TDMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDownloadType_TDMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReceiptOpt_TDMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbClearMemory_TDMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTMSServerIP_TDMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostIP_TDMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTMSServerPort_TDMS)).EndInit();
            this.utpAdyen.ResumeLayout(false);
            this.utpAdyen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostIP_Adyen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMerchantID_Adyen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword_Adyen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserID_Adyen)).EndInit();
            this.utpElavon.ResumeLayout(false);
            this.utpElavon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEnvironment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkEthernet_Elavon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostPort_Elavon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostAddress_Elavon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVendorID_Elavon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMerchant_Elavon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPIN_Elavon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser_Elavon)).EndInit();
            this.utpAssemblyPayments.ResumeLayout(false);
            this.utpAssemblyPayments.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostAddress_AssemblyP)).EndInit();
            this.ultraTabPageControl16.ResumeLayout(false);
            this.ultraTabPageControl16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkLinedispCardCont)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthKey_CardConnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAPIBaseURL_CardConnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoltURL_CardConnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHSN_CardConnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMerchantID_CardConnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword_CardConnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName_CardConnect)).EndInit();
            this.ultraTabPageControl_Network.ResumeLayout(false);
            this.ultraTabPageControl_Network.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerPort_Network)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerAddress_Network)).EndInit();
            this.ultraTabPageControl17.ResumeLayout(false);
            this.ultraTabPageControl17.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPOSTransURL_Mexico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPublicKeyURL_Mexico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword_Mexico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName_Mexico)).EndInit();
            this.ultraTabPageControl18.ResumeLayout(false);
            this.ultraTabPageControl18.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort_WPUK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIP_WPUK)).EndInit();
            this.ultraTabPageControl19.ResumeLayout(false);
            this.ultraTabPageControl19.PerformLayout();
            this.UtbPayG.ResumeLayout(false);
            this.UtbPayG.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProcessorType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEFTProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utcMain)).EndInit();
            this.utcMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLineDispSmartPayCA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerPort_SmartPayCA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerIP_SmartPayCA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPwd_PAYLOG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserID_PAYLOG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerPort_PAYLOG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerAdd_PAYLOG)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

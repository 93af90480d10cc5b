/*
 * Copies what the user typed on the selected processor's tab into the shared _borPaymentProfile
 * object. It also keeps the visible tab matched to the processor combo, requests a Shift4 access
 * token, and blanks the controls of the processor tabs. The processor combo drives the flow: on
 * load it is set from the profile, each change of its value selects the tab keyed by the enum
 * name, and ReadProperties branches on the same value to choose which controls to read. The
 * profile's properties are generic slots whose meaning changes by processor, so one property can
 * hold a port for one processor and a pay limit or password for another.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms.Base;
using System.Data;
using SelneRia.POS.Common;
using SelneRia.POS.Core;
using MELDADEX.Eft.Common;
using MELDADEX.Eft.Contracts;
using Eft.ATS.Common;
using MELDADEX.Eft;
using SelneRia.POS.Class.Print.Receipt;
using System.Security.Cryptography;
using System.Drawing.Printing;
using System.IO;
using SelneRia.POS.UI.Receipt;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Core;
using MELDADEX.APP.Common;
using System.Linq;

namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmPaymentProfile : frmBaseCard
    {

        /// <summary>
        /// Writes ProfileID and ProcessorType for every processor, then copies only the controls of
        /// the selected processor; properties used by other processors keep whatever the profile
        /// already held. Most numeric fields go through Convert.ToInt32, which throws
        /// FormatException on empty or non-numeric text. Callers therefore need valid port text
        /// before calling this. Vantiv and Cayan are the exceptions, since they guard against empty
        /// text first.
        /// </summary>
        private void ReadProperties()
        {
            #region GENERAL PROPERTIES

            _borPaymentProfile.ProfileID = txtEFTProfile.Text.Trim();
            // The cast assumes the combo holds a value; frmPaymentProfile_Load selects the first
            // item when the stored type matches none, so Value is set by the time this runs.
            _borPaymentProfile.ProcessorType = (EftProcessorType)cmbProcessorType.Value;

            #endregion


            #region VANTIV

            // Vantiv is tested with its own if, apart from the else-if chain that begins at Cayan;
            // the types are distinct enum values, so at most one branch writes to the profile.
            if (((EftProcessorType)cmbProcessorType.Value) == EftProcessorType.Vantiv)
            {
                _borPaymentProfile.MerchantID = txtMerchantIDVantiv.Text;
                _borPaymentProfile.ServerAddress = txtHostAddressVantiv.Text.Trim();
                // DestinationZipCode carries the Vantiv host port text and GlobalAPISerialNo the
                // token host address; these slots are reused by position, not by what their names
                // say.
                _borPaymentProfile.DestinationZipCode = txtHostPortVantiv.Text;
                _borPaymentProfile.GlobalAPISerialNo = txtTokenHostAddressVantiv.Text;
                _borPaymentProfile.APISerialNo = Convert.ToString(cmbDeviceVantiv.Value);

                // An empty COM port leaves ServerPortNo at its previous value instead of writing
                // zero, while non-numeric text still throws.
                if (!string.IsNullOrEmpty(txtDeviceCOMPortVantiv.Text))
                    _borPaymentProfile.ServerPortNo = Convert.ToInt32(txtDeviceCOMPortVantiv.Text);

                _borPaymentProfile.TransactionMode = (EftTransactionMode)cmbTransactionModeVantiv.Value;
                _borPaymentProfile.EMV = chkUseNetePayVantiv.Checked ? true : false;
                _borPaymentProfile.PostURL = txtGiftHostAddressVantiv.Text;
            }

            #endregion VANTIV

            #region CAYAN

            if (((EftProcessorType)cmbProcessorType.Value) == EftProcessorType.Cayan)
            {
                _borPaymentProfile.GlobalMerchantID = txtMerchantIDCayan.Text.Trim();
                _borPaymentProfile.ServerAddress = txtDeviceIPCayan.Text.Trim();
                _borPaymentProfile.GlobalAPISerialNo = txtMerchantSiteIDCayan.Text.Trim();
                // Blank or whitespace-only port text stores 0; for example, "  " trims to "" and
                // gives 0. Any other text is converted untrimmed, which Convert.ToInt32 accepts
                // because it allows leading and trailing white space.
                _borPaymentProfile.ServerPortNo = string.IsNullOrEmpty(txtServerPortCayan.Text.Trim()) ? 0 : Convert.ToInt32(txtServerPortCayan.Text.ToString());
                _borPaymentProfile.APISerialNo = txtMerchantKeyCayan.Text.Trim();
                _borPaymentProfile.LineDisplayEnable = chkLineDisplayCayan.Checked;

                // Protocol is assigned only when the combo shows text; with no selection the
                // profile keeps its earlier Protocol.
                if (!string.IsNullOrEmpty(cmbProtocolCayan.Text)) _borPaymentProfile.Protocol = (EftProtocol)cmbProtocolCayan.Value;
            }

            #endregion CAYAN

            #region OPTOMANY

            else if (((EftProcessorType)cmbProcessorType.Value) == EftProcessorType.Optomany)
            {
                _borPaymentProfile.MerchantID = txtDepartmentIDOptomany.Text.Trim();
                _borPaymentProfile.ServerAddress = txtLoginIDOptomany.Text.Trim();
                // The Optomany password is encrypted with Cryptographer before it is stored in
                // GlobalMerchantID. The login ID goes into ServerAddress and the department ID
                // into MerchantID.
                _borPaymentProfile.GlobalMerchantID = Cryptographer.Encrypt(txtPasswordOptomany.Text.Trim());
                _borPaymentProfile.CurrencyCode = cmbCurrencyCodeOptomany.Text.Trim();
                // The pay limit value becomes a string in DestinationZipCode; a null Value
                // converts to an empty string rather than throwing.
                _borPaymentProfile.DestinationZipCode = Convert.ToString(txtPaylimitOptomany.Value).Trim();
            }

            #endregion OPTOMANY

            #region HEARTLAND

            else if (((EftProcessorType)cmbProcessorType.Value) == EftProcessorType.Heartland)
            {
                _borPaymentProfile.ServerAddress = txtDeviceIPHeartland.Text.Trim();
                _borPaymentProfile.ServerPortNo = Convert.ToInt32(txtSeverPortHearland.Text);
                // Heartland writes an empty DestinationZipCode, so a value another processor put
                // in this slot does not carry over.
                _borPaymentProfile.DestinationZipCode = "";
            }

            #endregion HEARTLAND

            #region BANKTEC

            else if (((EftProcessorType)cmbProcessorType.Value) == EftProcessorType.Banctek)
            {
                _borPaymentProfile.ServerPortNo = Convert.ToInt32(txtDeviceCOMPortBanctek.Text);
                _borPaymentProfile.MerchantID = txtMerchantIDBanctec.Text.Trim();
                _borPaymentProfile.ServerAddress = txtDeviceIPBanctek.Text.Trim();
                // Value.ToString() throws NullReferenceException when no device is selected, which
                // is the state Clear_Banktec leaves the combo in.
                _borPaymentProfile.APISerialNo = cmbDeviceBanctek.Value.ToString();
                _borPaymentProfile.GlobalMerchantID = cmbEMVSecureDeviceIDBanctek.Value.ToString();
                _borPaymentProfile.EMV = chkUseNetePayBanctek.Checked ? true : false;
            }

            #endregion BANKTEC

            #region TANSACTION SERVICE

            else if (((EftProcessorType)cmbProcessorType.Value) == EftProcessorType.TranServices)
            {
                // TANSACTION SERVICES
                _borPaymentProfile.ServerPortNo = Convert.ToInt32(txtDeviceCOMPortTransactionServices.Text);
            }

            #endregion TANSACTION SERVICE

            #region PayGuardian

            else if (((EftProcessorType)cmbProcessorType.Value) == EftProcessorType.SmartMerchants)
            {
                // PayGuardian
                _borPaymentProfile.ServerAddress = txtLoginIDPayGuardian.Text.Trim();
                // For PayGuardian, the login is kept in ServerAddress, the password in
                // GlobalMerchantID and the host address in PostURL.
                _borPaymentProfile.GlobalMerchantID = txtPasswordPayGuardian.Text.Trim();
                _borPaymentProfile.PostURL = txtHostAddressPayGuardian.Text.Trim();
            }

            #endregion PayGuardian

            #region VERIFONE

            else if (((EftProcessorType)cmbProcessorType.Value) == EftProcessorType.VeriFone)
            {
                //VERIFONE
                _borPaymentProfile.ServerAddress = txtServerAddressVarifone.Text.Trim();
                _borPaymentProfile.ServerPortNo = Convert.ToInt32(txtServerPortVarifone.Text);
                // Both VeriFone credentials pass through Cryptographer.Encrypt before storage.
                _borPaymentProfile.UserID = Cryptographer.Encrypt(txtUserIDVarifone.Text.Trim());
                _borPaymentProfile.Password = Cryptographer.Encrypt(txtPasswordVarifone.Text.Trim());
            }

            #endregion VERIFONE

            #region SHIFT4

            else if (((EftProcessorType)cmbProcessorType.Value) == EftProcessorType.Shift4)
            {
                //SHIFT4

                _borPaymentProfile.MerchantID = txtMerchantIDShift4.Text.Trim();
                _borPaymentProfile.ServerAddress = txtServerAddressShift4.Text.Trim();
                _borPaymentProfile.ServerPortNo = Convert.ToInt32(txtServerPortNumberShift4.Text.Trim());
                // The Shift4 access-token checkbox is stored in EMV; GetAccessToken later hands
                // EMV to the service as IsAccessToken.
                _borPaymentProfile.EMV = chkShiftAccessTokenShift4.Checked ? true : false;
                _borPaymentProfile.APISerialNo = txtAPISerialNumberShift4.Text.Trim();
                _borPaymentProfile.APISerialPwd = txtAPISerialPasswordShift4.Text.Trim();
                _borPaymentProfile.GlobalMerchantID = txtGlobalMerchantIDShift4.Text.Trim();
                _borPaymentProfile.GlobalAPISerialNo = txtGlobalAPISerialNumberShift4.Text.Trim();
                _borPaymentProfile.GlobalAPISerialPwd = txtGlobalAPISerialPasswordShift4.Text.Trim();
                // GlobalToken is an int flag, 1 when checked and 0 otherwise; GetAccessToken turns
                // it back into a bool with Convert.ToBoolean, where any nonzero value means true.
                _borPaymentProfile.GlobalToken = chkGlobalTokenShift4.Checked ? 1 : 0;
                _borPaymentProfile.AuthToken = txtAutTokenShift4.Text.Trim();
                _borPaymentProfile.DestinationZipCode = txtDestinationZipCodeShift4.Text.Trim();
            }

            #endregion SHIFT4
            #region INDEX

            else if (((EftProcessorType)cmbProcessorType.Value) == EftProcessorType.Index)
            {
                _borPaymentProfile.ServerAddress = txtHostAddressIndex.Text.Trim();
                _borPaymentProfile.APISerialNo = txtAuthID_Index.Text.Trim();
                _borPaymentProfile.APISerialPwd = txtAPIKey_Index.Text.Trim();
            }

            #endregion 

            #region SOUND PAYMENT

            else if (((EftProcessorType)cmbProcessorType.Value) == EftProcessorType.SoundPayment)
            {
                // Sound Payment copies its token text straight into AccessToken, the same property
                // the Shift4 button fills from a gateway response. The POS ID goes into
                // MerchantID.
                _borPaymentProfile.UserID = txtUserName.Text.Trim();
                _borPaymentProfile.Password = txtPassword.Text.Trim();
                _borPaymentProfile.MerchantID = txtPostId.Text.Trim();
                _borPaymentProfile.GlobalAPISerialNo = txtSerialNumber.Text.Trim();
                _borPaymentProfile.AccessToken = txtToken_SoundPayment.Text.Trim();
                _borPaymentProfile.TransactionMode = (EftTransactionMode)cmbTransactMode_SP.Value;
            }

            #endregion

            #region STERLING

            else if (((EftProcessorType)cmbProcessorType.Value) == EftProcessorType.Sterling)
            {
                _borPaymentProfile.ServerAddress = txtHostAdd_Sterling.Text.Trim();
                _borPaymentProfile.ServerPortNo = Convert.ToInt32(txtHostPort_Sterling.Text);
            }

            #endregion

            #region TDMS

            else if (((EftProcessorType)cmbProcessorType.Value) == EftProcessorType.Tdms)
            {
                _borPaymentProfile.ServerAddress = txtHostIP_TDMS.Text.Trim();
                _borPaymentProfile.ServerPortNo = Convert.ToInt32(txtTMSServerPort_TDMS.Text.Trim());
                // TDMS puts the host IP in ServerAddress, the TMS server IP in MerchantID, and the
                // TMS server port in ServerPortNo.
                _borPaymentProfile.MerchantID = txtTMSServerIP_TDMS.Text.Trim();
                _borPaymentProfile.APISerialNo = txtDeviceTerminalID_TDMS.Text.Trim();
                _borPaymentProfile.UserID = txtTerminalUser_TDMS.Text.Trim();
                _borPaymentProfile.Password = txtTerminalPwd_TDMS.Text.Trim();
                // The clear-memory choice is kept as an integer in GlobalToken; Convert.ToInt32 on
                // a null combo value gives 0.
                _borPaymentProfile.GlobalToken = Convert.ToInt32(cmbClearMemory_TDMS.Value);
                // A receipt option of Yes maps to LineDisplayEnable true, and a download type of
                // Full maps to IsAccessToken true; any other choice stores false.
                _borPaymentProfile.LineDisplayEnable = (enumReceiptOption)cmbReceiptOpt_TDMS.Value == enumReceiptOption.Yes ? true : false;
                _borPaymentProfile.IsAccessToken = (enumDownloadType)cmbDownloadType_TDMS.Value == enumDownloadType.Full ? true : false;
            }

            #endregion

            #region ADYEN

            else if (((EftProcessorType)cmbProcessorType.Value) == EftProcessorType.Adyen)
            {
                _borPaymentProfile.ServerAddress = txtHostIP_Adyen.Text.Trim();
                // The Adyen merchant ID goes into GlobalMerchantID, not MerchantID.
                _borPaymentProfile.GlobalMerchantID = txtMerchantID_Adyen.Text.Trim();
                _borPaymentProfile.UserID = txtUserID_Adyen.Text.Trim();
                _borPaymentProfile.Password = txtPassword_Adyen.Text.Trim();
            }

            #endregion

            #region ELAVON

            else if (((EftProcessorType)cmbProcessorType.Value) == EftProcessorType.Elavon)
            {
                _borPaymentProfile.MerchantID = txtMerchant_Elavon.Text.Trim();
                _borPaymentProfile.UserID = txtUser_Elavon.Text.Trim();
                _borPaymentProfile.APISerialNo = txtPIN_Elavon.Text.Trim();
                _borPaymentProfile.GlobalAPISerialNo = txtVendorID_Elavon.Text.Trim();
                _borPaymentProfile.ServerAddress = txtHostAddress_Elavon.Text.Trim();
                _borPaymentProfile.ServerPortNo = Convert.ToInt32(txtHostPort_Elavon.Text.Trim());
                // The Elavon Ethernet checkbox is stored in EMV, and the environment combo is cast
                // into TransactionMode.
                _borPaymentProfile.EMV = ChkEthernet_Elavon.Checked;
                _borPaymentProfile.TransactionMode = (EftTransactionMode)cmbEnvironment.Value;
            }

            #endregion

            #region ASSEMBLY PAYMENTS

            else if (((EftProcessorType)cmbProcessorType.Value) == EftProcessorType.AssemblyPayments)
            {
                _borPaymentProfile.ServerAddress = txtHostAddress_AssemblyP.Text.Trim();
            }

            #endregion

            #region CARDCONNECT

            else if (((EftProcessorType)cmbProcessorType.Value) == EftProcessorType.CardConnect)
            {
                _borPaymentProfile.MerchantID = txtMerchantID_CardConnect.Text.Trim();
                _borPaymentProfile.UserID = txtUserName_CardConnect.Text.Trim();
                _borPaymentProfile.Password = txtPassword_CardConnect.Text.Trim();
                _borPaymentProfile.PostURL = txtAPIBaseURL_CardConnect.Text.Trim();
                _borPaymentProfile.AuthToken = txtAuthKey_CardConnect.Text.Trim();
                // The Bolt URL goes in ServerAddress while the API base URL goes in PostURL; the
                // device HSN is kept in APISerialNo.
                _borPaymentProfile.ServerAddress = txtBoltURL_CardConnect.Text.Trim();
                _borPaymentProfile.APISerialNo = txtHSN_CardConnect.Text.Trim();
                _borPaymentProfile.LineDisplayEnable = chkLinedispCardCont.Checked;
            }

            #endregion

            #region MEXICO

            else if (((EftProcessorType)cmbProcessorType.Value) == EftProcessorType.Mexico)
            {
                _borPaymentProfile.UserID = txtUserName_Mexico.Text.Trim();
                _borPaymentProfile.Password = txtPassword_Mexico.Text.Trim();
                _borPaymentProfile.PostURL = txtPOSTransURL_Mexico.Text.Trim();
                // The Mexico public key URL is stored in ServerAddress and the POS transaction URL
                // in PostURL.
                _borPaymentProfile.ServerAddress = txtPublicKeyURL_Mexico.Text.Trim();
            }

            #endregion

            #region WP UK

            else if (((EftProcessorType)cmbProcessorType.Value) == EftProcessorType.WorldPayUK)
            {
                _borPaymentProfile.ServerAddress = txtIP_WPUK.Text.Trim();
                _borPaymentProfile.ServerPortNo = Convert.ToInt32(txtPort_WPUK.Text.Trim());
            }

            #endregion

            #region Smart Pay CA

            else if (((EftProcessorType)cmbProcessorType.Value) == EftProcessorType.SmartPayCA)
            {
                _borPaymentProfile.ServerAddress = txtServerIP_SmartPayCA.Text.Trim();
                _borPaymentProfile.ServerPortNo = Convert.ToInt32(txtServerPort_SmartPayCA.Text.Trim());
                // For Smart Pay CA, the line-display checkbox goes to LineDisplayEnable, the same
                // flag Cayan and CardConnect use.
                _borPaymentProfile.LineDisplayEnable = chkLineDispSmartPayCA.Checked;
            }

            #endregion

            #region PaymentLogistics

            else if (((EftProcessorType)cmbProcessorType.Value) == EftProcessorType.PaymentLogistics)
            {
                _borPaymentProfile.ServerAddress = txtServerAdd_PAYLOG.Text.Trim();
                _borPaymentProfile.ServerPortNo = Convert.ToInt32(txtServerPort_PAYLOG.Text.Trim());
                _borPaymentProfile.UserID = txtUserID_PAYLOG.Text.Trim();
                _borPaymentProfile.Password = txtPwd_PAYLOG.Text.Trim();
            }

            #endregion

        }

        /// <summary>
        /// Selects the profile's processor in the combo when the form loads, so the matching tab
        /// and device values appear through cmbProcessorType_ValueChanged.
        /// </summary>
        private void frmPaymentProfile_Load(object sender, EventArgs e)
        {
            cmbProcessorType.Value = _borPaymentProfile.ProcessorType;

            // When the stored processor type matches no combo item, Value reads back null and the
            // first item is selected, so later casts of Value always have a processor to work on.
            if (cmbProcessorType.Value == null)
                cmbProcessorType.SelectedIndex = 0;
        }

        private void cmbProcessorType_ValueChanged(object sender, EventArgs e)
        {
            // A SelectedIndex of -1 means no item is chosen, and the current tab and device values
            // are left untouched.
            if (cmbProcessorType.SelectedIndex > -1)
            {
                // The tab is found by a key equal to the enum name; for example,
                // EftProcessorType.Cayan selects the tab keyed "Cayan". Get_Device_Values runs
                // only after the tab has switched.
                utcMain.SelectedTab = utcMain.Tabs[Convert.ToString(cmbProcessorType.Value)];
                Get_Device_Values();
            }
        }

        /// <summary>
        /// To get Access Token for shift4.
        /// </summary>
        public EftResponce GetAccessToken(borPaymentProfile BO)
        {
            EftResponce response = null;
            EftService _service = null;
            IEftProcessor processor;
            EftRequest request = null;

            try
            {
                // The BO argument is replaced by GetDetails(), so the request is built from what
                // that call returns rather than from the caller's object; a null result skips the
                // request and the method returns null.
                BO = GetDetails();

                if (BO != null)
                {
                    _service = new EftService();
                    _service.ServiceType = EftProcessorType.Shift4;
                    _service.MerchantId = BO.MerchantID;
                    _service.DestinationZipCode = BO.DestinationZipCode;
                    _service.APISerialNumber = BO.APISerialNo;
                    _service.APISerialPassword = Cryptographer.Decrypt(BO.APISerialPwd);
                    _service.GlobalMerchantId = BO.GlobalMerchantID;
                    _service.GlobalAPISerialNumber = BO.GlobalAPISerialNo;
                    // The global serial password is decrypted only when it is set; a null value is
                    // passed through unchanged.
                    _service.GlobalAPISerialPassword = (BO.GlobalAPISerialPwd != null) ? Cryptographer.Decrypt(BO.GlobalAPISerialPwd) : BO.GlobalAPISerialPwd;
                    _service.HostIpAddress = BO.ServerAddress;
                    _service.HostPort = BO.ServerPortNo;
                    //GlobalToken -To check whether Global Setting's checkbox is checked or not.
                    _service.GlobalToken = Convert.ToBoolean(BO.GlobalToken);
                    // A null AuthToken makes Trim() throw, which the catch below reports as an
                    // invalid auth token.
                    _service.AuthToken = BO.AuthToken.Trim();
                    _service.ClientGuid = "CLIENT-GUID-PLACEHOLDER";
                    //To decide whether access key is used for trasactions or not.
                    _service.IsAccessToken = BO.EMV;
                    //Integration type will be KeyStore for Access Token Request.
                    _service.IntegrationType = IntegrationType.KeyStore;
                    // EftFactory builds the Shift4 processor from the service settings above, with
                    // null as the second argument. A KeyStore integration type marks this as an
                    // access-token request.
                    processor = EftFactory.Create(_service, null);
                    request = new EftRequest();
                    request.DeviceMode = EftGatewayControl.POS;
                    request.Operation = EftOperationType.AccessToken;
                    request.Source = EftRequestSource.POS;
                    // The request carries fixed transaction and terminal identifiers rather than
                    // values taken from the profile.
                    request.TransactionId = "MELDADEX3611000";
                    request.TerminalId = "1";
                    response = processor.Process(request, true);
                }
            }
            catch (Exception)
            {
                // Any exception, whether from decryption, the factory or Process, shows the
                // auth-token message and leaves response null, so the caller sees no result.
                GlobalRMS.HandleError("Please check Auth Token is valid");
            }

            return response;
        }


        /// <summary>
        /// To Generate Access Token
        /// </summary>
        private void btnAccessToken_Click(object sender, EventArgs e)
        {
            // Only the on-screen auth token is checked for emptiness here; the request itself uses
            // the auth token returned by GetDetails().
            if (string.IsNullOrEmpty(txtAutTokenShift4.Text))
            {
                GlobalRMS.HandleValidation("Please enter auth token to create access token");
            }
            else
            {
                EftResponce response = null;
                response = GetAccessToken(_borPaymentProfile);

                if (response != null)
                {
                    if (response.Status == EftOperationStatus.Success)
                    {
                        // On success the token is written to the profile even when it is empty,
                        // but the confirmation is shown only for a non-empty token.
                        _borPaymentProfile.AccessToken = response.AccessToken;

                        if (!string.IsNullOrEmpty(response.AccessToken))
                            GlobalRMS.Response("Access Token created successfully.");
                    }
                    else
                    {
                        // Errors.Select() is called twice, once for the null test and again to
                        // take the array that is searched.
                        if (response.Errors.Select() != null)
                        {
                            EftError[] errors = response.Errors.Select();

                            if (errors != null)
                            {
                                // Only blocking errors are shown. The first blocking error is
                                // reported, and the count check guarantees there is at least
                                // one.
                                if (errors.Count(x => x.Severity == EftErrorSeverity.Blocking) != 0)
                                {

                                    GlobalRMS.HandleError(errors.First(x => x.Severity == EftErrorSeverity.Blocking).ErrorMessage);
                                }
                            }
                        }
                    }
                }
            }
        }

        #region CLEAR DATA

        /// <summary>
        /// Runs nine per-processor clear methods in turn: Banctek, Cayan, Heartland, Optomany,
        /// PayGuardian, Shift4, Transaction Services, Vantiv and VeriFone.
        /// </summary>
        private void ClearAll()
        {
            Clear_Banktec();
            Clear_Cayan();
            Clear_Heartland();
            Clear_Optomany();
            Clear_PayGuardian();
            Clear_Shift4();
            Clear_TransactionServices();
            Clear_Vantiv();
            Clear_Varifone();
        }

        private void Clear_Banktec()
        {
            txtMerchantIDBanctec.Text = "";
            txtDeviceIPBanctek.Text = "";
            // A SelectedIndex of -1 leaves the combo with no item, which ReadProperties later
            // reads through Value.ToString().
            cmbDeviceBanctek.SelectedIndex = -1;
            txtDeviceCOMPortBanctek.Text = "";
            chkUseNetePayBanctek.Checked = false;
            cmbEMVSecureDeviceIDBanctek.SelectedIndex = -1;
        }

        private void Clear_Cayan()
        {
            txtMerchantIDCayan.Text = "";
            txtDeviceIPCayan.Text = "";
            txtMerchantSiteIDCayan.Text = "";
            // Blank port text makes ReadProperties store 0 for Cayan, so clearing this field also
            // resets the stored port on the next read.
            txtServerPortCayan.Text = "";
            txtMerchantKeyCayan.Text = "";
            cmbProtocolCayan.SelectedIndex = -1;
        }

        private void Clear_Heartland()
        {
            txtDeviceIPHeartland.Text = "";
            txtSeverPortHearland.Text = "";
        }

        protected void Clear_Optomany()
        {
            txtDepartmentIDOptomany.Text = "";
            txtPasswordOptomany.Text = "";
            txtLoginIDOptomany.Text = "";
            cmbCurrencyCodeOptomany.SelectedIndex = -1;
            // Clearing the pay limit text lets ReadProperties store an empty or default pay limit
            // on the next read.
            txtPaylimitOptomany.Text = "";
        }

        protected void Clear_PayGuardian()
        {
            txtHostAddressPayGuardian.Text = "";
            txtPasswordPayGuardian.Text = "";
            txtLoginIDPayGuardian.Text = "";
        }

        protected void Clear_Shift4()
        {
            txtMerchantIDShift4.Text = "";
            txtServerAddressShift4.Text = "";
            txtServerPortNumberShift4.Text = "";
            chkShiftAccessTokenShift4.Checked = false;
            txtAPISerialNumberShift4.Text = "";
            txtAPISerialPasswordShift4.Text = "";
            txtGlobalMerchantIDShift4.Text = "";
            txtGlobalAPISerialNumberShift4.Text = "";
            txtGlobalAPISerialPasswordShift4.Text = "";
            chkGlobalTokenShift4.Checked = false;
            txtAutTokenShift4.Text = "";
            txtDestinationZipCodeShift4.Text = "";

            // SetShift4_AccessTokenChanges runs last, after chkShiftAccessTokenShift4 has been set
            // to false, so it works from the cleared state.
            SetShift4_AccessTokenChanges();

        }

        protected void Clear_TransactionServices()
        {
            // Leaving this empty makes the Convert.ToInt32 in ReadProperties throw for Transaction
            // Services until a port is entered.
            txtDeviceCOMPortTransactionServices.Text = "";
        }

        protected void Clear_Vantiv()
        {
            txtMerchantIDVantiv.Text = "";
            txtHostAddressVantiv.Text = "";
            txtHostPortVantiv.Text = "";
            txtTokenHostAddressVantiv.Text = "";
            cmbDeviceVantiv.SelectedIndex = -1;
            txtDeviceCOMPortVantiv.Text = "";
            cmbTransactionModeVantiv.SelectedIndex = -1;
            chkUseNetePayVantiv.Checked = false;
            txtHostPortVantiv.Text = "";
            txtGiftHostAddressVantiv.Text = "";
        }

        protected void Clear_Varifone()
        {
            txtServerAddressVarifone.Text = "";
            txtServerPortVarifone.Text = "";
            txtUserIDVarifone.Text = "";
            // These are the plain-text boxes; ReadProperties encrypts their contents only when the
            // profile is next read.
            txtPasswordVarifone.Text = "";
        }

        protected void Clear_Index()
        {
            txtHostAddressIndex.Text = "";
            txtAuthID_Index.Text = "";
            txtAPIKey_Index.Text = "";
        }

        protected void Clear_Elavon()
        {
            txtHostAddress_Elavon.Text = "";
            txtHostPort_Elavon.Text = "";
            txtMerchant_Elavon.Text = "";
            txtPIN_Elavon.Text = "";
            txtUser_Elavon.Text = "";
            ChkEthernet_Elavon.Checked = false;
            // Besides emptying the fields and unchecking Ethernet, the Elavon label is set back to
            // its "USB Enabled" text.
            lblElavonUSB.Text = "USB Enabled";
        }
        #endregion

    }
}

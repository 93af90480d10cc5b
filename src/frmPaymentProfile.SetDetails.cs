/*
 * Loads a saved payment profile into the payment-profile card's controls. The processor type and
 * profile ID are set first. The processor type then picks one branch, and only that processor's
 * controls are filled. Many processors reuse the same generic profile properties (ServerAddress,
 * MerchantID, GlobalMerchantID, DestinationZipCode and others) for different meanings, so the same
 * property can land in unrelated-looking fields. Several branches read from the form's
 * _borPaymentProfile field rather than the argument, so that field must already hold the profile
 * for those controls to match it.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Misc;
using MELDADEX.APP.Core;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using System.Security.Cryptography;

namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmPaymentProfile : frmBaseCard
    {
        /// <summary>
        /// Each branch maps generic profile properties onto one processor's controls. Any type
        /// without a branch gets only the processor combo and profile ID set.
        /// </summary>
        private void SetDetails(borPaymentProfile borPaymentProfile)
        {
            cmbProcessorType.Value = borPaymentProfile.ProcessorType;
            txtEFTProfile.Text = borPaymentProfile.ProfileID;
            // A profile with no matching processor value falls back to the first list item, so the
            // casts below always have a value to compare.
            if (cmbProcessorType.Value == null)
                cmbProcessorType.SelectedIndex = 0;
            if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Vantiv)
            {
                // For Vantiv, DestinationZipCode holds the host port and GlobalAPISerialNo holds
                // the token host address.
                txtMerchantIDVantiv.Text = borPaymentProfile.MerchantID;
                txtHostAddressVantiv.Text = borPaymentProfile.ServerAddress;
                txtHostPortVantiv.Text = borPaymentProfile.DestinationZipCode;
                txtTokenHostAddressVantiv.Text = borPaymentProfile.GlobalAPISerialNo;
                // The device is chosen by matching APISerialNo against the items' data values, not
                // their display text.
                ValueListItem selectedItem = cmbDeviceVantiv.Items.ValueList.FindByDataValue(borPaymentProfile.APISerialNo);
                cmbDeviceVantiv.SelectedItem = selectedItem;
                txtDeviceCOMPortVantiv.Text = Convert.ToString(borPaymentProfile.ServerPortNo);
                cmbTransactionModeVantiv.Value = borPaymentProfile.TransactionMode;
                chkUseNetePayVantiv.Checked = borPaymentProfile.EMV;
                // PostURL comes from the _borPaymentProfile field, not the argument, even though
                // the rest of this branch uses the argument.
                txtGiftHostAddressVantiv.Text = _borPaymentProfile.PostURL;
            }
            else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Heartland)
            {
                // Heartland keeps its device IP in ServerAddress. Convert.ToString turns a null
                // into an empty string instead of throwing.
                txtDeviceIPHeartland.Text = Convert.ToString(borPaymentProfile.ServerAddress);
                txtSeverPortHearland.Text = Convert.ToString(borPaymentProfile.ServerPortNo);
            }
            else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Cayan)
            {
                // For Cayan, GlobalMerchantID is the merchant ID, GlobalAPISerialNo the site ID
                // and APISerialNo the merchant key.
                txtMerchantIDCayan.Text = borPaymentProfile.GlobalMerchantID;
                txtDeviceIPCayan.Text = borPaymentProfile.ServerAddress;
                txtMerchantSiteIDCayan.Text = borPaymentProfile.GlobalAPISerialNo;
                txtServerPortCayan.Text = Convert.ToString(borPaymentProfile.ServerPortNo);
                txtMerchantKeyCayan.Text = borPaymentProfile.APISerialNo;
                cmbProtocolCayan.Value = borPaymentProfile.Protocol;
                chkLineDisplayCayan.Checked = borPaymentProfile.LineDisplayEnable;
            }
            else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Optomany)
            {
                // For Optomany, MerchantID holds the department ID and ServerAddress the login ID.
                txtDepartmentIDOptomany.Text = borPaymentProfile.MerchantID;
                txtLoginIDOptomany.Text = borPaymentProfile.ServerAddress;
                // Only the password passes through Cryptographer.Decrypt in this branch; the other
                // fields are shown exactly as stored.
                txtPasswordOptomany.Text = Cryptographer.Decrypt(borPaymentProfile.GlobalMerchantID);
                // The currency is applied only when its upper-cased text names a CurrencyCode
                // member. The check is by member name, so a code like "usd" passes if USD is a
                // member, while the combo still receives the original casing. CurrencyCode must be
                // non-null here because ToUpper is called on it.
                if (Enum.IsDefined(typeof(CurrencyCode), Convert.ToString(borPaymentProfile.CurrencyCode.ToUpper())))
                    cmbCurrencyCodeOptomany.Value = Convert.ToString(borPaymentProfile.CurrencyCode);
                // The pay limit is stored in DestinationZipCode, possibly with mask underscores.
                // For example, "250___" becomes "250", which converts to 250. Text that is still
                // non-numeric after stripping makes Convert.ToDecimal throw.
                if (!string.IsNullOrEmpty(borPaymentProfile.DestinationZipCode))
                    txtPaylimitOptomany.Value = Convert.ToDecimal(borPaymentProfile.DestinationZipCode.Replace("_",""));
            }
            else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Banctek)
            {
                txtMerchantIDBanctec.Text = borPaymentProfile.MerchantID;
                txtDeviceCOMPortBanctek.Text = Convert.ToString(borPaymentProfile.ServerPortNo);
                // The Banctek device and EMV secure device are both selected by data value: the
                // device by APISerialNo, the secure device by GlobalMerchantID.
                ValueListItem SelectedItem = cmbDeviceBanctek.Items.ValueList.FindByDataValue(borPaymentProfile.APISerialNo);
                cmbDeviceBanctek.SelectedItem = SelectedItem;
                txtDeviceIPBanctek.Text = borPaymentProfile.ServerAddress;
                chkUseNetePayBanctek.Checked = borPaymentProfile.EMV;
                ValueListItem SelectedItem1 = cmbEMVSecureDeviceIDBanctek.Items.ValueList.FindByDataValue(borPaymentProfile.GlobalMerchantID);
                cmbEMVSecureDeviceIDBanctek.SelectedItem = SelectedItem1;
            }
            else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.TranServices)
            {
                txtDeviceCOMPortTransactionServices.Text = Convert.ToString(borPaymentProfile.ServerPortNo);
            }
            else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.SmartMerchants)
            {
                // For SmartMerchants, the login ID comes from ServerAddress and the password from
                // GlobalMerchantID.
                txtLoginIDPayGuardian.Text = "User Name:";
                txtLoginIDPayGuardian.Text = borPaymentProfile.ServerAddress;
                txtPasswordPayGuardian.Text = borPaymentProfile.GlobalMerchantID;
                txtHostAddressPayGuardian.Text = _borPaymentProfile.PostURL;
            }
            else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.VeriFone)
            {
                // From here on, most branches read the _borPaymentProfile field. VeriFone decrypts
                // both the user ID and the password before showing them.
                txtServerAddressVarifone.Text = _borPaymentProfile.ServerAddress; ;
                txtServerPortVarifone.Text = Convert.ToString(_borPaymentProfile.ServerPortNo);
                txtUserIDVarifone.Text = Cryptographer.Decrypt(_borPaymentProfile.UserID);
                txtPasswordVarifone.Text = Cryptographer.Decrypt(_borPaymentProfile.Password);
            }
            else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Shift4)
            {
                txtMerchantIDShift4.Text = _borPaymentProfile.MerchantID;
                txtServerAddressShift4.Text = _borPaymentProfile.ServerAddress;
                txtServerPortNumberShift4.Text = Convert.ToString(_borPaymentProfile.ServerPortNo);
                // For Shift4, the EMV flag drives the access-token checkbox. GlobalToken is
                // numeric: only the value 1 checks the global-token box, and any other value
                // leaves it unchecked.
                chkShiftAccessTokenShift4.Checked = _borPaymentProfile.EMV == true ? true : false;
                txtAPISerialNumberShift4.Text = _borPaymentProfile.APISerialNo;
                txtAPISerialPasswordShift4.Text = _borPaymentProfile.APISerialPwd;
                txtGlobalMerchantIDShift4.Text = _borPaymentProfile.GlobalMerchantID;
                txtGlobalAPISerialNumberShift4.Text = _borPaymentProfile.GlobalAPISerialNo;
                txtGlobalAPISerialPasswordShift4.Text = _borPaymentProfile.GlobalAPISerialPwd;
                chkGlobalTokenShift4.Checked = _borPaymentProfile.GlobalToken == 1 ? true : false;
                txtAutTokenShift4.Text = _borPaymentProfile.AuthToken;
                txtDestinationZipCodeShift4.Text = _borPaymentProfile.DestinationZipCode;

                // This call runs only after every Shift4 control has been filled, so it acts on
                // the values just loaded.
                this.SetShift4_AccessTokenChanges();
            }
            else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Sterling)
            {
                txtHostAdd_Sterling.Text = _borPaymentProfile.ServerAddress;
                txtHostPort_Sterling.Text = Convert.ToString(_borPaymentProfile.ServerPortNo);
            }
            else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Tdms)
            {
                // For TDMS, MerchantID holds the TMS server IP and APISerialNo the device terminal
                // ID.
                txtHostIP_TDMS.Text = _borPaymentProfile.ServerAddress;
                txtTMSServerPort_TDMS.Text = _borPaymentProfile.ServerPortNo.ToString();
                txtTMSServerIP_TDMS.Text = _borPaymentProfile.MerchantID;
                // Boolean profile flags are turned into 1/0 combo values: EMV for day close,
                // LineDisplayEnable for the receipt option, and IsAccessToken for the download
                // type. GlobalToken is passed to the clear-memory combo unchanged.
                cmbDayClose_TDMS.Value = _borPaymentProfile.EMV ? 1 : 0;
                txtDeviceTerminalID_TDMS.Text = _borPaymentProfile.APISerialNo;
                txtTerminalUser_TDMS.Text = _borPaymentProfile.UserID;
                txtTerminalPwd_TDMS.Text = _borPaymentProfile.Password;
                cmbClearMemory_TDMS.Value = _borPaymentProfile.GlobalToken;
                cmbReceiptOpt_TDMS.Value = _borPaymentProfile.LineDisplayEnable ? 1 : 0;
                cmbDownloadType_TDMS.Value = _borPaymentProfile.IsAccessToken ? 1 : 0;
            }
            else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.SoundPayment)
            {
                // For Sound Payment, MerchantID holds the post ID and GlobalAPISerialNo the serial
                // number. The token comes from AccessToken, a property no other branch reads.
                txtUserName.Text = _borPaymentProfile.UserID;
                txtPassword.Text = _borPaymentProfile.Password;
                txtPostId.Text = _borPaymentProfile.MerchantID;
                txtSerialNumber.Text = _borPaymentProfile.GlobalAPISerialNo;
                txtToken_SoundPayment.Text = _borPaymentProfile.AccessToken;
                cmbTransactMode_SP.Value = _borPaymentProfile.TransactionMode;
            }
            else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Adyen)
            {
                // For Adyen, GlobalMerchantID is the merchant ID and ServerAddress the host IP.
                txtUserID_Adyen.Text = _borPaymentProfile.UserID;
                txtPassword_Adyen.Text = _borPaymentProfile.Password;
                txtMerchantID_Adyen.Text = _borPaymentProfile.GlobalMerchantID;
                txtHostIP_Adyen.Text = _borPaymentProfile.ServerAddress;
            }
            else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Elavon)
            {
                // For Elavon, APISerialNo holds the PIN, GlobalAPISerialNo the vendor ID and EMV
                // the Ethernet flag. The environment combo reads TransactionMode from the
                // argument.
                txtUser_Elavon.Text = _borPaymentProfile.UserID;
                txtPIN_Elavon.Text = _borPaymentProfile.APISerialNo;
                txtMerchant_Elavon.Text = _borPaymentProfile.MerchantID;
                txtHostAddress_Elavon.Text = _borPaymentProfile.ServerAddress;
                txtHostPort_Elavon.Text = Convert.ToString(_borPaymentProfile.ServerPortNo);
                txtVendorID_Elavon.Text = _borPaymentProfile.GlobalAPISerialNo;
                ChkEthernet_Elavon.Checked = _borPaymentProfile.EMV;
                cmbEnvironment.Value = borPaymentProfile.TransactionMode;
                // The host address can be edited only for an Ethernet connection. Otherwise it is
                // disabled and the label reports USB.
                if (ChkEthernet_Elavon.Checked)
                    txtHostAddress_Elavon.Enabled = true;
                else
                {
                    txtHostAddress_Elavon.Enabled = false;
                    lblElavonUSB.Text = "USB Enabled";
                }
            }
            else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.CardConnect)
            {
                // For CardConnect, PostURL is the API base URL, AuthToken the auth key,
                // ServerAddress the Bolt URL and APISerialNo the HSN.
                txtMerchantID_CardConnect.Text = _borPaymentProfile.MerchantID;
                txtUserName_CardConnect.Text = _borPaymentProfile.UserID;
                txtPassword_CardConnect.Text = _borPaymentProfile.Password;
                txtAPIBaseURL_CardConnect.Text = _borPaymentProfile.PostURL;
                txtAuthKey_CardConnect.Text = _borPaymentProfile.AuthToken;
                txtBoltURL_CardConnect.Text = _borPaymentProfile.ServerAddress;
                txtHSN_CardConnect.Text = _borPaymentProfile.APISerialNo;
                chkLinedispCardCont.Checked = _borPaymentProfile.LineDisplayEnable;
            }
            else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.AssemblyPayments)
            {
                // The AssemblyPayments branch fills only the network address and port.
                txtServerAddress_Network.Text = _borPaymentProfile.ServerAddress;
                txtServerPort_Network.Text = Convert.ToString(_borPaymentProfile.ServerPortNo);
            }
            else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Mexico)
            {
                // For Mexico, PostURL is the transaction URL and ServerAddress the public-key URL.
                txtUserName_Mexico.Text = _borPaymentProfile.UserID;
                txtPassword_Mexico.Text = _borPaymentProfile.Password;
                txtPOSTransURL_Mexico.Text = _borPaymentProfile.PostURL;
                txtPublicKeyURL_Mexico.Text = _borPaymentProfile.ServerAddress;
            }
            else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.WorldPayUK)
            {
                // WorldPay UK needs only the terminal IP and port.
                txtIP_WPUK.Text = _borPaymentProfile.ServerAddress;
                txtPort_WPUK.Text = Convert.ToString(_borPaymentProfile.ServerPortNo);
            }
            
            else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.SmartPayCA)
            {
                // SmartPayCA takes its address and port from the field, but its line-display flag
                // from the argument.
                txtServerIP_SmartPayCA.Text = _borPaymentProfile.ServerAddress;
                txtServerPort_SmartPayCA.Text =Convert.ToString(_borPaymentProfile.ServerPortNo);
                chkLineDispSmartPayCA.Checked = borPaymentProfile.LineDisplayEnable;
            }
            else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.PaymentLogistics)
            {
                // Payment Logistics reads its port from the argument and its other values from the
                // field.
                txtServerAdd_PAYLOG.Text = _borPaymentProfile.ServerAddress;
                txtServerPort_PAYLOG.Text = borPaymentProfile.ServerPortNo.ToString();
                txtUserID_PAYLOG.Text = _borPaymentProfile.UserID;
                txtPwd_PAYLOG.Text = _borPaymentProfile.Password;
            }
        }
    }
}

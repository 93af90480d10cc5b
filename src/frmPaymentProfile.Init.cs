/*
 * Prepares a payment-profile card form. It clears the input fields of the selected EFT processor,
 * sets label captions from resources, adjusts the toolbar, loads or starts a record through BO,
 * and passes that record to SetDetails. InitRecord drives the load: it chooses InitRec or Load
 * from the action and ID, and outside Add it calls Get_Device_Values. After base.InitRecord it
 * calls InitRecordControl. InitRecordControl takes BO.current into the shared _borPaymentProfile
 * field and, for Add, blanks identifying fields when the record still has an ID.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.BO;
using MELDADEX.APP.Common;
using MELDADEX.APP.DB;
using MELDADEX.APP.Resources;
using MELDADEX.EFT;
using MELDADEX.RMS.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.RMSPOP.Forms
{
	public partial class frmPaymentProfile : frmBaseCard
	{
		#region "Get value for Device and Label"

		/// <summary>
		/// Clears only the controls of the processor currently chosen in cmbProcessorType; other
		/// processors' fields keep their values. Each branch unboxes cmbProcessorType.Value to
		/// EftProcessorType, so a null Value fails the cast before any branch runs.
		/// </summary>
		public void Get_Device_Values()
		{
			// The profile text is cleared for every processor type, including types that match no
			// branch below.
			txtEFTProfile.Text = string.Empty;

			if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Banctek)
			{
				// Clearing before adding keeps repeated calls from stacking duplicate device
				// entries; Banctek ends up offering only the VX805.
				cmbDeviceBanctek.Items.Clear();
				this.cmbDeviceBanctek.Items.Add(EFTDevice.VX805, AppResource.LBL_VX805);

				txtMerchantIDBanctec.Text = string.Empty;
				txtDeviceCOMPortBanctek.Text = string.Empty;
				txtDeviceIPBanctek.Text = string.Empty;
				chkUseNetePayBanctek.Checked = false;
			}
			else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Vantiv)
			{
				// Cleared for the same reason; Vantiv offers two devices, VX805 and ISC250, in
				// that order.
				cmbDeviceVantiv.Items.Clear();
				this.cmbDeviceVantiv.Items.Add(EFTDevice.VX805, AppResource.LBL_VX805);
				this.cmbDeviceVantiv.Items.Add(EFTDevice.ISC250, AppResource.LBL_ISC250);
			}
			else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.VeriFone)
			{
				txtServerAddressVarifone.Text = string.Empty;
				txtServerPortVarifone.Text = string.Empty;
				txtUserIDVarifone.Text = string.Empty;
				txtPasswordVarifone.Text = string.Empty;
			}
			else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Shift4)
			{
				txtMerchantIDShift4.Text = string.Empty;
				txtServerAddressShift4.Text = string.Empty;
				txtServerPortNumberShift4.Text = string.Empty;
				chkShiftAccessTokenShift4.Checked = false;
				txtAPISerialNumberShift4.Text = string.Empty;
				txtAPISerialPasswordShift4.Text = string.Empty;
				txtGlobalMerchantIDShift4.Text = string.Empty;
				txtGlobalAPISerialNumberShift4.Text = string.Empty;
				txtGlobalAPISerialPasswordShift4.Text = string.Empty;
				chkGlobalTokenShift4.Checked = false;
				txtAutTokenShift4.Text = string.Empty;
				txtDestinationZipCodeShift4.Text = string.Empty;

				// Runs after chkShiftAccessTokenShift4 is unchecked, so whatever it derives from
				// the access-token state sees the cleared value.
				this.SetShift4_AccessTokenChanges();
			}
			else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Cayan)
			{
				txtMerchantIDCayan.Text = string.Empty;
				txtDeviceIPCayan.Text = string.Empty;
				txtMerchantSiteIDCayan.Text = string.Empty;
				txtServerPortCayan.Text = string.Empty;
				txtMerchantKeyCayan.Text = string.Empty;
				cmbProtocolCayan.Text = string.Empty;
				chkLineDisplayCayan.Checked = false;
			}
			else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Heartland)
			{
				txtDeviceIPHeartland.Text = string.Empty;
				txtSeverPortHearland.Text = string.Empty;
			}
			else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Optomany)
			{
				txtDepartmentIDOptomany.Text = string.Empty;
				txtPasswordOptomany.Text = string.Empty;
				txtLoginIDOptomany.Text = string.Empty;
				cmbCurrencyCodeOptomany.Text = string.Empty;
				// The pay limit is a numeric editor, so it is reset through Value to zero instead
				// of through Text.
				txtPaylimitOptomany.Value = decimal.Zero;
			}
			else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.TranServices)
			{
				txtDeviceCOMPortTransactionServices.Text = string.Empty;
			}
			else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.SmartMerchants)
			{
				txtLoginIDPayGuardian.Text = string.Empty;
				txtPasswordPayGuardian.Text = string.Empty;
				txtHostAddressPayGuardian.Text = string.Empty;
			}
			else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.SoundPayment)
			{
				txtUserName.Text = string.Empty;
				txtPassword.Text = string.Empty;
				txtPostId.Text = string.Empty;
				txtSerialNumber.Text = string.Empty;
				txtToken_SoundPayment.Text = string.Empty;
				// SelectedIndex -1 leaves the transaction-mode combo with no selected item.
				cmbTransactMode_SP.SelectedIndex = -1;
			}
			else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Sterling)
			{
				txtHostAdd_Sterling.Text = string.Empty;
				txtHostPort_Sterling.Text = string.Empty;
			}
			else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.CardConnect)
			{
				txtMerchantID_CardConnect.Text = string.Empty;
				txtUserName_CardConnect.Text = string.Empty;
				txtPassword_CardConnect.Text = string.Empty;
				txtAPIBaseURL_CardConnect.Text = string.Empty;
				txtAuthKey_CardConnect.Text = string.Empty;

				txtBoltURL_CardConnect.Text = string.Empty;
				txtHSN_CardConnect.Text = string.Empty;
			}
			else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Mexico)
			{
				txtUserName_Mexico.Text = string.Empty;
				txtPassword_Mexico.Text = string.Empty;
				txtPOSTransURL_Mexico.Text = string.Empty;
				txtPublicKeyURL_Mexico.Text = string.Empty;
			}
			else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Elavon)
			{
				txtHostAddress_Elavon.Text = string.Empty;
				txtHostPort_Elavon.Text = string.Empty;
				txtMerchant_Elavon.Text = string.Empty;
				txtPIN_Elavon.Text = string.Empty;
				txtUser_Elavon.Text = string.Empty;
				ChkEthernet_Elavon.Checked = false;
				// Unlike the other captions here, this one is reset to fixed text and not to a
				// resource string.
				lblElavonUSB.Text = "USB Enabled";
			}
			else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.PaymentLogistics)
			{
				txtServerAdd_PAYLOG.Text = string.Empty;
				txtServerPort_PAYLOG.Text = string.Empty;
				txtUserID_PAYLOG.Text = string.Empty;
				txtPwd_PAYLOG.Text = string.Empty;
			}
		}

		#endregion "Get value for Device and Label"

		#region "Assign Label"

		/// <summary>
		/// Every caption is an AppResource string followed by ":", so the text depends on the
		/// current resource set. Some resources are shared across processors, such as
		/// LBL_SERVER_PORT for the Banctek, Heartland, TranServices and Vantiv port labels.
		/// </summary>
		private void AssignLabel()
		{
			lblEFTProfile.Text = AppResource.PAYMENTPROFILE1 + ":";
			lblProcessorType.Text = AppResource.LBL_PROCESSOR_TYPE + ":";
			lblMerchantIDBanctec.Text = AppResource.LBL_MERCHANT_ID + ":";
			lblDeviceIPBanctek.Text = AppResource.LBL_SERVER_ADDRESS_CAYAN + ":";
			lblDeviceBanctek.Text = AppResource.LBL_GLOBAL_MERCHANTID + ":";
			lblDeviceCOMPortBanctek.Text = AppResource.LBL_SERVER_PORT + ":";
			lblUseNetePayBanctek.Text = AppResource.LBL_USE_NET_EPAY + ":";
			lblEMVSecureDeviceIDBanctek.Text = AppResource.LBL_EMV_SECURE_DEVICE_ID + ":";

			lblMerchantIDCayan.Text = AppResource.LBL_MERCHANT_NAME + ":";
			lblDeviceIPCayan.Text = AppResource.LBL_SERVER_ADDRESS_CAYAN + ":";
			lblMerchantSiteIDCayan.Text = AppResource.LBL_GLOBALAPISERIAL_NUMBER_CAYAN + ":";
			lblServerPortCayan.Text = AppResource.LBL_SERVER_PORT_CAYAN + ":";
			lblMerchantKeyCayan.Text = AppResource.LBL_APISERIAL_NUMBER_CAYAN + ":";
			lblProtocolCayan.Text = AppResource.LBL_PROTOCOL + ":";
			lblLineDisplayCayan.Text = AppResource.LBL_LINE_DISPLAY + ":";

			lblDeviceIPHearland.Text = AppResource.LBL_SERVER_ADDRESS_CAYAN + ":";
			lblSeverPortHearland.Text = AppResource.LBL_SERVER_PORT + ":"; ;

			lblDepartmentIDOptomany.Text = AppResource.COL_CAP_DEPT_ID + ":";
			lblPasswordOptomany.Text = AppResource.COL_PASSWORD + ":";
			lblLoginIDOptomany.Text = AppResource.LBL_LOGINID + ":";
			lblCurrencyCodeOptomany.Text = AppResource.ITEMADDPRICE_LBL_CURRENCYCODE + ":";
			lblPayLimitOptomany.Text = AppResource.LBL_PAYMENT_LIMIT + ":";

			lblHostAddressPayGuardian.Text = AppResource.LBL_HOST_ADDRESS + ":";
			lblPasswordPayGuardian.Text = AppResource.COL_PASSWORD + ":";
			lblLoginIDPayGuardian.Text = AppResource.LBL_LOGINID + ":";

			lblMerchantIDShift4.Text = AppResource.LBL_MERCHANT_ID + ":";
			lblServerAddressShift4.Text = AppResource.LBL_SERVER_ADDRESS + ":";
			lblServerPortNumberShift4.Text = AppResource.LBL_SERVER_PORT_NUMBER + ":";
			lblShiftAccessTokenShift4.Text = AppResource.LBL_SHIFT_ACCESS_TOKEN + ":";
			lblAPISerialNumberShift4.Text = AppResource.LBL_API_SERIAL_NUMBER + ":";
			lblAPISerialPasswordShift4.Text = AppResource.LBL_API_SERIAL_PASSWORD + ":";
			lblGlobalMerchantIDShift4.Text = AppResource.LBL_GLOBAL_MERCHANT_ID + ":";
			lblGlobalAPISerialNumberShift4.Text = AppResource.LBL_GLOBAL_API_SERIAL_NUMBER + ":";
			lblGlobalAPISerialPasswordShift4.Text = AppResource.LBL_GLOBAL_API_SERIAL_PASSWORD + ":";
			lblGlobalTokenShift4.Text = AppResource.LBL_GLOBAL_TOKEN + ":";
			lblAutTokenShift4.Text = AppResource.LBL_AUTH_TOKEN + ":";
			lblDestinationZipCodeShift4.Text = AppResource.LBL_DESTINATION_ZIP_CODE + ":";

			lblDeviceCOMPortTransactionServices.Text = AppResource.LBL_SERVER_PORT + ":";

			lblMarchantIDVantiv.Text = AppResource.LBL_MERCHANT_ID + ":";
			lblHostAddressVantiv.Text = AppResource.LBL_HOST_ADDRESS + ":";
			lblHostPortVantiv.Text = AppResource.LBL_HOST_PORT + ":";
			lblTokenHostAddressVantiv.Text = AppResource.LBL_GLOBALAPISERIAL_NUMBER + ":";
			lblDeviceVantiv.Text = AppResource.LBL_GLOBAL_MERCHANTID + ":";
			lblDeviceCOMPortVantiv.Text = AppResource.LBL_SERVER_PORT + ":";
			lblTransactionModeVantiv.Text = AppResource.LBL_TRANS_MODE + ":";
			lblUseNetePayVantiv.Text = AppResource.LBL_USE_NET_EPAY + ":";
			lblGiftHostAddressVantiv.Text = AppResource.LBL_GIFT_HOST_ADDRESS + ":";

			lblVarifoneServerAddress.Text = AppResource.LBL_SERVER_ADDRESS + ":";
			lblServerPortVarifone.Text = AppResource.LBL_SERVER_PORT + ":";
			lblUserIDVarifone.Text = AppResource.LBL_USER_ID + ":";
			lblPasswordVarifoneNew.Text = AppResource.COL_PASSWORD + ":";
			lblLineDispCardConn.Text = AppResource.LBL_LINE_DISPLAY + ":";
		}

		#endregion "Assign Label"

		#region "Init form"

		/// <summary>
		/// Runs the base setup first. The form then shows in the taskbar only when it is editable,
		/// so readOnly true keeps it off the taskbar. The REFRESH tool is always hidden, and the
		/// method returns true whatever the base call returned.
		/// </summary>
		protected override bool InitForm(bool readOnly)
		{
			base.InitForm(readOnly);

			this.ShowInTaskbar = !readOnly;
			this._toolBar.Tools["REFRESH"].SharedProps.Visible = false;

			return true;
		}

		#endregion "Init form"

		#region "Init data"

		/// <summary>
		/// The action and ID choose how BO is filled. For example, Add with ID 0 calls InitRec. Add
		/// with ID 5 calls Load(5), and InitRecordControl later resets that record's ID to 0. Any
		/// other action calls Load(ID) and then Get_Device_Values. The caption is the same resource
		/// in every branch.
		/// </summary>
		protected override bool InitRecord(MELDADEX.RMSPOP.Forms.Base.CardFormAction action, int ID)
		{
			bool loaded;
			if (action == CardFormAction.Add)
			{
				if (ID == 0)
				{
					loaded = this.BO.InitRec();
					this.Text = AppResource.PAYMENTPROFILE1;
				}
				else
				{
					loaded = this.BO.Load(ID);
					this.Text = AppResource.PAYMENTPROFILE1;
				}
			}
			else
			{
				loaded = this.BO.Load(ID);
				this.Text = AppResource.PAYMENTPROFILE1;
				// Only non-Add actions clear processor fields here. It reads cmbProcessorType
				// before InitRecordControl passes the loaded record to SetDetails, so the type is
				// whatever the combo held at this moment.
				Get_Device_Values();
			}

			// A failed InitRec or Load returns false before base.InitRecord runs, so the base step
			// and the control setup are skipped.
			if (!loaded)
			{
				return false;
			}

			// The base result is not checked; once loading succeeds, the method always continues
			// and returns true.
			base.InitRecord(action, ID);

			// Focus goes to the profile field before the record is pushed into the controls.
			this.ActiveControl = this.txtEFTProfile;
			InitRecordControl();
			return true;
		}

		#endregion "Init data"

		#region "Override Navigate"

		/// <summary>
		/// Navigation is passed to Navigator together with this form.
		/// </summary>
		protected override void Navigate(int action)
		{
			Navigator.Navigate(action, this);
		}

		#endregion "Override Navigate"

		#region "Init control"

		protected override void InitRecordControl()
		{
			// Later code in this class works with _borPaymentProfile, so it is refreshed from
			// BO.current each time InitRecordControl runs.
			_borPaymentProfile = BO.current;
			if (Action == CardFormAction.Add)
			{
				// Only an Add whose record already has an ID is blanked. For an Add from ID 5, the
				// ID becomes 0 and ProfileID, ServerAddress, MerchantID, both API serial pairs and
				// DestinationZipCode become empty. Every other field keeps the loaded value.
				if (_borPaymentProfile.ID != 0)
				{
					_borPaymentProfile.ID = 0;
					_borPaymentProfile.ProfileID = "";
					_borPaymentProfile.ServerAddress = "";
					_borPaymentProfile.MerchantID = "";
					_borPaymentProfile.APISerialNo = "";
					_borPaymentProfile.APISerialPwd = "";
					_borPaymentProfile.GlobalAPISerialNo = "";
					_borPaymentProfile.GlobalAPISerialPwd = "";
					_borPaymentProfile.DestinationZipCode = "";
				}
			}

			// The record is passed to SetDetails after any blanking, so in that Add case the
			// controls receive the emptied values and not the stored ones.
			SetDetails(_borPaymentProfile);
		}

		#endregion "Init control"
	}
}

/*
 * Validates and saves the payment-processor profile edited on this card form. SaveRecord looks at
 * the processor type chosen in cmbProcessorType and checks only the fields that belong to that
 * processor. For some devices it also writes a password and a global merchant ID onto the shared
 * _borPaymentProfile object. If a check fails, it shows a message, moves focus to the field at
 * fault and returns false. Once all checks pass, GetDetails refreshes that same object through
 * ReadProperties, the record's own Validate runs with its results sent to
 * borPaymentProfile_ValidationResult, and BO.Save stores the record.
 */
using System;

using System.Linq;
using System.Windows.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms.Base;

using MELDADEX.RMSPOP.Common;

using Infragistics.Win.UltraWinEditors;
using System.Net.NetworkInformation;
using Microsoft.PointOfService;
using System.Printing;
using System.Windows.Controls;
using Microsoft.Win32;

namespace MELDADEX.RMSPOP.Forms
{
	public partial class frmPaymentProfile : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
	{
		/// <summary>
		/// Returns true only when the record passes both the per-processor checks here and its own
		/// Validate, and BO.Save then finishes without throwing. It stops at the first failing
		/// field, so the user sees one message at a time.
		/// </summary>
		protected override bool SaveRecord(int action)
		{
			// Stays false on every early return and on both caught exception paths; it becomes
			// true only after BO.Save.
			bool success = false;
			// Only CancellException and ValidationException are caught below; any other exception
			// leaves this method and goes to the caller.
			try
            {
                // Shared by every processor block as the out target of int.TryParse; the
                // positive-value checks read it straight after their own parse.
                int port;
                // The combo value is cast to EftProcessorType in every block. Because the value is
                // one processor, at most one processor's rules apply, although the same block can
                // appear more than once.
                if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Heartland)
                {
                    // int.TryParse accepts surrounding whitespace and a sign, so " 8080 " and "-1"
                    // both pass. This processor has no positive-value check after the parse.
                    if (!int.TryParse(txtSeverPortHearland.Text, out port))
                    {
                        MessageBox.Show(
                            AppResource.VAL_PORT_MUSTBE_NUMBER,
                            AppResource.STORE_OP_MANAGER,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Stop,
                            MessageBoxDefaultButton.Button1);

                        // Focus goes to the rejected field so the user can correct it at once;
                        // returning false tells the caller that nothing was saved.
                        txtSeverPortHearland.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(txtSeverPortHearland.Text.Trim()))
                    {
                        GlobalRMS.HandleValidation(AppResource.LBL_HOST_PORT + " " + AppResource.VAL_CANNOT_BLANCK_OR_SPACES);
                        txtSeverPortHearland.Focus();
                        return false;
                    }

                    // Trim makes an address made only of spaces count as blank.
                    if (string.IsNullOrEmpty(txtDeviceIPHeartland.Text.Trim()))
                    {
                        GlobalRMS.HandleValidation(AppResource.LBL_HOST_ADDRESS + " " + AppResource.VAL_CANNOT_BLANCK_OR_SPACES);
                        txtDeviceIPHeartland.Focus();
                        return false;
                    }
                }
				
				if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.VeriFone)
                {
                    // The VeriFone port only has to parse as an integer; no other VeriFone field
                    // is checked here.
                    if (!int.TryParse(txtServerPortVarifone.Text, out port))
                    {
                        MessageBox.Show(
                            AppResource.VAL_PORT_MUSTBE_NUMBER,
                            AppResource.STORE_OP_MANAGER,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Stop,
                            MessageBoxDefaultButton.Button1);

                        txtServerPortVarifone.Focus();
                        return false;
                    }
                }
				if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Vantiv)
                {
                    // The parse stores its result in port, which the range check below relies on.
                    if (!int.TryParse(txtHostPortVantiv.Text, out port))
                    {
                        MessageBox.Show(
                            AppResource.VAL_PORT_MUSTBE_NUMBER,
                            AppResource.STORE_OP_MANAGER,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Stop,
                            MessageBoxDefaultButton.Button1);

                        txtHostPortVantiv.Focus();
                        return false;
                    }

                    // Rejects zero and negatives, for example 0 or -5; 1 and above pass. The
                    // message names the field "COM Port".
                    if (port <= 0)
                    {
                        MessageBox.Show(
                            string.Format(AppResource.VAL_MUST_POSITIVE, "COM Port"),
                            AppResource.STORE_OP_MANAGER,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Stop,
                            MessageBoxDefaultButton.Button1);

                        txtHostPortVantiv.Focus();
                        return false;
                    }

                    // SelectedIndex is -1 when no device is selected in the combo, so any index of
                    // 0 or more counts as a choice.
                    if (!(cmbDeviceVantiv.SelectedIndex > -1))
                    {
                        MessageBox.Show(
                            AppResource.MSG_SELECT_DEVICE,
                            AppResource.STORE_OPR_MANAGER,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk,
                            MessageBoxDefaultButton.Button1);
                        cmbDeviceVantiv.Focus();
                        return false;
                    }

                    // The chosen device decides which fixed password and EftGlobalMerchantID value
                    // are written. ISC250 gets its own pair, and every other device gets the VX805
                    // pair.
                    if ((EFTDevice)cmbDeviceVantiv.Value == EFTDevice.ISC250)
                    {
                        _borPaymentProfile.Password = "INGENICOISC250_MERCURY_E2E";
                        // The enum member is stored as text, through Convert.ToString, because
                        // GlobalMerchantID takes a string.
                        _borPaymentProfile.GlobalMerchantID = Convert.ToString(EftGlobalMerchantID.EMV_ISC250_MERCURY);
                    }
                    else
                    {
                        _borPaymentProfile.Password = "VX805XPI_MERCURY_E2E";
                        _borPaymentProfile.GlobalMerchantID = Convert.ToString(EftGlobalMerchantID.EMV_VX805_MERCURY);
                    }

                    // The password and merchant ID above are written to _borPaymentProfile before
                    // this check. They stay on the object even when this check fails and the
                    // method returns false.
                    if (!chkUseNetePayVantiv.Checked)
                    {
                        GlobalRMS.HandleValidation("Please select NETepay");
                        chkUseNetePayVantiv.Focus();
                        return false;
                    }
                }
				
				if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Shift4)
                {
                    // Shift4 checks only that the server port parses as an integer.
                    if (!int.TryParse(txtServerPortNumberShift4.Text, out port))
                    {
                        MessageBox.Show(
                            AppResource.VAL_PORT_MUSTBE_NUMBER,
                            AppResource.STORE_OP_MANAGER,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Stop,
                            MessageBoxDefaultButton.Button1);

                        txtServerPortNumberShift4.Focus();
                        return false;
                    }
                }
				
				if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Banctek)
                {
                    // Banctek follows the same sequence as Vantiv: parse the COM port, require it
                    // to be positive, require a device, set the device password and merchant ID,
                    // then require NETepay.
                    if (!int.TryParse(txtDeviceCOMPortBanctek.Text, out port))
                    {
                        MessageBox.Show(
                            AppResource.VAL_PORT_MUSTBE_NUMBER,
                            AppResource.STORE_OP_MANAGER,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Stop,
                            MessageBoxDefaultButton.Button1);

                        txtDeviceCOMPortBanctek.Focus();
                        return false;
                    }

                    if (port <= 0)
                    {
                        MessageBox.Show(
                            string.Format(AppResource.VAL_MUST_POSITIVE, "COM Port"),
                            AppResource.STORE_OP_MANAGER,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Stop,
                            MessageBoxDefaultButton.Button1);

                        txtDeviceCOMPortBanctek.Focus();
                        return false;
                    }

                    // As with Vantiv, -1 means no Banctek device is selected.
                    if (!(cmbDeviceBanctek.SelectedIndex > -1))
                    {
                        MessageBox.Show(
                            AppResource.MSG_SELECT_DEVICE,
                            AppResource.STORE_OPR_MANAGER,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk,
                            MessageBoxDefaultButton.Button1);
                        cmbDeviceBanctek.Focus();
                        return false;
                    }

                    // ISC250 maps to the ISC250 password and merchant ID, and any other selected
                    // device maps to the VX805 pair.
                    if ((EFTDevice)cmbDeviceBanctek.Value == EFTDevice.ISC250)
                    {
                        _borPaymentProfile.Password = "INGENICOISC250_MERCURY_E2E";
                        _borPaymentProfile.GlobalMerchantID = Convert.ToString(EftGlobalMerchantID.EMV_ISC250_MERCURY);
                    }
                    else
                    {
                        _borPaymentProfile.Password = "VX805XPI_MERCURY_E2E";
                        _borPaymentProfile.GlobalMerchantID = Convert.ToString(EftGlobalMerchantID.EMV_VX805_MERCURY);
                    }

                    // The Banctek NETepay box must be ticked. The device values above are already
                    // written by the time this is checked.
                    if (!chkUseNetePayBanctek.Checked)
                    {
                        GlobalRMS.HandleValidation("Please select NETepay");
                        chkUseNetePayBanctek.Focus();
                        return false;
                    }
                }

                if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.TranServices)
                {
                    // Transaction Services must have a COM port that parses as an integer.
                    if (!int.TryParse(txtDeviceCOMPortTransactionServices.Text, out port))
                    {
                        MessageBox.Show(
                            AppResource.VAL_PORT_MUSTBE_NUMBER,
                            AppResource.STORE_OP_MANAGER,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Stop,
                            MessageBoxDefaultButton.Button1);

                        txtDeviceCOMPortTransactionServices.Focus();
                        return false;
                    }

                    // The COM port must be 1 or more; "0" parses but is rejected here.
                    if (port <= 0)
                    {
                        MessageBox.Show(
                            string.Format(AppResource.VAL_MUST_POSITIVE, "COM Port"),
                            AppResource.STORE_OP_MANAGER,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Stop,
                            MessageBoxDefaultButton.Button1);

                        txtDeviceCOMPortTransactionServices.Focus();
                        return false;
                    }
                }
				
                if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.TranServices)
                {
                    if (!int.TryParse(txtDeviceCOMPortTransactionServices.Text, out port))
                    {
                        MessageBox.Show(
                            AppResource.VAL_PORT_MUSTBE_NUMBER,
                            AppResource.STORE_OP_MANAGER,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Stop,
                            MessageBoxDefaultButton.Button1);

                        txtDeviceCOMPortTransactionServices.Focus();
                        return false;
                    }

                    if (port <= 0)
                    {
                        MessageBox.Show(
                            string.Format(AppResource.VAL_MUST_POSITIVE, "COM Port"),
                            AppResource.STORE_OP_MANAGER,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Stop,
                            MessageBoxDefaultButton.Button1);

                        txtDeviceCOMPortTransactionServices.Focus();
                        return false;
                    }
                }
				
                // For Sound Payment the fields are checked in this order: user name, password,
                // post ID, serial number and, last, token. The first blank one stops the save.
                if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.SoundPayment)
                {
                    if (string.IsNullOrEmpty(txtUserName.Text.Trim()))
                    {
                        GlobalRMS.HandleValidation(AppResource.LBL_SMTP_USERNAME + " " + AppResource.VAL_CANNOT_BLANCK_OR_SPACES);
                        txtUserName.Focus();
                        return false;
                    }

                    if (string.IsNullOrEmpty(txtPassword.Text.Trim()))
                    {
                        GlobalRMS.HandleValidation(AppResource.BTN_PASSWORD + " " + AppResource.VAL_CANNOT_BLANCK_OR_SPACES);
                        txtPassword.Focus();
                        return false;
                    }

                    if (string.IsNullOrEmpty(txtPostId.Text.Trim()))
                    {
                        GlobalRMS.HandleValidation(AppResource.LBL_POSTID + " " + AppResource.VAL_CANNOT_BLANCK_OR_SPACES);
                        txtPostId.Focus();
                        return false;
                    }

                    if (string.IsNullOrEmpty(txtSerialNumber.Text.Trim()))
                    {
                        GlobalRMS.HandleValidation(AppResource.LBL_SERIAL_NUMBER + " " + AppResource.VAL_CANNOT_BLANCK_OR_SPACES);
                        txtSerialNumber.Focus();
                        return false;
                    }

                    // The token is required only in Live mode. A blank token with any other
                    // transaction mode passes this check.
                    if (string.IsNullOrEmpty(txtToken_SoundPayment.Text.Trim()) && (EftTransactionMode)cmbTransactMode_SP.Value == EftTransactionMode.Live)
                    {
                        GlobalRMS.HandleValidation(AppResource.TOKEN_MANDATORY);
                        txtToken_SoundPayment.Focus();
                        return false;
                    }
                }
				
				// Index needs a host address, an auth ID and an API key; each is blank if it holds
				// only spaces.
				if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Index)
                {
                    if (string.IsNullOrEmpty(txtHostAddressIndex.Text.Trim()))
                    {
                        GlobalRMS.HandleValidation(AppResource.LBL_HOST_ADDRESS + " " + AppResource.VAL_CANNOT_BLANCK_OR_SPACES);
                        txtHostAddressIndex.Focus();
                        return false;
                    }

                    if (string.IsNullOrEmpty(txtAuthID_Index.Text.Trim()))
                    {
                        GlobalRMS.HandleValidation(AppResource.LBL_AUTH_ID + " " + AppResource.VAL_CANNOT_BLANCK_OR_SPACES);
                        txtAuthID_Index.Focus();
                        return false;
                    }

                    if (string.IsNullOrEmpty(txtAPIKey_Index.Text.Trim()))
                    {
                        GlobalRMS.HandleValidation(AppResource.LBL_API_KEY + " " + AppResource.VAL_CANNOT_BLANCK_OR_SPACES);
                        txtAPIKey_Index.Focus();
                        return false;
                    }
                }
				
                if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Sterling)
                {
                    if (string.IsNullOrEmpty(txtHostAdd_Sterling.Text.Trim()))
                    {
                        GlobalRMS.HandleValidation(AppResource.LBL_HOST_ADDRESS + " " + AppResource.VAL_CANNOT_BLANCK_OR_SPACES);
                        txtHostAdd_Sterling.Focus();
                        return false;
                    }

                    // The Sterling port is checked only for blank text here, so text that isn't a
                    // number still passes this step.
                    if (string.IsNullOrEmpty(txtHostPort_Sterling.Text.Trim()))
                    {
                        GlobalRMS.HandleValidation(AppResource.LBL_HOST_PORT + " " + AppResource.VAL_CANNOT_BLANCK_OR_SPACES);
                        txtHostPort_Sterling.Focus();
                        return false;
                    }
                }
				
                // The Payment Logistics messages use literal field names rather than AppResource
                // labels.
                if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.PaymentLogistics)
                {
                    if (string.IsNullOrEmpty(txtServerAdd_PAYLOG.Text.Trim()))
                    {
                        GlobalRMS.HandleValidation("Service IP address " + AppResource.VAL_CANNOT_BLANCK_OR_SPACES);
                        txtServerAdd_PAYLOG.Focus();
                        return false;
                    }

                    // The service port must not be blank; its text is not parsed as a number here.
                    if (string.IsNullOrEmpty(txtServerPort_PAYLOG.Text.Trim()))
                    {
                        GlobalRMS.HandleValidation("Service port " + AppResource.VAL_CANNOT_BLANCK_OR_SPACES);
                        txtServerPort_PAYLOG.Focus();
                        return false;
                    }

                    if (string.IsNullOrEmpty(txtUserID_PAYLOG.Text.Trim()))
                    {
                        GlobalRMS.HandleValidation("UserId " + AppResource.VAL_CANNOT_BLANCK_OR_SPACES);
                        txtUserID_PAYLOG.Focus();
                        return false;
                    }
                }
                // Record is the form's _borPaymentProfile object itself, so any password or
                // merchant ID set above is on the record that gets validated and saved, unless
                // ReadProperties overwrites them.
                borPaymentProfile Record = GetDetails();

				// The handler is attached before Validate is called, so the record's validation
				// results reach borPaymentProfile_ValidationResult and are shown to the user.
				Record.ValidationResult = new CommonEvents.ValidatonResultHandler(borPaymentProfile_ValidationResult);
				
				// When Validate returns false, nothing is saved and success stays false.
				if (Record.Validate())
				{
					BO.Save(Record);				
					// The form keeps the ID the record holds after BO.Save, so it keeps track of
					// which record was just saved.
					_RecordID = Record.ID;
					success  = true;
				}
			}
			catch(MELDADEX.RMSPOP.Common.CancellException)
			{
			}
			catch(MELDADEX.RMSPOP.Common.ValidationException ex)
			{
				// The exception message is shown through HandleError, and the method then returns
				// false.
				GlobalRMS.HandleError(ex.Message);
			}
			return success;
		}

		/// <summary>
		/// Shows the record's validation message. Custom status 0 also moves focus to the EFT
		/// profile name box; any other status only shows the message.
		/// </summary>
		private void borPaymentProfile_ValidationResult(RREventArgs e)
		{
			GlobalRMS.HandleValidation(e.CustomMessage);
			switch (e.CustomStatus)
			{
				case 0:
					txtEFTProfile.Focus();
					break;
			}
		}
		
		
		/// <summary>
		/// Calls ReadProperties, then returns the form's _borPaymentProfile field rather than a new
		/// instance. Repeated calls therefore hand back the same object.
		/// </summary>
		private borPaymentProfile GetDetails()
		{
			ReadProperties();
			return _borPaymentProfile;
		}

	}
}

/*
 * Handles keyboard navigation, Shift4 access-token requests and connection-option toggles for the
 * payment profile card. Pressing Enter in the processor combo moves focus to the EFT profile box.
 * Pressing Enter there jumps to the first settings field of the selected processor. The Shift4
 * token button sends the shared _borPaymentProfile to GetAccessToken and stores the returned token
 * back on that same object. Two checkboxes switch which Shift4 credential controls are enabled and
 * update the Elavon USB label.
 */
namespace MELDADEX.RMSPOP.Forms
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using MELDADEX.AdminConsole.Entities.Enumerations;
    using MELDADEX.APP.Common;
    using MELDADEX.APP.Forms.Base;
    using MELDADEX.APP.Forms.Utils.AppForms;
    using MELDADEX.APP.Resources;
    using MELDADEX.Eft.Contracts;
    using MELDADEX.RMS.BO;
    using MELDADEX.RMSPOP.Assemblers.SerivceClients.EFT;
    using MELDADEX.RMSPOP.BO;
    using MELDADEX.RMSPOP.Common;
    using MELDADEX.RMSPOP.Forms.Base;
    using MELDADEX.RMSPOP.Forms;

    public partial class frmPaymentProfile : frmBaseCard
    {
        #region EventHandlers

        private void txtEFTProfile_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Runs only when a processor is selected; with no selection, pressing Enter
                    // leaves focus where it is.
                    if (cmbProcessorType.SelectedIndex > -1)
                    {
                        // The combo's Value is cast to EftProcessorType; a processor type with no
                        // case here leaves focus unchanged.
                        switch ((EftProcessorType)cmbProcessorType.Value)
                        {
                            case EftProcessorType.Banctek:
                                txtMerchantIDBanctec.Focus();
                                break;
                            case EftProcessorType.Cayan:
                                txtMerchantIDCayan.Focus();
                                break;
                            case EftProcessorType.Heartland:
                                txtDeviceIPHeartland.Focus();
                                break;
                            case EftProcessorType.Optomany:
                                txtDepartmentIDOptomany.Focus();
                                break;
                            case EftProcessorType.SmartMerchants:
                                txtHostAddressPayGuardian.Focus();
                                break;
                            case EftProcessorType.Shift4:
                                txtMerchantIDShift4.Focus();
                                break;
                            case EftProcessorType.TranServices:
                                txtDeviceCOMPortTransactionServices.Focus();
                                break;
                            case EftProcessorType.Vantiv:
                                txtMerchantIDVantiv.Focus();
                                break;
                            case EftProcessorType.VeriFone:
                                txtServerAddressVarifone.Focus();
                                break;
                            case EftProcessorType.PceftPos:
                                // PceftPos and WorldPay have no settings field to focus, so the
                                // tab control holding the per-processor settings is hidden
                                // instead.
                                utcMain.Visible = false;
                                break;
                            case EftProcessorType.WorldPay:
                                utcMain.Visible = false;
                                break;
                            case EftProcessorType.SoundPayment:
                                txtUserName.Focus();
                                break;
                            case EftProcessorType.Sterling:
                                txtHostAdd_Sterling.Focus();
                                break;
                            case EftProcessorType.Elavon:
                                txtMerchant_Elavon.Focus();
                                break;
                            case EftProcessorType.AssemblyPayments:
                                txtHostAddress_AssemblyP.Focus();
                                break;
                            case EftProcessorType.CardConnect:
                                txtMerchantID_CardConnect.Focus();
                                break;

                            case EftProcessorType.PaymentLogistics:
                                txtServerPort_PAYLOG.Focus();
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This is the first step of the Enter chain: processor combo, then EFT profile box, then
        /// the processor-specific field chosen in txtEFTProfile_KeyDown.
        /// </summary>
        private void cmbProcessorType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtEFTProfile.Focus();
        }
        #endregion

        private void btnAccessTokenShift4_Click(object sender, EventArgs e)
        {
            // An empty auth-token box stops here with a validation message and no request. The
            // request itself receives the profile object, not the box's text.
            if (string.IsNullOrEmpty(txtAutTokenShift4.Text))
            {
                GlobalRMS.HandleValidation("Please enter auth token to create access token");
            }
            else
            {
                EftResponce eftResponce = null;
                eftResponce = this.GetAccessToken(this._borPaymentProfile);
                // A null response ends the click with no message.
                if (eftResponce != null)
                {
                    if (eftResponce.Status == EftOperationStatus.Success)
                    {
                        // The token is stored on the profile whenever the status is Success, even
                        // when it is empty. The confirmation message appears only for a non-empty
                        // token.
                        this._borPaymentProfile.AccessToken = eftResponce.AccessToken;
                        if (!string.IsNullOrEmpty(eftResponce.AccessToken))
                            GlobalRMS.Response("Access Token created successfully.");
                    }
                    else
                    {
                        if (eftResponce.Errors.Select() != null)
                        {
                            EftError[] er = eftResponce.Errors.Select();
                            if (er != null)
                            {
                                // Errors are shown only when at least one has Critical severity.
                                // In that case every error's message is joined with no separator,
                                // critical or not; errors "A" (Warning) and "B" (Critical) give
                                // "AB".
                                if (er.Count(x => x.Severity == EftErrorSeverity.Critical) > 0)
                                {
                                    string strErrMsg = string.Empty;
                                    foreach (var error in er)
                                        strErrMsg += error.ErrorMessage;

                                    GlobalRMS.HandleError(strErrMsg);
                                }
                            }

                        }
                    }
                }
            }

        }

        private void chkShiftAccessTokenShift4_CheckedChanged(object sender, EventArgs e)
        {
            SetShift4_AccessTokenChanges();
        }
        /// <summary>
        /// Any check state other than Checked, including Indeterminate, counts as not using an
        /// access token.
        /// </summary>
        private void SetShift4_AccessTokenChanges()
        {
            bool useAccessToken;
            if (this.chkShiftAccessTokenShift4.CheckState == CheckState.Checked)
                useAccessToken = true;
            else
                useAccessToken = false;

            // The two credential modes exclude each other. The merchant ID, API serial number and
            // password, and destination zip code boxes are enabled only without a token, and the
            // access-token group only with one.
            this.txtMerchantIDShift4.Enabled = !useAccessToken;
            this.txtAPISerialNumberShift4.Enabled = !useAccessToken;
            this.txtAPISerialPasswordShift4.Enabled = !useAccessToken;
            this.txtDestinationZipCodeShift4.Enabled = !useAccessToken;
            this.gbAccessTokenShift4.Enabled = useAccessToken;
        }

        #region Event Handlers

        private void utcMain_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {

        }
        private void ChkEthernet_Elavon_CheckStateChanged(object sender, EventArgs e)
        {
            // Checking the box enables the host address box and clears the label. Unchecking only
            // sets the label text and leaves the host address box's Enabled state as it was.
            if (ChkEthernet_Elavon.Checked)
            {
                txtHostAddress_Elavon.Enabled = true;
                this.lblElavonUSB.Text = "";
            }
            else
            {
                this.lblElavonUSB.Text = "USB Enabled";
            }
        }
        #endregion


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose; the base class is
            // disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

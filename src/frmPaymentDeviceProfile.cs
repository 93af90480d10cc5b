/*
 * Runs a card form for one payment device profile, with a profile ID, a processor type and a
 * device type whose options depend on the processor. The constructor fills the processor list,
 * defaults it to Vantiv and binds a first device type list. InitRecord loads or starts a record,
 * and InitRecordControl copies it into the controls. The Load handler then sets the record's
 * processor type, and cmbProcessorType_ValueChanged shows or hides the device mode group and
 * rebinds the device types. SaveRecord writes the controls back into that same record, validates
 * it and saves it through BO.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.RMS;
using MELDADEX.RMS.BO;
using MELDADEX.RMSPOP.Forms.Base.SR;
using MELDADEX.SR.Rules;

namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmPaymentDeviceProfile : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
    {
        #region Properties

        /// <summary>
        /// Owns the record being edited; it is created in the constructor and loaded or started in
        /// InitRecord.
        /// </summary>
        private PaymentDeviceProfile BO;

        /// <summary>
        /// Stays 0 until a save succeeds, when SaveRecord sets it to the saved record's ID.
        /// </summary>
        private int _RecordID;

        /// <summary>
        /// Returns the same value as RecordID; both come from _RecordID.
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
        /// Stays null until InitRecordControl runs. While it is null, BindDeviceType skips
        /// restoring a saved device type.
        /// </summary>
        private borPaymentDeviceProfile _borPaymentDeviceProfile = null;

        public PaymentDeviceProfile CBO
        {
            get { return this.BO; }
        }

        #endregion

        #region Components

        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtEFTProfile;
        private Infragistics.Win.Misc.UltraLabel lblProcessorType;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel lblEFTProfile;
        private UltraComboEditor cmbProcessorType;
        private UltraPanel GatewayPanel;
        private UltraGroupBox grpDeviceMode;
        private UltraComboEditor cmbGatewayControl;
        private UltraLabel lblGatewayControl;

        #endregion



        /// <summary>
        /// The processor list must be filled and given a value before BindDeviceType, because
        /// BindDeviceType casts cmbProcessorType.Value to pick its options.
        /// </summary>
        public frmPaymentDeviceProfile()
        {
            InitializeComponent();
            this.cmbProcessorType.Items.Clear();
            this.cmbProcessorType.ValueList = EftProcessorCommon.GetProcessorTypeValueList();
            cmbProcessorType.Value = EftProcessorType.Vantiv;
            this.BindDeviceType();
            BO = new PaymentDeviceProfile();
            // Builds the name from the assembly name and the form's Name, for example
            // "<assembly>.frmPaymentDeviceProfile".
            this.FormName = this.GetType().Assembly.GetName().Name + "." + this.Name;
            this.AssignLabel();
        }

        #region Methods

        /// <summary>
        /// Rebuilds the device type list for the selected processor and then reapplies the record's
        /// stored device type if there is one.
        /// </summary>
        private void BindDeviceType()
        {
            this.cmbGatewayControl.Items.Clear();

            // The negated chain means the processor is one of SmartMerchants, SoundPayment,
            // Sterling, Elavon, Adyen or AssemblyPayments; Mexico is also added. These processors
            // get only None and PhysicalDevice.
            if (!((EftProcessorType)cmbProcessorType.Value != EftProcessorType.SmartMerchants && (EftProcessorType)cmbProcessorType.Value != EftProcessorType.SoundPayment
                && (EftProcessorType)cmbProcessorType.Value != EftProcessorType.Sterling && (EftProcessorType)cmbProcessorType.Value != EftProcessorType.Elavon
                && (EftProcessorType)cmbProcessorType.Value != EftProcessorType.Adyen && (EftProcessorType)cmbProcessorType.Value != EftProcessorType.AssemblyPayments) || (EftProcessorType)cmbProcessorType.Value == EftProcessorType.Mexico)
            {
                this.cmbGatewayControl.Items.Add(new ValueListItem(enumGatewayControl.None, MELDADEX.APP.Resources.AppResource.LBL_NONE));
                this.cmbGatewayControl.Items.Add(new ValueListItem(enumGatewayControl.PhysicalDevice, MELDADEX.APP.Resources.AppResource.LBL_PHYSICAL_DEVICE));
                this.cmbGatewayControl.SelectedIndex = 0;
            }
            else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Shift4)
            {
                this.cmbGatewayControl.Items.Add(new ValueListItem(enumGatewayControl.None, MELDADEX.APP.Resources.AppResource.LBL_NON_UTG));
                this.cmbGatewayControl.Items.Add(new ValueListItem(enumGatewayControl.PhysicalDevice, MELDADEX.APP.Resources.AppResource.LBL_UTG));
                this.cmbGatewayControl.SelectedIndex = 0;
            }
            else if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.CardConnect)
            {
                this.cmbGatewayControl.Items.Add(new ValueListItem(enumGatewayControl.CardConnect, MELDADEX.APP.Resources.AppResource.LBL_CardConnect));
                this.cmbGatewayControl.Items.Add(new ValueListItem(enumGatewayControl.CardconnectClover,"CARD_CONNECT_CLOVER"));
                this.cmbGatewayControl.SelectedIndex = 0;
            }
            else
            {
                this.cmbGatewayControl.Items.Clear();
                this.cmbGatewayControl.Items.Add(new ValueListItem(enumGatewayControl.None, MELDADEX.APP.Resources.AppResource.LBL_NONE));
                this.cmbGatewayControl.Items.Add(new ValueListItem(enumGatewayControl.PhysicalDevice, MELDADEX.APP.Resources.AppResource.LBL_PHYSICAL_DEVICE));
                this.cmbGatewayControl.Items.Add(new ValueListItem(enumGatewayControl.SoftwareApplication, MELDADEX.APP.Resources.AppResource.LBL_SOFTWARE_APPLICATION));
                this.cmbGatewayControl.SelectedIndex = 0;
            }

            // A stored None falls back to the first item, because for CardConnect the list holds
            // no None entry.
            if (this._borPaymentDeviceProfile != null)
            {
                if (this._borPaymentDeviceProfile.GatewayControl != enumGatewayControl.None)
                    this.cmbGatewayControl.Value = this._borPaymentDeviceProfile.GatewayControl;
                else
                    this.cmbGatewayControl.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Replaces the designer's fixed captions with resource strings and adds a trailing colon
        /// to each.
        /// </summary>
        private void AssignLabel()
        {
            this.lblEFTProfile.Text = MELDADEX.APP.Resources.AppResource.PAYMENTDEVICE + ":";
            this.lblProcessorType.Text = MELDADEX.APP.Resources.AppResource.LBL_PROCESSOR_TYPE + ":";
            this.grpDeviceMode.Text = MELDADEX.APP.Resources.AppResource.GRP_DEVICE_MODE + ":";
            this.lblGatewayControl.Text = MELDADEX.APP.Resources.AppResource.LBL_DEVICE_TYPE + ":";
        }

        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);
            // A read-only card does not get its own taskbar button.
            this.ShowInTaskbar = (!readOnly);

            // Don't show Refresh button, because this will make the form lost changed data and switch to current record.
            this._toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            return true;
        }

        protected override bool InitRecord(MELDADEX.RMSPOP.Forms.Base.CardFormAction action, int ID)
        {
            this._toolBar.Ribbon.Tabs["HOME"].Groups["SAVE"].Visible = true;

            bool ok;

            // Add with a nonzero ID loads that record as a template; InitRecordControl then clears
            // its ID and ProfileID so that saving creates a new record.
            if (action == MELDADEX.RMSPOP.Forms.Base.CardFormAction.Add)
            {
                if (ID == 0)
                {
                    ok = BO.InitRec();
                    this.Text = MELDADEX.APP.Resources.AppResource.PAYMENTDEVICE;//Add Payment Device
                }
                else
                {
                    ok = BO.Load(ID);
                    this.Text = MELDADEX.APP.Resources.AppResource.PAYMENTDEVICE;
                }
            }
            else
            {
                ok = BO.Load(ID);
                this.Text = MELDADEX.APP.Resources.AppResource.PAYMENTDEVICE;
            }
            // On a failed load or init, the base record setup and the control fill are both
            // skipped.
            if (!ok) return false;
            base.InitRecord(action, ID);

            this.ActiveControl = this.txtEFTProfile;
            this.InitRecordControl();
            return true;
        }

        protected override void Navigate(int action)
        {
            Navigator.Navigate(action, this);
        }

        /// <summary>
        /// Must run before the form's Load event, because frmPaymentDeviceProfile_Load reads
        /// _borPaymentDeviceProfile.ProcessorType.
        /// </summary>
        protected override void InitRecordControl()
        {
            // From here on, the form edits BO.current in place; GetDetails returns this same
            // object.
            this._borPaymentDeviceProfile = this.BO.current;

            if (this.Action == MELDADEX.RMSPOP.Forms.Base.CardFormAction.Add)
            {
                if (this._borPaymentDeviceProfile.ID != 0)
                {
                    this._borPaymentDeviceProfile.ID = 0;
                    this._borPaymentDeviceProfile.ProfileID = "";
                }
            }

            this.SetDetails(this._borPaymentDeviceProfile);
        }

        /// <summary>
        /// Fills only the profile ID and device type; the processor type is set later, in the Load
        /// handler.
        /// </summary>
        private void SetDetails(borPaymentDeviceProfile borPaymentDeviceProfile)
        {
            this.txtEFTProfile.Text = borPaymentDeviceProfile.ProfileID;
            this.cmbGatewayControl.Value = borPaymentDeviceProfile.GatewayControl;
        }

        /// <summary>
        /// Returns true only when validation passes and BO.Save completes. A CancellException ends
        /// the save silently, a ValidationException is shown through GlobalRMS.HandleError, and any
        /// other exception goes up to the caller.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            bool ok = false;
            try
            {
                borPaymentDeviceProfile pc = this.GetDetails();
                // Attaches the handler before Validate runs, so that validation messages go to
                // borPaymentDeviceProfile_ValidationResult.
                pc.ValidationResult = new CommonEvents.ValidatonResultHandler(this.borPaymentDeviceProfile_ValidationResult);

                if (pc.Validate())
                {
                    BO.Save(pc);
                    this._RecordID = pc.ID;
                    ok = true;
                }
            }
            catch (MELDADEX.RMSPOP.Common.CancellException)
            {
            }
            catch (MELDADEX.RMSPOP.Common.ValidationException ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }

            return ok;
        }

        /// <summary>
        /// Shows the validation message first. A CustomStatus of 0 then moves focus to the profile
        /// ID box; other statuses only show the message.
        /// </summary>
        private void borPaymentDeviceProfile_ValidationResult(RREventArgs e)
        {
            GlobalRMS.HandleValidation(e.CustomMessage);

            switch (e.CustomStatus)
            {
                case 0:
                    this.txtEFTProfile.Focus();
                    break;
            }
        }

        private borPaymentDeviceProfile GetDetails()
        {
            this.ReadProperties();

            return this._borPaymentDeviceProfile;
        }

        /// <summary>
        /// Both combos must hold a value here, because each one is cast straight to its enum. The
        /// profile ID is trimmed, so an ID typed with spaces around it is saved without them.
        /// </summary>
        private void ReadProperties()
        {
            this._borPaymentDeviceProfile.ProfileID = this.txtEFTProfile.Text.Trim();
            this._borPaymentDeviceProfile.ProcessorType = (EftProcessorType)this.cmbProcessorType.Value;
            this._borPaymentDeviceProfile.GatewayControl = (enumGatewayControl)this.cmbGatewayControl.Value;
        }
        #endregion

        #region Events
        /// <summary>
        /// Setting the record's processor type here is what lets cmbProcessorType_ValueChanged
        /// match the device mode controls to the loaded record. If the value does not match a list
        /// item, the first processor is selected.
        /// </summary>
        private void frmPaymentDeviceProfile_Load(object sender, EventArgs e)
        {
            cmbProcessorType.Value = _borPaymentDeviceProfile.ProcessorType;

            if (this.cmbProcessorType.Value == null)
                cmbProcessorType.SelectedIndex = 0;
        }
        #endregion

        /// <summary>
        /// Runs only while an item is selected. Processors that are not listed in the switch leave
        /// the visibility and the device type list as they were.
        /// </summary>
        private void cmbProcessorType_ValueChanged(object sender, EventArgs e)
        {
            if (this.cmbProcessorType.SelectedIndex > -1)
            {
                switch ((EftProcessorType)this.cmbProcessorType.Value)
                {
                    case EftProcessorType.Vantiv:
                        this.grpDeviceMode.Visible = true;
                        this.GatewayPanel.Visible = true;
                        this.BindDeviceType();
                        break;
                    // Cayan and the other processors that hide both controls do not rebind, so the
                    // device type list keeps whatever the previous processor bound, and
                    // ReadProperties still saves its selection.
                    case EftProcessorType.Cayan:
                        this.grpDeviceMode.Visible = false;
                        this.GatewayPanel.Visible = false;
                        break;
                    case EftProcessorType.Heartland:
                        this.grpDeviceMode.Visible = false;
                        this.GatewayPanel.Visible = false;
                        break;
                    case EftProcessorType.Optomany:
                        this.grpDeviceMode.Visible = true;
                        this.GatewayPanel.Visible = true;
                        this.BindDeviceType();
                        break;
                    case EftProcessorType.WorldPay:
                        this.grpDeviceMode.Visible = false;
                        this.GatewayPanel.Visible = false;
                        break;
                    case EftProcessorType.PceftPos:
                        this.grpDeviceMode.Visible = false;
                        this.GatewayPanel.Visible = false;
                        break;
                    case EftProcessorType.VeriFone:
                        this.grpDeviceMode.Visible = false;
                        this.GatewayPanel.Visible = false;
                        break;
                    case EftProcessorType.TranServices:
                        this.grpDeviceMode.Visible = false;
                        this.GatewayPanel.Visible = false;
                        break;
                    case EftProcessorType.Banctek:
                        this.grpDeviceMode.Visible = false;
                        this.GatewayPanel.Visible = false;
                        break;
                    case EftProcessorType.SmartMerchants:
                        this.grpDeviceMode.Visible = true;
                        this.GatewayPanel.Visible = true;
                        this.BindDeviceType();
                        break;
                    case EftProcessorType.Shift4:
                    case EftProcessorType.SoundPayment:
                        this.grpDeviceMode.Visible = true;
                        this.GatewayPanel.Visible = true;
                        this.BindDeviceType();
                        break;
                    // Sterling, Adyen, Elavon, AssemblyPayments and CardConnect show the group but
                    // leave GatewayPanel's visibility unchanged from the previous processor.
                    case EftProcessorType.Sterling:
                        this.grpDeviceMode.Visible = true;
                        this.BindDeviceType();
                        break;
                    case EftProcessorType.Adyen:
                        this.grpDeviceMode.Visible = true;
                        this.BindDeviceType();
                        break;
                    case EftProcessorType.Elavon:
                        this.grpDeviceMode.Visible = true;
                        this.BindDeviceType();
                        break;
                    case EftProcessorType.AssemblyPayments:
                        this.grpDeviceMode.Visible = true;
                        this.BindDeviceType();
                        break;
                    case EftProcessorType.CardConnect:
                        this.grpDeviceMode.Visible = true;
                        this.BindDeviceType();
                        break;
                    // Tdms, Mexico and SmartPayCA hide the group, which also hides GatewayPanel
                    // inside it, but still rebind the device types, so a device type value is
                    // still saved.
                    case EftProcessorType.Tdms:
                        this.grpDeviceMode.Visible = false;
                        this.BindDeviceType();
                        break;
                    case EftProcessorType.Mexico:
                        this.grpDeviceMode.Visible = false;
                        this.BindDeviceType();
                        break;
                    case EftProcessorType.SmartPayCA:
                        this.grpDeviceMode.Visible = false;
                        this.BindDeviceType();
                        break;
                }
            }
        }
    }
}

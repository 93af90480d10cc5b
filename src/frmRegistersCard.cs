/*
 * Backs a card form that creates or edits one register's settings and spreads them over fifteen
 * tabs: general details, two receipt printers, peripheral devices, payment profile and scale.
 * InitRecord picks how the record is obtained from the action and ID, sets the caption, then hands
 * BO.current to SetRegisterDetails, which copies every field into the controls. Stored option
 * codes become combo values and enabled states, and an XML ExtendedData string supplies the scale
 * and net-display receipt settings. The carrier's service list is bound before the default service
 * is selected, so the selected value matches a row of the new list. AssignLable fills the captions
 * by fixed tab index, so it relies on the designer's tab order.
 */
using System.Data;
using System.Xml;
using SelneRia.POS.Core.Shared;
using SelneRia.POS.Core.Shared.Enumerations;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.APP.Forms.Common;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Common.Utility;
using MELDADEX.RMSPOP.DB;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Resources;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Control = System.Windows.Forms.Control;
using ComboBox = System.Windows.Forms.ComboBox;
using ListBox = System.Windows.Forms.ListBox;
using MELDADEX.RMS.BO;
using MELDADEX.APP.BO;
namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmRegistersCard : frmBaseCard
    {
        /// <summary>
        /// Passes the requested action, together with this form, to Navigator.Navigate.
        /// </summary>
        protected override void Navigate(int action)
        {
            Navigator.Navigate(action, this);
        }
        /// <summary>
        /// Localizes the captions of the tabs, group boxes, labels and check boxes. Tabs are
        /// addressed by position from 0 to 14, so reordering or inserting a tab in the designer
        /// shifts every caption after it.
        /// </summary>
        private void AssignLable()
        {
        	tabRegister.Tabs[0].Text = AppResource.TAB_GENERAL;
        	// The trailing "&1" and "&2" tell the two printer tabs apart and mark the digit as the
        	// tab's access key, for example "Receipt Printer &1".
        	tabRegister.Tabs[1].Text = AppResource.LBL_RECEIPT + " " + AppResource.BTN_PRINTER + " &1";
        	tabRegister.Tabs[2].Text = AppResource.LBL_RECEIPT + " " + AppResource.BTN_PRINTER + " &2";
        	tabRegister.Tabs[3].Text = AppResource.TAB_TOUCH_SCREEN;
        	tabRegister.Tabs[4].Text = AppResource.TAB_MICR;
        	tabRegister.Tabs[5].Text = AppResource.TAB_SCALE;
        	tabRegister.Tabs[6].Text = AppResource.TAB_SCANNER;
        	tabRegister.Tabs[7].Text = AppResource.TAB_PIN_PAD;
        	tabRegister.Tabs[8].Text = AppResource.TAB_MSR;
        	tabRegister.Tabs[9].Text = AppResource.TAB_CASH_DRAWER1;
        	tabRegister.Tabs[10].Text = AppResource.TAB_CASH_DRAWER2;
        	tabRegister.Tabs[11].Text = AppResource.TAB_SIGN_CAPT;
        	tabRegister.Tabs[12].Text = AppResource.TAB_POLE_DISPLAY;
        	tabRegister.Tabs[13].Text = AppResource.TAB_NET_DISPLAY;
            tabRegister.Tabs[14].Text = AppResource.TAB_PAYMENT_PROFILE;           
            chkPoleDisEnb.Text = AppResource.CHK_POLE_DISPLAY;
            lblPoleDisDevName.Text = AppResource.LBL_DEVICE_NAME;
            lblPoleDisMess.Text = AppResource.LBL_POLE_DISPLAY;
            //Cash Drawer 1
            chkCashD1Enb.Text = AppResource.CHK_DRAWER1;
            lblCashD1DevName.Text = AppResource.LBL_DEVICE_NAME;
            chkCashD1Close.Text = AppResource.CHK_DRAWER1_CLOSE;
            lblCashD2TimeOut.Text = AppResource.LBL_TIME_OUT;
            //Cash Drawer 2
            chkCashD2Enb.Text = AppResource.CHK_DRAWER2;
            lblCashD2DevName.Text = AppResource.LBL_DEVICE_NAME;
            chkCashD2Close.Text = AppResource.CHK_DRAWER1_CLOSE;
            lblD2TimeOut.Text = AppResource.LBL_TIME_OUT;
            // Display Details
            chkNetDisp.Text = AppResource.CHK_NET_ENABLE;
            lblNetDispChannel.Text = AppResource.LBL_NET_DISPLAY;

            // Signature Capture Details
            chkSignCapEnb.Text = AppResource.CHK_SIGN_ENABLE;
            lblSignCapDevName.Text = AppResource.LBL_DEVICE_NAME;
            lblSignCapFormName.Text = AppResource.LBL_FORM_NAME;
            grbSignCapt.Text = AppResource.GRPBOX_HEADER;
            lblSignCapText.Text = AppResource.LBL_TEXT;
            chkSignCapSupport.Text = AppResource.CHK_SIGN_CAPTURE;
            // MSR Details
            chkMSREnb.Text = AppResource.CHK_MAG_ENABLE;
            lblMSRDevName.Text = AppResource.LBL_DEVICE_NAME;

            // Touch Screen Details
            chkTouchScrEnb.Text = AppResource.CHK_TOUCHSCR_ENABLE;
            lblTouchScrDevName.Text = AppResource.LBL_KEY_CONF;

            // Pin Pad Details
            chkPinPadEnb.Text = AppResource.CHK_PINPAD_ENABLE1;
            lblPinPadDevName.Text = AppResource.LBL_DEVICE_NAME;
            grbPinPadHostID.Text = AppResource.GRB_PIN_PAD;
            lblPinPadText.Text = AppResource.LBL_TEXT_PINPAD;
            lblPinPadHost.Text = AppResource.LBL_PINPAD_HOST;
            // Scanner Details
            chkScannerEnb.Text = AppResource.CHK_SCANNER_ENABLE;
            lblScannerDevName.Text = AppResource.LBL_DEVICE_NAME;

            // MICR Details
            chkMICREnb.Text = AppResource.CHK_MICR_ENABLE;
            lblMICRDevName.Text = AppResource.LBL_DEVICE_NAME;
            lblMICRTimeOut.Text = AppResource.LBL_TIME_OUT;

            // General Properties
            grbGeneralProp.Text = AppResource.GRB_GENERAL_REG_PROP;

            // Key Shipping Information
            grbGeneralInfo.Text = AppResource.GRB_GENERAL_SHIPP_INFO;

            //General Infor
            lblGenRegNo.Text = AppResource.LBL_GENERAL_REGNO;
            lblGenDesc.Text = AppResource.LBL_GENERAL_DESCRIPTION;
			lblGenPrLevel.Text = AppResource.LBL_GENERAL_PRLEVEL;
            lblGenPOS.Text = AppResource.LBL_GENERAL_POS;
            lblGenCarrier.Text = AppResource.LBL_GENERAL_CARRIER;
            lblGenService.Text = AppResource.LBL_GENERAL_SERVICE;
            // Profiel
            lblPOSProfile.Text = AppResource.LBL_PORFILE_SETTING;

            // Receipt Printer 2 Printing
            grbReceiptP2Printint.Text = AppResource.GRPBOX_RECEIPT_PRINTING;
            lblReceiptP2Scale.Text = AppResource.LBL_SALES_RECEIPT;
            lblReceiptP2Gift.Text = AppResource.LBL_GIFT_RECEIPT;

            // Receipt Printer 2 Printer Type
            grbReceiptP2PrinterTy.Text = AppResource.GRPBOX_PRINTER_TYPE;
            lblReceiptP2DevName.Text = AppResource.LBL_DEVICE_NAME;

            // Receipt Printer 2 Options
            grbReceiptP2Option.Text = AppResource.GRPBOX_OPTIONS;
            chkReceiptP2Journal.Text = AppResource.CHK_JOURNAL_RECEIPTS;
            lblReceiptP2Format.Text = AppResource.LBL_RECEIPT_FORMAT;

            // Receipt Printer 1 Properties
            grbReceiptP1Printint.Text = AppResource.GRPBOX_RECEIPT_PRINTING;
            lblReceiptP1Scale.Text = AppResource.LBL_SALES_RECEIPT;
            lblReceiptP1Gift.Text = AppResource.LBL_GIFT_RECEIPT;

            // Receipt Printer 1 Printer Type
            grbReceiptP1PrinterTy.Text = AppResource.GRPBOX_PRINTER_TYPE;
            lblReceiptP1DevName.Text = AppResource.LBL_DEVICE_NAME;

            // Receipt Printer 1 Options
            grbReceiptP1Option.Text = AppResource.GRPBOX_OPTIONS;
            chkReceiptP1Journal.Text = AppResource.CHK_JOURNAL_RECEIPTS;
            lblReceiptP1Format.Text = AppResource.LBL_RECEIPT_FORMAT;

            // Payment Profile
            lblPaymentProfile.Text = AppResource.PAYMENTPROFILE;
            lblPaymentDevice.Text = AppResource.LBL_PAYMENT_DEVICE;
            lblPaymentFunctionality.Text = AppResource.LBL_PAYMENT_FUNCTIONALITY;
            //Scale
            chkScaleEnabled.Text = AppResource.LBL_SCALEENABLEREGISTER;
            // This is the only caption here that gets a colon appended; the others use the
            // resource text as it stands.
            lblMaxScaleCapacity.Text = AppResource.LBL_MAXSCALECAPACITY + ":";
            lblScaleDevName.Text = AppResource.LBL_DEVICE_NAME;
            // The scale timeout label shows a milliseconds unit, so values typed into
            // txtScaleTimeOut are read in milliseconds.
            lblScaleTimeOut.Text = AppResource.LBL_MILISECOND;
        }
        
        /// <summary>
        /// Runs the base set-up first and then changes two things. The form shows on the taskbar
        /// only when it is editable (readOnly false), and the REFRESH tool is hidden. It returns
        /// true whatever the base call returns.
        /// </summary>
        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);
            // Show the form on Taskbar when Opened as ADD or EDIT mode
            this.ShowInTaskbar = !readOnly;
            _toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            return true;
        }
        
        /// <summary>
        /// Always answers true, so leaving this card always goes through the save prompt path.
        /// </summary>
        protected override bool PromptForSaveOnExit()
		{
			return true;
		}
		
        /// <summary>
        /// Gets the record in one of three ways. In Add mode, ID 0 calls BO.InitRec. In Add mode
        /// with a nonzero ID, BO.Load(ID) is called, and SetRegisterDetails then clears that
        /// record's IDs so it serves as a template. Otherwise BO.Load(ID) is called for editing. If
        /// the result is false, it returns false before the base class or any control is touched.
        /// </summary>
        protected override bool InitRecord(CardFormAction action, int ID)
        {
            bool succeed;
            if (action == CardFormAction.Add)
            {
                this.Text = AppResource.REGISTER_NEW + " : " + AppResource.TXT_NEW;
				if (ID == 0)
				{
					succeed = BO.InitRec();
				}
				else
				{
					succeed = BO.Load(ID);
				}
            }
            else
            {
                succeed = BO.Load(ID);
                // The edit caption prefers "description - number". For example, Description
                // "Front" and Number 3 give "<caption> : Front - 3", and an empty description
                // gives "<caption> : 3".
                if (string.IsNullOrEmpty(BO.current.Description))
                    this.Text = AppResource.FORM_CAPTION_REIGISTER + " : " + BO.current.Number;
                else
                    this.Text = AppResource.FORM_CAPTION_REIGISTER + " : " + BO.current.Description + " - " + BO.current.Number;
            }

            if (succeed == false)
                return false;

            //Load the current record into display fields
            base.InitRecord(action, ID);
            SetRegisterDetails(BO.current);
            // For a blank new record, both journal boxes are checked here, after
            // SetRegisterDetails, so this overrides whatever its option mapping chose.
            if (ID == 0)
            {
                chkReceiptP1Journal.Checked = true;
                chkReceiptP2Journal.Checked = true;
            }
            // Makes the register number box the active control once every tab has been filled.
            this.ActiveControl = txtGenRegNo;
            return true;
        }

        /// <summary>
        /// Copies the register into the controls of every tab. InitRecord passes BO.current, so
        /// borRegisters and BO.current are the same object here, even though some sections read one
        /// name and some the other. Changes made through BO.current, such as the ID reset below,
        /// are therefore seen through borRegisters.
        /// </summary>
        private void SetRegisterDetails(borRegisters borRegisters)
        {
            if (Action == CardFormAction.Add)
            {
                // A record copied in Add mode still holds its source's ID and RegisterExtID. Both
                // are set to 0 so the copy no longer points at the source. As a result,
                // borRegisters.ID is always 0 in Add mode when the printer options are checked
                // below.
                if (BO.current.ID != 0)
                {
                    BO.current.ID = 0;
                    BO.current.RegisterExtID = 0;                    
                }
				// CHANGE REGISTER NUMBER ON POS START
                txtGenRegNo.Text = BO.getNextNumber().ToString();
				// CHANGE REGISTER NUMBER ON POS END
                txtGenDesc.Text = AppResource.FRM_NEW_REGISTER;
            }
            else
            {
                txtGenRegNo.Text = borRegisters.Number.ToString();
                txtGenDesc.Text = borRegisters.Description;
            }
            txtGenRegNo.Focus();
            // General
            tabRegister.Tabs[0].Selected = true;
			
			txtPOSTaskpad.Text = borRegisters.POSTaskpadName;
			
            // The stored price level is used directly as the combo index, so level n selects the
            // n-th item in the list.
            cmbGenPrLevel.SelectedIndex = borRegisters.DefaultPriceLevel;
            FillDefaultServices(borRegisters.CarrierID);
            txtGenCarrier.Text = borRegisters.CarrierName;
            // The carrier ID is kept in Tag, and the carrier name is shown as text.
            txtGenCarrier.Tag = borRegisters.CarrierID;
            cmbGenService.Value = borRegisters.DefaultServiceID;
            // With no profile name, the text is the trimmed code, or "" when the code is empty.
            // Otherwise it is "code - name", both trimmed; for example " P1 " and "Main" give "P1
            // - Main". The profile ID goes into Tag.
            if (string.IsNullOrEmpty(borRegisters.POSProfileName))
                txtPOSProfile.Text = string.IsNullOrEmpty(borRegisters.POSProfileCode) ? "" : borRegisters.POSProfileCode.Trim();
            else
                txtPOSProfile.Text = borRegisters.POSProfileCode.Trim() + " - " + borRegisters.POSProfileName.Trim();
            txtPOSProfile.Tag = borRegisters.POSProfileID;
            
            //Receipt Printer1 Property Page
            optReceiptP2PRType.Value = Convert.ToInt16(borRegisters.Printer2Type);
            optReceiptP1PRType.Value = Convert.ToInt16(borRegisters.Printer1Type);
            txtReceiptP2DevName.Text = borRegisters.Printer2Name;
            txtReceiptP1DevName.Text = borRegisters.Printer1Name;
            // The device-name label reads differently for Windows printers than for the other
            // printer types.
            if (borRegisters.Printer1Type == PrinterType.Windows)
                lblReceiptP1DevName.Text = AppResource.LBL_WINDOWS_DEVICE;
            else
                lblReceiptP1DevName.Text = AppResource.LBL_DEVICE_NAME;

            if (borRegisters.Printer2Type == PrinterType.Windows)
                lblReceiptP2DevName.Text = AppResource.LBL_WINDOWS_DEVICE;
            else
                lblReceiptP2DevName.Text = AppResource.LBL_DEVICE_NAME;
            #region Receipt printer 1 Options
           
            // Maps the stored printer 1 option code to the sales-receipt combo. Codes 4 and 5 give
            // value 0, disable the printer-type option and check the journal. Codes 6 and 7 give
            // values 2 and 3, enable the type option and check the journal. These first three
            // branches also enable the format box. Codes 0 and 1 give value 0 and disable the type
            // option but leave the journal box alone. Any other code is copied unchanged.
            if (borRegisters.Printer1Options == 5 || borRegisters.Printer1Options == 4)
            {
                cmbReceiptP1Scale.Value = 0;
                optReceiptP1PRType.Enabled = false;
                chkReceiptP1Journal.Checked = true;
                txtReceiptP1Format.Enabled = true;
            }
            else if (borRegisters.Printer1Options == 6)
            {
                cmbReceiptP1Scale.Value = 2;
                optReceiptP1PRType.Enabled = true;
                chkReceiptP1Journal.Checked = true;
                txtReceiptP1Format.Enabled = true;
            }
            else if (borRegisters.Printer1Options == 7)
            {
                cmbReceiptP1Scale.Value = 3;
                optReceiptP1PRType.Enabled = true;
                chkReceiptP1Journal.Checked = true;
                txtReceiptP1Format.Enabled = true;
            }
            else if (borRegisters.Printer1Options == 1 || borRegisters.Printer1Options == 0)
            {
                cmbReceiptP1Scale.Value = 0;
                optReceiptP1PRType.Enabled = false;
            }
            else
            {
                cmbReceiptP1Scale.Value = borRegisters.Printer1Options;
                // For an unsaved record (ID 0), an unmapped code still checks the journal and
                // enables the format box. For a saved record, both keep their current state.
                if (borRegisters.ID == 0)
                {
                    chkReceiptP1Journal.Checked = true;
                    txtReceiptP1Format.Enabled = true;
                }
            }
            // Printer 2 uses the same code-to-value mapping as printer 1, but codes 0 and 1 clear
            // the journal box, and the format box's enabled state is never changed. For example,
            // code 6 gives value 2 and a checked journal.
            if (borRegisters.Printer2Options == 5 || borRegisters.Printer2Options == 4)
            {
                cmbReceiptP2Scale.Value = 0;
                chkReceiptP2Journal.Checked = true;
                optReceiptP2PRType.Enabled = false;
            }
            else if (borRegisters.Printer2Options == 6)
            {
                cmbReceiptP2Scale.Value = 2;
                chkReceiptP2Journal.Checked = true;
                optReceiptP2PRType.Enabled = true;
            }
            else if (borRegisters.Printer2Options == 7)
            {
                cmbReceiptP2Scale.Value = 3;
                chkReceiptP2Journal.Checked = true;
                optReceiptP2PRType.Enabled = true;
            }
            else if (borRegisters.Printer2Options == 1 || borRegisters.Printer2Options == 0)
            {
                cmbReceiptP2Scale.Value = 0;
                chkReceiptP2Journal.Checked = false;
                optReceiptP2PRType.Enabled = false;
            }
            else
            {
                cmbReceiptP2Scale.Value = borRegisters.Printer2Options;
                // With an unmapped code, the journal box is checked only for an unsaved record and
                // cleared otherwise.
                if (borRegisters.ID == 0)
                    chkReceiptP2Journal.Checked = true;
                else
                    chkReceiptP2Journal.Checked = false;
            }
            // Gift-receipt codes 0 and 1 both show as 0; any other code is copied to the combo
            // unchanged. Printer 2 follows the same rule.
            if (borRegisters.Printer1GiftOptions == 1 || borRegisters.Printer1GiftOptions == 0)
                cmbReceiptP1Gift.Value = 0;
            else
                cmbReceiptP1Gift.Value = borRegisters.Printer1GiftOptions;
            if (borRegisters.Printer2GiftOptions == 1 || borRegisters.Printer2GiftOptions == 0)
                cmbReceiptP2Gift.Value = 0;
            else
                cmbReceiptP2Gift.Value = borRegisters.Printer2GiftOptions;
            txtReceiptP1Format.Text = borRegisters.Receipt1Name;
            // The format text boxes show the receipt name and keep its ID in Tag, the same pattern
            // used for the pole message, channel and keyboard.
            txtReceiptP1Format.Tag = borRegisters.Receipt1ID;
            txtReceiptP2Format.Text = borRegisters.Receipt2Name;
            txtReceiptP2Format.Tag = borRegisters.Receipt2ID;
            #endregion
            //MSR Details
            if (BO.current.MSREnabled)
                chkMSREnb.Checked = true; 
            else
                chkMSREnb.Checked = false;
            txtMSRDevName.Text = BO.current.MSRName;

            //MICR Details
            if (BO.current.MICREnabled)
                chkMICREnb.Checked = true;
            else
                chkMICREnb.Checked = false;
            txtMICRDevName.Text = BO.current.MICRName;
            txtMICRTimeOut.Text = BO.current.MICRTimeout.ToString();

            //Signature Capture Device Details
            if (BO.current.SignatureCaptureEnabled)
                chkSignCapEnb.Checked = true;
            else
                chkSignCapEnb.Checked = false;
            txtSignCapDevName.Text = BO.current.SignatureCaptureName;
            txtSignCapFormName.Text = BO.current.SignatureCaptureFormName;

            // Cash Drawer 1 Details
            if (BO.current.CashDrawer1Enabled)
                chkCashD1Enb.Checked = true;
            else
                chkCashD1Enb.Checked = false;
            txtCashD1DevName.Text = BO.current.CashDrawer1Name;
            if (BO.current.CashDrawer1WaitForClose)
                chkCashD1Close.Checked = true;
            else
                chkCashD1Close.Checked = false;
            txtCashD1TimeOut.Text = BO.current.CashDrawer1OpenTimeout.ToString();
            // The real-time signature capture flag is set inside the cash drawer section, but it
            // drives the check box on the signature capture tab.
            if (BO.current.RealTimeSigCap)
                chkSignCapSupport.Checked = true;
            else
                chkSignCapSupport.Checked = false;

            // Cash Drawer 2 Details
            if (BO.current.CashDrawer2Enabled)
                chkCashD2Enb.Checked = true;
            else
                chkCashD2Enb.Checked = false;
            txtCashD2DevName.Text = BO.current.CashDrawer2Name;
            if (BO.current.CashDrawer2WaitForClose)
                chkCashD2Close.Checked = true;
            else
                chkCashD2Close.Checked = false;
            txtCashD2TimeOut.Text = BO.current.CashDrawer2OpenTimeout.ToString();

            // Pole Display Details
            if (BO.current.PoleDisplayEnabled)
                chkPoleDisEnb.Checked = true;
            else
                chkPoleDisEnb.Checked = false;
            txtPoleDisDevName.Text = BO.current.PoleDisplayName;
            // The pole message, net-display channel and keyboard all come from borRegisters as a
            // text and ID pair. The other device fields come from BO.current, which is the same
            // object.
            txtPoleDisMess.Text = borRegisters.PoleDisplayMessage;
            txtPoleDisMess.Tag = borRegisters.PoleDisplayMessageID;

            // Net Display Details
            if (BO.current.NetDisplayEnabled)
                chkNetDisp.Checked = true;
            else
                chkNetDisp.Checked = false;
            txtNetDispChannel.Text = borRegisters.Channel;
            txtNetDispChannel.Tag = borRegisters.ChannelID;

            //Touch Screen Details
            if (BO.current.TouchScreenEnabled)
                chkTouchScrEnb.Checked = true;
            else
                chkTouchScrEnb.Checked = false;
            txtTouchScrDevName.Text = borRegisters.Keyboard;
            txtTouchScrDevName.Tag = borRegisters.KeyboardID;

            //Scanner Details
            if (BO.current.ScannerEnabled)
                chkScannerEnb.Checked = true;
            else
                chkScannerEnb.Checked = false;
            txtScannerDevName.Text = BO.current.ScannerName;

            //Pin Pad Details
            if (BO.current.PINPadEnabled)
                chkPinPadEnb.Checked = true;
            else
                chkPinPadEnb.Checked = false;

            txtPinPadDevName.Text = BO.current.PINPadName;
            txtPinPadHost.Text = Convert.ToString(BO.current.TransactionHost);

            //Payment Details
            cmbPayProfile.Text = borRegisters.EFTPROFILE;
            // The payment profile's record ID goes into Tag, and the processor type is saved in
            // this form's processorType field.
            cmbPayProfile.Tag = borRegisters.EFTPROFILERECID;
            processorType = borRegisters.processorType;

            // The device and functionality combos depend on a payment profile being chosen. With
            // an empty EFTPROFILE, both are cleared and disabled, and any stored device or
            // functionality values are not shown.
            if (!string.IsNullOrEmpty(borRegisters.EFTPROFILE))
            {
                cmbPayDevice.Text = borRegisters.EFTDEVICEPROFILE;
                cmbPayDevice.Tag = borRegisters.EFTDEVICEPROFILERECID;
                cmbPayDevice.Enabled = true;
            }
            else
            {
                cmbPayDevice.Enabled = false;
                cmbPayDevice.Text = string.Empty;
            }
            if (!string.IsNullOrEmpty(borRegisters.EFTPROFILE))
            {
                cmbPayFunct.Text = borRegisters.EFTFUNCTIONALITYPROFILE;
                cmbPayFunct.Tag = borRegisters.EFTFUNCTIONALITYPROFILERECID;
                cmbPayFunct.Enabled = true;
            }
            else
            {
                cmbPayFunct.Enabled = false;
                cmbPayFunct.Text = string.Empty;
            }

            //Scale Details 
            chkScaleEnabled.Checked = borRegisters.ScaleEnabled;
            txtScaleDevName.Text = borRegisters.ScaleName;
            txtScaleTimeOut.Value = borRegisters.ScaleTimeout;
            //scale extendedData
            if (!string.IsNullOrEmpty(borRegisters.ExtendedData))
            {
                XmlDocument xmlDoc = new XmlDocument();
                // Setting XmlResolver to null means the parser will not fetch external DTDs or
                // entities named in the stored text. LoadXml throws on malformed XML, and nothing
                // here catches it, so the exception leaves this method with the remaining controls
                // unfilled.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(borRegisters.ExtendedData);
                //so now iterate through the scales in registers level, as well as itemlevel against matched register to enable scale.
                foreach (XmlNode nd in xmlDoc.GetElementsByTagName("Scale"))
                {
                    foreach (XmlAttribute attr in nd.Attributes)
                    {
                        switch (attr.Name)
                        {
                            case "MaxScaleCapacity":
                                txtMaxScaleCapacity.Value = attr.Value;
                                break;
                            case "IsAsyncWeightScale":
                                bool isAsync = false;
                                // bool.TryParse ignores case, so "True" and "true" both check the
                                // box. Text that does not parse leaves isAsync false, which clears
                                // the box.
                                bool.TryParse(attr.Value, out isAsync);
                                chkIsAsyncScale.Checked = isAsync;
                                break;
                        }
                    }
                }

                //receipt
                chkShowReceipt.Checked = false;
                cmbReceiptPosition.SelectedIndex = 0;
                cmbReceiptPosition.Enabled = false;

                // Only the first ShowReceiptNetDisplay element is read. Item(0) returns null when
                // there is none, and the defaults set above then stand.
                XmlNode receipt = xmlDoc.GetElementsByTagName("ShowReceiptNetDisplay").Item(0);
                if (receipt != null)
                {
                    foreach (XmlAttribute attr in receipt.Attributes)
                    {
                        switch (attr.Name)
                        {
                            case "Show":
                                bool isShowNetDisplay = false;
                                bool.TryParse(attr.Value, out isShowNetDisplay);
                                chkShowReceipt.Checked = isShowNetDisplay;
                                break;
                            case "Position":
                                // Position is matched by its string value against the combo's
                                // items, not by index.
                                cmbReceiptPosition.Value = attr.Value;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebinds cmbGenService to the services returned for the given carrier ID, then selects
        /// the first row.
        /// </summary>
        private void FillDefaultServices(int ID)
        {
            // This empty table is replaced by the call on the next line; only the returned table
            // is bound.
            var source = new DataTable();

            source = BO.current.FillDefaultServices(ID);
            // Columns["ID"].ToString() returns the column name, so the value and display members
            // are the "ID" and "Name" columns. The returned table must contain both columns.
            cmbGenService.ValueMember = source.Columns["ID"].ToString();
            cmbGenService.DisplayMember = source.Columns["Name"].ToString();
            // The member names are set before DataSource, so binding uses the right columns.
            cmbGenService.DataSource = source;
            // Selecting index 0 gives the combo a default. Callers that have a stored service,
            // such as SetRegisterDetails, set Value afterwards to override it.
            cmbGenService.SelectedIndex = 0;
        }
    }
}

/*
 * Reads the register card back into the current register and saves it, and keeps the card's
 * printer and device fields enabled only where they apply. SaveRecord calls ReadProperties, which
 * copies every field, encodes the receipt printer options and rewrites the extended-data XML
 * through WriteExtendedData. It then runs both validations with borRegisters_ValidationResult
 * hooked up, so a failure shows the field concerned, and only after that does it call BO.Save.
 * ReceiptPrinter1PrinterType, ReceiptPrinter2PrinterType and EnableDevices are called both from
 * SetDefaultValue and from the checkbox and combo handlers, so the same enable rules hold at start
 * and after each change. The static helpers turn null, DBNull or unparsable values into 0, or into
 * OPOS for a printer type.
 */
using System;
using System.Xml;
using SelneRia.POS.Core.Shared.Enumerations;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// The register card's handlers the designer wires, its default state and its save: the
    /// controls are read back into the register (BO.current) with the option numbers
    /// SetRegisterDetails reads, checked by borRegisters.Validate and stored by Registers.Save.
    /// </summary>
    public partial class frmRegistersCard : frmBaseCard
    {
        /// <summary>
        /// The state of a card before a register is shown: no sales or gift receipts, both journal
        /// boxes on, Windows printers, and every device off with its fields locked.
        /// </summary>
        private void SetDefaultValue()
        {
            // Setting these may raise the selection handlers. The enable helpers are called
            // explicitly at the end anyway, so the final state does not depend on those events.
            cmbReceiptP1Scale.SelectedIndex = 0;
            cmbReceiptP1Gift.SelectedIndex = 0;
            cmbReceiptP2Scale.SelectedIndex = 0;
            cmbReceiptP2Gift.SelectedIndex = 0;
            // The option sets hold the printer type as its number, which PrinterTypeOf converts
            // back with Convert.ToInt32.
            optReceiptP1PRType.Value = Convert.ToInt16(PrinterType.Windows);
            optReceiptP2PRType.Value = Convert.ToInt16(PrinterType.Windows);
            chkReceiptP1Journal.Checked = true;
            chkReceiptP2Journal.Checked = true;
            txtGenRegNo.Value = 1;
            txtPOSTaskpad.Text = AppResource.LBL_USE_CLASSIC_VIEW;
            // Each lookup field keeps the chosen record's ID in Tag. 0 means none, which TagID
            // returns and ReadProperties saves as the ID.
            txtReceiptP1Format.Tag = 0;
            txtReceiptP2Format.Tag = 0;
            txtPoleDisMess.Tag = 0;
            txtNetDispChannel.Tag = 0;
            txtTouchScrDevName.Tag = 0;
            txtGenCarrier.Tag = 0;
            txtPOSProfile.Tag = 0;
            cmbPayProfile.Tag = 0;
            cmbPayDevice.Tag = 0;
            cmbPayFunct.Tag = 0;
            cmbPayDevice.Enabled = false;
            cmbPayFunct.Enabled = false;
            // These run after the defaults above. With journal checked, each printer's format
            // field comes out enabled even though it prints no sales or gift receipts.
            ReceiptPrinter1PrinterType();
            ReceiptPrinter2PrinterType();
            EnableDevices();
            // Called directly with an empty EventArgs, because EnableDevices does not cover the
            // scale fields.
            ChkScaleEnabled_CheckedChanged(chkScaleEnabled, EventArgs.Empty);
        }

        /// <summary>
        /// Printer 1's type, device and receipt format matter only when it prints something: its type and device can
        /// be chosen once it prints sales or gift receipts, its format once it prints anything
        /// (journal receipts included).
        /// </summary>
        private void ReceiptPrinter1PrinterType()
        {
            // Example: sales option 0 and gift option 2 gives prints = true. Both at 0 with
            // journal checked leaves type and device locked but the format field open.
            bool prints = ComboNumber(cmbReceiptP1Scale) != 0 || ComboNumber(cmbReceiptP1Gift) != 0;
            optReceiptP1PRType.Enabled = prints;
            // The chained assignment enables or disables the label together with its field.
            txtReceiptP1DevName.Enabled = lblReceiptP1DevName.Enabled = prints;
            txtReceiptP1Format.Enabled = lblReceiptP1Format.Enabled = prints || chkReceiptP1Journal.Checked;
        }

        /// <summary>As ReceiptPrinter1PrinterType, for printer 2.</summary>
        private void ReceiptPrinter2PrinterType()
        {
            // The same test as for printer 1, applied to printer 2's combos and journal box.
            bool prints = ComboNumber(cmbReceiptP2Scale) != 0 || ComboNumber(cmbReceiptP2Gift) != 0;
            optReceiptP2PRType.Enabled = prints;
            txtReceiptP2Format.Enabled = prints || chkReceiptP2Journal.Checked;
        }

        /// <summary>Each device's fields are editable only while the device is enabled.</summary>
        private void EnableDevices()
        {
            // Reads only the current checkbox states, so it gives the same result whichever
            // handler calls it or in what order.
            txtTouchScrDevName.Enabled = chkTouchScrEnb.Checked;
            txtMICRDevName.Enabled = chkMICREnb.Checked;
            txtMICRTimeOut.Enabled = chkMICREnb.Checked;
            txtScannerDevName.Enabled = chkScannerEnb.Checked;
            txtPinPadDevName.Enabled = chkPinPadEnb.Checked;
            txtPinPadHost.Enabled = chkPinPadEnb.Checked;
            txtMSRDevName.Enabled = chkMSREnb.Checked;
            txtCashD1DevName.Enabled = chkCashD1Enb.Checked;
            chkCashD1Close.Enabled = chkCashD1Enb.Checked;
            txtCashD1TimeOut.Enabled = chkCashD1Enb.Checked;
            txtCashD2DevName.Enabled = chkCashD2Enb.Checked;
            chkCashD2Close.Enabled = chkCashD2Enb.Checked;
            txtCashD2TimeOut.Enabled = chkCashD2Enb.Checked;
            txtSignCapDevName.Enabled = chkSignCapEnb.Checked;
            txtSignCapFormName.Enabled = chkSignCapEnb.Checked;
            chkSignCapSupport.Enabled = chkSignCapEnb.Checked;
            txtPoleDisDevName.Enabled = chkPoleDisEnb.Checked;
            txtPoleDisMess.Enabled = chkPoleDisEnb.Checked;
            txtNetDispChannel.Enabled = chkNetDisp.Checked;
            chkShowReceipt.Enabled = chkNetDisp.Checked;
            // Needs both boxes. When net display is off, chkShowReceipt is locked but keeps its
            // Checked value, and this still yields false.
            cmbReceiptPosition.Enabled = chkShowReceipt.Checked && chkNetDisp.Checked;
        }

        /// <summary>
        /// Every device checkbox reruns all of EnableDevices rather than just its own fields.
        /// </summary>
        private void chkTouchScrEnb_CheckedChanged(object sender, EventArgs e)
        {
            EnableDevices();
        }

        private void chkMICREnb_CheckedChanged(object sender, EventArgs e)
        {
            EnableDevices();
        }

        private void chkScannerEnb_CheckedChanged(object sender, EventArgs e)
        {
            EnableDevices();
        }

        private void chkPinPadEnb_CheckedChanged(object sender, EventArgs e)
        {
            EnableDevices();
        }

        private void chkMSREnb_CheckedChanged(object sender, EventArgs e)
        {
            EnableDevices();
        }

        private void chkCashD1Enb_CheckedChanged(object sender, EventArgs e)
        {
            EnableDevices();
        }

        private void chkCashD2Enb_CheckedChanged(object sender, EventArgs e)
        {
            EnableDevices();
        }

        private void chkSignCapEnb_CheckedChanged(object sender, EventArgs e)
        {
            EnableDevices();
        }

        private void chkPoleDisEnb_CheckedChanged(object sender, EventArgs e)
        {
            EnableDevices();
        }

        private void chkNetDisp_CheckedChanged(object sender, EventArgs e)
        {
            // Net display also governs chkShowReceipt and, through it, the receipt position.
            EnableDevices();
        }

        private void chkReceiptP1Journal_CheckedChanged(object sender, EventArgs e)
        {
            // The journal box alone can open printer 1's format field, so toggling it re-evaluates
            // the rule.
            ReceiptPrinter1PrinterType();
        }

        private void chkReceiptP2Journal_CheckedChanged(object sender, EventArgs e)
        {
            ReceiptPrinter2PrinterType();
        }

        private void cmbReceiptP1Scale_SelectionChanged(object sender, EventArgs e)
        {
            // Printer 1's scale selection passes on to its value-changed handler with the same
            // sender and arguments.
            cmbReceiptP1Scale_ValueChanged(sender, e);
        }

        private void cmbReceiptP2Scale_SelectionChanged(object sender, EventArgs e)
        {
            // Printer 2's combos call the enable rule directly.
            ReceiptPrinter2PrinterType();
        }

        private void cmbReceiptP2Gift_SelectionChanged(object sender, EventArgs e)
        {
            ReceiptPrinter2PrinterType();
        }

        /// <summary>A Windows printer is named by its Windows device name, any other by its device name.</summary>
        private void optReceiptP1PRType_Click(object sender, EventArgs e)
        {
            // PrinterTypeOf reads an empty option set as OPOS, which gets the device-name caption.
            lblReceiptP1DevName.Text = PrinterTypeOf(optReceiptP1PRType) == PrinterType.Windows ? AppResource.LBL_WINDOWS_DEVICE : AppResource.LBL_DEVICE_NAME;
        }

        private void optReceiptP2PRType_Click(object sender, EventArgs e)
        {
            lblReceiptP2DevName.Text = PrinterTypeOf(optReceiptP2PRType) == PrinterType.Windows ? AppResource.LBL_WINDOWS_DEVICE : AppResource.LBL_DEVICE_NAME;
        }

        private void txtReceiptP1Format_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "lookup":
                    recLookup row = new recLookup();
                    // The chosen format's name is shown, and its ID is kept in Tag for TagID. When
                    // the lookup returns false, the field is left unchanged.
                    if (GlobalRMS.Lookup.ReceiptFormat(row, DateTime.Now))
                    {
                        txtReceiptP1Format.Text = Convert.ToString(row.Name);
                        txtReceiptP1Format.Tag = row.ID;
                    }
                    break;

                case "delete":
                    // Resetting Tag to 0 makes ReadProperties save no format ID and an empty name.
                    txtReceiptP1Format.Text = "";
                    txtReceiptP1Format.Tag = 0;
                    break;
            }
        }

        /// <summary>The first field of the chosen page gets the focus.</summary>
        private void tabRegister_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // The arguments are forward, tab stops only, nested controls and no wrap, so the
            // page's first tab stop gets the focus.
            if (e.Tab != null && e.Tab.TabPage != null)
                e.Tab.TabPage.SelectNextControl(null, true, true, true, false);
        }

        protected override bool SaveRecord(int action)
        {
            // BO.current is filled in place, so the object that is validated is the one BO.Save
            // receives.
            borRegisters r = BO.current;
            ReadProperties(r);
            // Hooked before validating so that each message reaches borRegisters_ValidationResult.
            r.ValidationResult = new CommonEvents.ValidatonResultHandler(borRegisters_ValidationResult);
            try
            {
                // Validate runs only if Validation passes. A false from either, or a
                // ValidationException, ends the save before BO.Save.
                if (!r.Validation() || !r.Validate()) return false;
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
                return false;
            }
            if (!BO.Save(r)) return false;
            // _RecordID takes the register's ID only after a successful save.
            _RecordID = r.ID;
            return true;
        }

        /// <summary>Copies the card into the register, with the stored numbering of the receipt options.</summary>
        private void ReadProperties(borRegisters r)
        {
            // General
            r.Number = txtGenRegNo.Value == null || txtGenRegNo.Value == DBNull.Value ? 0 : Convert.ToInt32(txtGenRegNo.Value);
            // Typed names are trimmed, while the names of lookup fields below are stored as shown.
            r.Description = txtGenDesc.Text.Trim();
            // Math.Max turns SelectedIndex -1 (nothing chosen) into price level 0.
            r.DefaultPriceLevel = Math.Max(0, cmbGenPrLevel.SelectedIndex);
            r.CarrierID = TagID(txtGenCarrier);
            r.CarrierName = txtGenCarrier.Text;
            r.DefaultServiceID = ComboNumber(cmbGenService);
            r.POSProfileID = TagID(txtPOSProfile);

            // Receipt printers: a journal receipt adds 4 to the sales receipt option; "do not
            // print" without journal receipts is 0 (the printer prints nothing, so it needs no
            // receipt format).
            r.Printer1Type = PrinterTypeOf(optReceiptP1PRType);
            r.Printer2Type = PrinterTypeOf(optReceiptP2PRType);
            r.Printer1Name = txtReceiptP1DevName.Text.Trim();
            r.Printer2Name = txtReceiptP2DevName.Text.Trim();
            // Example: sales option 2 with journal checked stores 6, option 0 with journal stores
            // 4, and option 0 without journal stores 0.
            r.Printer1Options = PrinterOptionsOf(cmbReceiptP1Scale, chkReceiptP1Journal.Checked);
            r.Printer2Options = PrinterOptionsOf(cmbReceiptP2Scale, chkReceiptP2Journal.Checked);
            // Gift options are stored as the plain combo number, without the journal flag.
            r.Printer1GiftOptions = ComboNumber(cmbReceiptP1Gift);
            r.Printer2GiftOptions = ComboNumber(cmbReceiptP2Gift);
            r.Receipt1ID = TagID(txtReceiptP1Format);
            // A name is stored only with an ID, so a format field whose Tag is 0 saves an empty
            // name even if text remains.
            r.Receipt1Name = r.Receipt1ID == 0 ? string.Empty : txtReceiptP1Format.Text;
            r.Receipt2ID = TagID(txtReceiptP2Format);
            r.Receipt2Name = r.Receipt2ID == 0 ? string.Empty : txtReceiptP2Format.Text;

            // Devices
            r.TouchScreenEnabled = chkTouchScrEnb.Checked;
            r.KeyboardID = TagID(txtTouchScrDevName);
            r.Keyboard = txtTouchScrDevName.Text;
            r.MICREnabled = chkMICREnb.Checked;
            r.MICRName = txtMICRDevName.Text.Trim();
            // Number returns 0 for blank or non-numeric text, so an empty timeout saves 0. The
            // double is narrowed to float.
            r.MICRTimeout = (float)Number(txtMICRTimeOut.Text);
            r.ScaleEnabled = chkScaleEnabled.Checked;
            r.ScaleName = txtScaleDevName.Text.Trim();
            r.ScaleTimeout = txtScaleTimeOut.Value == null || txtScaleTimeOut.Value == DBNull.Value ? 0 : Convert.ToDouble(txtScaleTimeOut.Value);
            // The capacity is stored on the register and, through WriteExtendedData, in the
            // extended XML as well.
            r.MaxScaleCapacity = Convert.ToString(txtMaxScaleCapacity.Value);
            r.IsAsyncWeightScale = chkIsAsyncScale.Checked;
            r.ScannerEnabled = chkScannerEnb.Checked;
            r.ScannerName = txtScannerDevName.Text.Trim();
            r.PINPadEnabled = chkPinPadEnb.Checked;
            r.PINPadName = txtPinPadDevName.Text.Trim();
            // The (int) cast truncates toward zero, so the text 2.9 saves host 2.
            r.TransactionHost = (int)Number(txtPinPadHost.Text);
            r.MSREnabled = chkMSREnb.Checked;
            r.MSRName = txtMSRDevName.Text.Trim();
            r.CashDrawer1Enabled = chkCashD1Enb.Checked;
            r.CashDrawer1Name = txtCashD1DevName.Text.Trim();
            r.CashDrawer1WaitForClose = chkCashD1Close.Checked;
            // Truncated the same way: 1.5 seconds saves 1.
            r.CashDrawer1OpenTimeout = (int)Number(txtCashD1TimeOut.Text);
            r.CashDrawer2Enabled = chkCashD2Enb.Checked;
            r.CashDrawer2Name = txtCashD2DevName.Text.Trim();
            r.CashDrawer2WaitForClose = chkCashD2Close.Checked;
            r.CashDrawer2OpenTimeout = (int)Number(txtCashD2TimeOut.Text);
            r.SignatureCaptureEnabled = chkSignCapEnb.Checked;
            r.SignatureCaptureName = txtSignCapDevName.Text.Trim();
            r.SignatureCaptureFormName = txtSignCapFormName.Text.Trim();
            r.RealTimeSigCap = chkSignCapSupport.Checked;
            r.PoleDisplayEnabled = chkPoleDisEnb.Checked;
            r.PoleDisplayName = txtPoleDisDevName.Text.Trim();
            r.PoleDisplayMessageID = TagID(txtPoleDisMess);
            r.PoleDisplayMessage = txtPoleDisMess.Text;
            r.NetDisplayEnabled = chkNetDisp.Checked;
            r.ChannelID = TagID(txtNetDispChannel);
            r.Channel = txtNetDispChannel.Text;

            // Payment profiles
            r.EFTPROFILERECID = TagID(cmbPayProfile);
            // Each payment profile saves its ID from Tag and its name from the combo's text.
            r.EFTPROFILE = cmbPayProfile.Text;
            r.EFTDEVICEPROFILERECID = TagID(cmbPayDevice);
            r.EFTDEVICEPROFILE = cmbPayDevice.Text;
            r.EFTFUNCTIONALITYPROFILERECID = TagID(cmbPayFunct);
            r.EFTFUNCTIONALITYPROFILE = cmbPayFunct.Text;
            // Copied unchanged from the card's processorType member.
            r.processorType = processorType;

            // Runs after the other fields and passes in the register's current XML, so elements
            // already there are updated rather than discarded.
            r.ExtendedData = WriteExtendedData(r.ExtendedData);
        }

        /// <summary>
        /// The register's extended data with the scale (capacity, asynchronous weighing) and the
        /// net display receipt (shown, position) as SetRegisterDetails reads them; anything else
        /// the XML holds is kept.
        /// </summary>
        private string WriteExtendedData(string extendedData)
        {
            XmlDocument doc = new XmlDocument();
            // A null resolver means loading resolves no external DTDs or entities.
            doc.XmlResolver = null;
            try
            {
                // A null or empty string leaves the document empty, and the root is created below.
                if (!string.IsNullOrEmpty(extendedData)) doc.LoadXml(extendedData);
            }
            catch (XmlException)
            {
                // Unparsable XML is replaced by an empty document, so whatever it held is not
                // carried into the result.
                doc = new XmlDocument();
            }
            // An ExtendedData root is created only when there is none, and an existing root of any
            // name is kept.
            if (doc.DocumentElement == null) doc.AppendChild(doc.CreateElement("ExtendedData"));
            XmlElement root = doc.DocumentElement;

            XmlElement scale = Element(doc, root, "Scale");
            // Convert.ToString of a null Value gives an empty string, so the attribute is always
            // written.
            scale.SetAttribute("MaxScaleCapacity", Convert.ToString(txtMaxScaleCapacity.Value));
            // Literal lowercase text is used instead of bool.ToString, which would give "True".
            scale.SetAttribute("IsAsyncWeightScale", chkIsAsyncScale.Checked ? "true" : "false");

            XmlElement receipt = Element(doc, root, "ShowReceiptNetDisplay");
            receipt.SetAttribute("Show", chkShowReceipt.Checked ? "true" : "false");
            receipt.SetAttribute("Position", Convert.ToString(cmbReceiptPosition.Value));
            return doc.OuterXml;
        }

        private static XmlElement Element(XmlDocument doc, XmlElement root, string name)
        {
            // GetElementsByTagName searches every descendant, so a Scale nested deeper under the
            // root is reused. When the root itself has the name, no search is made and a new child
            // of that name is appended.
            XmlNodeList found = root.Name == name ? null : root.GetElementsByTagName(name);
            if (found != null && found.Count > 0) return (XmlElement)found[0];
            XmlElement element = doc.CreateElement(name);
            root.AppendChild(element);
            return element;
        }

        /// <summary>Shows the page of the field a validation message is about and puts the cursor there.</summary>
        private void borRegisters_ValidationResult(RREventArgs e)
        {
            // The message is shown first, and then the card moves to the field in question.
            GlobalRMS.HandleValidation(e.CustomMessage);
            // A status that is not a listed device keeps the first page and the register number
            // field.
            int tab = 0;
            System.Windows.Forms.Control field = txtGenRegNo;
            // The numbers are indexes into tabRegister.Tabs; none of the cases uses index 3.
            switch ((DeviceType)e.CustomStatus)
            {
                case DeviceType.POSPrinter1: tab = 1; field = txtReceiptP1Format; break;
                case DeviceType.POSPrinter2: tab = 2; field = txtReceiptP2Format; break;
                case DeviceType.MICR: tab = 4; field = txtMICRDevName; break;
                case DeviceType.Scale: tab = 5; field = txtScaleDevName; break;
                case DeviceType.Scanner: tab = 6; field = txtScannerDevName; break;
                case DeviceType.PINPad: tab = 7; field = txtPinPadDevName; break;
                case DeviceType.MSR: tab = 8; field = txtMSRDevName; break;
                case DeviceType.CashDrawer1: tab = 9; field = txtCashD1DevName; break;
                case DeviceType.CashDrawer2: tab = 10; field = txtCashD2DevName; break;
                case DeviceType.SigCap: tab = 11; field = txtSignCapDevName; break;
                case DeviceType.PoleDisplay: tab = 12; field = txtPoleDisDevName; break;
            }
            tabRegister.Tabs[tab].Selected = true;
            // Focus comes after the page is selected, so the field named by the status ends with
            // the cursor even though the page handler focuses the first field.
            field.Focus();
        }

        private static int PrinterOptionsOf(Infragistics.Win.UltraWinEditors.UltraComboEditor sales, bool journal)
        {
            // No selection or a non-numeric value gives 0, which counts as no sales receipt.
            int option = ComboNumber(sales);
            if (option == 0) return journal ? 4 : 0;
            return journal ? option + 4 : option;
        }

        private static PrinterType PrinterTypeOf(Infragistics.Win.UltraWinEditors.UltraOptionSet option)
        {
            // Null or DBNull falls back to OPOS. Any other value is converted to an int and cast
            // to PrinterType.
            return option.Value == null || option.Value == DBNull.Value ? PrinterType.OPOS : (PrinterType)Convert.ToInt32(option.Value);
        }

        /// <summary>The number a combo's item stands for (its data values are numbers, some as text); 0 when none.</summary>
        private static int ComboNumber(Infragistics.Win.UltraWinEditors.UltraComboEditor combo)
        {
            object value = combo.Value;
            if (value == null || value == DBNull.Value) return 0;
            int number;
            // The value is parsed from its text, so both 3 and "3" give 3, while "abc" gives 0.
            return int.TryParse(Convert.ToString(value), out number) ? number : 0;
        }

        private static int TagID(System.Windows.Forms.Control control)
        {
            // The Tags set in this file are 0 or a lookup row's ID, and null or DBNull reads as 0.
            return control.Tag == null || control.Tag == DBNull.Value ? 0 : Convert.ToInt32(control.Tag);
        }

        private static double Number(string text)
        {
            double value;
            // TryParse uses the current culture, so the decimal separator follows the user's
            // regional settings. Blank text gives 0.
            return double.TryParse(text, out value) ? value : 0;
        }
    }
}

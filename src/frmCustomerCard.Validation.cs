/*
 * Loads a customer into the card's editors, reacts to edits, and checks required fields before
 * saving. SetCustomerDetails copies a customer object into the controls. SetRequiredCustomerInfo
 * sets up the phone mask and the country and state lists, and marks required labels from
 * _customerPolicyHolder.CustomerOptions. ValidateCustomerInfo later checks the same option names
 * against the same controls. Several ValueChanged handlers pass the edited text to
 * AssignTaxDescription when the store's TaxField setting selects that control. BO.current and
 * countryData are shared: the add path resets BO.current's keys, and countryData must be loaded
 * before FillCountry and FillState read it.
 */
using GlobalRMS = MELDADEX.APP.Common.GlobalRMS;
using System;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmCustomerCard : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
    {
        /// <summary>
        /// Sets the customer details
        /// </summary>
        /// <param name="borCustomer"></param>
        private void SetCustomerDetails(borCustomer borCustomer)
        {
            // Each address and contact field is copied straight into its editor. The country and
            // state combos are set by Text, so a value not in their lists still appears as typed.
            this.txtAccountNum.Value = borCustomer.AccountNumber;
            this.txtTitle.Value = borCustomer.Title;
            this.txtFirstName.Value = borCustomer.FirstName;
            this.txtLastName.Value = borCustomer.LastName;
            this.txtCompany.Value = borCustomer.Company;
            this.txtAddress1.Value = borCustomer.Address;
            this.txtAddress2.Value = borCustomer.Address2;
            this.txtCity.Value = borCustomer.City;
            this.txtZipCode.Value = borCustomer.Zip;
            this.cmbCountry.Text = borCustomer.Country;
            this.cmbState.Text = borCustomer.State;
            this.txtTelephone.Value = borCustomer.PhoneNumber;
            this.txtFaxNumber.Value = borCustomer.FaxNumber;
            this.txtEmailAdd.Value = borCustomer.EmailAddress;
            // In Add mode the customer may be a copy of an existing one. The branch below tests
            // BO.current.ID, not the borCustomer argument, to decide whether the statistics are
            // zeroed or copied.
            if (this.Action == Base.CardFormAction.Add)
            {
                //If customer already exists, create new records so that we don't update the 
                //previous customer
                if (BO.current.ID != 0) {
                    // The last visit is still copied. A null LastVisit becomes DateTime.MinValue,
                    // which shows as 1/1/0001 in an en-US culture.
                    this.txtLastVisit.Text = borCustomer.LastVisit.GetValueOrDefault().ToShortDateString();
                    this.txtTotalVisit.Value = 0;  
                    // The "{0:c}" format uses the current culture's currency, so 0.00 shows as
                    // $0.00 under en-US.
                    this.txtTotalSales.Value = string.Format("{0:c}", 0.00);
                    this.txtSavings.Value = string.Format("{0:c}", 0.00);
                    this.txtVouchers.Value = string.Format("{0:c}", 0.00);
                   
                    foreach (borCustomerAlias borAlias in borCustomer._CustAliases) {
                        borAlias.ID = 0; //reset the id so that it will create new record on saving
                    }
                } else {
                    this.txtLastVisit.Text = borCustomer.LastVisit.GetValueOrDefault().ToShortDateString();
                    // A plain Add with no existing record shows the object's own totals, just as
                    // Edit mode does below.
                    this.txtTotalVisit.Value = Convert.ToString(borCustomer.TotalVisits); 
                    this.txtTotalSales.Value = string.Format("{0:c}", borCustomer.TotalSales);
                    this.txtSavings.Value = string.Format("{0:c}", borCustomer.TotalSavings);
                    this.txtVouchers.Value = string.Format("{0:c}", borCustomer.Vouchers);

                }
                
            }
            else
            {
                // Edit mode always shows the stored visit count, sales, savings and vouchers as
                // currency strings.
                this.txtLastVisit.Text = borCustomer.LastVisit.GetValueOrDefault().ToShortDateString();
                    this.txtTotalVisit.Value = Convert.ToString( borCustomer.TotalVisits);
                this.txtTotalSales.Value = string.Format("{0:c}", borCustomer.TotalSales);
                this.txtSavings.Value = string.Format("{0:c}", borCustomer.TotalSavings);
                this.txtVouchers.Value = string.Format("{0:c}", borCustomer.Vouchers);
            }

            //Other Details
            this.txtChild1.Value = borCustomer.CustomText1;
            this.txtChild2.Value = borCustomer.CustomText2;
            this.txtChild3.Value = borCustomer.CustomText3;
            this.txtChild4.Value = borCustomer.CustomText4;
            this.txtChild5.Value = borCustomer.CustomText5;
            // Convert.ToDecimal turns a null custom number into 0, so an unset number shows as
            // zero rather than blank.
            this.txtNumKid1.Value = Convert.ToDecimal(borCustomer.CustomNumber1);
            this.txtNumKid2.Value = Convert.ToDecimal(borCustomer.CustomNumber2);
            this.txtNumKid3.Value = Convert.ToDecimal(borCustomer.CustomNumber3);
            this.txtNumKid4.Value = Convert.ToDecimal(borCustomer.CustomNumber4);
            this.txtNumKid5.Value = Convert.ToDecimal(borCustomer.CustomNumber5);

            // The first left button of each date editor is a check state button. Checked means the
            // custom date has a value; unchecked means the editor only shows today as a
            // placeholder.
            Infragistics.Win.UltraWinEditors.StateEditorButton btnLeftState = (Infragistics.Win.UltraWinEditors.StateEditorButton)this.dteDate1.ButtonsLeft[0];
            // When the date's string form is empty, the editor is filled with the current time and
            // left unchecked. Otherwise the stored date is shown and the button is checked. The
            // same pattern repeats for dates 2 to 5.
            if (string.IsNullOrEmpty(borCustomer.CustomDate1.ToString()))
            {
                this.dteDate1.Value = DateTime.Now;
                btnLeftState.CheckState = CheckState.Unchecked;
            }
            else
            {
                this.dteDate1.Value = borCustomer.CustomDate1;
                btnLeftState.CheckState = CheckState.Checked;
            }
            btnLeftState = (Infragistics.Win.UltraWinEditors.StateEditorButton)this.dteDate2.ButtonsLeft[0];
            if (string.IsNullOrEmpty(borCustomer.CustomDate2.ToString()))
            {
                this.dteDate2.Value = DateTime.Now;
                btnLeftState.CheckState = CheckState.Unchecked;
            }
            else
            {
                btnLeftState.CheckState = CheckState.Checked;
                this.dteDate2.Value = borCustomer.CustomDate2;
            }
            btnLeftState = (Infragistics.Win.UltraWinEditors.StateEditorButton)this.dteDate3.ButtonsLeft[0];
            if (string.IsNullOrEmpty(borCustomer.CustomDate3.ToString()))
            {
                this.dteDate3.Value = DateTime.Now;
                btnLeftState.CheckState = CheckState.Unchecked;
            }
            else
            {
                btnLeftState.CheckState = CheckState.Checked;
                this.dteDate3.Value = borCustomer.CustomDate3;
            }

            btnLeftState = (Infragistics.Win.UltraWinEditors.StateEditorButton)this.dteDate4.ButtonsLeft[0];
            if (string.IsNullOrEmpty(borCustomer.CustomDate4.ToString()))
            {
                btnLeftState.CheckState = CheckState.Unchecked;
                this.dteDate4.Value = DateTime.Now;
            }
            else
            {
                btnLeftState.CheckState = CheckState.Checked;
                this.dteDate4.Value = borCustomer.CustomDate4;
            }

            btnLeftState = (Infragistics.Win.UltraWinEditors.StateEditorButton)this.dteDate5.ButtonsLeft[0];
            if (string.IsNullOrEmpty(borCustomer.CustomDate5.ToString()))
            {
                this.dteDate5.Value = DateTime.Now;
                btnLeftState.CheckState = CheckState.Unchecked;
            }
            else
            {
                btnLeftState.CheckState = CheckState.Checked;
                this.dteDate5.Value = borCustomer.CustomDate5;
            }

            this.txtNotes.Value = borCustomer.Notes;
            this.chkExempt.Checked = borCustomer.TaxExempt;
            this.chkEmployee.Checked = borCustomer.Employee;
            this.chkGlobalEntCust.Checked = borCustomer.GlobalCustomer;
            // The price level is used directly as the combo's item index, so the combo's item
            // order must match the stored level numbers.
            this.cmbPriceLevel.SelectedIndex = borCustomer.PriceLevel;

            // The percent mask is applied before the discount text is assigned, so the text is
            // interpreted under the window's percent format.
            this.txtDiscount.MaskInput = MELDADEX.APP.Forms.FormHelper.GetWindowSetting_PercentMask();

            this.txtDiscount.Text = Convert.ToString(borCustomer.CurrentDiscount);
            this.txtTaxIDNum.Text = Convert.ToString(borCustomer.TaxNumber);
            this.txtPriSalesRep.Text = borCustomer.SalesRepName;
            this.txtPriCashier.Text = borCustomer.CashierName;

            if (string.IsNullOrEmpty(borCustomer.SalesRepName)) this.txtPriSalesRep.Text = "<none>";
            if (string.IsNullOrEmpty(borCustomer.CashierName)) this.txtPriCashier.Text = "<none>";

            DataTable dtShippingSerCar = BO.ShippingSerCar(borCustomer.DefaultShippingServiceID);
            if (dtShippingSerCar.Rows.Count > 0)
            {
                this.txtShippingSer.Value = dtShippingSerCar.Rows[0]["ServiceName"];
                this.txtShippingCar.Value = dtShippingSerCar.Rows[0]["CarrierName"];
            }
            else
            {
                this.txtShippingSer.Value = "<none>";
                this.txtShippingCar.Value = "<none>";
            }

            this.txtPicture.Text = borCustomer.PictureName;

            // The picture is loaded from the picture folder joined with the stored file name. With
            // no name, any previous image is cleared.
            if (!string.IsNullOrEmpty(borCustomer.PictureName))
                SetPictureFromPath(GetPicturePath() + "\\" + borCustomer.PictureName);
            else this.picPicture.BackgroundImage = null;

        }
        /// <summary>
        /// To Edit the selected row  in ShippingAddress data grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdShippingAdd_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {            
                // The grid's data lives in the shipping address form's dataset, so a double click
                // does nothing when that table has no rows.
                if (_frmShippingAddress.dsShippingAddress.Tables[0].Rows.Count != 0)
                {
                    if (_frmShippingAddress == null)
                        _frmShippingAddress = new POP.frmShippingAddress();

                    // RowId stays 0 when no row is active. The ID of the active row selects both
                    // the record to edit and the matching DataRow.
                    int RowId = 0;
                    if (grdShippingAdd.ActiveRow != null)
                    {
                        RowId = Convert.ToInt32(grdShippingAdd.ActiveRow.Cells["ID"].Value);
                        _frmShippingAddress.GridRowIndex = RowId;
                    }

                    // The row is found by filtering the table on its ID column, and the first
                    // match becomes the dialog's DataRow before OpenRecord loads it in Edit mode.
                    DataRow[] iRow = _frmShippingAddress.dsShippingAddress.Tables[0].Select("ID=" + RowId);
                    _frmShippingAddress.DataRow = iRow[0];
                    if (_frmShippingAddress.OpenRecord(MELDADEX.RMSPOP.Forms.Base.CardFormAction.Edit, RowId))
                    {
                        // Only an OK result rebinds the grid to the edited table and copies back
                        // the primary ship-to ID chosen in the dialog.
                        if (_frmShippingAddress.ShowDialog() == DialogResult.OK)
                        {
                            //Grid fill the grid with the new values                       
                            grdShippingAdd.DataSource = _frmShippingAddress.dsShippingAddress.Tables[0];
                            //set the primary shipping id
                            BO.current.PrimaryShipToID = _frmShippingAddress.PrimaryShipToID;
                        }
                    }

                    // The customer tax box is refreshed from CustomerTax whenever it is non-empty,
                    // whatever the dialog returned.
                    if (!String.IsNullOrEmpty(CustomerTax))
                        txtCustomerTax.Text = CustomerTax;
                }            

        }

        private void txtCity_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The store's TaxField setting picks which editor drives the tax description. Here
                // a value of 4 routes a non-empty city to AssignTaxDescription. Any failure is
                // reported through HandleError instead of escaping the event.
                switch (GlobalRMS.DbRms.Session.Store.TaxField)
                {
                    case 4:
                        if (!string.IsNullOrEmpty(this.txtCity.Text))
                            AssignTaxDescription(this.txtCity.Text);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        private void txtZipCode_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A TaxField of 3 routes a non-empty zip code to AssignTaxDescription.
                switch (GlobalRMS.DbRms.Session.Store.TaxField)
                {
                    case 3:
                        if (!string.IsNullOrEmpty(this.txtZipCode.Text))
                            AssignTaxDescription(this.txtZipCode.Text);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        private void TxtChild1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The custom text handlers subtract 9 from TaxField, so values 9 to 13 map to
                // custom text boxes 1 to 5. For example, a TaxField of 9 gives 0, which selects
                // txtChild1.
                switch (GlobalRMS.DbRms.Session.Store.TaxField - 9)
                {
                    case 0:
                        if (!string.IsNullOrEmpty(this.txtChild1.Text))
                            AssignTaxDescription(this.txtChild1.Text);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        private void TxtChild5_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A TaxField of 13 gives 4 after the subtraction and selects txtChild5.
                switch (GlobalRMS.DbRms.Session.Store.TaxField - 9)
                {
                    case 4:
                        if (!string.IsNullOrEmpty(this.txtChild5.Text))
                            AssignTaxDescription(this.txtChild5.Text);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        private void TxtChild4_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A TaxField of 12 gives 3 and selects txtChild4.
                switch (GlobalRMS.DbRms.Session.Store.TaxField - 9)
                {
                    case 3:
                        if (!string.IsNullOrEmpty(this.txtChild4.Text))
                            AssignTaxDescription(this.txtChild4.Text);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        private void TxtChild3_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A TaxField of 11 gives 2 and selects txtChild3.
                switch (GlobalRMS.DbRms.Session.Store.TaxField - 9)
                {
                    case 2:
                        if (!string.IsNullOrEmpty(this.txtChild3.Text))
                            AssignTaxDescription(this.txtChild3.Text);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        private void TxtChild2_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A TaxField of 10 gives 1 and selects txtChild2.
                switch (GlobalRMS.DbRms.Session.Store.TaxField - 9)
                {
                    case 1:
                        if (!string.IsNullOrEmpty(this.txtChild2.Text))
                            AssignTaxDescription(this.txtChild2.Text);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        /// <summary>
        /// Event handler to Send the Email to the through the default mail client
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtEmailAdd_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // An empty address skips the check entirely. A failed check puts focus back in the
            // email box instead of opening the mail client.
            bool isValidEmail = true;

            //Check if Email Address is valid , Not taking up space.
            if (Convert.ToString(this.txtEmailAdd.Value) != "")
            {
                // Validation uses the editor's Text, while the new mail is addressed to the
                // trimmed Text.
                isValidEmail = MELDADEX.RMSPOP.Common.CommonHelper.isValidEmail(this.txtEmailAdd.Text);
                if (!isValidEmail)
                    this.ActiveControl = this.txtEmailAdd;
                else //valid email address
                    MELDADEX.APP.Common.Mail.NewMail(this.txtEmailAdd.Text.Trim()); //open Email Client
            }

        }

        /// <summary>
        /// if double click on a transaction number column, it will open the journal viewer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdPurchaseHis_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            try
            {
                // Only a double click in the TransactionNumber column opens the journal. Clicks in
                // any other column are ignored.
                if (e.Cell.Column.Key == "TransactionNumber")
                {
                    this.Cursor = Cursors.WaitCursor;
                    
                    DataRowView drSelected = e.Cell.Row.ListObject as DataRowView;
                    // Batch and transaction numbers are read from the grid's active row, and both
                    // are needed to initialise the journal viewer.
                    int transactionNumber = Convert.ToInt32(this.grdPurchaseHis.ActiveRow.Cells["TransactionNumber"].Value);
                    int batchNumber = Convert.ToInt32(this.grdPurchaseHis.ActiveRow.Cells["BatchNumber"].Value);
                    frmJournalViewer journalViewer = new frmJournalViewer();
                    journalViewer.InitWithBatchAndTransactionNumberAndTransactionType(batchNumber, transactionNumber);

                    // The cursor is restored before the modal viewer opens, so the dialog is not
                    // shown under the wait cursor. The finally block restores it again if an
                    // exception interrupts the steps.
                    this.Cursor = Cursors.Default;

                    journalViewer.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }
        /// <summary>
        /// Marks a label as required: the "*" prefix is added only if the text is non-blank and not
        /// already starred, so repeated calls add one star at most. A new bold font is created on
        /// every call.
        /// </summary>
        private void SetRequiredLabel(UltraLabel lbl)
        {
            if (!string.IsNullOrWhiteSpace(lbl.Text) && !lbl.Text.StartsWith("*"))
                lbl.Text = string.Format("*{0}", lbl.Text);
            lbl.Font = new Font(lbl.Font, FontStyle.Bold);
        }
        /// <summary>
        /// Sets up the card before data entry. The phone mask comes first, then the country and
        /// state lists, then the required labels. FillCountry must run before FillState because
        /// FillState reads cmbCountry.Text.
        /// </summary>
        private void SetRequiredCustomerInfo()
        {

            // The configured mask is applied only when IsAppliedPhoneMask allows it. Otherwise the
            // telephone box gets a free-form mask of phoneNumberMaxLength 'C' characters with a
            // blank prompt.
            if (IsAppliedPhoneMask())
            {
                if (!string.IsNullOrWhiteSpace(_customerPolicyHolder.Config.PhoneMask))
                {
                    // Every mask-special character in the configured mask is escaped with a
                    // backslash so it is shown literally. For example, "###-####" becomes
                    // "###\-####": '#' is not in the pattern and stays a placeholder, while '-' is
                    // escaped.
                    var maskSrchPattern = @"(\.|,|:|\/|\\|&|>|<|A|a|9|-|\+|C|\?|n|mm|dd|yy|hh|mm|ss|tt)";
                    var phoneMask = Regex.Replace(_customerPolicyHolder.Config.PhoneMask, maskSrchPattern,
                                                                                        m => string.Format(@"\{0}", m));
                    this.txtTelephone.InputMask = phoneMask;
                    this.txtTelephone.PromptChar = '_';
                }
            }
            else
            {
                this.txtTelephone.InputMask = new string('C', phoneNumberMaxLength);
                this.txtTelephone.PromptChar = ' ';
            }

            countryData = MELDADEX.RMSPOP.Common.CountryHelper.GetCountryData();
            FillCountry();
            FillState();

            // Only options whose Value is true are treated as required.
            foreach (var opt in _customerPolicyHolder.CustomerOptions)
            {
                if (!opt.Value)
                    continue;

                switch (opt.OptionName)
                {
                    case "Title":
                        SetRequiredLabel(this.lblTitle);
                        break;
                    case "First Name":
                        SetRequiredLabel(this.lblFirstName);
                        break;
                    case "Last Name":
                        SetRequiredLabel(this.lblLastName);
                        break;
                    case "Company":
                        SetRequiredLabel(this.lblCompany);
                        break;
                    case "Email":
                        SetRequiredLabel(this.lblEmailAdd);
                        break;
                    case "Phone Number":
                        SetRequiredLabel(this.lblTelephone);
                        break;
                    // "Email or Phone" bolds both labels without a star, because neither field
                    // alone is required.
                    case "Email or Phone":
                        lblEmailAdd.Font = new Font(this.lblEmailAdd.Font, FontStyle.Bold);
                        lblTelephone.Font = new Font(this.lblTelephone.Font, FontStyle.Bold);
                        break;
                    case "Address1":
                    // Address1 and Address2 share one label, so either option stars lblAddress.
                    case "Address2":
                        SetRequiredLabel(this.lblAddress);
                        break;
                    case "City":
                        SetRequiredLabel(this.lblCity);
                        break;
                    case "State":
                        SetRequiredLabel(this.lblState);
                        break;
                    case "Zip Code":
                        SetRequiredLabel(this.lblZipCode);
                        break;
                    case "Country":
                        SetRequiredLabel(this.lblCountry);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// In Add mode the current object's ID and StoreID are reset to 0 first, so a card copied
        /// from an existing customer is saved as a new record. A blank account number then asks
        /// whether to generate one automatically.
        /// </summary>
        private bool ValidateAccountNumber()
        {
            var valid = true;
            if (Action == MELDADEX.RMSPOP.Forms.Base.CardFormAction.Add)
            {
                if (BO.current.ID != 0)
                {
                    BO.current.ID = 0; // 'Do a reset as if you have a new object
                }
                BO.current.StoreID = 0; // 'Reset store id to zero = no store
            }

            if (string.IsNullOrWhiteSpace(this.txtAccountNum.Text))
            {
                if (MessageBox.Show(MELDADEX.APP.Resources.AppResource.CUSTOMER_CREATE_ACC_NUM_MSG, 
                    MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // The next number is fetched inside a transaction on a fresh connection, which
                    // the using block disposes. Any exception is reported and makes the result
                    // invalid.
                    using ( SqlConnection connection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
                    {
                        try
                        {
                            SqlTransaction sqlTransaction = null;
                            connection.Open();
                            sqlTransaction = connection.BeginTransaction();
                            this.txtAccountNum.Value = Convert.ToString(BO.current.GetNextAutoAccountNumber(sqlTransaction));
                        }
                        catch (Exception ex)
                        {
                            GlobalRMS.HandleError(ex.Message);
                            valid = false;
                        }                        
                    }

                }
                else
                {
                    // Declining the prompt leaves the number blank, moves focus to it, and returns
                    // false.
                    this.txtAccountNum.Focus();
                    valid = false;
                }
            }

            return valid;
        }

        /// <summary>
        /// Runs the account number check first, then each enabled policy option in order, and
        /// returns false at the first failure with focus on the offending control. A phone number
        /// that is present is always checked against the mask, even when no option requires it.
        /// </summary>
        private bool ValidateCustomerInfo()
        {
            var valid = true;
            bool isPhoneFormatValid = true;
            string phoneNumber = string.Empty;

            // Validate Account Number
            valid = ValidateAccountNumber();

            // Validate remaining
            foreach (CustomerPolicyOption opt in _customerPolicyHolder.CustomerOptions)
            {
                if (!opt.Value)
                    continue;

                // After any failure, the next enabled option ends the loop, so only the first
                // problem is reported. If the account check failed, the loop stops before any
                // required-field message, since ValidateAccountNumber has already focused the box
                // or reported its own error.
                if (!valid)
                    break;

                switch (opt.OptionName)
                {
                    case "Title":
                        if (string.IsNullOrWhiteSpace(this.txtTitle.Value?.ToString()))
                        {
                            valid = false;
                            this.txtTitle.Focus();
                        }
                        break;
                    case "First Name":
                        if (string.IsNullOrWhiteSpace(this.txtFirstName.Value?.ToString()))
                        {
                            valid = false;
                            this.txtFirstName.Focus();
                        }
                        break;
                    case "Last Name":
                        if (string.IsNullOrWhiteSpace(this.txtLastName.Value?.ToString()))
                        {
                            valid = false;
                            this.txtLastName.Focus();
                        }
                        break;
                    case "Company":
                        if (string.IsNullOrWhiteSpace(this.txtCompany.Value?.ToString()))
                        {
                            valid = false;
                            this.txtCompany.Focus();
                        }
                        break;
                    case "Email":
                        if (string.IsNullOrWhiteSpace(this.txtEmailAdd.Value?.ToString()))
                        {
                            valid = false;
                            this.txtEmailAdd.Focus();
                        }
                        break;
                    case "Phone Number":
                        // GetPhoneNumber supplies the value tested here. A blank value counts as
                        // missing; a non-blank one must also pass ValidatePhoneMask.
                        phoneNumber = GetPhoneNumber();
                        if (string.IsNullOrWhiteSpace(phoneNumber))
                        {
                            valid = false;
                            this.txtTelephone.Focus();
                        }
                        else
                        {
                            if(!ValidatePhoneMask(phoneNumber))
                            {
                                isPhoneFormatValid = false;
                                valid = false;
                                this.txtTelephone.Focus();
                            }
                        }
                        break;
                    // This passes if either the email or the phone is filled. A phone that is
                    // given must still match the mask.
                    case "Email or Phone":
                        phoneNumber = GetPhoneNumber();
                        if (string.IsNullOrWhiteSpace(this.txtEmailAdd.Value?.ToString())
                            && string.IsNullOrWhiteSpace(phoneNumber))
                        {
                            valid = false;
                            if (string.IsNullOrWhiteSpace(phoneNumber))
                            {
                                this.txtTelephone.Focus();
                            }
                            else
                            {
                                this.txtEmailAdd.Focus();
                            }
                        }
                        else if(!string.IsNullOrWhiteSpace(phoneNumber))
                        {
                            if (!ValidatePhoneMask(phoneNumber))
                            {
                                isPhoneFormatValid = false;
                                valid = false;
                                this.txtTelephone.Focus();
                            }
                        }
                        break;
                    case "Address1":
                        if (string.IsNullOrWhiteSpace(this.txtAddress1.Value?.ToString()))
                        {
                            valid = false;
                            this.txtAddress1.Focus();
                        }
                        break;
                    case "Address2":
                        if (string.IsNullOrWhiteSpace(this.txtAddress2.Value?.ToString()))
                        {
                            valid = false;
                            this.txtAddress2.Focus();
                        }
                        break;
                    case "City":
                        if (string.IsNullOrWhiteSpace(this.txtCity.Value?.ToString()))
                        {
                            valid = false;
                            this.txtCity.Focus();
                        }
                        break;
                    case "State":
                        // State and country are read from the combo Text, so free text typed into
                        // them satisfies the requirement.
                        if (string.IsNullOrWhiteSpace(this.cmbState.Text?.ToString()))
                        {
                            valid = false;
                            this.cmbState.Focus();
                        }
                        break;
                    case "Zip Code":
                        if (string.IsNullOrWhiteSpace(this.txtZipCode.Value?.ToString()))
                        {
                            valid = false;
                            this.txtZipCode.Focus();
                        }
                        break;
                    case "Country":
                        if (string.IsNullOrWhiteSpace(this.cmbCountry.Text?.ToString()))
                        {
                            valid = false;
                            this.cmbCountry.Focus();
                        }
                        break;
                    default:
                        break;
                }
                // isPhoneFormatValid picks the message: a mask mismatch gets the invalid phone
                // message, and any other failure gets the generic required fields message.
                if (!valid)
                {
                    if (!isPhoneFormatValid)
                    {
                        GlobalRMS.HandleValidation(MELDADEX.APP.Resources.AppResource.ERR_INVALID_PHONEMASK);
                    }
                    else
                        GlobalRMS.HandleValidation(MELDADEX.APP.Resources.AppResource.MSG_FILL_IN_ALL_THE_REQUIRED_FIELDS);
                }
            }
            // This final pass covers phones entered while neither phone option is enabled, so a
            // badly formatted optional phone still blocks saving.
            if (valid)
            {
                phoneNumber = GetPhoneNumber();
                if (!string.IsNullOrWhiteSpace(phoneNumber))
                {
                    if (!ValidatePhoneMask(phoneNumber))
                    {
                        valid = false; 
                        this.txtTelephone.Focus();
                        GlobalRMS.HandleValidation(MELDADEX.APP.Resources.AppResource.ERR_INVALID_PHONEMASK);
                    }
                }
            }

            return valid;

        }
        /// <summary>
        /// Close the form and releases all resources.
        /// </summary>
        private void CloseCard()
        {
            // A partly typed phone is cleared before closing. Exceptions from the editor are
            // ignored so the form always closes.
            try
            {
                if (!this.txtTelephone.IsFullyInput)
                    this.txtTelephone.Value = null;
            }
            catch (Exception)
            {
                
            }
            this.Close();
        }

        /// <summary>
        /// A blank item with data value -1 is always first, followed by each country with its array
        /// index as the data value. When countryData is null, the comparison x &lt; null is false,
        /// so only the blank item is added.
        /// </summary>
        private void FillCountry()
        {
            this.cmbCountry.Items.Clear();

            this.cmbCountry.Items.Add(-1, " ");
            for (int x = 0; x < countryData?.Countries.Length; x++)
            {
                this.cmbCountry.Items.Add(x, countryData.Countries[x].Country);
            }
        }

        /// <summary>
        /// The state list always starts with the blank item. It stays that way when no country is
        /// chosen or when no country's name equals the combo text exactly, using a case-sensitive
        /// comparison.
        /// </summary>
        private void FillState()
        {
            this.cmbState.Items.Clear();

            this.cmbState.Items.Add(-1, " ");

            if (string.IsNullOrWhiteSpace(this.cmbCountry.Text))
                return;
            var ctry = countryData?.Countries.FirstOrDefault(x => x.Country.Equals(this.cmbCountry.Text));
            for (int x = 0; x < ctry?.States.Length; x++)
            {
                this.cmbState.Items.Add(x, ctry.States[x]);
            }
        }

        private void CmbState_ItemNotInList(object sender, ValidationErrorEventArgs e)
        {
            // Do nothing
        }

        private void CmbCountry_ItemNotInList(object sender, ValidationErrorEventArgs e)
        {
            // Do nothing
        }

        private void CmbCountry_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The state list is rebuilt first so that it matches the new country. A TaxField
                // of 2 then routes a non-empty country name to AssignTaxDescription.
                FillState();
                switch (GlobalRMS.DbRms.Session.Store.TaxField)
                {
                    case 2:
                        if (!string.IsNullOrEmpty(this.cmbCountry.Text))
                            AssignTaxDescription(this.cmbCountry.Text);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        private void CmbState_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A TaxField of 1 routes a non-empty state name to AssignTaxDescription.
                switch (GlobalRMS.DbRms.Session.Store.TaxField)
                {
                    case 1:
                        if (!string.IsNullOrEmpty(this.cmbState.Text))
                            AssignTaxDescription(this.cmbState.Text);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        /// <summary>
        /// Mask errors neither beep nor hold focus, so the user can leave the telephone box with
        /// incomplete input. ValidateCustomerInfo and CloseCard deal with that input later.
        /// </summary>
        private void TxtTelephone_MaskValidationError(object sender, Infragistics.Win.UltraWinMaskedEdit.MaskValidationErrorEventArgs e)
        {
            e.Beep = false;
            e.RetainFocus = false;
        }

        /// <summary>
        /// Returns true only when a phone mask is configured and the current customer has no phone
        /// number. A customer with an existing phone keeps the free-form entry, so the number can
        /// be shown as stored.
        /// </summary>
        private bool IsAppliedPhoneMask()
        {
            bool ret = false; //ignore the mask if there is already a phone to copy
            if (!string.IsNullOrWhiteSpace(_customerPolicyHolder.Config.PhoneMask) && string.IsNullOrWhiteSpace(BO.current.PhoneNumber))
                ret = true;
            return ret;
        }
    }
}

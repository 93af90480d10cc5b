/*
 * Sets up the customer card's shipping-address and purchase-history grids, fills the price-level
 * list, applies localized captions, copies the card's editors into the customer record, fills
 * account-group settings and raises session events after a save. The shared state is BO.current,
 * the customer record that GetDetails and GetAccountGroupDetails write into, together with Action,
 * which selects the add or edit path in GetDetails and OnSaveFinished. GetDetails saves the
 * price-level combo's selected index, so FillPriceLevel must have built that list first. The item
 * order in FillPriceLevel also decides which number is stored for each price level.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinEditors;

using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid.DocumentExport;

using System.Drawing;

using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.APP.Common;
using MELDADEX.APP.BO;
using MELDADEX.APP.ServiceClient;
using MELDADEX.APP.Core;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Forms.Common;
using MELDADEX.APP.DB;
using MELDADEX.RMSPOP.DB.ExtMethods;

namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmCustomerCard : frmBaseCard
    {
        #region [Form Event]

        /// <summary>
        /// Resets the layout, then walks the first band's columns. Five known keys get a localized
        /// caption, a fixed width and a fixed position, ID is kept but hidden, and every other
        /// column is hidden. Setting MinWidth and MaxWidth to the same value as Width locks each
        /// visible column at that width.
        /// </summary>
        private void grdShippingAdd_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            try
            {
                // Reset clears layout settings from any earlier run of this handler, so each run
                // starts from defaults before the settings below are applied.
                e.Layout.Reset();
                e.Layout.Override.CellAppearance.BorderAlpha = Infragistics.Win.Alpha.Transparent;
                e.Layout.Override.RowAppearance.BorderColor = Color.White;
                e.Layout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
                foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in e.Layout.Bands[0].Columns)
                {
                    switch (column.Key)
                    {
                        // ID stays in the bound data but gets zero width, zero bounds and Hidden,
                        // so it never takes up space in the grid.
                        case "ID":
                            column.Width = 0;
                            column.MinWidth = column.Width;
                            column.MaxWidth = column.Width;
                            column.Hidden = true;
                            break;
                        // Name, FullAddress, PhoneNumber and FaxNumber are read-only and shown on
                        // a gray background, which leaves Setprimary as the only column the user
                        // can change.
                        case "Name":
                            column.Header.Caption = AppResource.FRM_SELECT_NAME;
                            column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                            column.CellAppearance.BackColor = Color.Gainsboro;
                            column.Width = 160;
                            column.MinWidth = column.Width;
                            column.MaxWidth = column.Width;
                            column.Header.VisiblePosition = 0;
                            break;
                        case "FullAddress":
                            column.Header.Caption = AppResource.COL_ADDR;
                            column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                            column.CellAppearance.BackColor = Color.Gainsboro;
                            column.Width = 250;
                            column.MinWidth = column.Width;
                            column.MaxWidth = column.Width;
                            column.Header.VisiblePosition = 1;
                            break;
                        case "PhoneNumber":
                            column.Header.Caption = AppResource.SALESREP_COLUMN_TELEPHONE;
                            column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                            column.CellAppearance.BackColor = Color.Gainsboro;
                            column.Width = 100;
                            column.MinWidth = column.Width;
                            column.MaxWidth = column.Width;
                            column.Header.VisiblePosition = 2;
                            break;
                        case "FaxNumber":
                            column.Header.Caption = AppResource.CUST_FAXNUMBER;
                            column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                            column.CellAppearance.BackColor = Color.Gainsboro;
                            column.Width = 90;
                            column.MinWidth = column.Width;
                            column.MaxWidth = column.Width;
                            column.Header.VisiblePosition = 3;
                            break;
                        // Setprimary is shown as a check box and is not set to NoEdit, so it stays
                        // editable; its caption is the localized primary label followed by "?".
                        case "Setprimary":
                            column.Header.Caption = AppResource.ITEMPRICE_LBL_PRIMARY + "?";
                            column.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                            column.CellAppearance.BackColor = Color.Gainsboro;
                            column.Width = 50;
                            column.MinWidth = column.Width;
                            column.MaxWidth = column.Width;
                            column.Header.VisiblePosition = 4;
                            break;
                        // Any column not named above is hidden, so extra fields in the data source
                        // do not appear in this grid.
                        default:
                            column.Hidden = true;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is reported, and layout settings applied before the
                // failure stay in place.
                GlobalRMS.HandleError(ex.Message);
            }
        }

        /// <summary>
        /// Same pattern as the shipping grid: the layout is reset, then seven known columns get
        /// captions, a read-only gray look and a fixed width, and every other column is hidden.
        /// Header clicks allow sorting on several columns, and cell and row borders are turned off.
        /// No VisiblePosition is set, so the column order follows the data source.
        /// </summary>
        private void grdPurchaseHis_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            try
            {
                e.Layout.Reset();
                e.Layout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
                e.Layout.Override.RowAppearance.BackColor = Color.White;
                e.Layout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
                e.Layout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
                e.Layout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
                foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in e.Layout.Bands[0].Columns)
                {
                    switch (column.Key)
                    {
                        case "Time":
                            column.Header.Caption = AppResource.CUST_CAPTION_DATE;
                            column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                            column.CellAppearance.BackColor = Color.Gainsboro;
                            column.Width = 70;
                            column.MinWidth = column.Width;
                            column.MaxWidth = column.Width;
                            break;
                        case "TransactionNumber":
                            column.Header.Caption = AppResource.ITEMMOVE_LBL_TRANS + " # ";
                            column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                            column.CellAppearance.BackColor = Color.Gainsboro;
                            column.Width = 80;
                            column.MinWidth = column.Width;
                            column.MaxWidth = column.Width;
                            break;
                        case "ReferenceNumber":
                            column.Header.Caption = AppResource.COL_REF + " # ";
                            column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                            column.CellAppearance.BackColor = Color.Gainsboro;
                            column.Width = 80;
                            column.MinWidth = column.Width;
                            column.MaxWidth = column.Width;
                            break;
                        case "ItemLookupCode":
                            column.Header.Caption = AppResource.ITEM_COLCAP_ITEMLC;
                            column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                            column.CellAppearance.BackColor = Color.Gainsboro;
                            column.Width = 125;
                            column.MinWidth = column.Width;
                            column.MaxWidth = column.Width;
                            break;
                        case "Description":
                            column.Header.Caption = AppResource.LBL_GENERAL_DESCRIPTION;
                            column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                            column.CellAppearance.BackColor = Color.Gainsboro;
                            column.Width = 125;
                            column.MinWidth = column.Width;
                            column.MaxWidth = column.Width;
                            break;
                        // Price uses the "C" format, so values are shown as currency in the
                        // current culture, for example 12.5 as $12.50 under en-US, and they are
                        // right-aligned.
                        case "Price":
                            column.Header.Caption = AppResource.COL_CAP_PRICE;
                            column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                            column.CellAppearance.BackColor = Color.Gainsboro;
                            column.Width = 80;
                            column.MinWidth = column.Width;
                            column.MaxWidth = column.Width;
                            column.Format = "C";
                            column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                            break;
                        // Quantity is right-aligned like Price but has no format string, so it is
                        // shown exactly as the bound value.
                        case "Quantity":
                            column.Header.Caption = AppResource.LBL_QUANTITY;
                            column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                            column.CellAppearance.BackColor = Color.Gainsboro;
                            column.Width = 80;
                            column.MinWidth = column.Width;
                            column.MaxWidth = column.Width;
                            column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                            break;
                        // Hidden for the same reason as in the shipping grid: only the seven
                        // listed keys are shown.
                        default:
                            column.Hidden = true;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        #endregion

        #region [Demo form member]

        /// <summary>
        /// Clears the list first, so repeated calls do not add the four items twice. Each item
        /// holds an EnumpriceLevel value and a localized caption. GetDetails stores SelectedIndex
        /// rather than the item value, so this order fixes the saved numbers: Standard 0, Price A
        /// 1, Price B 2, Price C 3.
        /// </summary>
        private void FillPriceLevel()
        {
            cmbPriceLevel.Items.Clear();
            cmbPriceLevel.Items.AddRange(new Infragistics.Win.ValueListItem[] {
                new Infragistics.Win.ValueListItem(EnumpriceLevel.plStandard, AppResource.MNU_STANDARD),
                new Infragistics.Win.ValueListItem(EnumpriceLevel.plPrice_A, AppResource.COL_CAP_PRICEA),
                new Infragistics.Win.ValueListItem(EnumpriceLevel.plPrice_B, AppResource.COL_CAP_PRICEB),
                new Infragistics.Win.ValueListItem(EnumpriceLevel.plPrice_C, AppResource.COL_CAP_PRICEC)}
            );
            // Selects Standard by default, so a loaded customer's price level has to be applied
            // after this call or it is lost.
            cmbPriceLevel.SelectedIndex = 0;
        }

        /// <summary>
        /// Makes the five purchase-statistics boxes and the two shipping boxes read-only by
        /// disabling them, then rebuilds the price-level list. Because that rebuild resets the
        /// selection to Standard, calling this after a customer's values are shown would replace
        /// the displayed price level.
        /// </summary>
        private void EnaDisControl()
        {
            txtLastVisit.Enabled = false;
            txtTotalVisit.Enabled = false;
            txtTotalSales.Enabled = false;
            txtSavings.Enabled = false;
            txtVouchers.Enabled = false;

            txtShippingCar.Enabled = false;
            txtShippingSer.Enabled = false;
            FillPriceLevel();            
        }

        #endregion

        #region [Localize member]

        /// <summary>
        /// Sets every tab, group box, check box and label caption from AppResource. Most label
        /// captions get a ": " suffix.
        /// </summary>
        private void AssignLabel()
        {
            // Tab indexes 0 to 4 are used directly, so tabCustomer must have at least five tabs or
            // this throws.
            tabCustomer.Tabs[0].Text = AppResource.CUST_TAB_BILLINF;
            tabCustomer.Tabs[1].Text = AppResource.CUST_TAB_PURCHIS;
            tabCustomer.Tabs[2].Text = AppResource.CUST_TAB_SHIPPINGADD;
            tabCustomer.Tabs[3].Text = AppResource.CUST_TAB_ADDITIONAL;
            tabCustomer.Tabs[4].Text = AppResource.CUST_TAB_CUSTOPTIONAL;
            grbAddressInf.Text = AppResource.COL_ACC_NUM;
            lblNotes.Text = AppResource.CUST_LBL_NOTES + ": ";
            frmAddInf.Text = AppResource.GRP_ADDITIONAL_INFOR;
            ultraGroupBox1.Text = AppResource.GRP_CUSTOMER_OPTION;
            grbCustomerInf.Text = AppResource.CUST_GRB_INF;
            chkExempt.Text = AppResource.CUST_CHK_EXEMPT;
            chkEmployee.Text = AppResource.CUST_CHK_EMPLOYEE;
            chkEnforcePurchaseLimit.Text = AppResource.CUST_CHK_ENFORCEPURLIMIT;
            chkGlobalEntCust.Text = AppResource.CUST_CHK_GLOBALCUST;

            lblPriceLevel.Text = AppResource.CUST_LBL_PRICELEVEL + ": ";
            lblDiscount.Text = AppResource.FRM_NAME_DISCOUNT + " (%): ";
            lblTaxIDNum.Text = AppResource.CUST_LBL_TAXIDNUM + ": ";
            lblPriSalesRep.Text = AppResource.CUST_LBL_PRI_SALEREP + ": ";
            lblPriCashier.Text = AppResource.CUST_LBL_PRI_CASHIER + ": ";
            lblShippingCar.Text = AppResource.MERCH_SHIP_CARRIERS + ": ";
            lblShippingSer.Text = AppResource.SHIPPING__CAPTION + ": ";
            lblPicture.Text = AppResource.CUST_LBL_PICTURE + ": ";
            // Built from two resource strings joined by a space, with no colon, unlike the labels
            // around it.
            lblCustomerTax.Text = AppResource.COL_CUSTOMERID + " " + AppResource.LBL_TAX;

            // These two assignments replace the captions set earlier in this method for
            // grbCustomerInf and grbAddressInf, so these are the texts the user sees.
            grbCustomerInf.Text = AppResource.CUST_GRB_INF + ": ";
            grbAddressInf.Text = AppResource.CUST_LBL_ADDINF + ": ";

            chkCreateARAccount.Text = AppResource.CHK_CREATE_AR_ACC;
            lblAccountNum.Text = AppResource.COL_ACC_NUM + ": ";

            lblTitle.Text = AppResource.RECEIPTFORMAT_LBL_TITLE + ": ";
            lblFirstName.Text = AppResource.CUST_LBL_FNAME + ": ";
            lblLastName.Text = AppResource.CUST_LBL_LNAME + ": ";
            lblCompany.Text = AppResource.COL_COMPANY + ": ";
            lblAddress.Text = AppResource.COL_ADDR + ": ";
            lblCity.Text = AppResource.COL_CITY + ": ";
            lblState.Text = AppResource.COL_STATE + ": ";
            lblZipCode.Text = AppResource.CUST_LBL_ZIPCODE + ": ";
            lblCountry.Text = AppResource.COL_COUNTRY + ": ";
            lblTelephone.Text = AppResource.SALESREP_COLUMN_TELEPHONE + ": ";
            lblFaxNumber.Text = AppResource.SUPPLIER_COLUMN_FAXNO + ": ";
            lblEmailAdd.Text = AppResource.COL_EMAIL_ADDRESS + ": ";

            grbPurchaseInf.Text = AppResource.CUST_LBL_PURCINF;

            lblLastVisit.Text = AppResource.CUST_LBL_LASTVISIT + ": ";
            lblTotalVisit.Text = AppResource.CUST_LBL_TOTALVISIT + ": ";
            lblTotalSales.Text = AppResource.CUST_LBL_TOTALSALE + ": ";
            lblSavings.Text = AppResource.CUST_LBL_SAVING + ": ";
            lblVouchers.Text = AppResource.CUST_LBL_VOUCHER + ": ";
        }

        #endregion
       

        #region [DataGridView member]

        /// <summary>
        /// -Populate data to Grid
        /// </summary>
        private void PurchaseHistoryGrid()
        {
            try
            {
                // Binds the BO object itself. The columns that appear are decided by
                // grdPurchaseHis_InitializeLayout, which hides any column outside its seven keys.
                grdPurchaseHis.DataSource = BO;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        #endregion

        private void GetDetails()
        {
            try
            {
                // In add mode, ID and StoreID are forced to 0, so the new record carries no key
                // left over from whatever BO.current held before.
                if (Action == CardFormAction.Add)
                {
                    if (BO.current.ID != 0)
                    {
                        BO.current.ID = 0;
                    }
                    BO.current.StoreID = 0;
                }
                BO.current.AccountNumber = Convert.ToString(txtAccountNum.Value);
                BO.current.Title = Convert.ToString(txtTitle.Value);
                BO.current.FirstName = Convert.ToString(txtFirstName.Value);
                BO.current.LastName = Convert.ToString(txtLastName.Value);
                // Company, the two address lines and City pass through SafeLeft with 50, State and
                // Country with 20, Zip with 15, and Fax with phoneNumberMaxLength.
                BO.current.Company = Convert.ToString(txtCompany.Value).SafeLeft(50);
                BO.current.Address = Convert.ToString(txtAddress1.Value).SafeLeft(50);
                BO.current.Address2 = Convert.ToString(txtAddress2.Value).SafeLeft(50);
                BO.current.City = Convert.ToString(txtCity.Value).SafeLeft(50);
                // State and Country are read from the combos' Text, so whatever the user typed is
                // saved even if it is not a list item.
                BO.current.State = Convert.ToString(cmbState.Text).SafeLeft(20);
                BO.current.Zip = Convert.ToString(txtZipCode.Value).SafeLeft(15);
                BO.current.Country = Convert.ToString(cmbCountry.Text).SafeLeft(20);
                // The phone number comes from GetPhoneNumber rather than straight from an editor,
                // unlike the fax number below.
                BO.current.PhoneNumber = GetPhoneNumber();
                BO.current.FaxNumber = Convert.ToString(txtFaxNumber.Value).SafeLeft(phoneNumberMaxLength);
                BO.current.EmailAddress = Convert.ToString(txtEmailAdd.Value);
                BO.current.CustomText1 = Convert.ToString(txtChild1.Value);
                BO.current.CustomText2 = Convert.ToString(txtChild2.Value);
                BO.current.CustomText3 = Convert.ToString(txtChild3.Value);
                BO.current.CustomText4 = Convert.ToString(txtChild4.Value);
                BO.current.CustomText5 = Convert.ToString(txtChild5.Value);
                // A null value gives 0. A non-numeric string throws a FormatException, which the
                // catch below reports, and the remaining fields are then not copied.
                BO.current.CustomNumber1 = Convert.ToDouble(txtNumKid1.Value);
                BO.current.CustomNumber2 = Convert.ToDouble(txtNumKid2.Value);
                BO.current.CustomNumber3 = Convert.ToDouble(txtNumKid3.Value);
                BO.current.CustomNumber4 = Convert.ToDouble(txtNumKid4.Value);
                BO.current.CustomNumber5 = Convert.ToDouble(txtNumKid5.Value);

                // The first left button on each custom date editor is cast to a StateEditorButton
                // check box. When it is checked, the date is saved; when it is unchecked, the
                // field is set to null, which clears a stored date. If that button is missing or
                // is another type, the cast throws and the catch handles it.
                Infragistics.Win.UltraWinEditors.StateEditorButton dteButton = (Infragistics.Win.UltraWinEditors.StateEditorButton)dteDate1.ButtonsLeft[0];
                if (dteButton.CheckState == System.Windows.Forms.CheckState.Checked)
                    BO.current.CustomDate1 = Convert.ToDateTime(dteDate1.Value);
                else
                    BO.current.CustomDate1 = null;

                dteButton = (Infragistics.Win.UltraWinEditors.StateEditorButton)dteDate2.ButtonsLeft[0];
                if (dteButton.CheckState == System.Windows.Forms.CheckState.Checked)
                    BO.current.CustomDate2 = Convert.ToDateTime(dteDate2.Value);
                else
                    BO.current.CustomDate2 = null;

                dteButton = (Infragistics.Win.UltraWinEditors.StateEditorButton)dteDate3.ButtonsLeft[0];
                if (dteButton.CheckState == System.Windows.Forms.CheckState.Checked)
                    BO.current.CustomDate3 = Convert.ToDateTime(dteDate3.Value);
                else
                    BO.current.CustomDate3 = null;

                dteButton = (Infragistics.Win.UltraWinEditors.StateEditorButton)dteDate4.ButtonsLeft[0];
                if (dteButton.CheckState == System.Windows.Forms.CheckState.Checked)
                    BO.current.CustomDate4 = Convert.ToDateTime(dteDate4.Value);
                else
                    BO.current.CustomDate4 = null;

                dteButton = (Infragistics.Win.UltraWinEditors.StateEditorButton)dteDate5.ButtonsLeft[0];
                if (dteButton.CheckState == System.Windows.Forms.CheckState.Checked)
                    BO.current.CustomDate5 = Convert.ToDateTime(dteDate5.Value);
                else
                    BO.current.CustomDate5 = null;

                BO.current.Notes = Convert.ToString(txtNotes.Value);

                BO.current.TaxExempt = chkExempt.Checked;
                BO.current.Employee = chkEmployee.Checked;
                BO.current.GlobalCustomer = chkGlobalEntCust.Checked;

                // Saves the index, not the item's EnumpriceLevel value, so the list order in
                // FillPriceLevel matters. With nothing selected, the index is -1.
                BO.current.PriceLevel = cmbPriceLevel.SelectedIndex; ;
                BO.current.CurrentDiscount = Convert.ToDouble(txtDiscount.Value);
                BO.current.TaxNumber = Convert.ToString(txtTaxIDNum.Value);

                // Each ID is assigned to itself, so both keep whatever value BO.current already
                // held; no editor on the card sets them here.
                BO.current.SalesRepID = BO.current.SalesRepID;
                BO.current.CashierID = BO.current.CashierID;

                // Stamped with local time when the values are collected, not when the save
                // actually happens.
                BO.current.LastUpdated = DateTime.Now;

                // The picture box only sets PictureName when the record has none, so an existing
                // picture name is never replaced by the text box.
                if (string.IsNullOrEmpty(BO.current.PictureName))
                    BO.current.PictureName = Convert.ToString(txtPicture.Value);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        /// <summary>
        /// Adds a single int column named "ID". A second call on the same table throws
        /// DuplicateNameException, so this must run only once per table instance.
        /// </summary>
        private void Create_deleteCustID_table()
        {
            delete_dtCustID.Columns.Add("ID", typeof(int));
        }

        /// <summary>
        /// Fills the account group settings of the current customer from the group named in the app data,
        /// and sets the statement type from the same data.
        /// </summary>
        private void GetAccountGroupDetails()
        {
            // The app data string is split on colons: field 0 is the account group ID and field 5
            // is the statement type. For example, "7:a:b:c:d:2" gives group 7 and statement type
            // 2. A short string or a non-numeric field leaves 0, because TryParse sets its output
            // to 0 when it fails. A null string throws at Split, and this method has no catch.
            string appDataAttributes = BO.TextRR_AppData();
            int accGroupID = 0;
            int tempStmMethod = 0;
            string[] parsedAttributes = appDataAttributes.Split(':');
            if (parsedAttributes == null) return;

            if (parsedAttributes.Length > 0) int.TryParse(parsedAttributes[0], out accGroupID);
            if (parsedAttributes.Length > 5) int.TryParse(parsedAttributes[5], out tempStmMethod);
            

            // Group details are fetched even when the group ID is 0. Settings are copied only when
            // at least one row comes back, and only the first row is used.
            DataTable dtAccountGroup = BO.AR_AccGroupDetails(accGroupID);

            if (dtAccountGroup.Rows.Count > 0)
            {
                BO.current.GroupID = accGroupID;                
                // Convert.ToDecimal and Convert.ToInt32 throw InvalidCastException on a DBNull
                // column value, and nothing in this method catches it.
                BO.current.CreditLimit = Convert.ToDecimal(dtAccountGroup.Rows[0]["CreditLimit"]);                
                BO.current.PayTermID = Convert.ToInt32(dtAccountGroup.Rows[0]["PayTermsID"]);                
                BO.current.FinChargeID = Convert.ToInt32(dtAccountGroup.Rows[0]["FinChargeID"]);                
                BO.current.ManagerID = Convert.ToInt32(dtAccountGroup.Rows[0]["ManagerID"]);
                BO.current.ApplicationMethod = Convert.ToInt32(dtAccountGroup.Rows[0]["ApplicationMethod"]);
                // The statement type comes from the app data, while statement delivery and address
                // are always reset to 0 and an empty string.
                BO.current.StatementType = tempStmMethod;
                BO.current.StatementDelivery = 0;
                BO.current.StatementAddress = "";
            }
           
        }

        /// <summary>
        /// Raises the added event in add mode or the edited event otherwise. A new customer who
        /// asked for an AR account, has AccountId 0 and is on an AtTouch database also gets an
        /// extra edited event. The saved event is raised last in every case, so listeners see added
        /// or edited, then the optional extra edited, then saved.
        /// </summary>
        protected override void OnSaveFinished()
        {
            if (Action == CardFormAction.Add)
                _appSession.RaiseEvent_onCustomerAddedAfter(BO.current);
            else
                _appSession.RaiseEvent_onCustomerEditedAfter(BO.current);

            if (Action == CardFormAction.Add && chkCreateARAccount.Checked && AccountId == 0 && AppSettings.Database.DatabaseType == DatabaseType.AtTouch)
                _appSession.RaiseEvent_onCustomerEditedAfter(BO.current);

            _appSession.RaiseEvent_OnCustomerSavedAfter(BO.current);
        }
        
    }
    
}

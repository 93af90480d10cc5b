/*
 * Runs a customer card window for showing and editing one customer: contact and address fields,
 * purchase history, shipping addresses, aliases and five custom date fields. The constructor
 * builds the working objects, wires control events and adds ribbon groups and buttons. Switching
 * tabs shows the shipping-address or alias ribbon group only on its own tab, and only when the
 * user lacks view-only rights. A new alias is checked against the database and then against the
 * aliases already on BO.current before it is added and the alias grid is rebound. Account-number
 * changes and shipping-address dialogs write their results back into the form fields and into
 * flags and IDs on BO.current.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Forms.Forms;
using MELDADEX.APP.Forms.Helpers;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Controls;
using MELDADEX.RMSPOP.Forms.Properties;
using MELDADEX.AR.DB;
using MELDADEX.AR.DB.DO;
using MELDADEX.Entities.ExtendedProperties;
using MELDADEX.APP.Core;
using MELDADEX.APP.Core.Context;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.DB;
using MELDADEX.APP.ServiceClient;
using MELDADEX.POP.Helpers;
using MELDADEX.RMS.AR.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.APP.Resources;
using MELDADEX.RMS.FMS.Admin.Shared.Versioning;
using AppSettings = MELDADEX.APP.Core.Shared.AppSettings;
using SyncMode = MELDADEX.RMSPOP.Forms.Base.SyncMode;
using UltraGridColumn = Infragistics.Win.UltraWinGrid.UltraGridColumn;
using MELDADEX.APP.Core.Service.Contracts.DataContracts.Custom;
using MELDADEX.RMSPOP.Common.Utilities;
using MELDADEX.APP.Core.Service.Contracts.DataContracts.Generic;
using MELDADEX.AR.Core.Shared.Customers.Extentions;
using MELDADEX.AR.Core.Shared.Customers.Entities;

namespace MELDADEX.RMSPOP.Forms {

    public partial class frmCustomerCard : frmBaseCard {

        private const int phoneNumberMaxLength = 30;
        private const string phoneNumberCharMask = "#";

        private ShippingAddress BO1;
        private Customer BO;
        /// <summary>
        /// Backing store for the AccountId property; the constructor resets it to 0.
        /// </summary>
        private long _accID;
        private bool _serviceRunning;
        private MELDADEX.APP.ServiceClient.RemoteAccessContext _remoteAccessContext;
        private MELDADEX.APP.BO.ISessionContext _sessionContext;
        private MELDADEX.POP.Helpers.CustomerPolicyHolder _customerPolicyHolder;
        private CountryData countryData;
        private boAccount boAccount;
        private borAccountEdit borAccountEdit;
        private long localAccountID;
        /// <summary>
        /// Last tax description found by AssignTaxDescription, or empty when no match was found.
        /// CreateShippingAdd copies it back into txtCustomerTax after the shipping dialog closes.
        /// </summary>
        private string CustomerTax;
        /// <summary>
        /// Created on first use by InitAndShowAliasForm and then kept, so its AddCustAlias handler
        /// is attached once rather than on every opening.
        /// </summary>
        private frmCustomerAlias CustAlias;
        public bool EnableEmployee;
        /// <summary>
        /// Resolved from the shared service provider in the constructor and cast to
        /// ApplicationSession.
        /// </summary>
        private ApplicationSession _appSession;

        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraTabPageControl ultraTabPageControl5;
        private UltraGrid grdPurchaseHis;
        private UltraGroupBox grbPurchaseInf;
        private UltraTextEditor txtVouchers;
        private UltraTextEditor txtSavings;
        private UltraTextEditor txtTotalSales;
        private UltraTextEditor txtTotalVisit;
        private UltraTextEditor txtLastVisit;
        private UltraLabel lblVouchers;
        private UltraLabel lblSavings;
        private UltraLabel lblTotalSales;
        private UltraLabel lblTotalVisit;
        private UltraLabel lblLastVisit;
        private UltraGroupBox grbCustomerInf;
        private UltraGroupBox grbAddressInf;
        private UltraTextEditor txtLastName;
        private UltraTextEditor txtFirstName;
        private UltraTextEditor txtTitle;
        private UltraTextEditor txtAccountNum;
        private UltraLabel lblLastName;
        private UltraLabel lblFirstName;
        private UltraLabel lblTitle;
        private UltraLabel lblAccountNum;
        private UltraTextEditor txtEmailAdd;
        private UltraTextEditor txtFaxNumber;
        private UltraMaskedEdit txtTelephone;
        private UltraComboEditor cmbCountry;
        private UltraTextEditor txtZipCode;
        private UltraComboEditor cmbState;
        private UltraTextEditor txtCity;
        private UltraTextEditor txtAddress2;
        private UltraTextEditor txtAddress1;
        private UltraTextEditor txtCompany;
        private UltraLabel lblEmailAdd;
        private UltraLabel lblFaxNumber;
        private UltraLabel lblTelephone;
        private UltraLabel lblCountry;
        private UltraLabel lblZipCode;
        private UltraLabel lblState;
        private UltraLabel lblCity;
        private UltraLabel lblAddress;
        private UltraLabel lblCompany;
        private UltraGrid grdShippingAdd;
        private UltraGroupBox ultraGroupBox1;
        private UltraTextEditor txtShippingSer;
        private UltraTextEditor txtShippingCar;
        private UltraTextEditor txtPriCashier;
        private UltraTextEditor txtPriSalesRep;
        private UltraTextEditor txtTaxIDNum;
        private UltraComboEditor cmbPriceLevel;
        private UltraTextEditor txtPicture;
        private UltraLabel lblPicture;
        private UltraLabel lblShippingSer;
        private UltraLabel lblShippingCar;
        private UltraLabel lblPriCashier;
        private UltraLabel lblPriSalesRep;
        private UltraLabel lblTaxIDNum;
        private UltraLabel lblDiscount;
        private UltraLabel lblPriceLevel;
        private UltraCheckEditor chkGlobalEntCust;
        private UltraCheckEditor chkEnforcePurchaseLimit;
        private UltraCheckEditor chkEmployee;
        private UltraCheckEditor chkExempt;
        private UltraGroupBox frmAddInf;
        private UltraLabel lblNotes;
        private UltraLabel lblCustomNumber1;
        private UltraLabel lblCustomText4;
        private UltraLabel lblCustomText3;
        private UltraLabel lblCustomText2;
        private UltraLabel lblCustomText1;
        private UltraTextEditor txtChild5;
        private UltraTextEditor txtChild4;
        private UltraTextEditor txtChild3;
        private UltraTextEditor txtChild2;
        private UltraTextEditor txtChild1;
        private UltraTextEditor txtNotes;
        private UltraDateTimeEditor dteDate5;
        private UltraDateTimeEditor dteDate4;
        private UltraDateTimeEditor dteDate3;
        private UltraDateTimeEditor dteDate2;
        private UltraDateTimeEditor dteDate1;
        private UltraNumericEditor txtDiscount;
        private NumericUpDown txtNumKid5;
        private NumericUpDown txtNumKid4;
        private NumericUpDown txtNumKid3;
        private NumericUpDown txtNumKid2;
        private NumericUpDown txtNumKid1;
        private CheckBox chkCreateARAccount;
        private UltraLabel lblCustomNumber5;
        private UltraLabel lblCustomNumber4;
        private UltraLabel lblCustomNumber3;
        private UltraLabel lblCustomNumber2;
        private UltraLabel lblCustomDate5;
        private UltraLabel lblCustomDate4;
        private UltraLabel lblCustomDate3;
        private UltraLabel lblCustomDate2;
        private UltraLabel lblCustomDate1;
        private UltraLabel lblCustomText5;
        private ImageList imageList1;
        private UltraTextEditor txtCustomerTax;
        private UltraLabel lblCustomerTax;
        private UltraTabPageControl ultraTabPageControl6;
        private UltraGrid grdCustomerAliase;
        private PictureBox picPicture;
        protected UltraTabControl tabCustomer;
        private UltraButton btnChangeAccNo;

        /// <summary>
        /// Read-only access to the same Customer instance the form edits, not a copy.
        /// </summary>
        public Customer CBO => BO;
        /// <summary>
        /// A single dialog instance created with the form and reused by CreateShippingAdd; the
        /// constructor gives it a callback into AssignTaxDescription.
        /// </summary>
        private MELDADEX.POP.frmShippingAddress _frmShippingAddress = new MELDADEX.POP.frmShippingAddress();
        public DataTable delete_dtCustID = new DataTable();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Rights key that BtnChangeAccNo_Click and tabCustomer_Click pass to
        /// CheckHasViewOnlyAccess to decide whether editing actions are allowed.
        /// </summary>
        protected override string GetManagerRightKey => MELDADEX.APP.Common.ManagerRights.Customer.CUSTOMERS;

        private long AccountId {
            get { return _accID; }
            set { _accID = value; }
        }

        public event Action<long> onOpenAccountInfo;
        public event Func<string> OpenCashier;

        /// <summary>
        /// InitializeComponent must run first, because every later step reads or hooks
        /// designer-created controls such as the grids, date editors and txtEmailAdd.
        /// </summary>
        public frmCustomerCard() {
            InitializeComponent();

            _appSession = (ApplicationSession)MELDADEX.APP.Core.Shared.ServiceProvider.Instance.GetObject(typeof(ApplicationSession));

            BO = new Customer();
            BO1 = new ShippingAddress();

            AssignLabel();
            grdPurchaseHis.InitializeLayout += grdPurchaseHis_InitializeLayout;
            grdShippingAdd.InitializeLayout += grdShippingAdd_InitializeLayout;
            grdCustomerAliase.InitializeLayout += GrdCustomerAliase_InitializeLayout;

            txtPriSalesRep.EditorButtonClick += txtPriSalesRep_EditorButtonClick;
            txtPriCashier.EditorButtonClick += txtPriCashier_EditorButtonClick;
            txtEmailAdd.Leave += txtEmailAdd_Leave;
            txtPicture.EditorButtonClick += txtPicture_EditorButtonClick;
            cmbState.ValueChanged += CmbState_ValueChanged;

            SetToolBarButton_ShippingAdd();
            SetToolBarButton_CustomerAlias();
            // The alias group starts hidden; tabCustomer_Click makes it visible again only while
            // the tab at index 5 is selected.
            _toolBar.Ribbon.Tabs["HOME"].Groups["CustomerAlias"].Visible = false;
            Create_deleteCustID_table();
            grdShippingAdd.CellChange += grdShippingAdd_CellChange;
            dteDate1.Click += dteDate1_Click;
            dteDate1.Leave += dteDate1_Leave;
            dteDate2.Click += dteDate2_Click;
            dteDate2.Leave += dteDate2_Leave;
            dteDate3.Click += dteDate3_Click;
            dteDate3.Leave += dteDate3_Leave;
            dteDate4.Click += dteDate4_Click;
            dteDate4.Leave += dteDate4_Leave;
            dteDate5.Click += dteDate5_Click;
            dteDate5.Leave += dteDate5_Leave;
            // Lets the shipping-address dialog push a tax location into this card, which then
            // looks up and shows the matching tax description.
            _frmShippingAddress.assigntaxDesc = new Action<string>(AssignTaxDescription);

            // Adds an account-info group at position 1 of the HOME tab with one large ACCOUNT
            // button. The tool is added to _toolBar.Tools before ribbon.Tools.AddTool refers to it
            // by the key "ACCOUNT", so these two calls must stay in this order.
            RibbonGroup ribbon = new RibbonGroup("FUNC");
            _toolBar.Ribbon.Tabs["HOME"].Groups.Insert(1, ribbon);
            ribbon.Caption = AppResource.GRP_ACC_INFO;
            ButtonTool btnAccountInfo = new ButtonTool("ACCOUNT");
            btnAccountInfo.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.Accounts_3_24;
            btnAccountInfo.SharedProps.Caption = AppResource.FRM_NAME_ACCOUNT;
            _toolBar.Tools.Add(btnAccountInfo);
            ribbon.Tools.AddTool("ACCOUNT");
            ribbon.PreferredToolSize = RibbonToolSize.Large;

            // Assumes the designer gave txtEmailAdd at least one right-side editor button.
            txtEmailAdd.ButtonsRight[0].Appearance.Image = MELDADEX.APP.Forms.ImgAppCore.Mail;

            AccountId = 0;
            Icon = Properties.Resources.Accounts_3_16;
            chkGlobalEntCust.Visible = false;
            btnChangeAccNo.Click += BtnChangeAccNo_Click;
            extendedObject = new CustomerModelExt();
            _customerPolicyHolder = new MELDADEX.POP.Helpers.CustomerPolicyHolder();
        }

        /// <summary>
        /// Changes only the account number shown on the card and two flags on BO.current; this
        /// handler makes no database call. It stops silently for view-only users and in Add mode,
        /// then asks for confirmation before showing the input dialog.
        /// </summary>
        private void BtnChangeAccNo_Click(object sender, EventArgs e)
        {
            // The change is refused whenever the user has view-only rights.
            if (AccessManager != null && (AccessManager.HasViewOnlyAccess || AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey)))
                return;

            if (Action == CardFormAction.Add)
                return;

            if (System.Windows.Forms.MessageBox.Show(this, AppResource.MSG_CHANGE_CUST_ACC_NO_CONFIRM, AppResource.STORE_OPR_MANAGER + ":" + AppResource.LBL_CHANGE_ACC_NUMBER, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The dialog gets the current number as its starting text and the record ID of
                // BO.current.
                using (frmInputDialog inputDialog = new frmInputDialog(AppResource.LBL_CHANGE_ACC_NUMBER, AppResource.LBL_NEW_ACC_NUMBER, txtAccountNum.Text, BO.current.ID))
                {
                    if (inputDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        if (inputDialog.HasAccountNumberChannged)
                        {
                            // The original number is saved before the text box is overwritten; if
                            // the order were swapped, AccountNumberOriginal would hold the new
                            // value. For example, changing 1001 to 2002 leaves
                            // AccountNumberOriginal as 1001 and the text box showing 2002.
                            BO.current.AccountNumberChanged = true;
                            BO.current.AccountNumberOriginal = txtAccountNum.Text;
                            txtAccountNum.Text = inputDialog.InputText;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the alias dialog modally and blocks until it closes. New aliases arrive through
        /// CustAlias_AddCustAlias while the dialog is open.
        /// </summary>
        private void InitAndShowAliasForm()
        {
            if (CustAlias == null)
            {
                CustAlias = new frmCustomerAlias();
                CustAlias.AddCustAlias += CustAlias_AddCustAlias;
            }
            CustAlias.ShowDialog();
        }

        /// <summary>
        /// Clears old bindings before setting the new source, so the grid shows only the list
        /// GetNonDeletedAliases returns now.
        /// </summary>
        private void FillAliases()
        {
            grdCustomerAliase.DataBindings.Clear();
            grdCustomerAliase.DataSource = BO.current.GetNonDeletedAliases();
            grdCustomerAliase.Refresh();
        }

        /// <summary>
        /// Runs two duplicate checks before an alias is accepted. The first asks the database
        /// through CommandCustomer.IsDuplicateAlias. The second searches only the in-memory list
        /// BO.current._CustAliases. Only the database check sets invalidAlias to true. It is reset
        /// to false at the start so an earlier rejection does not carry over to this attempt.
        /// </summary>
        private void CustAlias_AddCustAlias(borCustomerAlias _borCustomerAlias)
        {
            CustAlias.invalidAlias = false;
            SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            if (GlobalRMS.DbRms.DO.CommandCustomer.IsDuplicateAlias(con, _borCustomerAlias.AccountAlias, _borCustomerAlias.ID))            {
                con.Close();
                GlobalRMS.HandleValidation(string.Format(AppResource.MSG_DUPLICATEALISE, _borCustomerAlias.AccountAlias));
                CustAlias.invalidAlias = true;
            }
            else
            {

                // A match here stops the add with a different message, and invalidAlias stays
                // false on this path.
                borCustomerAlias temp1 = BO.current._CustAliases.Search(_borCustomerAlias.AccountAlias);
                if (temp1 != null)
                {
                    GlobalRMS.HandleValidation(AppResource.MSG_DUPLICATE_CUSTALIAS);
                    return;
                }
                // Only a new alias that passed both checks is added, and the grid is then rebound
                // to show it.
                BO.current._CustAliases.Add(_borCustomerAlias);
                FillAliases();
            }
        }

        /// <summary>
        /// Reset drops any earlier layout, so the settings below are applied fresh each time the
        /// grid's layout is initialized. Every column except AccountAlias is hidden.
        /// </summary>
        private void GrdCustomerAliase_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try {
                e.Layout.Reset();
                e.Layout.Override.RowAppearance.BackColor = Color.White;
                e.Layout.Override.BorderStyleCell = UIElementBorderStyle.None;
                e.Layout.Override.BorderStyleRow = UIElementBorderStyle.None;
                e.Layout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;

                IEnumerator layoutBandColumnsEnum = e.Layout.Bands[0].Columns.GetEnumerator();
                while (layoutBandColumnsEnum.MoveNext()) {
                    Infragistics.Win.UltraWinGrid.UltraGridColumn layoutColumn = (UltraGridColumn)layoutBandColumnsEnum.Current;
                    switch (layoutColumn.Key) {
                        case "AccountAlias":
                            layoutColumn.Header.Caption = AppResource.FRM_CONF_OPT_BARC_1;
                            layoutColumn.CellActivation = Activation.Disabled;
                            // Setting MinWidth and MaxWidth to the same 650 keeps the user from
                            // resizing the column.
                            layoutColumn.Width = 650;
                            layoutColumn.CellAppearance.BackColor = Color.Gainsboro;
                            layoutColumn.MinWidth = layoutColumn.Width;
                            layoutColumn.MaxWidth = layoutColumn.Width;
                            // This second assignment replaces the Disabled value set above, so the
                            // cell ends up editable.
                            layoutColumn.CellActivation = Activation.AllowEdit;
                            break;
                        default:
                            layoutColumn.Hidden = true;
                            break;
                    }
                }
            } catch (Exception ex) {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        /// <summary>
        /// Clears CustomerTax first, so a failed lookup never leaves an older description behind. A
        /// null or empty location changes nothing else and leaves the text box as it was. When a
        /// location is given, the first returned row's Description fills both the text box and
        /// CustomerTax. With no rows, the text box shows the none label and CustomerTax stays
        /// empty.
        /// </summary>
        public void AssignTaxDescription(string strLocation)
        {
            CustomerTax = "";
            if (!string.IsNullOrEmpty(strLocation)) {
                DataSet ds_itemTax = BO.Select_ItemTaxDesc(strLocation);
                if (ds_itemTax.Tables[0].Rows.Count > 0)
                {
                    txtCustomerTax.Text = ds_itemTax.Tables[0].Rows[0]["Description"].ToString();
                    CustomerTax = ds_itemTax.Tables[0].Rows[0]["Description"].ToString();
                }
                else
                    txtCustomerTax.Text = AppResource.LBL_NONE1;
            }
        }

        /// <summary>
        /// Each date editor's left state button tracks whether a date is set. When focus leaves an
        /// editor with no value, the button is unchecked. The same pattern repeats for dteDate4
        /// through dteDate1.
        /// </summary>
        private void dteDate5_Leave(object sender, EventArgs e) {
            try {
                if (dteDate5.Value == null) {
                    StateEditorButton _stateChkBtn = (StateEditorButton)dteDate5.ButtonsLeft[0];
                    _stateChkBtn.CheckState = CheckState.Unchecked;
                }
            }
            catch (Exception ex) {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        private void dteDate4_Leave(object sender, EventArgs e) {
            try {
                if (dteDate4.Value == null) {
                    StateEditorButton _stateChkBtn = (StateEditorButton)dteDate4.ButtonsLeft[0];
                    _stateChkBtn.CheckState = CheckState.Unchecked;
                }
            }
            catch (Exception ex) {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        private void dteDate3_Leave(object sender, EventArgs e) {
            try {
                if (dteDate3.Value == null) {
                    StateEditorButton _stateChkBtn = (StateEditorButton)dteDate3.ButtonsLeft[0];
                    _stateChkBtn.CheckState = CheckState.Unchecked;
                }
            }
            catch (Exception ex) {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        private void dteDate2_Leave(object sender, EventArgs e) {
            try {
                if (dteDate2.Value == null) {
                    StateEditorButton _stateChkBtn = (StateEditorButton)dteDate2.ButtonsLeft[0];
                    _stateChkBtn.CheckState = CheckState.Unchecked;
                }
            }
            catch (Exception ex) {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        private void dteDate1_Leave(object sender, EventArgs e) {
            try {
                if (dteDate1.Value == null) {
                    StateEditorButton _stateChkBtn = (StateEditorButton)dteDate1.ButtonsLeft[0];
                    _stateChkBtn.CheckState = CheckState.Unchecked;
                }
            }
            catch (Exception ex) {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        /// <summary>
        /// Clicking a date editor checks its state button at once; if the user then leaves without
        /// picking a date, the Leave handler unchecks it again. The cast expects ButtonsLeft[0] to
        /// be a StateEditorButton; any other type throws, and the exception is reported through
        /// HandleError.
        /// </summary>
        private void dteDate5_Click(object sender, EventArgs e) {
            try {
                StateEditorButton _stateChkBtn = (StateEditorButton)dteDate5.ButtonsLeft[0];
                _stateChkBtn.Checked = true;
            }
            catch (Exception ex) {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        private void dteDate4_Click(object sender, EventArgs e) {
            try {
                StateEditorButton _stateChkBtn = (StateEditorButton)dteDate4.ButtonsLeft[0];
                _stateChkBtn.Checked = true;
            }
            catch (Exception ex) {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        private void dteDate3_Click(object sender, EventArgs e) {
            try {
                StateEditorButton _stateChkBtn = (StateEditorButton)dteDate3.ButtonsLeft[0];
                _stateChkBtn.Checked = true;
            }
            catch (Exception ex) {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        private void dteDate2_Click(object sender, EventArgs e) {
            try {
                StateEditorButton _stateChkBtn = (StateEditorButton)dteDate2.ButtonsLeft[0];
                _stateChkBtn.Checked = true;
            }
            catch (Exception ex) {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        private void dteDate1_Click(object sender, EventArgs e) {
            try {
                StateEditorButton _stateChkBtn = (StateEditorButton)dteDate1.ButtonsLeft[0];
                _stateChkBtn.Checked = true;
            }
            catch (Exception ex) {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        /// <summary>
        /// Reports the ID of BO.current, the record the card currently holds.
        /// </summary>
        public override int RecordID {
            get {
                return BO.current.ID;
            }
        }

        /// <summary>
        /// Passes the requested action and this form to the shared Navigator.
        /// </summary>
        protected override void Navigate(int action) {
            Navigator.Navigate(action, this);
        }

        /// <summary>
        /// Any cell edit in the shipping grid makes the active row the only primary one. For
        /// example, with three rows and the second active, row 2 gets Setprimary 1, rows 1 and 3
        /// get 0, and PrimaryShipToID becomes row 2's ID. If no row is active, every row is set to
        /// 0 and PrimaryShipToID keeps its old value.
        /// </summary>
        private void grdShippingAdd_CellChange(object sender, CellEventArgs e)
        {
            try {
                foreach (UltraGridRow row in grdShippingAdd.Rows) {
                    if (!row.IsActiveRow) {
                        row.Cells["Setprimary"].Value = 0;
                        row.Selected = false;
                    }
                    else {
                        row.Cells["Setprimary"].Value = 1;
                        // Convert.ToInt32 throws on an ID that cannot be converted, such as
                        // DBNull, and that is caught below.
                        BO.current.PrimaryShipToID = Convert.ToInt32(row.Cells["ID"].Value);
                        row.Selected = true;
                    }
                }
            } catch (Exception ex) {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        /// <summary>
        /// Tab index 2 controls the ShippingAdd group and index 5 the CustomerAlias group. Each
        /// group is shown only while its tab is selected and editing is allowed, meaning there is
        /// no AccessManager or it reports no view-only access. On every other tab both groups are
        /// hidden.
        /// </summary>
        private void tabCustomer_Click(object sender, EventArgs e)
        {
            try {
                if (tabCustomer.Tabs[2].Selected)
                    _toolBar.Ribbon.Tabs["HOME"].Groups["ShippingAdd"].Visible = AccessManager == null ||
                        (AccessManager != null && !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey));
                else
                    _toolBar.Ribbon.Tabs["HOME"].Groups["ShippingAdd"].Visible = false;

                if (tabCustomer.Tabs[5].Selected)
                    _toolBar.Ribbon.Tabs["HOME"].Groups["CustomerAlias"].Visible = AccessManager == null ||
                       (AccessManager != null && !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey));
                else
                    _toolBar.Ribbon.Tabs["HOME"].Groups["CustomerAlias"].Visible = false;
            } catch (Exception ex) {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        /// <summary>
        /// Opens the shared shipping dialog in Add mode with record ID 0. If OpenRecord returns
        /// false, the dialog is not shown. On OK, the grid is rebound to the first table of the
        /// dialog's dataset, which replaces the previous data source.
        /// </summary>
        private void CreateShippingAdd()
        {
            try {
                if (_frmShippingAddress == null)
                    _frmShippingAddress = new MELDADEX.POP.frmShippingAddress();

                if (_frmShippingAddress.OpenRecord(CardFormAction.Add, 0))
                    if (_frmShippingAddress.ShowDialog() == DialogResult.OK) {
                        grdShippingAdd.DataSource = _frmShippingAddress.dsShippingAddress.Tables[0];
                    }

                // AssignTaxDescription may have run through the callback while the dialog was
                // open; a found description is copied back into the text box here.
                if (!string.IsNullOrEmpty(CustomerTax))
                    txtCustomerTax.Text = CustomerTax;
            } catch (Exception) {
                // The rethrow keeps the original stack trace, so the caller sees and handles the
                // error.
                throw;
            }
        }
    }
}

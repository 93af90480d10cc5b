/*
 * Loads and saves the customer card. InitRecord prepares the form for a new, copied or edited
 * customer: it loads the customer, its shipping addresses, aliases and purchase history, then
 * finds any linked receivable account, either through a remote context (central-aware databases)
 * or locally. SaveRecord commits the alias grid and raises a before-save event that can cancel. It
 * then writes the customer, its shipping addresses and, optionally, a receivable account inside
 * one SQL transaction. AccountId, borAccountEdit and the cached remote context are set while
 * loading and read again while saving, so InitRecord must run before SaveRecord. The smaller
 * helpers set custom field captions, tax field visibility and whether the create-account checkbox
 * can be used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Metadata;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Controller;
using MELDADEX.RMSPOP.DB;
using MELDADEX.POP;
using System.Configuration;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.APP.Common;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using MELDADEX.RMS.DB;
using MELDADEX.RMS.BO;
using MELDADEX.APP.BO;
using MELDADEX.RMS.AR.BO;
using MELDADEX.RMS.AR.DB;
using MELDADEX.AR.DB;
using MELDADEX.AR.AddIn;
using MELDADEX.APP.DB;
using Infragistics.Win.UltraWinStatusBar;
using System.IO.Compression;
using MELDADEX.APP.ServiceClient;


namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmCustomerCard : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
    {
        /// <summary>
        /// Returns false whenever a check stops for user input (bad email, declined account number,
        /// duplicate number); those returns happen before tran.Commit, and the transaction is
        /// disposed with the connection. The action argument is not read here.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            // Commits the row being edited in the alias grid so its values reach the bound data
            // before anything is read or saved.
            grdCustomerAliase.PerformAction(UltraGridAction.CommitRow);
             // isAccNeedChange is the return value; it becomes true once SaveCustomer has run in
             // either account-number branch.
             bool isAccNeedChange = false;
            bool isnumchanged = false;
            // Runs before the checks and saves below, which all read from BO.current.
            GetDetails();
            // borAccountEdit is non-null only when InitRecord opened a remote account for an
            // existing customer in central-aware mode. It is reopened by AccountId, filled with
            // the form's additional info and updated here, outside the SQL transaction opened
            // below.
            if( borAccountEdit != null )
            {
                 borAccountEdit = boAccount.Edit((int)AccountId, borAccountEditMode.ReadWrite);
                 SetAccountAdditionalInfo(borAccountEdit);
                borAccountEdit.Update();
            }
            // A handler of the before-save event can veto the save; true returns false before any
            // connection is opened.
            bool Cancel =_appSession.RaiseEvent_OnCustomerSavedBefore(BO.current);

            if (Cancel == true)
            {
                return false;
            }
            else
            {
                // Every customer, shipping and centralized account write below passes tran, so
                // they commit together or are rolled back together.
                using (SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
                {
                    SqlTransaction tran = null;
                    con.Open();
                    tran = con.BeginTransaction();
                    try
                    {
                        // The picture path joins the picture folder and the stored file name with
                        // a backslash, e.g. folder Pics and name a.jpg give Pics\a.jpg.
                        string picPath = this.GetPicturePath();
                        picPath = picPath + @"\" + BO.current.PictureName;
                        SetPictureFromPath(picPath);
                        // An empty email is accepted; a non-empty one must pass isValidEmail,
                        // otherwise focus moves to the field and the save stops.
                        if (Convert.ToString(this.txtEmailAdd.Value) != "")
                        {
                            if (!(CommonHelper.isValidEmail(this.txtEmailAdd.Text)))
                            {
                                this.txtEmailAdd.Focus();
                                return false;
                            }
                        }
                        if ((delete_dtCustID.Rows.Count != 0))
                            if ((delete_dtCustID.Rows.Count == 0))
                                Create_deleteCustID_table();


                        // A blank or whitespace-only account number asks the user whether to
                        // generate one.
                        if (string.IsNullOrEmpty(BO.current.AccountNumber.Trim()))
                        {
                            // Yes takes the generation branch; No puts focus on the account number
                            // field and returns false.
                            if (isnumchanged = (MessageBox.Show(AppResource.CUSTOMER_CREATE_ACC_NUM_MSG, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes ? true : false))
            {
                // The next automatic number is read through tran, on the same connection as the
                // insert that uses it.
                txtAccountNum.Text =Convert.ToString( BO.current.GetNextAutoAccountNumber(tran));
                BO.current.AccountNumber = txtAccountNum.Text.Trim();
                BO.SaveCustomer(BO.current, tran);
                // Saves the shipping address dataset for this customer ID, deleting the rows
                // listed in delete_dtCustID, and stores the returned ID as the customer's primary
                // ship-to.
                BO.current.PrimaryShipToID = BO1.Save(_frmShippingAddress.dsShippingAddress, BO.current.ID, delete_dtCustID, tran);
                isAccNeedChange = true;
        }
                            else
                            {
                                txtAccountNum.Focus();
                                return false;
                            }
                        }
                        else
                        {
                            // A typed number is rejected in two cases: another customer already
                            // uses it, or an AR account with that number exists while this
                            // customer has no linked account and the create box is checked.
                            // Example: localAccountID 15, AccountId 0, box checked gives the
                            // duplicate message and false.
                            bool isDuplicateRecord = BO.IsDuplicateAccountNumber(tran, BO.current.ID, BO.current.AccountNumber);
                            localAccountID = BO.SelectArAccountId(BO.current.AccountNumber, "ARAcc", 0);
                            if (isDuplicateRecord || (localAccountID != 0 && AccountId == 0 && chkCreateARAccount.Checked))
                            {
                                MessageBox.Show(AppResource.VAL_DUPLICATE_ACC_NUM, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return false;
                            }
                        // Same sequence as the generated-number branch; SaveCustomer runs first,
                        // then the shipping save, which is passed BO.current.ID.
                        BO.SaveCustomer(BO.current, tran);
                        BO.current.PrimaryShipToID = BO1.Save(_frmShippingAddress.dsShippingAddress, BO.current.ID, delete_dtCustID, tran);
                        isAccNeedChange = true;
                    }

                        // Account work runs only when the create box is checked. Centralized
                        // databases write it through tran; every other database type goes through
                        // the remote path.
                        if (chkCreateARAccount.Checked)
                        {
                            if (MELDADEX.APP.Core.Shared.AppSettings.Database.DatabaseType == DatabaseType.Centralized)
                                {
                            // AccountId 0 means no linked account yet, so the group details are
                            // read, the account is created and the user is told. Otherwise only
                            // the billing info of the linked account is saved.
                            if (AccountId == 0)
                            {
                                    GetAccountGroupDetails();
                                BO.SaveARAccount(BO.current, AccountId, tran);
                                    MessageBox.Show(string.Format(AppResource.MSG_CREATE_ACCRECEIVABLEFOR_CUST, BO.current.AccountNumber), AppResource.APP_PRODCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                BO.SaveARBillingInfo(BO.current, AccountId, tran);
                            }
                                     }
                                 else
                                 {
                                     // Uses tran only to read the customer's sync GUID; the
                                     // account itself is written through the remote context.
                                     SaveARInfoForCentralAwareStore(tran);
                                 }
                        }
                    // The customer's shipping addresses are reloaded from the dataset before the
                    // commit.
                    BO.current.LoadShippingAddress(_frmShippingAddress.dsShippingAddress);
                    tran.Commit();
                    con.Close();
                        // Extended properties are copied onto BO.current after the commit, so they
                        // are not part of this transaction.
                        BO.current.ExtendedProperties = extendedObject.GetXmlData();
                    }
                    catch (CancellException)
                    {
                    }
                    catch (ValidationException ex)
                    {
                        // A validation failure rolls back every write made through tran, reports
                        // the message and returns false. Other exception types are not caught
                        // here.
                        if (tran != null) tran.Rollback();
                        GlobalRMS.HandleError(ex.Message);
                        return false;
                    }
                }
                // Pending shipping-address deletions are cleared only on paths that reach this
                // line; the early returns above keep them for the next save.
                delete_dtCustID.Clear();
                return isAccNeedChange;
            }
        }

        /// <summary>
        /// Creates or edits the customer's receivable account through boAccountCreate on the remote
        /// context. The sync GUID is read first because the new account record carries it.
        /// </summary>
        private void SaveARInfoForCentralAwareStore(SqlTransaction tran)
        {
            BO.current.SyncGuid = HelperCommand.GetSyncGuidFromID(tran, "Customer", "ID", BO.current.ID).ToString();

            boAccountCreate bo = new boAccountCreate(RemoteAccessCtx);
            // A new account is built from the customer's fields. Its name is first and last name
            // joined by a space (Ann and Lee give "Ann Lee"), its store comes from configuration
            // and its link type is RMS.
            if (AccountId == 0 )
            {
                bo.Init(new recAccountCreate()
                {
                    Address1 = BO.current.Address,
                    Address2 = BO.current.Address2,
                    City = BO.current.City,
                    Company = BO.current.Company,
                    Country = BO.current.Country,
                    EMail = BO.current.EmailAddress,
                    Fax = BO.current.FaxNumber,
                    FirstName = BO.current.FirstName,
                    LastName = BO.current.LastName,
                    Mobile = BO.current.PhoneNumber,
                    Name = string.Format("{0} {1}", BO.current.FirstName, BO.current.LastName),
                    Number = BO.current.AccountNumber,
                    State = BO.current.State,
                    StoreID = ApplicationSession.Configuration.StoreID,
                    Title = BO.current.Title,
                    Zip = BO.current.Zip,
                    ID = BO.current.ID,
                    SyncGuid = Guid.Parse(BO.current.SyncGuid),
                    LinkType = AccountLinkType.RMS
                }, true);

                // InitAccount returns the editable account; the group and statement type come next
                // from the account settings.
                borAccountEdit newAcc = bo.InitAccount();

                // grps data.
                newAcc.GroupID = bo.CH.Settings.Account.AccountGroup;
                newAcc.StatementType = bo.CH.Settings.Account.StatementType;
                // If the configured group exists in the dictionary, its credit limit, credit check
                // flag and manager are copied; otherwise those keep the values InitAccount gave
                // them.
                lorAccountGroup group = bo.CH.Dictionary.AccountGroups.FirstOrDefault(ag => ag.ID == newAcc.GroupID);
                if (group != null)
                {
                    newAcc.CreditLimit = group.CreditLimit;
                    newAcc.CreditLimitCheck = group.CreditLimitCheck;
                    newAcc.ManagerID = group.ManagerID;
                }

                SetAccountAdditionalInfo(newAcc);
                // Linking comes before SaveAccount, which receives bo.AccountID.
                bo.Link(newAcc);
                SaveAccount(newAcc, bo.AccountID);

            }
            else
            {
                // An existing account is opened by AccountId, given the additional info, passed to
                // SaveAccount with 0, and then Update is called on it.
                borAccountEdit newAcc = bo.EditAccount(Convert.ToInt32(AccountId));
                SetAccountAdditionalInfo(newAcc);
                SaveAccount(newAcc, 0);
                newAcc.Update();

            }

        }
        /// <summary>
        /// Turns caption rows into custom field labels: Style 1–5 are the text fields, 6–10 the
        /// number fields and 11–15 the date fields. An empty caption disables its field, styles
        /// outside 1–15 are ignored, and fields with no row keep their current state. An exception
        /// is reported and the remaining rows are skipped.
        /// </summary>
        private void AssignAdditionalLabel()
        {
            try
            {
                DataTable dt = BO.AdditionalTabLabel();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    int style = 0;
                    string sLabel = string.Empty;
                    // Convert.ToString gives an empty string for DBNull, so a null caption
                    // disables its field; a null Style throws and ends up in the catch.
                    style = Convert.ToInt32(dt.Rows[i]["Style"]);
                    sLabel = Convert.ToString(dt.Rows[i]["Caption"]);
                    bool isEmpty = string.IsNullOrEmpty(sLabel);

                    if (style == 1)
                    {
                        lblCustomText1.Text = sLabel;
                        txtChild1.Enabled = !isEmpty;
                    }
                    if (style == 2)
                    {
                        lblCustomText2.Text = sLabel;
                        txtChild2.Enabled = !isEmpty;
                    }
                    if (style == 3)
                    {
                        lblCustomText3.Text = sLabel;
                        txtChild3.Enabled = !isEmpty;
                    }
                    if (style == 4)
                    {
                        lblCustomText4.Text = sLabel;
                        txtChild4.Enabled = !isEmpty;
                    }
                    if (style == 5)
                    {
                        lblCustomText5.Text = sLabel;
                        txtChild5.Enabled = !isEmpty;
                    }
                    if (style == 6)
                    {
                        lblCustomNumber1.Text = sLabel;
                        txtNumKid1.Enabled = !isEmpty;
                    }
                    if (style == 7)
                    {
                        lblCustomNumber2.Text = sLabel;
                        txtNumKid2.Enabled = !isEmpty;
                    }
                    if (style == 8)
                    {
                        lblCustomNumber3.Text = sLabel;
                        txtNumKid3.Enabled = !isEmpty;
                    }
                    if (style == 9)
                    {
                        lblCustomNumber4.Text = sLabel;
                        txtNumKid4.Enabled = !isEmpty;
                    }
                    if (style == 10)
                    {
                        lblCustomNumber5.Text = sLabel;
                        txtNumKid5.Enabled = !isEmpty;
                    }
                    if (style == 11)
                    {
                        lblCustomDate1.Text = sLabel;
                        dteDate1.Enabled = !isEmpty;
                    }
                    if (style == 12)
                    {
                        lblCustomDate2.Text = sLabel;
                        dteDate2.Enabled = !isEmpty;
                    }
                    if (style == 13)
                    {
                        lblCustomDate3.Text = sLabel;
                        dteDate3.Enabled = !isEmpty;
                    }
                    if (style == 14)
                    {
                        lblCustomDate4.Text = sLabel;
                        dteDate4.Enabled = !isEmpty;
                    }
                    if (style == 15)
                    {
                        lblCustomDate5.Text = sLabel;
                        dteDate5.Enabled = !isEmpty;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        /// <summary>
        /// Always tells the base form to prompt for saving on exit.
        /// </summary>
        protected override bool PromptForSaveOnExit()
        {
            return true;                
        }

        /// <summary>
        /// Add with ID 0 starts a blank customer. Add with any other ID copies an existing
        /// customer: its data and addresses are loaded but the account number is cleared. Any other
        /// action loads the customer for editing. Returns false right after loading if the load
        /// failed, before the account and detail controls are set.
        /// </summary>
        protected override bool InitRecord(MELDADEX.RMSPOP.Forms.Base.CardFormAction action, int ID)
        {
                bool flag = false;
                base.InitRecord(action, ID);
                AssignAdditionalLabel();
                // Opens the first tab, hides the shipping and alias ribbon groups and shows the
                // save group.
                this.tabCustomer.SelectedTab = this.tabCustomer.Tabs[0];
                this._toolBar.Ribbon.Tabs["HOME"].Groups["ShippingAdd"].Visible = false;
                this._toolBar.Ribbon.Tabs["HOME"].Groups["CustomerAlias"].Visible = false;
                this._toolBar.Ribbon.Tabs["HOME"].Groups["SAVE"].Visible = true;

                // Enable /Disable fields.
                this.EnaDisControl();

                CHECK_CUSTTAX();
                // The checkbox starts disabled and the account field editable;
                // ConfigureCreateAsARAccount and the account lookups below set their final state.
                chkCreateARAccount.Enabled = false;
                txtAccountNum.ReadOnly = false;
                if (action == CardFormAction.Add)
                {
                    this.Text = AppResource.LBL_CUSTOMER + " : " + AppResource.TXT_NEW;
                        AccountId = 0;
                    if (ID == 0)
                    {
                        flag = BO.InitRec();
                        // Shipping Address grid


                        _frmShippingAddress.dsShippingAddress = BO1.SelectShippingAddress(0);
                        // ID 0 is passed for a blank customer, so the grid is bound to the table
                        // returned for no customer.
                        grdShippingAdd.DataSource = _frmShippingAddress.dsShippingAddress.Tables[0];

                        FillAliases();
                        // Both add paths load purchase history with -1; editing passes the real
                        // ID.
                        FillPurchaseHis(-1);
                        flag = true;

                    }
                    else
                    {
                        flag = BO.Load(ID, "");
                        _frmShippingAddress.dsShippingAddress = BO1.SelectShippingAddress(ID);
                        grdShippingAdd.DataSource = _frmShippingAddress.dsShippingAddress.Tables[0];
                        FillAliases();

                        // A copy loses its account number, so saving it requires a new typed or
                        // generated number.
                        BO.current.AccountNumber = "";
                        FillPurchaseHis(-1);
                    }
                }
                else
                {
                    flag = BO.Load(ID, "");
                    txtAccountNum.ReadOnly = true;

                    _frmShippingAddress.dsShippingAddress = BO1.SelectShippingAddress(ID);
                    grdShippingAdd.DataSource = _frmShippingAddress.dsShippingAddress.Tables[0];
                    // Tax description is set only when editing, after the addresses are loaded,
                    // because it reads the primary address row.
                    SetCustomerTax();
                    FillAliases();

                    FillPurchaseHis(ID);

                    this.Text = AppResource.LBL_CUSTOMER + " : " + BO.current.LastName + " - " + BO.current.AccountNumber;
                }

                if (flag == false) return false;
                // Load controls...

                txtAccountNum.ReadOnly = !(this.Action == CardFormAction.Add);

                // The change-number button is shown only when editing on a centralized database,
                // with an access manager present, and when the user has no view-only access either
                // in general or for the manager right key.
                this.btnChangeAccNo.Visible = action != CardFormAction.Add
                    &&  MELDADEX.APP.Core.Shared.AppSettings.Database.DatabaseType == DatabaseType.Centralized
                    && AccessManager != null && !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey); 
                // Central-aware: with the REST server healthy, the linked account is looked up by
                // the customer's sync GUID; with it down, editing locks the account number. Every
                // other database type uses the local lookup.
                if (MELDADEX.APP.Core.Shared.AppSettings.Database.DatabaseType == DatabaseType.CentralAware)
                {
                    _serviceRunning = RestServiceHelper.CheckServerHealth();

                    if (_serviceRunning)
                    {
                        ConfigureCreateAsARAccount(RemoteAccessCtx);
                    if (BO.current.ID > 0)
                    {
                        if (BO.current.SyncGuid == string.Empty)
                            BO.current.SyncGuid = Convert.ToString(HelperCommand.GetSyncGuidFromID("Customer", "ID", BO.current.ID));

                        boAccount = new boAccount(RemoteAccessCtx);
                        // The proxy is asked for key "-1:{sync guid}"; a null result or record
                        // counts as no account because of the null-conditional chain.
                        doaAccount daoAccount = (doaAccount)RemoteAccessCtx.Proxy.Get(null, typeof(aoAccount), string.Format("-1:{0}", this.BO.current.SyncGuid));
                        chkCreateARAccount.Checked = daoAccount?.REC?.ID > 0;
                        // The box stays enabled only if configuration enabled it and either the
                        // action is Add or no account is linked. Example: editing with linked ID
                        // 42 leaves it checked, disabled, with AccountId 42.
                        chkCreateARAccount.Enabled = chkCreateARAccount.Enabled && (action == Base.CardFormAction.Add || (daoAccount?.REC?.ID ?? 0) == 0);
                        AccountId = (action == Base.CardFormAction.Add ? 0 : daoAccount?.REC?.ID ?? 0);
                        txtAccountNum.ReadOnly = !(this.Action == CardFormAction.Add);
                        // boAccount is replaced by the factory instance that opens the account
                        // edit SaveRecord later updates.
                        boAccount = (boAccount)ObjectFactory.GetObject(typeof(boAccount), RemoteAccessCtx);
                        // Edit mode - to get extended properties as well
                        borAccountEdit = boAccount.Edit((int)AccountId, borAccountEditMode.ReadWrite);
                    }
                        else
                            chkCreateARAccount.Checked = false;
                    }
                    else if(action!=CardFormAction.Add)
                        txtAccountNum.ReadOnly = true;
                }
                else
                {
                    // Non-central-aware databases use a local desktop context for both the
                    // checkbox setting and the account lookup.
                    _sessionContext = new DesktopContext(MELDADEX.APP.Core.Shared.AppSettings.Database.ConnectionString, false);
                    ConfigureCreateAsARAccount(_sessionContext);
                    LoadARAccountInfoLocal();
                }

                SetRequiredCustomerInfo();
                SetCustomerDetails(BO.current);

                // The global customer box is always checked and locked.
                chkGlobalEntCust.Checked = true;
                chkGlobalEntCust.Enabled = false;
                if (action == CardFormAction.Add)
                {
                    // A new or copied customer defaults to today as last visit and the default
                    // last name.
                    this.txtLastVisit.Text = DateTime.Today.ToShortDateString();
                    this.txtLastName.Text = AppResource.CUST_DEFAULT_LASTNAME;
                }
                this._toolBar.Tools["ACCOUNT"].SharedProps.Enabled = true;
                return flag;
        }
        /// <summary>
        /// Reads system data record 101100001 and parses the text before its first colon as an
        /// integer; the box is enabled only when that value is above 0. Example: "2:x" enables it,
        /// while "0:x", "abc" or a missing record disable it.
        /// </summary>
        private void ConfigureCreateAsARAccount(ISessionContext context)
        {

            boSysAppData boSysAppData = new boSysAppData(context);
            recSysAppData recSysAppData = boSysAppData.Get(context, 101100001);
            if (recSysAppData != null)
            {
                string[] tokens = recSysAppData.Text.Split(':');
                int barLevel;
                bool parsed = int.TryParse(tokens[0], out barLevel);
                if (parsed)
                    chkCreateARAccount.Enabled = barLevel > 0;
                else
                    chkCreateARAccount.Enabled = false;
            }
            else
                chkCreateARAccount.Enabled = false;
        }
        /// <summary>
        /// Lazily built: the first read creates a desktop context from the connection string
        /// (replacing _sessionContext) and a remote context over its access with a new proxy; later
        /// reads return the cached one.
        /// </summary>
        private RemoteAccessContext RemoteAccessCtx
        {
            get
            {
                if (_remoteAccessContext == null)
                {
                    _sessionContext = new DesktopContext(MELDADEX.APP.Core.Shared.AppSettings.Database.ConnectionString, false);
                    _remoteAccessContext = new RemoteAccessContext(_sessionContext.Access, new RemoteAccessProxy());
                }
                return _remoteAccessContext;
            }
        }
        /// <summary>
        /// Finds the linked account by customer ID. When one is linked, the box is checked and
        /// stays enabled only when adding. Adding always resets AccountId to 0, so a copied
        /// customer does not reuse the source customer's account.
        /// </summary>
        private void LoadARAccountInfoLocal()
        {

            AccountId = BO.SelectCustArAccountId(Convert.ToInt32(BO.current.ID));
            if (AccountId > 0)
            {
                chkCreateARAccount.Checked = true;
                chkCreateARAccount.Enabled = chkCreateARAccount.Enabled && Action == CardFormAction.Add;
            }
            else
            {
                chkCreateARAccount.Enabled = chkCreateARAccount.Enabled;
                chkCreateARAccount.Checked = false;
            }
            if(Action==CardFormAction.Add)
            {
                AccountId =0;
            }
        }

        /// <summary>
        /// Takes the rows whose Setprimary is 1 and applies AssignTaxDescription to the field
        /// picked by the store's TaxField: 5 state, 6 country, 7 zip, 8 city; any other value does
        /// nothing. Each primary row is applied in turn.
        /// </summary>
        private void SetCustomerTax()
        {
            if (_frmShippingAddress.dsShippingAddress != null)
            {
                var primaryAddress = _frmShippingAddress.dsShippingAddress.Tables[0]
                   .AsEnumerable().Where(row => row.Field<int>("Setprimary") == 1)
                   .Select(row => new
                   {
                       State = row.Field<string>("State"),
                       City = row.Field<string>("City"),
                       Zip = row.Field<string>("Zip"),
                       Country = row.Field<string>("Country"),
                   });
                foreach (var custAdd in primaryAddress)
                {
                    switch (GlobalRMS.DbRms.Session.Store.TaxField)
                    {
                        case 5: AssignTaxDescription(custAdd.State); break;
                        case 6: AssignTaxDescription(custAdd.Country); break;
                        case 7: AssignTaxDescription(custAdd.Zip); break;
                        case 8: AssignTaxDescription(custAdd.City); break;
                    }
                }
            }
        }
        /// <summary>
        /// Tax controls are hidden first and shown only when the store's TaxBasis is nonzero; an
        /// error is reported and leaves them hidden.
        /// </summary>
        private void CHECK_CUSTTAX()
        {
            try
            {
                lblCustomerTax.Visible = false;
                txtCustomerTax.Visible = false;
                DataAccess.InitSession(GlobalRMS.DbRms.Session);
                int taxBasis = GlobalRMS.DbRms.Session.Store.TaxBasis;
                if (taxBasis != 0)
                {
                    lblCustomerTax.Visible = true;
                    txtCustomerTax.Visible = true;
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }
    }
}

/*
 * Form-layer service for customers: it keeps a current borCustomer plus a few loose customer
 * fields, and routes reads and writes through the CommandCustomer data commands on the session
 * connection string. Most writes flatten a borCustomer into one of three Hashtables (hsCust,
 * hsCustAlias, hsAcct) and try an update first, inserting when the update touches no rows. Save
 * and Delete open and commit their own transaction, while SaveCustomer, SaveARAccount and
 * SaveARBillingInfo work inside a transaction the caller passes in and leave commit or rollback to
 * that caller. Most read helpers catch errors, report them through GlobalRMS.HandleError and
 * return an empty or default result.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace MELDADEX.RMSPOP.Forms
{
    public class Customer : boBase
    {
        /// <summary>
        /// Column values for a customer update or insert; filled by AssignCustomerDetails for
        /// SaveCustomer and by the narrower AssignCustDetails for Save, each call replacing the
        /// previous table.
        /// </summary>
        System.Collections.Hashtable hsCust;
        /// <summary>
        /// Column values for one alias at a time, rebuilt for each alias in SaveCustomer's loop.
        /// </summary>
        System.Collections.Hashtable hsCustAlias;
        /// <summary>
        /// Column values for the AR account, rebuilt by AssignAccountDetails before each account
        /// update or insert.
        /// </summary>
        System.Collections.Hashtable hsAcct;

        #region "declaration"
            /// <summary>
            /// Record returned by current; null after Clear.
            /// </summary>
            private borCustomer _co = null;
            private int _EntryID;
            private int _ID;
            private string _accountNumber;
            private string _company;
            private string _firstName;
            private string _lastName;
            private string _phoneNumber;
            /// <summary>
            /// Created once in the constructor so InitRec can reset it without a null check.
            /// </summary>
            private ShippingAddress _shippingAddr;
            private short _Deleted;
            private string _Key;
            #endregion

            public Customer()
            {
                _shippingAddr = new ShippingAddress();
            }


            #region "Properties"
            public borCustomer current
            {
                get
                {
                    return _co;
                }

                set
                {
                    _co = value;
                }
            }

            /// <summary>
            /// Starts a blank customer: a new borCustomer becomes current and the shipping address
            /// is reset through its own InitRec; always returns true.
            /// </summary>
            public bool InitRec ()
            {
                _co = new borCustomer();
                _shippingAddr.InitRec();
                return true;
            }

            public override void Clear()
            {
                _co = null;
            }

            public int EntryID
            {
                get
                {
                    return _EntryID;
                }

                set
                {
                    _EntryID = value;
                }
            }

            public int ID
            {
                get
                {
                    return _ID;
                }

                set
                {
                    _ID = value;
                }
            }

            public string AccountNumber
            {
                get
                {
                    return _accountNumber;
                }

                set
                {
                    _accountNumber = value;
                }
            }

            public string Company
            {
                get
                {
                    return _company;
                }

                set
                {
                    _company = value;
                }
            }

            public string FirstName
            {
                get
                {
                    return _firstName;
                }

                set
                {
                    _firstName = value;
                }
            }

            public string LastName
            {
                get
                {
                    return _lastName;
                }

                set
                {
                    _lastName = value;
                }
            }

            public string PhoneNumber
            {
                get
                {
                    return _phoneNumber;
                }

                set
                {
                    _phoneNumber = value;
                }
            }

            public short Deleted
            {
                get
                {
                    return _Deleted;
                }

                set
                {
                    _Deleted = value;
                }
            }            

            public string Key
            {
                get
                {
                    return _Key;
                }

                set
                {
                    _Key = value;
                }
            }

        #endregion


            /// <summary>
            /// Replaces the current record with a new borCustomer loaded by ID and, when given,
            /// account number; accountNumber defaults to an empty string, and the method returns
            /// true unless the load throws.
            /// </summary>
            public bool Load (int ID, string accountNumber = "")
            {
                Clear();
                _co = new borCustomer();
                _co.Load(ID, accountNumber);
                current = _co;
                return true;
            }

            /// <summary>
            /// Reads the Text column of the first row the RR_APPDATA query returns, or "0" when it
            /// returns no rows; errors are not caught here, and the using block closes the
            /// connection either way.
            /// </summary>
            public String TextRR_AppData()
            {
                using (SqlConnection cn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
                {
                    cn.Open();
                    DataTable dt = GlobalRMS.DbRms.DO.CommandCustomer.GetTextFromRR_APPDATA(cn);
                    cn.Close();
                    if (dt.Rows.Count > 0)
                        return dt.Rows[0]["Text"].ToString();
                    else
                        return "0";
                }
            }

            /// <summary>
            /// Returns the account group detail table as the command builds it; there is no error
            /// handling, so exceptions reach the caller.
            /// </summary>
            public DataTable AR_AccGroupDetails(int AccountGrID)
            {
                using (SqlConnection cn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
                {
                    cn.Open();

                    DataTable dt = GlobalRMS.DbRms.DO.CommandCustomer.GetAR_AccGroupDetails(cn,AccountGrID);

                    cn.Close();
                    return dt;
                }
            }

            /// <summary>
            /// Returns the tax description data for the item code, or the empty DataSet created
            /// here if the query throws after HandleError has reported it.
            /// </summary>
            public DataSet Select_ItemTaxDesc(string ItemCode)
            {
                DataSet ds = new DataSet();
                SqlConnection cn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
                cn.Open();

                try
                {
                    ds = GlobalRMS.DbRms.DO.CommandCustomer.SelectItemTaxDesc(cn, ItemCode);
                    cn.Close();
                    return ds;
                }
                catch (Exception ex)
                {
                    GlobalRMS.HandleError(ex.Message);
                }

                return ds;
            }


            /// <summary>
            /// Same pattern as Select_ItemTaxDesc: an empty DataTable is the result when the label
            /// query fails.
            /// </summary>
            public DataTable AdditionalTabLabel()
            {
                DataTable ds = new DataTable();
                SqlConnection cn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
                cn.Open();

                try
                {
                    ds = GlobalRMS.DbRms.DO.CommandCustomer.AdditionalTabLabel(cn);
                    cn.Close();
                    return ds;
                }
                catch (Exception ex)
                {
                    GlobalRMS.HandleError(ex.Message);
                }

                return ds;
            }

            /// <summary>
            /// Returns the first table of the shipping service data for ShippingID.
            /// </summary>
            public DataTable ShippingSerCar(int ShippingID)
            {
                DataSet ds = new DataSet();
                SqlConnection cn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
                cn.Open();

                try
                {
                    ds = GlobalRMS.DbRms.DO.CommandCustomer.SelectShippingSerCar(cn, ShippingID);
                    cn.Close();
                    return ds.Tables[0];
                }
                catch (Exception ex)
                {
                    GlobalRMS.HandleError(ex.Message);
                }

                return ds.Tables[0];
            }


            /// <summary>
            /// Purchase history for the customer ID; an empty DataSet after a reported error.
            /// </summary>
            public DataSet PurchaseHis(int ID)
            {
                DataSet ds = new DataSet();
                SqlConnection cn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
                cn.Open();

                try
                {
                    ds = GlobalRMS.DbRms.DO.CommandCustomer.SelectPurchaseHis(cn, ID);
                    cn.Close();
                    return ds;
                }
                catch (Exception ex)
                {
                    GlobalRMS.HandleError(ex.Message);
                }

                return ds;
            }

            /// <summary>
            /// Receipt data for one journal entry, with the same empty-DataSet fallback on error.
            /// </summary>
            public DataSet GetJournalReceipt(int JournalID)
            {
                DataSet ds = new DataSet();
                SqlConnection cn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
                cn.Open();

                try
                {
                    ds = GlobalRMS.DbRms.DO.CommandCustomer.SelectJournalReceipt(cn, JournalID);
                    cn.Close();
                    return ds;
                }
                catch (Exception ex)
                {
                    GlobalRMS.HandleError(ex.Message);
                }

                return ds;
            }


            /// <summary>
            /// Returns the rows the duplication query finds for AccNum together with ID, or an
            /// empty table after a reported error.
            /// </summary>
            public DataTable Check_AccountNumDuplication(int ID, string AccNum)
            {
                DataTable dt = new DataTable();

                using (SqlConnection cn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
                {
                    cn.Open();

                    try
                    {
                        dt = GlobalRMS.DbRms.DO.CommandCustomer.AccountNumDuplication(cn, ID, AccNum);
                        cn.Close();
                        return dt;
                    }
                    catch (Exception ex)
                    {
                        GlobalRMS.HandleError(ex.Message);
                    }
                }

                return dt;

            }

            /// <summary>
            /// Writes the full customer and its alias list inside the caller's transaction, without
            /// committing. The customer row is updated by ID and inserted when the update changes
            /// no rows, which also sets borCustomer.ID. Any exception is reported through
            /// HandleError and turns into a false result, leaving rollback to the caller.
            /// </summary>
            public bool SaveCustomer(borCustomer borCustomer, SqlTransaction tran)
            {
                bool result = false;
                try
                {

                    AssignCustomerDetails(borCustomer);
                    // The insert happens only when the update matched nothing, so a new customer
                    // gets its database ID before its aliases are written.
                    if (GlobalRMS.DbRms.DO.CommandCustomer.UpdateCustomerDetails(tran, hsCust) == 0) borCustomer.ID = GlobalRMS.DbRms.DO.CommandCustomer.InsertCustomerDetails(tran, hsCust);
                    foreach (borCustomerAlias objAlias in borCustomer._CustAliases)
                    {
                        // CustAliasDeleted 0 marks a live alias: it is stamped with the customer's
                        // current account number, so aliases follow an account number change, then
                        // upserted the same way as the customer; any other value deletes the alias
                        // row by its ID.
                        if (objAlias.CustAliasDeleted == 0)
                        {
                            objAlias.AccountNumber = borCustomer.AccountNumber;
                            AssignCustomerAliasDetails(objAlias);
                            if (GlobalRMS.DbRms.DO.CommandCustomer.UpdateCustomerAliasDetails(tran, hsCustAlias) == 0)
                            {
                                objAlias.ID = GlobalRMS.DbRms.DO.CommandCustomer.InsertCustomerAliasDetails(tran, hsCustAlias);
                            }
                        }
                        else
                        {
                            GlobalRMS.DbRms.DO.CommandCustomer.DeleteCustomerAlias(tran, objAlias.ID);
                        }
                    }
                    result = true;

                }
                catch (Exception ex)
                {
                    GlobalRMS.HandleError(ex.Message);
                }
                return result;
            }

            /// <summary>
            /// Fills hsCustAlias with the three alias columns; it must run for each alias just
            /// before that alias's update or insert.
            /// </summary>
            private void AssignCustomerAliasDetails(borCustomerAlias _CustAlias)
            {
                this.hsCustAlias = new System.Collections.Hashtable();

                this.hsCustAlias.Add("ID", _CustAlias.ID);
                this.hsCustAlias.Add("AccountNumber", _CustAlias.AccountNumber);
                this.hsCustAlias.Add("AccountAlias", _CustAlias.AccountAlias);
            }

            /// <summary>
            /// Looks up an AR account ID in one of two ways. When ARAcc_AccLink is "ARAcc", it
            /// searches by account number and reads the ID column; any other value searches the
            /// account link by AccountID and reads the AccountID column. A null accountNumber
            /// returns 0 before any query, as does a lookup that finds no rows, e.g. an unknown
            /// account number leaves ArAccountId at 0.
            /// </summary>
            public Int64 SelectArAccountId(string accountNumber, string ARAcc_AccLink, int AccountID)
            {
                if (accountNumber == null) return 0;
                DataSet ds =new DataSet();
                Int64 ArAccountId = 0;
                SqlConnection cn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
                cn.Open();
                try
                {
                    if (ARAcc_AccLink == "ARAcc")
                    {
                        ds = GlobalRMS.DbRms.DO.CommandCustomer.SelectARAccountID(cn, accountNumber);
                        // Only the first row is used if several match.
                        if (ds.Tables[0].Rows.Count > 0) ArAccountId =Convert.ToInt32(ds.Tables[0].Rows[0]["ID"]);
                    }
                    else
                    {
                        ds = GlobalRMS.DbRms.DO.CommandCustomer.SelectAccountLink_AccID(cn, AccountID);
                        if (ds.Tables[0].Rows.Count > 0) ArAccountId = Convert.ToInt32(ds.Tables[0].Rows[0]["AccountID"]);
                    }
                    cn.Close();
                    return ArAccountId;
                }
                catch (Exception ex)
                {
                    GlobalRMS.HandleError(ex.Message);
                }

                return ArAccountId;
            }

            /// <summary>
            /// Returns the AR account ID linked to the customer, or 0 after a reported error.
            /// </summary>
            public Int64 SelectCustArAccountId(int CustID)
            {
                DataSet ds = new DataSet();
                Int64 ArAccountId = 0;
                SqlConnection cn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
                cn.Open();
                try
                {
                    ArAccountId = GlobalRMS.DbRms.DO.CommandCustomer.SelectAccountLink_CustID(cn, CustID);
                    cn.Close();
                    return ArAccountId;
                }
                catch (Exception ex)
                {
                    GlobalRMS.HandleError(ex.Message);
                }

                return ArAccountId;
            }


            /// <summary>
            /// Reports whether an account link row already exists for the customer. It queries on a
            /// fresh connection of its own, outside the transaction SaveARAccount holds; errors are
            /// reported and give false.
            /// </summary>
            private bool AccountLinkEntry_AgainstCustID(int CustID)
            {
                bool Is_Exists = false;
                SqlConnection cn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
                cn.Open();
                try
                {
                    DataSet ds = GlobalRMS.DbRms.DO.CommandCustomer.SelectAccountLinkEntry_AgainstCustID(cn, CustID);
                    if (ds.Tables[0].Rows.Count>0)
                        return true;
                    cn.Close();
                }
                catch (Exception ex)
                {
                    GlobalRMS.HandleError(ex.Message);
                }
                return Is_Exists;
            }

            /// <summary>
            /// Overwrites the billing fields of AR account AccountID inside the caller's
            /// transaction; there is no insert fallback and no error handling, so a failure
            /// propagates to the caller.
            /// </summary>
            public void SaveARBillingInfo(borCustomer borCustomer, Int64 AccountID, SqlTransaction tran)
            {
                AssignAccountDetails(borCustomer);
                GlobalRMS.DbRms.DO.CommandCustomer.UpdateAR_BillingInfo(tran, hsAcct, AccountID);
            }


            /// <summary>
            /// Updates AR account AccountID from the customer; when no row matches, it inserts a
            /// new account and points the customer's account link at it, updating the link if one
            /// exists for the customer ID and inserting one otherwise. Runs in the caller's
            /// transaction; errors are reported and return false.
            /// </summary>
            public bool SaveARAccount(borCustomer borCustomer, Int64 AccountID, SqlTransaction tran)
            {
                bool result = false;
                try
                {
                    int AR_AcctLinkID=0, CustID = 0;
                    AssignAccountDetails(borCustomer);
                    if (GlobalRMS.DbRms.DO.CommandCustomer.UpdateAccountDetails(tran, hsAcct, AccountID) == 0)
                    {
                        // Relies on borCustomer.ID, which SaveCustomer sets when it inserts a new
                        // customer, so for a new customer that call has to come first.
                        CustID = borCustomer.ID;
                        int NewARAccID = GlobalRMS.DbRms.DO.CommandCustomer.InsertAccountDetails(tran, hsAcct);
                        bool Is_Exists = AccountLinkEntry_AgainstCustID(CustID);
                        if (Is_Exists)
                            AR_AcctLinkID = GlobalRMS.DbRms.DO.CommandCustomer.UpdateAccountLink_AccID(tran, CustID, NewARAccID);
                        else
                            AR_AcctLinkID = GlobalRMS.DbRms.DO.CommandCustomer.InsertAccountLinkDetails(tran, CustID, NewARAccID);  
                    }

                    result = true;
                }
                catch (Exception ex)
                {
                    GlobalRMS.HandleError(ex.Message);
                }
                return result;
            }

            /// <summary>
            /// Builds hsAcct from the customer. Name joins first and last names with one space,
            /// e.g. "Ann" and "Lee" give "Ann Lee", and a null first name still leaves a leading
            /// space, as in " Lee". The e-mail goes under Email here rather than EmailAddress.
            /// </summary>
            private void AssignAccountDetails(borCustomer borCustomer)
            {
                this.hsAcct = new System.Collections.Hashtable();
                this.hsAcct.Add("ID", borCustomer.ID);
                hsAcct.Add("Number", borCustomer.AccountNumber);
                hsAcct.Add("Name", borCustomer.FirstName + " " + borCustomer.LastName);
                hsAcct.Add("Title", borCustomer.Title);
                hsAcct.Add("FirstName", borCustomer.FirstName);
                hsAcct.Add("LastName", borCustomer.LastName);
                hsAcct.Add("Company", borCustomer.Company);
                hsAcct.Add("Address", borCustomer.Address);
                hsAcct.Add("Address2", borCustomer.Address2);
                hsAcct.Add("State", borCustomer.State);
                hsAcct.Add("City", borCustomer.City);
                hsAcct.Add("Zip", borCustomer.Zip);
                hsAcct.Add("Country", borCustomer.Country);
                hsAcct.Add("PhoneNumber", borCustomer.PhoneNumber);
                hsAcct.Add("FaxNumber", borCustomer.FaxNumber);
                hsAcct.Add("Email", borCustomer.EmailAddress);
                hsAcct.Add("CustomText1", borCustomer.CustomText1);
                hsAcct.Add("CustomText2", borCustomer.CustomText2);
                hsAcct.Add("CustomText3", borCustomer.CustomText3);
                hsAcct.Add("CustomText4", borCustomer.CustomText4);
                hsAcct.Add("CustomText5", borCustomer.CustomText5);
                hsAcct.Add("CustomNumber1", borCustomer.CustomNumber1);
                hsAcct.Add("CustomNumber2", borCustomer.CustomNumber2);
                hsAcct.Add("CustomNumber3", borCustomer.CustomNumber3);
                hsAcct.Add("CustomNumber4", borCustomer.CustomNumber4);
                hsAcct.Add("CustomNumber5", borCustomer.CustomNumber5);
                hsAcct.Add("CustomDate1", borCustomer.CustomDate1);
                hsAcct.Add("CustomDate2", borCustomer.CustomDate2);
                hsAcct.Add("CustomDate3", borCustomer.CustomDate3);
                hsAcct.Add("CustomDate4", borCustomer.CustomDate4);
                hsAcct.Add("CustomDate5", borCustomer.CustomDate5);
                hsAcct.Add("Notes", borCustomer.Notes);
                hsAcct.Add("PictureName", borCustomer.PictureName);
                hsAcct.Add("GroupID", borCustomer.GroupID);
                hsAcct.Add("CreditLimit", borCustomer.CreditLimit);
                hsAcct.Add("PayTermsID", borCustomer.PayTermID);
                hsAcct.Add("FinChargeID", borCustomer.FinChargeID);
                hsAcct.Add("ManagerID", borCustomer.ManagerID);
                hsAcct.Add("ApplicationMethod", borCustomer.ApplicationMethod);
                hsAcct.Add("StatementType", borCustomer.StatementType);
                hsAcct.Add("StatementDelivery", borCustomer.StatementDelivery);
                // A null or empty StatementAddress is stored as an empty string, so the account
                // command never receives null for this column.
                hsAcct.Add("StatementAddress", String.IsNullOrEmpty(borCustomer.StatementAddress) ? "" : borCustomer.StatementAddress);
                // The account takes the store of the running application, unlike the customer row,
                // which AssignCustomerDetails saves with StoreID 0.
                hsAcct.Add("StoreID", MELDADEX.APP.Core.Shared.ApplicationSession.Configuration.StoreID);


            }

            /// <summary>
            /// Builds hsCust with every customer column used by SaveCustomer, including Setprimary,
            /// which carries PrimaryShipToID.
            /// </summary>
            private void AssignCustomerDetails(borCustomer borCustomer)
            {
                this.hsCust = new System.Collections.Hashtable();
                this.hsCust.Add("ID", borCustomer.ID);
                hsCust.Add("AccountNumber", borCustomer.AccountNumber);
                hsCust.Add("Title", borCustomer.Title);
                hsCust.Add("FirstName", borCustomer.FirstName);
                hsCust.Add("LastName", borCustomer.LastName);
                hsCust.Add("Company", borCustomer.Company);
                hsCust.Add("Address", borCustomer.Address);
                hsCust.Add("Address2", borCustomer.Address2);
                hsCust.Add("City", borCustomer.City);
                hsCust.Add("State", borCustomer.State);
                hsCust.Add("Zip", borCustomer.Zip);
                hsCust.Add("Country", borCustomer.Country);
                hsCust.Add("PhoneNumber", borCustomer.PhoneNumber);
                hsCust.Add("FaxNumber", borCustomer.FaxNumber);
                hsCust.Add("EmailAddress", borCustomer.EmailAddress);
                hsCust.Add("CustomText1", borCustomer.CustomText1);
                hsCust.Add("CustomText2", borCustomer.CustomText2);
                hsCust.Add("CustomText3", borCustomer.CustomText3);
                hsCust.Add("CustomText4", borCustomer.CustomText4);
                hsCust.Add("CustomText5", borCustomer.CustomText5);
                hsCust.Add("CustomNumber1", borCustomer.CustomNumber1);
                hsCust.Add("CustomNumber2", borCustomer.CustomNumber2);
                hsCust.Add("CustomNumber3", borCustomer.CustomNumber3);
                hsCust.Add("CustomNumber4", borCustomer.CustomNumber4);
                hsCust.Add("CustomNumber5", borCustomer.CustomNumber5);
                hsCust.Add("CustomDate1", borCustomer.CustomDate1);
                hsCust.Add("CustomDate2", borCustomer.CustomDate2);
                hsCust.Add("CustomDate3", borCustomer.CustomDate3);
                hsCust.Add("CustomDate4", borCustomer.CustomDate4);
                hsCust.Add("CustomDate5", borCustomer.CustomDate5);
                hsCust.Add("Notes", borCustomer.Notes);
                hsCust.Add("TaxExempt", borCustomer.TaxExempt);
                hsCust.Add("Employee", borCustomer.Employee);
                hsCust.Add("LimitPurchase", borCustomer.LimitPurchase);
                hsCust.Add("GlobalCustomer", borCustomer.GlobalCustomer);
                hsCust.Add("PriceLevel", borCustomer.PriceLevel);
                hsCust.Add("CurrentDiscount", borCustomer.CurrentDiscount);
                hsCust.Add("TaxNumber", borCustomer.TaxNumber);
                hsCust.Add("CashierID", borCustomer.CashierID);
                hsCust.Add("SalesRepID", borCustomer.SalesRepID);
                hsCust.Add("PictureName", borCustomer.PictureName);
                hsCust.Add("Setprimary", borCustomer.PrimaryShipToID);
                // Customer rows from this path are always written with StoreID 0.
                hsCust.Add("StoreID", 0);
            }

            /// <summary>
            /// Saves only the customer settings AssignCustDetails collects, in a transaction of its
            /// own: update by ID, insert when nothing was updated (setting borCustomer.ID), then
            /// commit. Returns true once committed and the reread has run; on error it rolls back
            /// where possible, reports the error and returns false.
            /// </summary>
            public bool Save(borCustomer borCustomer)
            {
                bool result = false;
                using (SqlConnection cn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
                {
                    SqlTransaction tran = null;
                    cn.Open();
                    try
                    {
                        tran = cn.BeginTransaction();

                        AssignCustDetails(borCustomer);
                        if (GlobalRMS.DbRms.DO.CommandCustomer.UpdateCustomer(tran, hsCust) == 0)
                        {
                            borCustomer.ID = GlobalRMS.DbRms.DO.CommandCustomer.InsertCustomer(tran, hsCust);
                        }

                        tran.Commit();
                        cn.Close();
                        GlobalRMS.DbRms.DO.CommandCustomer.SelectCustomer(tran, borCustomer.ID);
                        result = true;
                    }
                    catch (Exception ex)
                    {
                        // tran is still null when BeginTransaction itself failed, and has no
                        // connection once committed, so there is nothing to roll back.
                        if (tran != null && tran.Connection != null)
                            tran.Rollback();
                        cn.Close();
                        GlobalRMS.HandleError(ex.Message);
                    }

                    return result;
                }
            }



            /// <summary>
            /// A narrower set than AssignCustomerDetails: ID plus tax, pricing, staff and default
            /// shipping settings, with no name, address or custom fields.
            /// </summary>
            private void AssignCustDetails(borCustomer borCustomer)
            {
                this.hsCust = new System.Collections.Hashtable();

                this.hsCust.Add("ID", borCustomer.ID);
                hsCust.Add("TaxExempt", borCustomer.TaxExempt);
                hsCust.Add("Employee", borCustomer.Employee);
                hsCust.Add("LimitPurchase", borCustomer.LimitPurchase);
                hsCust.Add("GlobalCustomer", borCustomer.GlobalCustomer);
                hsCust.Add("PriceLevel", borCustomer.PriceLevel);
                hsCust.Add("CurrentDiscount", borCustomer.CurrentDiscount);
                hsCust.Add("TaxNumber", borCustomer.TaxNumber);
                
                hsCust.Add("SalesRepID", borCustomer.SalesRepID);
                hsCust.Add("CashierID", borCustomer.CashierID);
                hsCust.Add("DefaultShippingServiceID", borCustomer.DefaultShippingServiceID);
            }

            /// <summary>
            /// Removes a customer and its dependent rows in one transaction: aliases are found
            /// through the account number read first, then the customer, its AR account link,
            /// shipping addresses and extension rows are deleted in that order. Any failure rolls
            /// all of them back and returns false without calling HandleError.
            /// </summary>
            public bool Delete(int CustomerID)
            {

                bool result = false;
                SqlTransaction tran = null;
                using (SqlConnection cn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
                {
                    cn.Open();
                    try
                    {
                        tran = cn.BeginTransaction();
                        DataSet ds = GlobalRMS.DbRms.DO.CommandCustomer.SelectCustomer(tran, CustomerID);
                        // If no customer row is found there is no account number, so alias
                        // deletion is skipped while the remaining deletes still run.
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            string AccNum = Convert.ToString(ds.Tables[0].Rows[0]["AccountNumber"]);
                            GlobalRMS.DbRms.DO.CommandCustomer.DeleteCustomerAliasByAccNumber(tran, AccNum);
                        }
                        GlobalRMS.DbRms.DO.CommandCustomer.DeleteCustomer(tran, CustomerID);
                        GlobalRMS.DbRms.DO.CommandCustomer.DeleteAR_AccountLink(tran, CustomerID);
                        GlobalRMS.DbRms.DO.CommandShippingAddress.DeleteShippingAddByCustID(tran, CustomerID);
                        GlobalRMS.DbRms.DO.CommandCustomer.DeleteCustomerExt(tran, CustomerID);
                        tran.Commit();
                        cn.Close();

                        result = true;
                    }
                    catch (Exception)
                    {
                        if (tran != null)
                        {
                            tran.Rollback();
                        }
                    }
                }

                return result;

            }

            /// <summary>
            /// No schema is provided for this object; callers get null.
            /// </summary>
            public override DataSet GetSchema()
            {
                return null;
            }

        /// <summary>
        /// Checks for another customer with the account number inside the given transaction; the
        /// command takes accountNumber before customerId.
        /// </summary>
        internal bool IsDuplicateAccountNumber(SqlTransaction tran, int customerId, string accountNumber)
        {
            return GlobalRMS.DbRms.DO.CommandCustomer.IsDuplicateAccountNumber(tran,accountNumber,customerId);
        }
    }
}

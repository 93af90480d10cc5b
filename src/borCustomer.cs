/*
 * Represents a customer record and the data that goes with it, and loads it from the database.
 * Load chooses a lookup by account number or by ID, copies the row into the properties with
 * AssignCustomer, then loads the aliases by the row's account number and the shipping addresses by
 * the newly assigned ID. Last, it registers the instance as the current ICustomer service.
 * FillCustomerTransaction returns recent sales lines for one customer. GetNextAutoAccountNumber
 * builds a unique store-prefixed account number inside the caller's transaction. The alias
 * collection is created in the constructor, and the shipping address list is created by
 * LoadShippingAddress, so the alias members never see a null collection but ShippingAddresses can
 * be null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using System.Collections;
using System.Xml.Linq;
using MELDADEX.POP.Common;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;

#pragma warning disable 1591      // Disable all missing XML comment warnings

namespace MELDADEX.RMSPOP.Forms
{
    public partial class borCustomer : borCode, ICustomerExtended, ICustomer
    {
        /// <summary>
        /// Holds every alias of this customer. It is created in the constructor and added to by
        /// LoadCustomerAlias.
        /// </summary>
        public CustomerAlias _CustAliases;
        public borCustomer _Current;
        public borCustomer()
        {
            _CustAliases = new CustomerAlias();
        }
        public bool AccountNumberChanged { get; set; }
        public string AccountNumberOriginal { get; set; }

        /// <summary>
        /// Set by AssignCustomer only when the source row has a SyncGuid column, and otherwise left
        /// unchanged.
        /// </summary>
        public string SyncGuid { get; set; }
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string AccountNumber
        {
            get { return _AccountNumber; }
            set { _AccountNumber = value; }
        }

        public int AccountTypeID
        {
            get { return _AccountTypeID; }
            set { _AccountTypeID = value; }
        }

        public string Address2
        {
            get { return _Address2; }
            set { _Address2 = value; }
        }

        public bool AssessFinanceCharges
        {
            get { return _AssessFinanceCharges; }
            set { _AssessFinanceCharges = value; }
        }

        public string Company
        {
            get { return _Company; }
            set { _Company = value; }
        }

        public string Country
        {
            get { return _Country; }
            set { _Country = value; }
        }

        public DateTime? CustomDate1
        {
            get { return _CustomDate1; }
            set { _CustomDate1 = value; }
        }

        public DateTime? CustomDate2
        {
            get { return _CustomDate2; }
            set { _CustomDate2 = value; }
        }

        public DateTime? CustomDate3
        {
            get { return _CustomDate3; }
            set { _CustomDate3 = value; }
        }

        public DateTime? CustomDate4
        {
            get { return _CustomDate4; }
            set { _CustomDate4 = value; }
        }

        public DateTime? CustomDate5
        {
            get { return _CustomDate5; }
            set { _CustomDate5 = value; }
        }

        public double CustomNumber1
        {
            get { return _CustomNumber1; }
            set { _CustomNumber1 = value; }
        }

        public double CustomNumber2
        {
            get { return _CustomNumber2; }
            set { _CustomNumber2 = value; }
        }

        public double CustomNumber3
        {
            get { return _CustomNumber3; }
            set { _CustomNumber3 = value; }
        }

        public double CustomNumber4
        {
            get { return _CustomNumber4; }
            set { _CustomNumber4 = value; }
        }

        public double CustomNumber5
        {
            get { return _CustomNumber5; }
            set { _CustomNumber5 = value; }
        }

        public string CustomText1
        {
            get { return _CustomText1; }
            set { _CustomText1 = value; }
        }

        public string CustomText2
        {
            get { return _CustomText2; }
            set { _CustomText2 = value; }
        }

        public string CustomText3
        {
            get { return _CustomText3; }
            set { _CustomText3 = value; }
        }

        public string CustomText4
        {
            get { return _CustomText4; }
            set { _CustomText4 = value; }
        }

        public string CustomText5
        {
            get { return _CustomText5; }
            set { _CustomText5 = value; }
        }

        public bool GlobalCustomer
        {
            get { return _GlobalCustomer; }
            set { _GlobalCustomer = value; }
        }

        public DateTime? LastStartingDate
        {
            get { return _LastStartingDate; }
            set { _LastStartingDate = value; }
        }

        public DateTime? LastClosingDate
        {
            get { return _LastClosingDate; }
            set { _LastClosingDate = value; }
        }

        public DateTime? LastUpdated
        {
            get { return _LastUpdated; }
            set { _LastUpdated = value; }
        }

        public bool LimitPurchase
        {
            get { return _LimitPurchase; }
            set { _LimitPurchase = value; }
        }

        public decimal LastClosingBalance
        {
            get { return _LastClosingBalance; }
            set { _LastClosingBalance = value; }
        }

        public int PrimaryShipToID
        {
            get { return _PrimaryShipToID; }
            set { _PrimaryShipToID = value; }
        }

        public string State
        {
            get { return _State; }
            set { _State = value; }
        }

        public int StoreID
        {
            get { return _StoreID; }
            set { _StoreID = value; }
        }

        public bool LayawayCustomer
        {
            get { return _LayawayCustomer; }
            set { _LayawayCustomer = value; }
        }

        public bool Employee
        {
            get { return _Employee; }
            set { _Employee = value; }
        }

        public string FirstName
        {
            get { return _FirstName; }
            set { _FirstName = value; }
        }

        public string LastName
        {
            get { return _LastName; }
            set { _LastName = value; }
        }

        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        public string City
        {
            get { return _City; }
            set { _City = value; }
        }

        public string Zip
        {
            get { return _Zip; }
            set { _Zip = value; }
        }

        public decimal AccountBalance
        {
            get { return _AccountBalance; }
            set { _AccountBalance = value; }
        }

        public decimal CreditLimit
        {
            get { return _CreditLimit; }
            set { _CreditLimit = value; }
        }

        public decimal TotalSales
        {
            get { return _TotalSales; }
            set { _TotalSales = value; }
        }

        public DateTime? AccountOpened
        {
            get { return _AccountOpened; }
            set { _AccountOpened = value; }
        }

        public DateTime? LastVisit
        {
            get { return _LastVisit; }
            set { _LastVisit = value; }
        }

        public int TotalVisits
        {
            get { return _TotalVisits; }
            set { _TotalVisits = value; }
        }

        public decimal TotalSavings
        {
            get { return _TotalSavings; }
            set { _TotalSavings = value; }
        }

        public double CurrentDiscount
        {
            get { return _CurrentDiscount; }
            set { _CurrentDiscount = value; }
        }

        public int PriceLevel
        {
            get { return _PriceLevel; }
            set { _PriceLevel = value; }
        }

        public bool TaxExempt
        {
            get { return _TaxExempt; }
            set { _TaxExempt = value; }
        }

        public string Notes
        {
            get { return _Notes; }
            set { _Notes = value; }
        }

        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        public string EmailAddress
        {
            get { return _EmailAddress; }
            set { _EmailAddress = value; }
        }

        public string TaxNumber
        {
            get { return _TaxNumber; }
            set { _TaxNumber = value; }
        }

        public string PictureName
        {
            get { return _PictureName; }
            set { _PictureName = value; }
        }

        public int DefaultShippingServiceID
        {
            get { return _DefaultShippingServiceID; }
            set { _DefaultShippingServiceID = value; }
        }

        public string PhoneNumber
        {
            get { return _PhoneNumber; }
            set { _PhoneNumber = value; }
        }

        public string FaxNumber
        {
            get { return _FaxNumber; }
            set { _FaxNumber = value; }
        }

        public int CashierID
        {
            get { return _CashierID; }
            set { _CashierID = value; }
        }

        public int SalesRepID
        {
            get { return _SalesRepID; }
            set { _SalesRepID = value; }
        }

        public decimal Vouchers
        {
            get { return _Vouchers; }
            set { _Vouchers = value; }
        }

        public string SalesRepName
        {
            get { return _SalesRepName; }
            set { _SalesRepName = value; }
        }

        public string CashierName
        {
            get { return _CashierName; }
            set { _CashierName = value; }
        }

        public int GroupID
        {
            get { return _GroupID; }
            set { _GroupID = value; }
        }

        public int PayTermID
        {
            get { return _PayTermID; }
            set { _PayTermID = value; }
        }

        public int FinChargeID
        {
            get { return _FinChargeID; }
            set { _FinChargeID = value; }
        }

        public int ManagerID
        {
            get { return _ManagerID; }
            set { _ManagerID = value; }
        }

        public int ApplicationMethod
        {
            get { return _ApplicationMethod; }
            set { _ApplicationMethod = value; }
        }

        public int StatementType
        {
            get { return _StatementType; }
            set { _StatementType = value; }
        }

        public int StatementDelivery
        {
            get { return _StatementDelivery; }
            set { _StatementDelivery = value; }
        }

        public string StatementAddress
        {
            get { return _StatementAddress; }
            set { _StatementAddress = value; }
        }

        /// <summary>
        /// Returns the XmlData text stored by AssignCustomer as is, with no parsing.
        /// </summary>
        public string ExtendedProperties {
            get { return _extProp; }
            set { _extProp = value; }
        }

        /// <summary>
        /// Example: Load(0, "A100") looks the customer up by account number, while Load(5) or
        /// Load(0, " ") looks it up by ID. When no row matches, nothing is assigned and the
        /// instance is not registered. Any exception is reported through GlobalRMS.HandleError by
        /// its message only and is swallowed.
        /// </summary>
        public void Load(int ID, string accountNumber = "")
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
                {
                    conn.Open();

                    DataSet dsCustomer;

                    if (ID == 0 && !string.IsNullOrWhiteSpace(accountNumber))
                        dsCustomer = GlobalRMS.DbRms.DO.CommandCustomer.SelectCustomerByNumber(conn, accountNumber);
                    else
                        dsCustomer = GlobalRMS.DbRms.DO.CommandCustomer.SelectCustomer(conn, ID);

                    if (dsCustomer.Tables[0].Rows.Count > 0)
                    {
                        DataRow drCustomer = dsCustomer.Tables[0].Rows[0];
                        AssignCustomer(drCustomer);
                        // Aliases are fetched with the account number read from the row, not with
                        // the accountNumber argument, so an ID lookup still finds them.
                        LoadCustomerAlias(conn, Convert.ToString(drCustomer["AccountNumber"]));
                        // This uses this.ID, which AssignCustomer has just set, so it works for
                        // account-number lookups where the ID argument was 0.
                        LoadShippingAddress(conn, this.ID);

                        // The instance is registered as ICustomer only after the customer fields,
                        // aliases and addresses are all loaded, so a consumer that gets it from
                        // the service provider sees a complete object.
                        ServiceProvider.Instance.RegisterService(typeof(ICustomer), this);
                    }
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        /// <summary>
        /// Fetches the addresses for CustID on the caller's open connection and hands them to the
        /// DataSet overload. The connection stays open.
        /// </summary>
        public void LoadShippingAddress(SqlConnection con, int CustID)
        {
            var dsShippingAddress = GlobalRMS.DbRms.DO.CommandShippingAddress.SelectShippingAddressByCustId(con, CustID);
            LoadShippingAddress(dsShippingAddress);
        }

        /// <summary>
        /// Rebuilds the list on every call, so earlier addresses are dropped. A null DataSet, or
        /// one with no tables, leaves an empty list rather than null.
        /// </summary>
        public void LoadShippingAddress(DataSet dsShippingAddress)
        {
            _shipToAddrList = new List<IShippingAddress>();

            if (dsShippingAddress == null || dsShippingAddress.Tables.Count == 0)
                return;

            borShippingAddress shippingAddressBO = null;
            foreach (DataRow drShippingAddress in dsShippingAddress.Tables[0].Rows)
            {
                shippingAddressBO = new borShippingAddress();
                shippingAddressBO.AssignShipAddrGeneral(drShippingAddress);

                // Each address is stamped with the _ID of this customer rather than any customer
                // column in the row, so ID must be assigned before this runs.
                shippingAddressBO.CustomerID = _ID;
                _shipToAddrList.Add(shippingAddressBO);
            }
        }

        /// <summary>
        /// Appends one alias object for each row returned for AccNumber. The collection is not
        /// cleared first, so calling this again adds to the aliases already held. An empty result
        /// adds nothing.
        /// </summary>
        public void LoadCustomerAlias(SqlConnection con, string AccNumber)
        {
            DataTable CustAlias = GlobalRMS.DbRms.DO.CommandCustomer.selectCustomerAlias(con, AccNumber);

            if (CustAlias.Rows.Count > 0)
            {
                for (int Counter = 0; Counter <= CustAlias.Rows.Count - 1; Counter++)
                {
                    DataRow drCustAlias = CustAlias.Rows[Counter];

                    borCustomerAlias CustAliasBO = new borCustomerAlias();

                    CustAliasBO.ID = Convert.ToInt32(drCustAlias["ID"]);
                    CustAliasBO.AccountNumber = Convert.ToString(drCustAlias["AccountNumber"]);
                    CustAliasBO.AccountAlias = Convert.ToString(drCustAlias["AccountAlias"]);
                    _CustAliases.Add(CustAliasBO);
                }
            }
        }

        /// <summary>
        /// Copies one customer row into the properties. The string columns become empty strings
        /// when they hold DBNull. The columns read with `as DateTime?` become null. The numeric and
        /// boolean columns, and AccountOpened, go through Convert, which throws on DBNull, so those
        /// columns must hold values.
        /// </summary>
        private void AssignCustomer(DataRow dr)
        {
            if (dr.Table.Columns.Contains("SyncGuid"))
                SyncGuid = Convert.ToString(dr["SyncGuid"]);
            this.ID = Convert.ToInt32(dr["ID"]);
            this.AccountNumber = Convert.ToString(dr["AccountNumber"]);
            this.AccountTypeID = Convert.ToInt32(dr["AccountTypeID"]);
            this.Address2 = Convert.ToString(dr["Address2"]);
            this.AssessFinanceCharges = Convert.ToBoolean(dr["AssessFinanceCharges"]);
            this.Company = Convert.ToString(dr["Company"]);
            this.Country = Convert.ToString(dr["Country"]);
            this.CustomDate1 = dr["CustomDate1"] as DateTime?;
            this.CustomDate2 = dr["CustomDate2"] as DateTime?;
            this.CustomDate3 = dr["CustomDate3"] as DateTime?;
            this.CustomDate4 = dr["CustomDate4"] as DateTime?;
            this.CustomDate5 = dr["CustomDate5"] as DateTime?;
            this.CustomNumber1 = Convert.ToDouble(dr["CustomNumber1"]);
            this.CustomNumber2 = Convert.ToDouble(dr["CustomNumber2"]);
            this.CustomNumber3 = Convert.ToDouble(dr["CustomNumber3"]);
            this.CustomNumber4 = Convert.ToDouble(dr["CustomNumber4"]);
            this.CustomNumber5 = Convert.ToDouble(dr["CustomNumber5"]);
            this.CustomText1 = Convert.ToString(dr["CustomText1"]);
            this.CustomText2 = Convert.ToString(dr["CustomText2"]);
            this.CustomText3 = Convert.ToString(dr["CustomText3"]);
            this.CustomText4 = Convert.ToString(dr["CustomText4"]);
            this.CustomText5 = Convert.ToString(dr["CustomText5"]);
            this.GlobalCustomer = Convert.ToBoolean(dr["GlobalCustomer"]);
            this.LastStartingDate = dr["LastStartingDate"] as DateTime?;
            this.LastClosingDate = dr["LastClosingDate"] as DateTime?;
            this.LastUpdated = dr["LastUpdated"] as DateTime?;
            this.LimitPurchase = Convert.ToBoolean(dr["LimitPurchase"]);
            this.LastClosingBalance = Convert.ToDecimal(dr["LastClosingBalance"]);
            this.PrimaryShipToID = Convert.ToInt32(dr["PrimaryShipToID"]);
            this.State = Convert.ToString(dr["State"]);
            this.StoreID = Convert.ToInt32(dr["StoreID"]);
            this.LayawayCustomer = Convert.ToBoolean(dr["LayawayCustomer"]);
            this.Employee = Convert.ToBoolean(dr["Employee"]);
            this.FirstName = Convert.ToString(dr["FirstName"]);
            this.LastName = Convert.ToString(dr["LastName"]);
            this.Address = Convert.ToString(dr["Address"]);
            this.City = Convert.ToString(dr["City"]);
            this.Zip = Convert.ToString(dr["Zip"]);
            this.AccountBalance = Convert.ToDecimal(dr["AccountBalance"]);
            this.CreditLimit = Convert.ToDecimal(dr["CreditLimit"]);
            this.TotalSales = Convert.ToDecimal(dr["TotalSales"]);
            this.AccountOpened = Convert.ToDateTime(dr["AccountOpened"]);
            this.LastVisit = dr["LastVisit"] as DateTime?;
            this.TotalVisits = Convert.ToInt32(dr["TotalVisits"]);
            this.TotalSavings = Convert.ToDecimal(dr["TotalSavings"]);
            this.CurrentDiscount = Convert.ToDouble(dr["CurrentDiscount"]);
            // PriceLevel is read as a 16-bit integer and widened to int, so a stored value outside
            // the Int16 range throws here.
            this.PriceLevel = Convert.ToInt16(dr["PriceLevel"]);
            this.TaxExempt = Convert.ToBoolean(dr["TaxExempt"]);
            this.Notes = Convert.ToString(dr["Notes"]);
            this.Title = Convert.ToString(dr["Title"]);
            this.EmailAddress = Convert.ToString(dr["EmailAddress"]);
            this.TaxNumber = Convert.ToString(dr["TaxNumber"]);
            this.PictureName = Convert.ToString(dr["PictureName"]);
            this.DefaultShippingServiceID = Convert.ToInt32(dr["DefaultShippingServiceID"]);
            this.PhoneNumber = Convert.ToString(dr["PhoneNumber"]);
            this.FaxNumber = Convert.ToString(dr["FaxNumber"]);
            this.CashierID = Convert.ToInt32(dr["CashierID"]);
            this.SalesRepID = Convert.ToInt32(dr["SalesRepID"]);
            this.Vouchers = Convert.ToDecimal(dr["Vouchers"]);
            this.SalesRepName = Convert.ToString(dr["SalesRepName"]);
            this.CashierName = Convert.ToString(dr["CashierName"]);
            // Written straight to the backing field, which ExtendedProperties exposes.
            this._extProp = Convert.ToString(dr["XmlData"]);
        }

        // get transaction records
        public DataTable FillCustomerTransaction(int CustID)
        {
            string strsql = "SELECT TOP 2500  " +
"[Transaction].Time as 'Date', [Transaction].TransactionNumber, [Transaction].StoreID,[Transaction].ReferenceNumber,Item.ItemLookUpCode,Item.Description,TransactionEntry.Price, TransactionEntry.Quantity  " +
"FROM " +
" TransactionEntry INNER JOIN [Transaction] ON TransactionEntry.TransactionNumber = [Transaction].TransactionNumber AND " +
" TransactionEntry.StoreID = [Transaction].StoreID LEFT JOIN Item ON TransactionEntry.ItemID = Item.ID  LEFT JOIN Store ON TransactionEntry.StoreID = Store.ID " +
"WHERE " +
" [Transaction].CustomerID = @CustID " +
"ORDER BY " +
" [Transaction].Time DESC";

            SqlConnection sqlconn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            SqlCommand sqlCmd = new SqlCommand();
            sqlCmd.Connection = sqlconn;
            sqlCmd.CommandType = CommandType.Text;
            sqlCmd.CommandText = strsql;
            sqlconn.Open();
            // The customer ID is passed as a typed parameter rather than joined into the SQL text.
            sqlCmd.Parameters.Add("@CustID", SqlDbType.Int);
            sqlCmd.Parameters["@CustID"].Value = CustID;
            SqlDataAdapter da = new SqlDataAdapter(sqlCmd);
            DataSet ds = new DataSet();
            da.Fill(ds);
            sqlconn.Close();
            // The adapter creates a single result table, which is returned. A customer with no
            // transactions gives an empty table, not null.
            return ds.Tables[0];
        }

        /// <summary>
        /// Throws ValidationException when CurrentDiscount is exactly 0 or TaxNumber is null or
        /// empty. Otherwise it returns true, so a caller sees failure only as an exception.
        /// </summary>
        public bool Validation()
        {
            if (CurrentDiscount == 0)
            {
                throw new ValidationException(ResAppText.Text("MSG_NOT_VALID_PERCENT"));
            }

            if (string.IsNullOrEmpty(TaxNumber))
            {
                throw new ValidationException(ResAppText.Text("MSG_NOT_VALID_PERCENT"));
            }

            return true;
        }

        /// <summary>
        /// Runs inside the caller's transaction so that the counter read, the duplicate checks and
        /// the counter update all share that transaction.
        /// </summary>
        public string GetNextAutoAccountNumber(SqlTransaction tran)
        {
            string lstrAccountNumber = "";

            int lintStoreId = GlobalRMS.DbRms.Session.Store.ID;
            int lintCustId = GlobalRMS.DbRms.DO.CommandCustomer.GetNextAutoAccountNumber(tran);

            // A counter of 0 is treated as 1, so the numbering starts at 1.
            if (lintCustId == 0)
                lintCustId = 1;

            // The store ID is padded to 5 digits and the counter to 7. Example: store 3 and
            // counter 42 give "00003" followed by "0000042", which is "000030000042". Values with
            // more digits than the width are written in full.
            lstrAccountNumber = string.Format("{0:D5}{1:D7}", lintStoreId, lintCustId);

            bool flgAccountNoExists = false;
            // Raises the counter until the formatted number is not held by another customer.
            // Passing ID lets this customer's own existing number count as free. Example: if
            // "000030000042" is taken, the next try is "000030000043".
            while (!flgAccountNoExists)
            {
                if (GlobalRMS.DbRms.DO.CommandCustomer.IsDuplicateAccountNumber(tran, lstrAccountNumber, ID))
                {
                    lintCustId++;
                    lstrAccountNumber = string.Format("{0:D5}{1:D7}", lintStoreId, lintCustId);
                }
                else
                    flgAccountNoExists = true;
            }

            // Saves the counter value that produced the returned number, inside the same
            // transaction.
            GlobalRMS.DbRms.DO.CommandCustomer.UpdateConfigurationNextAutoNumber(tran, lintCustId);


            return lstrAccountNumber;
        }

        /// <summary>
        /// Returns null until LoadShippingAddress has run at least once.
        /// </summary>
        public IEnumerable<IShippingAddress> ShippingAddresses
        {
            get { return _shipToAddrList; }
        }

        /// <summary>
        /// Explicit interface member, so callers see these aliases only through an ICustomer
        /// reference. It returns the collection's AllAliases.
        /// </summary>
        IEnumerable<ICustomerAlias> ICustomer.Aliases
        {
            get { return _CustAliases.AllAliases; }
        }
        /// <summary>
        /// Returns the alias collection's DataSource.
        /// </summary>
        public IEnumerable<ICustomerAlias> GetNonDeletedAliases()
        {
            return _CustAliases.DataSource;
        }

        /// <summary>
        /// Hands the alias string to the collection's Remove. What removal does to the stored
        /// entries is decided by CustomerAlias.
        /// </summary>
        public void RemoveAlias(string alias)
        {
            _CustAliases.Remove(alias);
        }
    }
}

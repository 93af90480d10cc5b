using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>
    /// Customers (Customer) with their aliases (CustomerAlias), extended properties (CustomerExt)
    /// and accounts receivable: the AR account (AR_Account), the link of a customer to its AR
    /// account (AR_AccountLink: LinkID = customer ID, AccountID, LinkType) and the account groups
    /// (AR_AccountGroup). Also the look-ups the customer card makes: custom captions, tax by
    /// location, shipping service, purchase history, journal receipt and tenders.
    /// </summary>
    public class CommandCustomer : CommandBase
    {
        /// <summary>The LinkType of links between a customer of this program and its AR account.</summary>
        private static int RmsLink
        {
            get { return (int)MELDADEX.APP.BO.AccountLinkType.RMS; }
        }

        private const string CustomerSelect =
            "SELECT C.ID, C.AccountNumber, ISNULL(C.AccountTypeID, 0) AS AccountTypeID, ISNULL(C.StoreID, 0) AS StoreID, " +
            "C.Title, C.FirstName, C.LastName, C.Company, C.Address, C.Address2, C.City, C.State, C.Zip, C.Country, " +
            "C.PhoneNumber, C.FaxNumber, C.EmailAddress, C.TaxNumber, C.PictureName, C.Notes, " +
            "C.CustomText1, C.CustomText2, C.CustomText3, C.CustomText4, C.CustomText5, " +
            "ISNULL(C.CustomNumber1, 0) AS CustomNumber1, ISNULL(C.CustomNumber2, 0) AS CustomNumber2, " +
            "ISNULL(C.CustomNumber3, 0) AS CustomNumber3, ISNULL(C.CustomNumber4, 0) AS CustomNumber4, " +
            "ISNULL(C.CustomNumber5, 0) AS CustomNumber5, " +
            "C.CustomDate1, C.CustomDate2, C.CustomDate3, C.CustomDate4, C.CustomDate5, " +
            "ISNULL(C.GlobalCustomer, 0) AS GlobalCustomer, ISNULL(C.LimitPurchase, 0) AS LimitPurchase, " +
            "ISNULL(C.LayawayCustomer, 0) AS LayawayCustomer, ISNULL(C.Employee, 0) AS Employee, " +
            "ISNULL(C.TaxExempt, 0) AS TaxExempt, ISNULL(C.AssessFinanceCharges, 0) AS AssessFinanceCharges, " +
            "ISNULL(C.AccountBalance, 0) AS AccountBalance, ISNULL(C.CreditLimit, 0) AS CreditLimit, " +
            "ISNULL(C.TotalSales, 0) AS TotalSales, ISNULL(C.TotalSavings, 0) AS TotalSavings, " +
            "ISNULL(C.LastClosingBalance, 0) AS LastClosingBalance, ISNULL(C.AccountOpened, GETDATE()) AS AccountOpened, " +
            "C.LastVisit, C.LastStartingDate, C.LastClosingDate, C.LastUpdated, ISNULL(C.TotalVisits, 0) AS TotalVisits, " +
            "ISNULL(C.CurrentDiscount, 0) AS CurrentDiscount, ISNULL(C.PriceLevel, 0) AS PriceLevel, " +
            "ISNULL(C.PrimaryShipToID, 0) AS PrimaryShipToID, ISNULL(C.DefaultShippingServiceID, 0) AS DefaultShippingServiceID, " +
            "ISNULL(C.CashierID, 0) AS CashierID, ISNULL(C.SalesRepID, 0) AS SalesRepID, C.SyncGuid, " +
            "ISNULL(SR.Name, N'') AS SalesRepName, ISNULL(CA.Name, N'') AS CashierName, X.XmlData, " +
            "ISNULL((SELECT SUM(TE.Price * TE.Quantity) FROM TransactionEntry TE " +
            "INNER JOIN [Transaction] T ON T.TransactionNumber = TE.TransactionNumber AND T.StoreID = TE.StoreID " +
            "INNER JOIN Item I ON I.ID = TE.ItemID WHERE T.CustomerID = C.ID AND I.ItemType = 9), 0) AS Vouchers " +
            "FROM Customer C LEFT JOIN SalesRep SR ON SR.ID = C.SalesRepID LEFT JOIN Cashier CA ON CA.ID = C.CashierID " +
            "LEFT JOIN CustomerExt X ON X.CustomerID = C.ID ";

        // ---- Customer ----

        /// <summary>The customer with its sales rep's and cashier's names, extended data and voucher total.</summary>
        public DataSet SelectCustomer(SqlConnection conn, int id)
        {
            return Fill(conn, CustomerSelect + "WHERE C.ID = @ID", "Customer", P("@ID", id));
        }

        /// <summary>
        /// As SelectCustomer, inside the caller's transaction. A transaction already committed or
        /// rolled back has no connection left; the customer is then read on a connection of its own.
        /// </summary>
        public DataSet SelectCustomer(SqlTransaction tran, int id)
        {
            if (tran.Connection != null)
            {
                return Fill(tran, CustomerSelect + "WHERE C.ID = @ID", "Customer", P("@ID", id));
            }
            using (SqlConnection conn = new SqlConnection(global::GlobalRMS.DbRms.Session.ConnectionString))
            {
                conn.Open();
                return SelectCustomer(conn, id);
            }
        }

        public DataSet SelectCustomerByNumber(SqlConnection conn, string accountNumber)
        {
            return Fill(conn, CustomerSelect + "WHERE C.AccountNumber = @AccountNumber", "Customer",
                P("@AccountNumber", accountNumber));
        }

        /// <summary>The other customers (ID, AccountNumber) that have this account number.</summary>
        public DataTable AccountNumDuplication(SqlConnection conn, int id, string accountNumber)
        {
            return Table(conn, "SELECT ID, AccountNumber FROM Customer WHERE AccountNumber = @AccountNumber AND ID <> @ID",
                "Customer", P("@AccountNumber", accountNumber), P("@ID", id));
        }

        /// <summary>True when another customer already has this account number.</summary>
        public bool IsDuplicateAccountNumber(SqlTransaction tran, string accountNumber, int id)
        {
            return Exists(tran, "SELECT TOP 1 ID FROM Customer WHERE AccountNumber = @AccountNumber AND ID <> @ID",
                P("@AccountNumber", accountNumber), P("@ID", id));
        }

        /// <summary>Saves the fields of the customer card's list edit (tax, price level, sales rep, cashier …).</summary>
        public int UpdateCustomer(SqlTransaction tran, Hashtable hsCust)
        {
            return Update(tran, "Customer", CustomerColumns(hsCust, false), "ID");
        }

        public int InsertCustomer(SqlTransaction tran, Hashtable hsCust)
        {
            return Insert(tran, "Customer", CustomerColumns(hsCust, true));
        }

        /// <summary>Saves the whole customer card ("Setprimary" carries the primary ship-to address ID).</summary>
        public int UpdateCustomerDetails(SqlTransaction tran, Hashtable hsCust)
        {
            return Update(tran, "Customer", CustomerColumns(hsCust, false), "ID");
        }

        public int InsertCustomerDetails(SqlTransaction tran, Hashtable hsCust)
        {
            return Insert(tran, "Customer", CustomerColumns(hsCust, true));
        }

        public int UpdateCustomerPrimaryShipToID(SqlTransaction tran, int customerID, int shipToID)
        {
            return Execute(tran, "UPDATE Customer SET PrimaryShipToID = @ShipToID, LastUpdated = GETDATE() WHERE ID = @ID",
                P("@ShipToID", shipToID), P("@ID", customerID));
        }

        public int DeleteCustomer(SqlTransaction tran, int customerID)
        {
            return Delete(tran, "Customer", "ID", customerID);
        }

        public int DeleteCustomerExt(SqlTransaction tran, int customerID)
        {
            return Delete(tran, "CustomerExt", "CustomerID", customerID);
        }

        /// <summary>The number the next automatic account number starts from (Configuration.NextCustomerNumber).</summary>
        public int GetNextAutoAccountNumber(SqlTransaction tran)
        {
            return ToInt(Scalar(tran, "SELECT TOP 1 ISNULL(NextCustomerNumber, 0) FROM Configuration"));
        }

        /// <summary>Stores the number just used, so the next automatic account number continues after it.</summary>
        public int UpdateConfigurationNextAutoNumber(SqlTransaction tran, int customerNumber)
        {
            return Execute(tran, "UPDATE Configuration SET NextCustomerNumber = @Number", P("@Number", customerNumber + 1));
        }

        // ---- Aliases ----

        /// <summary>The aliases of one account number.</summary>
        public DataTable selectCustomerAlias(SqlConnection conn, string accountNumber)
        {
            return Table(conn,
                "SELECT ID, AccountNumber, AccountAlias FROM CustomerAlias WHERE AccountNumber = @AccountNumber ORDER BY AccountAlias",
                "CustomerAlias", P("@AccountNumber", accountNumber));
        }

        /// <summary>The aliases (AccountAlias, AccountNumber) that contain the search text.</summary>
        public DataSet SelectCustAccNumAliasSearch(SqlConnection conn, string searchCriteria)
        {
            return Fill(conn,
                "SELECT AccountAlias, AccountNumber FROM CustomerAlias WHERE AccountAlias LIKE N'%' + @Search + N'%' " +
                "ORDER BY AccountAlias",
                "CustomerAlias", P("@Search", searchCriteria));
        }

        /// <summary>
        /// True when another alias row already has this alias. Read through an adapter, which
        /// opens the connection itself when the caller has not (the customer card passes it unopened).
        /// </summary>
        public bool IsDuplicateAlias(SqlConnection conn, string accountAlias, int id)
        {
            return Fill(conn, "SELECT TOP 1 ID FROM CustomerAlias WHERE AccountAlias = @AccountAlias AND ID <> @ID",
                "CustomerAlias", P("@AccountAlias", accountAlias), P("@ID", id)).Tables[0].Rows.Count > 0;
        }

        public int UpdateCustomerAliasDetails(SqlTransaction tran, Hashtable hsCustAlias)
        {
            return Update(tran, "CustomerAlias", hsCustAlias, "ID");
        }

        public int InsertCustomerAliasDetails(SqlTransaction tran, Hashtable hsCustAlias)
        {
            return Insert(tran, "CustomerAlias", hsCustAlias);
        }

        public int DeleteCustomerAlias(SqlTransaction tran, int id)
        {
            return Delete(tran, "CustomerAlias", "ID", id);
        }

        public int DeleteCustomerAliasByAccNumber(SqlTransaction tran, string accountNumber)
        {
            return Delete(tran, "CustomerAlias", "AccountNumber", accountNumber);
        }

        // ---- Accounts receivable ----

        /// <summary>The AR account with this number.</summary>
        public DataSet SelectARAccountID(SqlConnection conn, string accountNumber)
        {
            return Fill(conn, "SELECT ID, Number, Name FROM AR_Account WHERE Number = @Number", "AR_Account",
                P("@Number", accountNumber));
        }

        /// <summary>The customer links of one AR account.</summary>
        public DataSet SelectAccountLink_AccID(SqlConnection conn, int accountID)
        {
            return Fill(conn,
                "SELECT ID, LinkID, AccountID, LinkType FROM AR_AccountLink WHERE AccountID = @AccountID AND LinkType = @LinkType",
                "AR_AccountLink", P("@AccountID", accountID), P("@LinkType", RmsLink));
        }

        /// <summary>The ID of the AR account the customer is linked to, 0 when none.</summary>
        public long SelectAccountLink_CustID(SqlConnection conn, int customerID)
        {
            object o = Scalar(conn,
                "SELECT TOP 1 AccountID FROM AR_AccountLink WHERE LinkID = @LinkID AND LinkType = @LinkType ORDER BY ID",
                P("@LinkID", customerID), P("@LinkType", RmsLink));
            return o == null || o == DBNull.Value ? 0L : Convert.ToInt64(o);
        }

        /// <summary>The AR link rows of one customer.</summary>
        public DataSet SelectAccountLinkEntry_AgainstCustID(SqlConnection conn, int customerID)
        {
            return Fill(conn,
                "SELECT ID, LinkID, AccountID, LinkType FROM AR_AccountLink WHERE LinkID = @LinkID AND LinkType = @LinkType",
                "AR_AccountLink", P("@LinkID", customerID), P("@LinkType", RmsLink));
        }

        /// <summary>Credit limit, terms, finance charge, manager and application method of an AR account group.</summary>
        public DataTable GetAR_AccGroupDetails(SqlConnection conn, int accountGroupID)
        {
            return Table(conn,
                "SELECT ID, CreditLimit, PayTermsID, FinChargeID, ManagerID, ApplicationMethod FROM AR_AccountGroup WHERE ID = @ID",
                "AR_AccountGroup", P("@ID", accountGroupID));
        }

        /// <summary>Updates the AR account (hsAcct's "ID" is the customer's; the account is AccountID).</summary>
        public int UpdateAccountDetails(SqlTransaction tran, Hashtable hsAcct, long accountID)
        {
            Hashtable hs = new Hashtable(hsAcct);
            hs["ID"] = accountID;
            hs["LastUpdated"] = DateTime.Now;
            return Update(tran, "AR_Account", hs, "ID");
        }

        /// <summary>Creates the AR account; returns its ID.</summary>
        public int InsertAccountDetails(SqlTransaction tran, Hashtable hsAcct)
        {
            Hashtable hs = new Hashtable(hsAcct);
            hs.Remove("ID");
            hs["DateOpened"] = DateTime.Now;
            hs["LastUpdated"] = DateTime.Now;
            hs["SyncGuid"] = Guid.NewGuid();
            return Insert(tran, "AR_Account", hs);
        }

        /// <summary>Updates only the billing settings of the AR account (group, credit limit, terms, statements).</summary>
        public int UpdateAR_BillingInfo(SqlTransaction tran, Hashtable hsAcct, long accountID)
        {
            string[] billing = { "GroupID", "CreditLimit", "PayTermsID", "FinChargeID", "ManagerID", "ApplicationMethod",
                "StatementType", "StatementDelivery", "StatementAddress" };
            Hashtable hs = new Hashtable();
            foreach (string column in billing)
            {
                if (hsAcct.ContainsKey(column))
                {
                    hs[column] = hsAcct[column];
                }
            }
            hs["LastUpdated"] = DateTime.Now;
            hs["ID"] = accountID;
            return Update(tran, "AR_Account", hs, "ID");
        }

        /// <summary>Links the customer to the AR account; returns the link's ID.</summary>
        public int InsertAccountLinkDetails(SqlTransaction tran, int customerID, int accountID)
        {
            Hashtable hs = new Hashtable();
            hs["LinkID"] = customerID;
            hs["AccountID"] = accountID;
            hs["LinkType"] = RmsLink;
            hs["SyncGuid"] = Guid.NewGuid();
            return Insert(tran, "AR_AccountLink", hs);
        }

        /// <summary>Points the customer's existing link at another AR account; returns the link's ID (0 when none).</summary>
        public int UpdateAccountLink_AccID(SqlTransaction tran, int customerID, int accountID)
        {
            Execute(tran, "UPDATE AR_AccountLink SET AccountID = @AccountID WHERE LinkID = @LinkID AND LinkType = @LinkType",
                P("@AccountID", accountID), P("@LinkID", customerID), P("@LinkType", RmsLink));
            return ToInt(Scalar(tran,
                "SELECT TOP 1 ID FROM AR_AccountLink WHERE LinkID = @LinkID AND LinkType = @LinkType ORDER BY ID",
                P("@LinkID", customerID), P("@LinkType", RmsLink)));
        }

        /// <summary>Removes the customer's links to AR accounts.</summary>
        public int DeleteAR_AccountLink(SqlTransaction tran, int customerID)
        {
            return Execute(tran, "DELETE FROM AR_AccountLink WHERE LinkID = @LinkID AND LinkType = @LinkType",
                P("@LinkID", customerID), P("@LinkType", RmsLink));
        }

        /// <summary>The application data text (RR_APPDATA.Text) the AR settings are parsed from.</summary>
        public DataTable GetTextFromRR_APPDATA(SqlConnection conn)
        {
            return Table(conn, "SELECT TOP 1 ID, Text FROM RR_APPDATA ORDER BY ID", "RR_APPDATA");
        }

        // ---- Look-ups of the customer card ----

        /// <summary>The captions of the customer's custom fields (styles 1–15).</summary>
        public DataTable AdditionalTabLabel(SqlConnection conn)
        {
            return Table(conn, "SELECT ID, Style, Caption FROM CustomCaption WHERE Style >= 1 AND Style <= 15 ORDER BY Style",
                "CustomCaption");
        }

        /// <summary>The item tax (sales tax group) whose code is the customer's tax location.</summary>
        public DataSet SelectItemTaxDesc(SqlConnection conn, string location)
        {
            return Fill(conn, "SELECT ID, Code, Description FROM ItemTax WHERE Code = @Code", "ItemTax", P("@Code", location));
        }

        /// <summary>The shipping service's and its carrier's names.</summary>
        public DataSet SelectShippingSerCar(SqlConnection conn, int shippingServiceID)
        {
            return Fill(conn,
                "SELECT SS.ID, SS.Name AS ServiceName, SC.ID AS CarrierID, SC.Name AS CarrierName " +
                "FROM ShippingService SS LEFT JOIN ShippingCarrier SC ON SC.ID = SS.CarrierID WHERE SS.ID = @ID",
                "ShippingService", P("@ID", shippingServiceID));
        }

        /// <summary>The customer's purchases, one row per transaction line, newest first.</summary>
        public DataSet SelectPurchaseHis(SqlConnection conn, int customerID)
        {
            return Fill(conn,
                "SELECT T.Time, T.TransactionNumber, T.ReferenceNumber, I.ItemLookupCode, I.Description, TE.Price, TE.Quantity, " +
                "T.BatchNumber, T.StoreID " +
                "FROM TransactionEntry TE INNER JOIN [Transaction] T ON T.TransactionNumber = TE.TransactionNumber " +
                "AND T.StoreID = TE.StoreID LEFT JOIN Item I ON I.ID = TE.ItemID " +
                "WHERE T.CustomerID = @CustomerID ORDER BY T.Time DESC, T.TransactionNumber DESC",
                "PurchaseHistory", P("@CustomerID", customerID));
        }

        /// <summary>The journal entry (receipt) with this ID.</summary>
        public DataSet SelectJournalReceipt(SqlConnection conn, int journalID)
        {
            return Fill(conn,
                "SELECT ID, BatchNumber, StoreID, ReferenceID, TransactionType, Time, Description, ReceiptText, ReceiptCompressed " +
                "FROM Journal WHERE ID = @ID",
                "Journal", P("@ID", journalID));
        }

        /// <summary>
        /// The tenders of the journal entry's transaction. The column order is fixed (the tender
        /// form reads by position): 6 transaction number, 9 description, 12 amount, 13 account holder,
        /// 17 bank number, 18 serial number, 19 state, 20 license, 21 birth date.
        /// </summary>
        public DataSet SelectReceiptTender(SqlConnection conn, int journalID)
        {
            return Fill(conn,
                "SELECT TE.ID, TE.StoreID, TE.BatchNumber, TE.TransitNumber, TE.TenderID, J.ID AS JournalID, " +
                "TE.TransactionNumber, TE.AccountNumber, TE.ApprovalCode, ISNULL(T.Description, TE.Description) AS Description, " +
                "TE.CreditCardExpiration, TE.CreditCardNumber, TE.Amount, TE.AccountHolder, TE.AccountType, TE.CheckNumber, " +
                "TE.PhoneNumber, TE.BankNumber, TE.SerialNumber, TE.State, TE.License, TE.BirthDate " +
                "FROM Journal J INNER JOIN TenderEntry TE ON TE.TransactionNumber = J.ReferenceID AND TE.BatchNumber = J.BatchNumber " +
                "LEFT JOIN Tender T ON T.ID = TE.TenderID WHERE J.ID = @ID ORDER BY TE.ID",
                "TenderEntry", P("@ID", journalID));
        }

        /// <summary>
        /// The Hashtable as Customer columns: "Setprimary" is the PrimaryShipToID; LastUpdated is
        /// stamped; a new customer also gets AccountOpened and a SyncGuid.
        /// </summary>
        private static Hashtable CustomerColumns(Hashtable hsCust, bool isNew)
        {
            Hashtable hs = new Hashtable();
            foreach (DictionaryEntry e in hsCust)
            {
                string key = Convert.ToString(e.Key);
                if (string.Equals(key, "Setprimary", StringComparison.OrdinalIgnoreCase))
                {
                    hs["PrimaryShipToID"] = e.Value;
                }
                else
                {
                    hs[key] = e.Value;
                }
            }
            hs["LastUpdated"] = DateTime.Now;
            if (isNew)
            {
                if (!hs.ContainsKey("AccountOpened"))
                {
                    hs["AccountOpened"] = DateTime.Now;
                }
                if (!hs.ContainsKey("SyncGuid"))
                {
                    hs["SyncGuid"] = Guid.NewGuid();
                }
            }
            return hs;
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandCustomer CommandCustomer { get; } = new DO.CommandCustomer();
    }
}

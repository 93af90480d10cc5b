using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using Xunit;
using static MELDADEX.RMSPOP.Forms.Tests.StoreDatabase;

namespace MELDADEX.RMSPOP.Forms.Tests
{
    /// <summary>
    /// The customer jobs, driven from the main window's menu on a fresh
    /// store database: values typed into the cards, saved through their own save, read back from
    /// the lists, the cards and the database.
    /// </summary>
    public class CustomerTests : IClassFixture<StoreDatabase>
    {
        private readonly StoreDatabase _db;

        public CustomerTests(StoreDatabase db)
        {
            _db = db;
        }

        /// <summary>The list shows active, inactive or all customers and finds one by its alias.</summary>
        [Fact]
        public void CustomerListFiltersActiveInactiveAllAndFindsByAlias()
        {
            AddCustomer("L100", "Awake");
            int sleeper = AddCustomer("L200", "Sleeper");
            _db.Query("INSERT INTO CustomerExt (CustomerID, XmlData) VALUES (" + sleeper
                + ", '<ExtendedProperties><Property Name=\"Inactive\">true</Property></ExtendedProperties>')");
            _db.Query("INSERT INTO CustomerAlias (AccountNumber, AccountAlias) VALUES ('L200', 'NIGHTOWL')");
            using (frmBaseMDI mdi = MainWindow())
            {
                frmCustomerList list = null;
                List<string> shown = Modals(() => list = (frmCustomerList)OpenList(mdi, "Customers/Customers"));
                Assert.Equal(new[] { "L100" }, Listed(list, "AccountNumber").Where(a => a.StartsWith("L")));
                var filter = (ComboBoxTool)Toolbar(list).Tools["cmbFilter"];
                shown.AddRange(Modals(() => filter.SelectedIndex = 1));
                Assert.Equal(new[] { "L200" }, Listed(list, "AccountNumber").Where(a => a.StartsWith("L")));
                shown.AddRange(Modals(() => filter.SelectedIndex = 2));
                Assert.Equal(new[] { "L100", "L200" }, Listed(list, "AccountNumber").Where(a => a.StartsWith("L")));

                // Enter in the search box also looks the text up among the aliases.
                var search = Find<Control>(list, "txtSearch");
                shown.AddRange(Modals(() =>
                {
                    search.Text = "NIGHT";
                    Call(list, "TxtSearch_KeyDown", search, new KeyEventArgs(Keys.Enter));
                }));
                Assert.Equal("L200", Convert.ToString(Grid(list).ActiveRow.Cells["AccountNumber"].Value));
                Assert.Empty(shown);
            }
        }

        /// <summary>
        /// A customer typed into a new card, its receivables account ticked, is saved with that
        /// account (in the account group the AR settings name), edited from the list and copied
        /// (the copy gets an account of its own).
        /// </summary>
        [Fact]
        public void NewCustomerIsSavedThenEditedAndCopiedFromTheList()
        {
            using (frmBaseMDI mdi = MainWindow())
            {
                List<string> shown = Modals(() => Entry(mdi, "Customers/New Customer...").PerformClick(), f =>
                {
                    if (f is frmCustomerCard)
                    {
                        var receivables = Find<CheckBox>(f, "chkCreateARAccount");
                        Assert.True(receivables.Enabled, "no receivables account offered");
                        receivables.Checked = true;
                    }
                    return Save(f, new Dictionary<string, string>
                    {
                        { "txtAccountNum", "C200" }, { "txtFirstName", "Ada" }, { "txtLastName", "Lovelace" },
                        { "txtCompany", "Engines Ltd" }, { "txtCity", "London" }, { "txtEmailAdd", "ada@example.com" }
                    });
                });
                Assert.True(shown.Count == 1 && shown[0].Contains(string.Format(Resource("MSG_CREATE_ACCRECEIVABLEFOR_CUST"), "C200")), string.Join(" | ", shown));
                Assert.Equal(new[] { "Ada", "Lovelace", "Engines Ltd", "London", "ada@example.com" },
                    _db.Query("SELECT FirstName, LastName, Company, City, EmailAddress FROM Customer WHERE AccountNumber = 'C200'").Single());
                Assert.Equal(new[] { "Ada Lovelace", "1" }, _db.Query("SELECT A.Name, A.GroupID FROM AR_Account A INNER JOIN AR_AccountLink L ON L.AccountID = A.ID"
                    + " INNER JOIN Customer C ON C.ID = L.LinkID WHERE C.AccountNumber = 'C200'").Single());

                frmCustomerList list = null;
                shown = Modals(() => list = (frmCustomerList)OpenList(mdi, "Customers/Customers"));
                Activate(list, "AccountNumber", "C200");
                shown.AddRange(Modals(() => Click(list, "RecEdit"), f =>
                {
                    if (!(f is frmCustomerCard))
                        return false;
                    Assert.Equal("Lovelace", Find<Control>(f, "txtLastName").Text);
                    return Save(f, new Dictionary<string, string> { { "txtCity", "Cambridge" } });
                }));
                Assert.Equal("Cambridge", _db.Scalar("SELECT City FROM Customer WHERE AccountNumber = 'C200'"));

                Activate(list, "AccountNumber", "C200");
                shown.AddRange(Modals(() => Click(list, "RecCopy"), f =>
                {
                    if (!(f is frmCustomerCard))
                        return false;
                    Assert.Equal("Cambridge", Find<Control>(f, "txtCity").Text);
                    Assert.Equal("", Find<Control>(f, "txtAccountNum").Text);
                    return Save(f, new Dictionary<string, string> { { "txtAccountNum", "C201" }, { "txtLastName", "Copy" } });
                }));
                Assert.True(shown.Count == 1 && shown[0].Contains(string.Format(Resource("MSG_CREATE_ACCRECEIVABLEFOR_CUST"), "C201")), string.Join(" | ", shown));
                Assert.Equal(new[] { "Ada", "Copy", "Cambridge" },
                    _db.Query("SELECT FirstName, LastName, City FROM Customer WHERE AccountNumber = 'C201'").Single());
                Assert.Contains("C201", Listed(list, "AccountNumber"));
            }
        }

        /// <summary>
        /// Delete in the list removes the customer whose row selector was clicked (not the row that
        /// was active before) with its alias and ship-to addresses.
        /// </summary>
        [Fact]
        public void DeletedCustomerLeavesTheListAndTheDatabase()
        {
            int id = AddCustomer("D300", "Gone");
            AddCustomer("D301", "Stays");
            _db.Query("INSERT INTO CustomerAlias (AccountNumber, AccountAlias) VALUES ('D300', 'GONER')");
            _db.Query("INSERT INTO ShipTo (CustomerID, Name, Address) VALUES (" + id + ", 'Gone', '1 Lane')");
            using (frmBaseMDI mdi = MainWindow())
            {
                frmCustomerList list = null;
                List<string> shown = Modals(() => list = (frmCustomerList)OpenList(mdi, "Customers/Customers"));
                Activate(list, "AccountNumber", "D301");
                ClickRowSelector(list, "AccountNumber", "D300");
                shown.AddRange(Modals(() => Click(list, "RecDel")));
                Assert.Single(shown);   // the confirmation, answered Yes
                Assert.DoesNotContain("D300", Listed(list, "AccountNumber"));
                Assert.Contains("D301", Listed(list, "AccountNumber"));
            }
            Assert.Equal("0", _db.Scalar("SELECT (SELECT COUNT(*) FROM Customer WHERE ID = " + id + ") + (SELECT COUNT(*) FROM CustomerAlias WHERE AccountNumber = 'D300')"
                + " + (SELECT COUNT(*) FROM ShipTo WHERE CustomerID = " + id + ")"));
        }

        /// <summary>The card's Change button takes a new account number, which the save stores.</summary>
        [Fact]
        public void ChangedAccountNumberIsSaved()
        {
            int id = AddCustomer("A400", "Renamed");
            var asked = new List<string>();
            List<string> shown = EditCustomer(id, card =>
            {
                asked = ChangeAccountNumber(card, "A401");
                Assert.Equal("A401", Find<Control>(card, "txtAccountNum").Text);
                Save(card, new Dictionary<string, string>());
            });
            Assert.Empty(shown);
            Assert.Single(asked);   // are you sure?
            Assert.Equal("A401", _db.Scalar("SELECT AccountNumber FROM Customer WHERE ID = " + id));
        }

        /// <summary>A ship-to address and an alias added on the card are saved with the customer.</summary>
        [Fact]
        public void ShippingAddressAndAliasAreSavedWithTheCustomer()
        {
            int id = AddCustomer("S500", "Shipper");
            var inner = new List<string>();
            List<string> shown = EditCustomer(id, card =>
            {
                // The shipping address tools show on the shipping address tab; no ship-to yet: the
                // card offers the billing address, and No opens an empty address card.
                SelectTab(card, "SHIPP_ADD");
                inner = Modals(() => Click(card, "FN_NEW"),
                    f => Save(f, new Dictionary<string, string> { { "txtName", "Warehouse" }, { "txtAddress", "7 Dock Road" } }), DialogResult.No);
                SelectTab(card, "CUST_ALIASES");
                inner.AddRange(Modals(() => Click(card, "FN_NEW1"), f =>
                {
                    if (!(f is frmCustomerAlias))
                        return false;
                    Find<Control>(f, "txtAlias").Text = "BIGSHIP";
                    Find<Button>(f, "cmdOK").PerformClick();
                    return true;
                }));
                Save(card, new Dictionary<string, string>());
            });
            Assert.Single(inner);   // use the billing address?
            Assert.Empty(shown);
            Assert.Equal(new[] { "Warehouse", "7 Dock Road" }, _db.Query("SELECT Name, Address FROM ShipTo WHERE CustomerID = " + id).Single());
            Assert.Equal("S500", _db.Scalar("SELECT AccountNumber FROM CustomerAlias WHERE AccountAlias = 'BIGSHIP'"));
        }

        /// <summary>
        /// Remove takes out the ship-to address of the row shown active, also when the grid is
        /// sorted; the save deletes that address and keeps the other.
        /// </summary>
        [Fact]
        public void RemovedShippingAddressIsTheOneInTheActiveRow()
        {
            int id = AddCustomer("S510", "Remover");
            _db.Query("INSERT INTO ShipTo (CustomerID, Name, Address) VALUES (" + id + ", 'Annex', '1 First St')");
            _db.Query("INSERT INTO ShipTo (CustomerID, Name, Address) VALUES (" + id + ", 'Yard', '2 Last St')");
            List<string> shown = EditCustomer(id, card =>
            {
                SelectTab(card, "SHIPP_ADD");
                var addresses = Find<UltraGrid>(card, "grdShippingAdd");
                addresses.DisplayLayout.Bands[0].Columns["Name"].SortIndicator = SortIndicator.Descending;   // Yard shows first
                addresses.ActiveRow = addresses.Rows[0];
                Assert.Equal("Yard", Convert.ToString(addresses.ActiveRow.Cells["Name"].Value));
                Click(card, "FN_REMOVE");
                Save(card, new Dictionary<string, string>());
            });
            Assert.Empty(shown);
            Assert.Equal(new[] { "Annex" }, _db.Query("SELECT Name FROM ShipTo WHERE CustomerID = " + id).Select(r => r[0]));
        }

        /// <summary>The card lists the customer's purchases; a double-click opens the receipt.</summary>
        [Fact]
        public void PurchaseHistoryOpensTheReceipt()
        {
            int id = AddCustomer("H600", "Buyer");
            _db.Query("INSERT INTO Item (ItemLookupCode, Description, Price) VALUES ('HIST-1', 'History item', 9.5)");
            _db.Query("INSERT INTO [Transaction] (TransactionNumber, StoreID, BatchNumber, CustomerID, Time, Total) VALUES (6001, 1, 60, " + id + ", GETDATE(), 19)");
            _db.Query("INSERT INTO TransactionEntry (TransactionNumber, StoreID, ItemID, Price, Quantity) SELECT 6001, 1, ID, 9.5, 2 FROM Item WHERE ItemLookupCode = 'HIST-1'");
            _db.Query("INSERT INTO Journal (BatchNumber, StoreID, ReferenceID, TransactionType, Time, Description, ReceiptText) VALUES (60, 1, 6001, 0, GETDATE(), 'Register 1', "
                + "'<XML><PROPERTIES WIDTH=\"32\" /><SUB name=\"Receipt\"><ROW>RECEIPT 6001</ROW></SUB></XML>')");
            string number = null;
            var inner = new List<string>();
            List<string> shown = EditCustomer(id, card =>
            {
                var history = Find<UltraGrid>(card, "grdPurchaseHis");
                UltraGridRow row = history.Rows.Single();
                Assert.Equal("HIST-1", Convert.ToString(row.Cells["ItemLookupCode"].Value));
                history.ActiveRow = row;
                inner = Modals(() => Call(card, "grdPurchaseHis_DoubleClickCell", history, new DoubleClickCellEventArgs(row.Cells["TransactionNumber"])), f =>
                {
                    if (!(f is frmJournalViewer))
                        return false;
                    number = Find<Control>(f, "txtNumber").Text;
                    f.Close();
                    return true;
                });
                Click(card, "CLOSE");
            });
            Assert.Empty(inner);
            Assert.Empty(shown);
            Assert.Equal("6001", number);
        }

        /// <summary>Other forms pick a customer, and then one of its ship-to addresses, through the lookups.</summary>
        [Fact]
        public void LookupsPickACustomerAndItsShipToAddress()
        {
            int id = AddCustomer("P700", "Picked");
            _db.Query("INSERT INTO ShipTo (CustomerID, Name, Address) VALUES (" + id + ", 'Back Door', '9 Side St')");
            var customer = new recLookup();
            List<string> shown = Modals(() => Assert.True(GlobalRMS.Lookup.Customer(customer, DateTime.Now)),
                f => f is frmCustomerList && Pick(f, "AccountNumber", "P700"));
            Assert.Equal(id, customer.ID);
            Assert.Equal("P700", customer.Code);

            var shipTo = new recLookup { ID = customer.ID };
            shown.AddRange(Modals(() => Assert.True(GlobalRMS.Lookup.ShippingAddress(shipTo, DateTime.Now)),
                f => f is frmShippingAddressList && Pick(f, "Name", "Back Door")));
            Assert.Equal(_db.Scalar("SELECT ID FROM ShipTo WHERE CustomerID = " + id), shipTo.ID.ToString());
            Assert.Equal("Back Door", Convert.ToString(((System.Data.DataRowView)shipTo.ObjectType)["Name"]));
            Assert.Empty(shown);
        }

        /// <summary>
        /// The save refuses a number another customer has, a blank number unless one is generated,
        /// an empty required field and a malformed e-mail; nothing is written then.
        /// </summary>
        [Fact]
        public void CardRefusesDuplicateOrBlankNumberMissingRequiredFieldAndBadEmail()
        {
            AddCustomer("R800", "Taken");
            Assert.Contains(Refused(new Dictionary<string, string> { { "txtAccountNum", "R800" }, { "txtLastName", "Other" } }), m => m.Contains(Resource("VAL_DUPLICATE_ACC_NUM")));
            Assert.Equal("1", _db.Scalar("SELECT COUNT(*) FROM Customer WHERE AccountNumber = 'R800'"));

            Refused(new Dictionary<string, string> { { "txtAccountNum", "R801" }, { "txtLastName", "Mail" }, { "txtEmailAdd", "not-an-address" } });
            Assert.Equal("0", _db.Scalar("SELECT COUNT(*) FROM Customer WHERE AccountNumber = 'R801'"));

            // The store policy makes the company required (option bit 6).
            _db.Query("INSERT INTO CustomerPolicy (XmlData) VALUES ('<ExtendedProperties><Property Name=\"MandatoryOptions\">32</Property></ExtendedProperties>')");
            try
            {
                Assert.Contains(Refused(new Dictionary<string, string> { { "txtAccountNum", "R802" }, { "txtLastName", "NoCompany" } }),
                    m => m.Contains(Resource("MSG_FILL_IN_ALL_THE_REQUIRED_FIELDS")));
                Assert.Equal("0", _db.Scalar("SELECT COUNT(*) FROM Customer WHERE AccountNumber = 'R802'"));
            }
            finally
            {
                _db.Query("DELETE FROM CustomerPolicy");
            }

            // A blank number is made from the store and its next customer number when the user agrees.
            _db.Query("UPDATE Configuration SET NextCustomerNumber = 9100");
            FromMenu("Customers/New Customer...", f => Save(f, new Dictionary<string, string> { { "txtLastName", "Numbered" } }));
            Assert.Equal("000010009100", _db.Scalar("SELECT AccountNumber FROM Customer WHERE LastName = 'Numbered'"));   // store, number
        }

        /// <summary>
        /// A new account number must not be blank nor another customer's; the same number changes
        /// nothing; a new customer has no number to change.
        /// </summary>
        [Fact]
        public void AccountNumberChangeRefusesBlankAndTakenNumbers()
        {
            AddCustomer("N900", "Holder");
            int id = AddCustomer("N901", "Changer");
            var messages = new List<string>();
            EditCustomer(id, card =>
            {
                messages.AddRange(ChangeAccountNumber(card, ""));
                messages.AddRange(ChangeAccountNumber(card, "N900"));
                messages.AddRange(ChangeAccountNumber(card, "N901"));
                Click(card, "CLOSE");
            });
            Assert.Contains(messages, m => m.Contains(Resource("CHECK_ACCNUM_BLANK")));
            Assert.Contains(messages, m => m.Contains(Resource("VAL_DUPLICATE_ACC_NUM")));
            Assert.Equal("N901", _db.Scalar("SELECT AccountNumber FROM Customer WHERE ID = " + id));

            bool offered = true;
            FromMenu("Customers/New Customer...", f =>
            {
                if (!(f is frmCustomerCard))
                    return false;
                offered = Find<Control>(f, "btnChangeAccNo").Visible;
                Click(f, "CLOSE");
                return true;
            });
            Assert.False(offered);
        }

        /// <summary>
        /// An account type saved through its business object, as a caller saves it, is written and
        /// loads again with its name; saved again it is updated in place; Delete removes it and
        /// leaves the customer with the same ID.
        /// </summary>
        [Fact]
        public void AccountTypeIsSavedLoadedAndDeletedThroughItsBusinessObject()
        {
            var types = new AccountType();
            types.InitRec();
            types.current.Code = "NET30";
            types.current.Name = "Net 30";
            types.current.Description = "Thirty days";
            types.current.GracePeriod = 30;
            Assert.True(types.Save(types.current));
            int id = types.current.ID;
            Assert.True(types.Load(id));
            Assert.Equal(new object[] { "NET30", "Net 30", "Thirty days", 30 }, new object[] { types.current.Code, types.current.Name, types.current.Description, types.current.GracePeriod });

            types.current.Description = "Thirty days net";
            Assert.True(types.Save(types.current));
            Assert.Equal(new[] { id.ToString(), "Thirty days net" }, _db.Query("SELECT ID, Description FROM AccountType").Single());

            _db.Query("INSERT INTO Customer (ID, AccountNumber, LastName) SELECT " + id + ", 'T" + id + "', 'Same ID' WHERE NOT EXISTS (SELECT 1 FROM Customer WHERE ID = " + id + ")");
            Assert.True(types.Delete(id));
            Assert.Equal("0", _db.Scalar("SELECT COUNT(*) FROM AccountType"));
            Assert.Equal("1", _db.Scalar("SELECT COUNT(*) FROM Customer WHERE ID = " + id));
        }

        #region Helpers

        /// <summary>Clicks the row selector (the box left of the row) of the row showing value in the column, as the user does.</summary>
        private static void ClickRowSelector(Form list, string column, string value)
        {
            var view = (DataGridView)Grid(list);
            int index = view.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[column].Value) == value).Index;
            System.Drawing.Rectangle box = view.GetCellDisplayRectangle(-1, index, false);
            var click = new MouseEventArgs(MouseButtons.Left, 1, box.X + box.Width / 2, box.Y + box.Height / 2, 0);
            Call(view, "OnMouseDown", click);
            Call(view, "OnMouseUp", click);
            Call(view, "OnMouseClick", click);
            Application.DoEvents();
        }

        private int AddCustomer(string accountNumber, string lastName)
        {
            _db.Query("INSERT INTO Customer (AccountNumber, LastName, FirstName) VALUES ('" + accountNumber + "', '" + lastName + "', 'Test')");
            return Convert.ToInt32(_db.Scalar("SELECT ID FROM Customer WHERE AccountNumber = '" + accountNumber + "'"));
        }

        /// <summary>Opens the card of a customer as the list's Edit does and hands it to work.</summary>
        private List<string> EditCustomer(int id, Action<frmCustomerCard> work)
        {
            using (frmBaseMDI mdi = MainWindow())
            {
                frmCustomerList list = null;
                List<string> shown = Modals(() => list = (frmCustomerList)OpenList(mdi, "Customers/Customers"));
                Activate(list, "ID", id.ToString());
                shown.AddRange(Modals(() => Click(list, "RecEdit"), f =>
                {
                    if (!(f is frmCustomerCard))
                        return false;
                    work((frmCustomerCard)f);
                    return true;
                }));
                return shown;
            }
        }

        /// <summary>Clicks a tab of the card's tab control, as the user does.</summary>
        private static void SelectTab(frmCustomerCard card, string key)
        {
            var tabs = Find<Infragistics.Win.UltraWinTabControl.UltraTabControl>(card, "tabCustomer");
            tabs.SelectedTab = tabs.Tabs[key];
            Call(tabs, "OnClick", EventArgs.Empty);
        }

        /// <summary>Clicks the card's Change button, agrees, types the number and clicks OK; returns the messages shown.</summary>
        private static List<string> ChangeAccountNumber(frmCustomerCard card, string number)
        {
            return Modals(() => Find<Button>(card, "btnChangeAccNo").PerformClick(), f =>
            {
                if (!(f is frmInputDialog))
                    return false;
                Find<Control>(f, "txtInput").Text = number;
                Find<Button>(f, "cmdOK").PerformClick();
                if (f.DialogResult == DialogResult.None)
                    f.DialogResult = DialogResult.Cancel;   // the number was refused
                return true;
            });
        }

        /// <summary>Types the values into a new card and saves; returns the messages, asserting the card stayed open.</summary>
        private static List<string> Refused(Dictionary<string, string> values)
        {
            bool open = false;
            List<string> shown = FromMenu("Customers/New Customer...", f =>
            {
                if (!Save(f, values))
                    return false;
                open = f.DialogResult != DialogResult.OK;
                f.DialogResult = DialogResult.Cancel;
                return true;
            });
            Assert.True(open, "the card saved and closed");
            return shown;
        }

        #endregion
    }
}

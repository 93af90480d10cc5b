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

        /// <summary>The list exported to PDF holds a long address whole, wrapped in its cell.</summary>
        [Fact]
        public void CustomerListExportedToPdfHoldsALongAddressWhole()
        {
            const string address = "12 High Street, Flat 4b, Upper Marsh Gardens Business Park";
            int id = AddCustomer("P100", "Longaddress");
            _db.Query("UPDATE Customer SET Address = '" + address + "' WHERE ID = " + id);
            string pdf = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "customers-" + Guid.NewGuid().ToString("N") + ".pdf");
            try
            {
                using (frmBaseMDI mdi = MainWindow())
                {
                    frmCustomerList list = null;
                    Modals(() => list = (frmCustomerList)OpenList(mdi, "Customers/Customers"));
                    // The save dialog gets the file name typed in and Save clicked.
                    Modals(() => Click(list, "GridExport2"), window =>
                    {
                        if (window.Text != "Save As") return false;
                        window.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = pdf;
                        window.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                        return true;
                    }, DialogResult.OK);
                }
                var text = new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
                string shown;
                using (var pdftotext = System.Diagnostics.Process.Start(text))
                    shown = string.Join(" ", pdftotext.StandardOutput.ReadToEnd().Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
                Assert.Contains("P100", shown);
                Assert.Contains("12 High Street,", shown);
                Assert.Contains("Business Park", shown);
            }
            finally
            {
                System.IO.File.Delete(pdf);
            }
        }

        /// <summary>A customer typed into a new card is saved, edited from the list and copied.</summary>
        [Fact]
        public void NewCustomerIsSavedThenEditedAndCopiedFromTheList()
        {
            using (frmBaseMDI mdi = MainWindow())
            {
                List<string> shown = Modals(() => Entry(mdi, "Customers/New Customer...").PerformClick(), f => Save(f, new Dictionary<string, string>
                {
                    { "txtAccountNum", "C200" }, { "txtFirstName", "Ada" }, { "txtLastName", "Lovelace" },
                    { "txtCompany", "Engines Ltd" }, { "txtCity", "London" }, { "txtEmailAdd", "ada@example.com" }
                }));
                Assert.Empty(shown);
                Assert.Equal(new[] { "Ada", "Lovelace", "Engines Ltd", "London", "ada@example.com" },
                    _db.Query("SELECT FirstName, LastName, Company, City, EmailAddress FROM Customer WHERE AccountNumber = 'C200'").Single());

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
                Assert.Empty(shown);
                Assert.Equal(new[] { "Ada", "Copy", "Cambridge" },
                    _db.Query("SELECT FirstName, LastName, City FROM Customer WHERE AccountNumber = 'C201'").Single());
                Assert.Contains("C201", Listed(list, "AccountNumber"));
            }
        }

        /// <summary>Delete in the list removes the customer with its alias and ship-to addresses.</summary>
        [Fact]
        public void DeletedCustomerLeavesTheListAndTheDatabase()
        {
            int id = AddCustomer("D300", "Gone");
            _db.Query("INSERT INTO CustomerAlias (AccountNumber, AccountAlias) VALUES ('D300', 'GONER')");
            _db.Query("INSERT INTO ShipTo (CustomerID, Name, Address) VALUES (" + id + ", 'Gone', '1 Lane')");
            using (frmBaseMDI mdi = MainWindow())
            {
                frmCustomerList list = null;
                List<string> shown = Modals(() => list = (frmCustomerList)OpenList(mdi, "Customers/Customers"));
                Activate(list, "AccountNumber", "D300");
                shown.AddRange(Modals(() => Click(list, "RecDel")));
                Assert.Single(shown);   // the confirmation, answered Yes
                Assert.DoesNotContain("D300", Listed(list, "AccountNumber"));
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
            List<string> shown = Centralized(() => EditCustomer(id, card =>
            {
                asked = ChangeAccountNumber(card, "A401");
                Assert.Equal("A401", Find<Control>(card, "txtAccountNum").Text);
                Save(card, new Dictionary<string, string>());
            }));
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
            Centralized(() => EditCustomer(id, card =>
            {
                messages.AddRange(ChangeAccountNumber(card, ""));
                messages.AddRange(ChangeAccountNumber(card, "N900"));
                messages.AddRange(ChangeAccountNumber(card, "N901"));
                Click(card, "CLOSE");
            }));
            Assert.Contains(messages, m => m.Contains(Resource("CHECK_ACCNUM_BLANK")));
            Assert.Contains(messages, m => m.Contains(Resource("VAL_DUPLICATE_ACC_NUM")));
            Assert.Equal("N901", _db.Scalar("SELECT AccountNumber FROM Customer WHERE ID = " + id));

            bool offered = true;
            Centralized(() => FromMenu("Customers/New Customer...", f =>
            {
                if (!(f is frmCustomerCard))
                    return false;
                offered = Find<Control>(f, "btnChangeAccNo").Visible;
                Click(f, "CLOSE");
                return true;
            }));
            Assert.False(offered);
        }

        #region Helpers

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

        /// <summary>Runs work on a store whose database is Centralized (the account number can be changed there).</summary>
        private static T Centralized<T>(Func<T> work)
        {
            var settings = MELDADEX.APP.Core.Shared.AppSettings.Database;
            var type = settings.DatabaseType;
            settings.DatabaseType = MELDADEX.APP.Core.Shared.Contracts.DatabaseType.Centralized;
            try
            {
                return work();
            }
            finally
            {
                settings.DatabaseType = type;
            }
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

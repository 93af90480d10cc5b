/*
 * Drives the store application's setup screens end to end from the main MDI window. Most tests
 * open a list from a menu path and add a record on a card that is either built with the list as
 * RecordOwner and Navigator or opened by the list itself. They then save, look the new row's ID up
 * in the list and load it into a fresh card in Edit mode to check the typed values. Several tests
 * also submit an incomplete or duplicate record and assert that the card does not close, or insert
 * a dependent row with raw SQL and assert that the list's delete is refused. StoreDatabase
 * supplies the main window, SQL access and Modals, which runs an action while collecting the text
 * of messages it shows and answering them. Screen layers typed editor input, a Save that must
 * succeed and a lookup of row IDs on top of those helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms.Base;
using Xunit;

namespace MELDADEX.RMSPOP.Forms.Tests
{
    /// <summary>
    /// Sales tax, item tax, tenders, POS hardware setup and shipping: each list is
    /// opened from the main window's menu, its card opened as the list opens it, typed into and
    /// saved with the card's own Save &amp; Close, and the record is then listed and loads again.
    /// </summary>
    public class SetupTests : IClassFixture<StoreDatabase>
    {
        /// <summary>
        /// Class fixture used for raw SQL against the same database the screens write to; Scalar
        /// returns its result as a string, so counts are compared with "1" or "0".
        /// </summary>
        private readonly StoreDatabase _db;

        /// <summary>
        /// xUnit passes the one class fixture instance to every test's constructor, and the codes
        /// and names used across these tests all differ, so their rows do not collide if data
        /// persists between tests.
        /// </summary>
        public SetupTests(StoreDatabase db)
        {
            _db = db;
        }

        [Fact]
        public void SalesTaxSavedOnItsCardIsListedAndLoadsAgain()
        {
            // The main window is disposed when the test ends, after every card opened under it has
            // been checked.
            using (frmBaseMDI mdi = StoreDatabase.MainWindow())
            {
                var list = Screen.OpenList<frmSalesTaxList>(mdi, "Sales Tax/Sales Taxes");
                // Linking the card to the list as its owner and navigator matters here: both
                // sales-tax tests look the new row up in the list after saving without clicking
                // Refresh.
                using (var card = new frmSalesTax { RecordOwner = list, Navigator = list })
                {
                    // Add with ID 0 opens a blank record; OpenRecord must report true before
                    // anything is typed.
                    Assert.True(card.OpenRecord(CardFormAction.Add, 0));
                    Screen.Type(card, "txtCode", "CITY");
                    Screen.Type(card, "txtDescription", "City tax");
                    // A decimal rather than a string, so Type sets the editor's Value property
                    // instead of its Text.
                    Screen.Type(card, "txtRate", 2.5m);
                    Screen.Save(card);
                }
                // Reads the new row's ID from the list's Code column; ListedID fails the test if
                // CITY is not there.
                int id = Screen.ListedID(list, "Code", "CITY");
                // A fresh card with no owner or navigator loads from the database alone, so the
                // checks show the values were stored rather than held on the first card.
                using (var card = new frmSalesTax())
                {
                    Assert.True(card.OpenRecord(CardFormAction.Edit, id));
                    Assert.Equal("City tax", Screen.Find(card, "txtDescription").Text);
                    // The editor's Value may come back as another numeric type; Convert.ToDecimal
                    // normalises it before comparing with 2.5m.
                    Assert.Equal(2.5m, Convert.ToDecimal(Screen.Value(card, "txtRate")));
                }
            }
        }

        [Fact]
        public void SalesTaxCardRefusesBlankAndDuplicateCodesAndTheListDeletes()
        {
            using (frmBaseMDI mdi = StoreDatabase.MainWindow())
            {
                var list = Screen.OpenList<frmSalesTaxList>(mdi, "Sales Tax/Sales Taxes");
                // Each pair is a code and a description: blank code, blank description, a complete
                // entry, then the same code again with another description.
                foreach (var entry in new[] { new[] { "", "No code" }, new[] { "STATE", "" }, new[] { "STATE", "State tax" }, new[] { "STATE", "Other" } })
                {
                    using (var card = new frmSalesTax { RecordOwner = list, Navigator = list })
                    {
                        Assert.True(card.OpenRecord(CardFormAction.Add, 0));
                        Screen.Type(card, "txtCode", entry[0]);
                        Screen.Type(card, "txtDescription", entry[1]);
                        // Clicks Save & Close while answering any message with OK and collecting
                        // its text, so a refusal leaves the card open instead of blocking the
                        // test.
                        List<string> shown = StoreDatabase.Modals(() => StoreDatabase.Click(card, "SAVE1"), null, DialogResult.OK);
                        // Only the third entry is complete and new.
                        bool valid = entry[1] == "State tax";
                        // A refused entry must leave the card without an OK result; the collected
                        // messages go into the failure text.
                        Assert.True(valid == (card.DialogResult == DialogResult.OK), entry[0] + "/" + entry[1] + ": " + string.Join(" | ", shown));
                        // A valid save must show no message at all, and each refusal must show at
                        // least one.
                        Assert.True(valid == (shown.Count == 0), entry[0] + "/" + entry[1] + ": " + string.Join(" | ", shown));
                    }
                }
                // Exactly one STATE row means the duplicate attempt wrote nothing.
                Assert.Equal("1", _db.Scalar("SELECT COUNT(*) FROM Tax WHERE Code = 'STATE'"));

                // FindByID selects the row so that the list's delete acts on it.
                Assert.True(list.FindByID(Screen.ListedID(list, "Code", "STATE")));
                // The delete confirmation is answered Yes.
                StoreDatabase.Modals(() => StoreDatabase.Click(list, "RecDel"), null, DialogResult.Yes);
                // The row must leave both the list and the Tax table.
                Assert.DoesNotContain("STATE", StoreDatabase.Listed(list, "Code"));
                Assert.Equal("0", _db.Scalar("SELECT COUNT(*) FROM Tax WHERE Code = 'STATE'"));
            }
        }

        [Fact]
        public void ItemTaxSavedWithASalesTaxIsListedAndLoadsItsTax()
        {
            // The sales tax is inserted directly so that the item tax card has a tax to pick.
            _db.Query("INSERT INTO Tax (Code, Description, Percentage) VALUES ('GST', 'Goods tax', 5)");
            // The ID comes back as a string; it is converted to int to set the combo and compared
            // as a string on reload.
            string taxID = _db.Scalar("SELECT ID FROM Tax WHERE Code = 'GST'");
            using (frmBaseMDI mdi = StoreDatabase.MainWindow())
            {
                var list = Screen.OpenList<frmCrItemTaxList>(mdi, "Sales Tax/Item Taxes");
                using (var card = new frmItemTax { RecordOwner = list, Navigator = list })
                {
                    Assert.True(card.OpenRecord(CardFormAction.Add, 0));
                    Screen.Type(card, "txtCode", "FOOD");
                    Screen.Type(card, "txtDescription", "Food");
                    // cmbTax sits inside the ctlTax1 control, so that control is found first and
                    // the combo is looked up within it; the int value sets the combo's Value.
                    Screen.Type(Screen.Find(card, "ctlTax1"), "cmbTax", Convert.ToInt32(taxID));
                    Screen.Save(card);
                }
                int id = Screen.ListedID(list, "Code", "FOOD");
                using (var card = new frmItemTax())
                {
                    Assert.True(card.OpenRecord(CardFormAction.Edit, id));
                    Assert.Equal("Food", Screen.Find(card, "txtDescription").Text);
                    // The combo's Value is converted to a string to match taxID as read from the
                    // database.
                    Assert.Equal(taxID, Convert.ToString(Screen.Value(Screen.Find(card, "ctlTax1"), "cmbTax")));
                }
            }
        }

        [Fact]
        public void TenderTypeSavedOnItsCardIsListedAndLoadsAgain()
        {
            using (frmBaseMDI mdi = StoreDatabase.MainWindow())
            {
                var list = Screen.OpenList<frmRMSTenderList>(mdi, "Tenders/Tender Types");
                using (var card = new frmRMSTenderCard { RecordOwner = list, Navigator = list })
                {
                    Assert.True(card.OpenRecord(CardFormAction.Add, 0));
                    Screen.Type(card, "txtTenderCode", "CSH");
                    Screen.Type(card, "txtDescription", "Cash");
                    // An int sets the editor's Value, and on reload it is converted back with
                    // Convert.ToInt32.
                    Screen.Type(card, "txtDisplayOrder", 3);
                    Screen.Save(card);
                }
                // Refresh re-queries the list so that the saved tender shows up before its ID is
                // looked up.
                StoreDatabase.Click(list, "Refresh");
                int id = Screen.ListedID(list, "Code", "CSH");
                using (var card = new frmRMSTenderCard())
                {
                    Assert.True(card.OpenRecord(CardFormAction.Edit, id));
                    Assert.Equal("Cash", Screen.Find(card, "txtDescription").Text);
                    Assert.Equal(3, Convert.ToInt32(Screen.Value(card, "txtDisplayOrder")));
                }
            }
        }

        [Fact]
        public void PosProfileSavedIsListedAndADuplicateCodeOrADeleteWhileARegisterUsesItIsRefused()
        {
            using (frmBaseMDI mdi = StoreDatabase.MainWindow())
            {
                var list = Screen.OpenList<frmPOSProfileList>(mdi, "Registers/POS Profiles");
                // Both passes type the same code FRONT; only the first description may be saved,
                // and the second must be refused as a duplicate code.
                foreach (string description in new[] { "Front counter", "Second" })
                {
                    using (var card = new frmPOSProfileCard { RecordOwner = list, Navigator = list })
                    {
                        Assert.True(card.OpenRecord(CardFormAction.Add, 0));
                        Screen.Type(card, "txtCode", "FRONT");
                        Screen.Type(card, "txtDescription", description);
                        Screen.Type(card, "txtDefaultWebBrowserPage", "http://www.example.com/");
                        List<string> shown = StoreDatabase.Modals(() => StoreDatabase.Click(card, "SAVE1"), null, DialogResult.OK);
                        bool first = description == "Front counter";
                        // The first pass must close the card with OK, and the second must not.
                        Assert.True(first == (card.DialogResult == DialogResult.OK), description + ": " + string.Join(" | ", shown));
                    }
                }
                StoreDatabase.Click(list, "Refresh");
                int id = Screen.ListedID(list, "Code", "FRONT");
                using (var card = new frmPOSProfileCard())
                {
                    Assert.True(card.OpenRecord(CardFormAction.Edit, id));
                    // Loading the first description shows the refused second attempt did not
                    // overwrite it.
                    Assert.Equal("Front counter", Screen.Find(card, "txtDescription").Text);
                }

                // Points register 1 at the profile so that the profile is in use.
                _db.Query("INSERT INTO RegisterExt (RegisterID, POSProfileID) VALUES (1, " + id + ")");
                Assert.True(list.FindByID(id));
                // The delete confirmation is answered Yes; the refusal that follows is captured
                // with it.
                List<string> refused = StoreDatabase.Modals(() => StoreDatabase.Click(list, "RecDel"), null, DialogResult.Yes);
                // The refusal is matched against the application's resource text, not a literal.
                Assert.True(refused.Any(s => s.Contains(AppResource.MSG_PROFILEDEPENDENCY)), string.Join(" | ", refused));
                // The profile row must still exist after the refused delete.
                Assert.Equal("1", _db.Scalar("SELECT COUNT(*) FROM MELDADEX_POSProfile WHERE ID = " + id));
            }
        }

        [Fact]
        public void DevicesShowThePrintersScannersAndCashDrawersUnderTheirDeviceTypes()
        {
            // Registers > Devices... lists the device types; expanding a type shows its devices
            // under it, collapsing hides them again.
            var seen = new List<string>();
            // Opens the devices window from the menu and runs the checks on it; the callback
            // closes the form itself before returning true.
            StoreDatabase.FromMenu("Registers/Devices...", form =>
            {
                var grid = StoreDatabase.Find<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "ultraGrid1");
                // Each displayed DataGridView row carries in its Tag the grid row it shows, which
                // ties displayed rows back to device types.
                var view = (DataGridView)grid;
                // Baseline count with every type collapsed; each collapse below must return to it.
                int types = view.Rows.Count;
                foreach (string type in new[] { "Printers", "Scanners", "Cash Drawers" })
                {
                    // Single fails unless exactly one type row has that description.
                    var row = grid.Rows.Single(r => Convert.ToString(r.Cells["Description"].Value) == type);
                    Assert.True(row.HasChild(), type + " has no devices under it");
                    row.Expanded = true;
                    // Lets the expansion reach the displayed rows before they are read.
                    Application.DoEvents();
                    // Position of the type's own displayed row; its devices follow it.
                    int at = view.Rows.Cast<DataGridViewRow>().ToList().FindIndex(v => v.Tag == row);
                    // Walks the rows after the type while their grid row's parent is that type;
                    // the device column is Printer for printers, Name for scanners and CashDrawer
                    // for cash drawers.
                    for (int i = at + 1; i < view.Rows.Count && ((Infragistics.Win.UltraWinGrid.UltraGridRow)view.Rows[i].Tag).ParentRow == row; i++)
                        seen.Add(type + ": " + Convert.ToString(view.Rows[i].Cells[type == "Printers" ? "Printer" : type == "Scanners" ? "Name" : "CashDrawer"].Value));
                    row.Expanded = false;
                    // Collapsing must hide the devices again and restore the baseline count.
                    Assert.Equal(types, view.Rows.Count);
                }
                form.Close();
                return true;
            });
            // Order matters: types as visited above, with each type's devices in displayed order.
            Assert.Equal(new[] { "Printers: Receipt Printer1", "Printers: Receipt Printer2", "Scanners: Scanner1", "Cash Drawers: Cash Drawer1", "Cash Drawers: Cash Drawer 2" }, seen);
        }

        [Fact]
        public void ReceiptFormatSavedIsListedAndLoadsAgain()
        {
            using (frmBaseMDI mdi = StoreDatabase.MainWindow())
            {
                // The new format is found by its Title column after a Refresh.
                var list = Screen.OpenList<frmReceiptFormatList>(mdi, "Registers/Receipt Formats");
                using (var card = new frmReceiptFormatCard { RecordOwner = list, Navigator = list })
                {
                    Assert.True(card.OpenRecord(CardFormAction.Add, 0));
                    Screen.Type(card, "txtTitle", "Counter");
                    Screen.Type(card, "txtDescription", "Counter receipts");
                    Screen.Save(card);
                }
                StoreDatabase.Click(list, "Refresh");
                int id = Screen.ListedID(list, "Title", "Counter");
                using (var card = new frmReceiptFormatCard())
                {
                    Assert.True(card.OpenRecord(CardFormAction.Edit, id));
                    Assert.Equal("Counter receipts", Screen.Find(card, "txtDescription").Text);
                }
            }
        }

        [Fact]
        public void PoleDisplayMessageSavedIsListedAndADuplicateDescriptionIsRefused()
        {
            using (frmBaseMDI mdi = StoreDatabase.MainWindow())
            {
                var list = Screen.OpenList<frmPoleDisplayList>(mdi, "Registers/Pole Display Messages");
                // Both passes use the description Greeting; the second, with header Goodbye, must
                // be refused as a duplicate description.
                foreach (string second in new[] { "Welcome", "Goodbye" })
                {
                    using (var card = new frmPoleDisplayCard { RecordOwner = list, Navigator = list })
                    {
                        Assert.True(card.OpenRecord(CardFormAction.Add, 0));
                        Screen.Type(card, "txtDescription", "Greeting");
                        Screen.Type(card, "txtHMessage", second);
                        Screen.Type(card, "txtFMessage", "Thank you");
                        List<string> shown = StoreDatabase.Modals(() => StoreDatabase.Click(card, "SAVE1"), null, DialogResult.OK);
                        Assert.True((second == "Welcome") == (card.DialogResult == DialogResult.OK), second + ": " + string.Join(" | ", shown));
                    }
                }
                StoreDatabase.Click(list, "Refresh");
                int id = Screen.ListedID(list, "Description", "Greeting");
                using (var card = new frmPoleDisplayCard())
                {
                    Assert.True(card.OpenRecord(CardFormAction.Edit, id));
                    // The stored header is the first pass's, so the refused pass changed nothing.
                    Assert.Equal("Welcome", Screen.Find(card, "txtHMessage").Text);
                    Assert.Equal("Thank you", Screen.Find(card, "txtFMessage").Text);
                }
            }
        }

        [Fact]
        public void DisplayChannelSavedIsListedAndLoadsAgain()
        {
            using (frmBaseMDI mdi = StoreDatabase.MainWindow())
            {
                var list = Screen.OpenList<frmDisplayChannelsList>(mdi, "Registers/Display Channels");
                using (var card = new frmDisplayChannelCard { RecordOwner = list, Navigator = list })
                {
                    Assert.True(card.OpenRecord(CardFormAction.Add, 0));
                    Screen.Type(card, "txtChannelName", "Window");
                    // A bool sets the check box's Checked property.
                    Screen.Type(card, "chkDisplayItemPic", true);
                    Screen.Save(card);
                }
                StoreDatabase.Click(list, "Refresh");
                int id = Screen.ListedID(list, "Name", "Window");
                using (var card = new frmDisplayChannelCard())
                {
                    Assert.True(card.OpenRecord(CardFormAction.Edit, id));
                    Assert.True(((CheckBox)Screen.Find(card, "chkDisplayItemPic")).Checked);
                }
            }
        }

        /// <summary>
        /// A register added from the registers list (its receipts not journalled, so it needs no
        /// receipt format) is listed, opened again from the list, renamed and saved.
        /// </summary>
        [Fact]
        public void RegisterSavedIsListedAndEditedFromTheList()
        {
            using (frmBaseMDI mdi = StoreDatabase.MainWindow())
            {
                // The registers list opens its card modally, so the card is reached through
                // Modals' handler rather than constructed here.
                var list = Screen.OpenList<frmRecordList>(mdi, "Registers/Registers");
                // The handler gets the card the list's Add opens, fills it in and saves it.
                List<string> shown = StoreDatabase.Modals(() => StoreDatabase.Click(list, "RecAdd"), f =>
                {
                    Screen.Type(f, "txtGenDesc", "Front lane");
                    // Unticking both journal boxes means no receipt format is needed.
                    Screen.Type(f, "chkReceiptP1Journal", false);
                    Screen.Type(f, "chkReceiptP2Journal", false);
                    Screen.Save((frmBaseCard)f);
                    return true;
                });
                // Adding must show no message at all.
                Assert.Empty(shown);
                Assert.Contains("Front lane", StoreDatabase.Listed(list, "Description"));

                // Makes the Front lane row current so that Edit opens it.
                StoreDatabase.Activate(list, "Description", "Front lane");
                shown = StoreDatabase.Modals(() => StoreDatabase.Click(list, "RecEdit"), f =>
                {
                    // The unticked journal box must have been stored and loaded back.
                    Assert.False(((CheckBox)Screen.Find(f, "chkReceiptP1Journal")).Checked);
                    Screen.Type(f, "txtGenDesc", "Front lane A");
                    Screen.Save((frmBaseCard)f);
                    return true;
                });
                Assert.Empty(shown);
                // Exactly one Front row, now renamed, means the edit updated the record rather
                // than adding a copy.
                Assert.Equal(new[] { "Front lane A" }, StoreDatabase.Listed(list, "Description").Where(d => d.StartsWith("Front")));
            }
            // Checked after the main window is disposed: one register row holds the new name.
            Assert.Equal("1", _db.Scalar("SELECT COUNT(*) FROM Register WHERE Description = 'Front lane A'"));
        }

        [Fact]
        public void TaskPadSavedIsListedAndItsDeleteIsRefusedWhileARegisterUsesIt()
        {
            using (frmBaseMDI mdi = StoreDatabase.MainWindow())
            {
                var list = Screen.OpenList<frmPOSTaskPadList>(mdi, "Registers/Task Pads");
                using (var card = new frmPOSTaskPadCard { RecordOwner = list, Navigator = list })
                {
                    Assert.True(card.OpenRecord(CardFormAction.Add, 0));
                    Screen.Type(card, "txtName", "Quick keys");
                    // The layout is set through the combo's Value as an int and read back the same
                    // way.
                    Screen.Type(card, "cmbLayout", 4);
                    Screen.Save(card);
                }
                StoreDatabase.Click(list, "Refresh");
                int id = Screen.ListedID(list, "TaskpadName", "Quick keys");
                using (var card = new frmPOSTaskPadCard())
                {
                    Assert.True(card.OpenRecord(CardFormAction.Edit, id));
                    Assert.Equal(4, Convert.ToInt32(Screen.Value(card, "cmbLayout")));
                }

                // A register that uses the task pad makes its delete a refused one.
                _db.Query("INSERT INTO Register (Number, Description, POSTaskpad) VALUES (7, 'Lane 7', " + id + ")");
                Assert.True(list.FindByID(id));
                List<string> refused = StoreDatabase.Modals(() => StoreDatabase.Click(list, "RecDel"), null, DialogResult.Yes);
                // The refusal must include the task pad dependency message from the resources.
                Assert.True(refused.Any(s => s.Contains(AppResource.MSG_DELETE_POSTASKPAD)), string.Join(" | ", refused));
                Assert.Equal("1", _db.Scalar("SELECT COUNT(*) FROM Taskpad WHERE ID = " + id));
            }
        }

        [Fact]
        public void CustomButtonSavedIsListedAndANumberInUseOrABlankCommandIsRefused()
        {
            using (frmBaseMDI mdi = StoreDatabase.MainWindow())
            {
                var list = Screen.OpenList<frmCustomButtonList>(mdi, "Registers/Custom Buttons");
                foreach (string command in new[] { "NOSALE", "", "OPENDRAWER" })
                {
                    using (var card = new frmCustomButtonCard { RecordOwner = list, Navigator = list })
                    {
                        Assert.True(card.OpenRecord(CardFormAction.Add, 0));
                        // Every pass uses number 5, so a second saved button would reuse a number
                        // already in use.
                        Screen.Type(card, "txtNumber", 5);
                        Screen.Type(card, "txtCaption", "No sale");
                        Screen.Type(card, "txtCommand", command);
                        List<string> shown = StoreDatabase.Modals(() => StoreDatabase.Click(card, "SAVE1"), null, DialogResult.OK);
                        // Only the first is saved: the second has no command, the third takes number 5 again.
                        Assert.True((command == "NOSALE") == (card.DialogResult == DialogResult.OK), command + ": " + string.Join(" | ", shown));
                    }
                }
                StoreDatabase.Click(list, "Refresh");
                // Number is matched as text, so the value is "5".
                int id = Screen.ListedID(list, "Number", "5");
                using (var card = new frmCustomButtonCard())
                {
                    Assert.True(card.OpenRecord(CardFormAction.Edit, id));
                    Assert.Equal("NOSALE", Screen.Find(card, "txtCommand").Text);
                    Assert.Equal("No sale", Screen.Find(card, "txtCaption").Text);
                }
            }
        }

        [Fact]
        public void ShippingCarrierSavedWithAServiceAddedOnItsServiceCardLoadsThemAgainAndADuplicateNameIsRefused()
        {
            using (frmBaseMDI mdi = StoreDatabase.MainWindow())
            {
                var list = Screen.OpenList<frmShippingCarrierList>(mdi, "Shipping/Shipping Carriers");
                // Both passes use the carrier name Parcels with different main URLs; only the
                // first may be saved.
                foreach (string url in new[] { "http://parcels.example/", "http://other.example/" })
                {
                    using (var card = new frmShippingCarrierCard { RecordOwner = list, Navigator = list })
                    {
                        Assert.True(card.OpenRecord(CardFormAction.Add, 0));
                        Screen.Type(card, "txtShippingCarName", "Parcels");
                        Screen.Type(card, "txtShippingCar_MainURL", url);
                        // Calls the Add button's OnClick directly; the handler receives the
                        // service window it opens.
                        StoreDatabase.Modals(() => StoreDatabase.Call(Screen.Find(card, "btnAdd"), "OnClick", EventArgs.Empty),
                            window =>
                            {
                                // A charge typed on a row with no threshold is taken back.
                                var charges = (Infragistics.Win.UltraWinGrid.UltraGrid)Screen.Find(window, "grdServiceCharges");
                                // The Charge cell of the first row is made active before a value
                                // is typed into it.
                                charges.ActiveCell = charges.Rows[0].Cells["Charge"];
                                charges.ActiveCell.Value = 4.5m;
                                Assert.Null(charges.Rows[0].Cells["Charge"].Value);
                                // Types Ground as the service name and saves; the helper's result
                                // is the handler's return.
                                return StoreDatabase.Save(window, new Dictionary<string, string> { { "txtServiceName", "Ground" } });
                            }, DialogResult.OK);
                        List<string> shown = StoreDatabase.Modals(() => StoreDatabase.Click(card, "SAVE1"), null, DialogResult.OK);
                        // Only the first URL contains "parcels", so only the first pass may close
                        // the card with OK.
                        Assert.True(url.Contains("parcels") == (card.DialogResult == DialogResult.OK), url + ": " + string.Join(" | ", shown));
                    }
                }
                StoreDatabase.Click(list, "Refresh");
                int id = Screen.ListedID(list, "Name", "Parcels");
                using (var card = new frmShippingCarrierCard())
                {
                    bool opened = false;
                    // Loading inside Modals catches any message shown while the card opens, and
                    // none may appear.
                    List<string> shown = StoreDatabase.Modals(() => opened = card.OpenRecord(CardFormAction.Edit, id), null, DialogResult.OK);
                    Assert.True(opened && shown.Count == 0, string.Join(" | ", shown));
                    Assert.Equal("http://parcels.example/", Screen.Find(card, "txtShippingCar_MainURL").Text);
                    var services = (Infragistics.Win.UltraWinGrid.UltraGrid)Screen.Find(card, "grdShippingCarServices");
                    // Exactly one service, Ground, shows that the refused carrier's service was
                    // not attached to this one.
                    Assert.Equal(new[] { "Ground" }, services.Rows.Select(r => ((ShippingService)r.ListObject).ServiceName));
                }
            }
        }
    }

    /// <summary>
    /// What the setup, payment and people tests add to StoreDatabase's helpers: typed values into editors,
    /// a card's Save &amp; Close that must succeed, the ID of a listed row.
    /// </summary>
    internal static class Screen
    {
        /// <summary>Clicks the main window's menu entry at path and returns the list it opened; fails on any message.</summary>
        public static T OpenList<T>(frmBaseMDI mdi, string path) where T : frmBaseList
        {
            // Assigned inside the action so that the opened form can be read after Modals returns.
            Form list = null;
            List<string> shown = StoreDatabase.Modals(() => list = StoreDatabase.OpenList(mdi, path), null, DialogResult.OK);
            // The is-test also fails when no form was opened, since null is never a T.
            Assert.True(list is T && shown.Count == 0, path + ": " + string.Join(" | ", shown));
            return (T)list;
        }

        public static Control Find(Control parent, string name)
        {
            return StoreDatabase.Find<Control>(parent, name);
        }

        /// <summary>Types a value into an editor: text, a check box's state or an editor's Value.</summary>
        public static void Type(Control parent, string name, object value)
        {
            // Traced: "CITY" sets Text, false sets Checked, and 2.5m or 3 set Value; an empty
            // string also goes to Text.
            Control editor = Find(parent, name);
            if (value is string)
                editor.Text = (string)value;
            else
                Property(editor, value is bool ? "Checked" : "Value").SetValue(editor, value, null);
        }

        public static object Value(Control parent, string name)
        {
            Control editor = Find(parent, name);
            // Reads Value through the same property lookup that Type uses to write it.
            return Property(editor, "Value").GetValue(editor, null);
        }

        /// <summary>The editor's own property of that name (the stand-ins hide the WinForms one).</summary>
        private static System.Reflection.PropertyInfo Property(Control editor, string name)
        {
            // Walks from the runtime type up through its base types, and DeclaredOnly makes the
            // most derived declaration of the name win over an inherited one; if no type declares
            // it, t reaches null and the next call throws a NullReferenceException.
            for (Type t = editor.GetType(); ; t = t.BaseType)
            {
                var property = t.GetProperty(name, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly);
                if (property != null)
                    return property;
            }
        }

        /// <summary>Whether the form's tool with the key is enabled.</summary>
        public static bool Enabled(Form form, string key)
        {
            return StoreDatabase.Toolbar(form).Tools[key].SharedProps.Enabled;
        }

        /// <summary>Clicks the button with the key inside an editor (its lookup or delete button).</summary>
        public static void ClickEditorButton(Control parent, string editor, string key)
        {
            // The editor's buttons are child controls whose Tag is the editor button with the
            // wanted key.
            Control button = Find(parent, editor).Controls.Cast<Control>()
                .FirstOrDefault(c => c.Tag is Infragistics.Win.UltraWinEditors.EditorButtonBase && ((Infragistics.Win.UltraWinEditors.EditorButtonBase)c.Tag).Key == key);
            Assert.True(button != null, editor + " has no button " + key);
            // Calls the button's OnClick directly instead of raising a mouse click.
            StoreDatabase.Call(button, "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// Save &amp; Close, answering the card's questions and notes with OK; fails unless the
        /// card saved and closed.
        /// </summary>
        public static void Save(frmBaseCard card)
        {
            // Messages are answered OK and collected for the failure text.
            List<string> shown = StoreDatabase.Modals(() => StoreDatabase.Click(card, "SAVE1"), null, DialogResult.OK);
            // Only an OK result on the card counts as saved and closed.
            Assert.True(card.DialogResult == DialogResult.OK, card.Name + ": " + string.Join(" | ", shown));
        }

        /// <summary>
        /// Opens the record in its card as the list's Edit does (modally, on screen), hands the
        /// card to check and closes it.
        /// </summary>
        public static void Reopen<T>(frmBaseList list, int id, Action<T> check) where T : frmBaseCard
        {
            // Selects the record so that the list's Edit opens it.
            Assert.True(list.FindByID(id));
            bool seen = false;
            // The handler returns false for other windows and after checking the card, and Cancel
            // is passed as the answer in place of the OK the saving helpers use.
            StoreDatabase.Modals(() => StoreDatabase.Click(list, "RecEdit"), window =>
            {
                if (!(window is T))
                    return false;
                seen = true;
                check((T)window);
                return false;
            }, DialogResult.Cancel);
            // Fails when no window of type T opened during Edit.
            Assert.True(seen, typeof(T).Name + " was not opened");
        }

        /// <summary>The ID of the listed row whose column holds the value.</summary>
        public static int ListedID(frmBaseList list, string column, string value)
        {
            // With several matching rows the first is taken; cells are compared as text.
            var row = list.GetGrid().Rows.FirstOrDefault(r => Convert.ToString(r.Cells[column].Value) == value);
            // The failure text lists every value in the column to show what was listed instead.
            Assert.True(row != null, value + " not in " + list.Name + ": " + string.Join(", ", StoreDatabase.Listed(list, column)));
            // Each grid row is bound to a DataRowView, and its ID column is the record's ID.
            return Convert.ToInt32(((System.Data.DataRowView)row.ListObject).Row["ID"]);
        }
    }
}

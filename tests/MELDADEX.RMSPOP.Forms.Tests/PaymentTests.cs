/*
 * Saves EFT processor, device and functionality profiles on their cards and checks that each
 * record is listed and loads back. Each card test opens the main window, opens the list through
 * its menu path, adds a record on a card owned and navigated by that list, saves it, refreshes the
 * list and reopens the record by the ID the list shows. Direct SQL inserts set up rows the tests
 * need but the cards don't add: clashing profiles, tenders, sales, journal entries and card
 * transactions. xUnit shares one StoreDatabase across this class's tests, and each test uses
 * profile IDs of its own. The receipt history tests check which transactions the list shows and
 * what a reprint writes to the register's printers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms.Base;
using Xunit;

namespace MELDADEX.RMSPOP.Forms.Tests
{
    /// <summary>
    /// Payment (EFT) setup: processor, device and functionality profiles saved on
    /// their cards from the main window's lists, and the card transactions of a profile.
    /// </summary>
    public class PaymentTests : IClassFixture<StoreDatabase>
    {
        /// <summary>
        /// The class fixture's database, used for direct SQL setup and for checking stored rows.
        /// </summary>
        private readonly StoreDatabase _db;

        public PaymentTests(StoreDatabase db)
        {
            _db = db;
        }

        [Fact]
        public void PaymentProfileSavedWithItsProcessorSettingsIsListedAndLoadsAgain()
        {
            using (frmBaseMDI mdi = StoreDatabase.MainWindow())
            {
                var list = Screen.OpenList<frmPaymentProfileList>(mdi, "Payment/Payment Profiles");
                using (var card = new frmPaymentProfile { RecordOwner = list, Navigator = list })
                {
                    // Add mode takes record ID 0, since no record exists yet.
                    Assert.True(card.OpenRecord(CardFormAction.Add, 0));
                    Screen.Type(card, "cmbProcessorType", EftProcessorType.Heartland);
                    Screen.Type(card, "txtEFTProfile", "LANE1");
                    Screen.Type(card, "txtDeviceIPHeartland", "10.0.0.7");
                    Screen.Type(card, "txtSeverPortHearland", "9001");
                    Screen.Save(card);
                }
                // LANE2 is inserted with SQL only, so the list holds a second profile of another
                // processor type for the card to load first.
                _db.Query("INSERT INTO PSEFTPROFILE (PROFILEID, PROCESSORTYPE) VALUES ('LANE2', 1)");
                StoreDatabase.Click(list, "Refresh");
                // The list's card, shown first with the Cayan profile, then reopened with LANE1,
                // shows the Heartland page alone.
                Screen.Reopen<frmPaymentProfile>(list, Screen.ListedID(list, "PROFILEID", "LANE2"), card => { });
                Screen.Reopen<frmPaymentProfile>(list, Screen.ListedID(list, "PROFILEID", "LANE1"), card =>
                {
                    Assert.Equal(EftProcessorType.Heartland, (EftProcessorType)Screen.Value(card, "cmbProcessorType"));
                    Assert.Equal("10.0.0.7", Screen.Find(card, "txtDeviceIPHeartland").Text);
                    Assert.Equal("9001", Screen.Find(card, "txtSeverPortHearland").Text);
                    var tabs = (Infragistics.Win.UltraWinTabControl.UltraTabControl)Screen.Find(card, "utcMain");
                    // Only the visible tab pages are compared, so a page left showing from the
                    // previously loaded LANE2 record would fail this check.
                    Assert.Equal(new[] { "Heartland" }, tabs.TabPages.Cast<TabPage>().Where(p => p.Visible).Select(p => p.Text));
                });
            }
        }

        [Fact]
        public void PaymentProfileCardRefusesAPortThatIsNoNumberAndAProfileIDInUse()
        {
            // MAIN already exists with a valid port. The SIDE entry breaks only the port rule
            // ("90x1" is not a number), and the MAIN entry breaks only the unique-ID rule (its
            // port 9002 is valid). Each save can therefore fail for one reason only.
            _db.Query("INSERT INTO PSEFTPROFILE (PROFILEID, PROCESSORTYPE, SERVERADDRESS, SERVERPORTNUM) VALUES ('MAIN', 3, '10.0.0.1', 9000)");
            using (frmBaseMDI mdi = StoreDatabase.MainWindow())
            {
                var list = Screen.OpenList<frmPaymentProfileList>(mdi, "Payment/Payment Profiles");
                foreach (var entry in new[] { new[] { "SIDE", "90x1" }, new[] { "MAIN", "9002" } })
                {
                    using (var card = new frmPaymentProfile { RecordOwner = list, Navigator = list })
                    {
                        Assert.True(card.OpenRecord(CardFormAction.Add, 0));
                        Screen.Type(card, "cmbProcessorType", EftProcessorType.Heartland);
                        Screen.Type(card, "txtEFTProfile", entry[0]);
                        Screen.Type(card, "txtDeviceIPHeartland", "10.0.0.8");
                        Screen.Type(card, "txtSeverPortHearland", entry[1]);
                        // The messages raised by the save are collected so the check can require
                        // exactly one of them.
                        List<string> shown = StoreDatabase.Modals(() => StoreDatabase.Click(card, "SAVE1"), null, DialogResult.OK);
                        // Refused with one message saying why: the port, then the profile ID in use.
                        string why = entry[0] == "SIDE" ? AppResource.VAL_PORT_MUSTBE_NUMBER : AppResource.VAL_PAYMENTPROFILEUNIQUE;
                        // A DialogResult other than OK means the card did not accept the record.
                        Assert.True(card.DialogResult != DialogResult.OK && shown.Count == 1 && shown[0].Contains(why), entry[0] + ": " + string.Join(" | ", shown));
                    }
                }
                // A count of 1 is the MAIN row inserted at the start, so neither refused card
                // added a row.
                Assert.Equal("1", _db.Scalar("SELECT COUNT(*) FROM PSEFTPROFILE WHERE PROFILEID IN ('MAIN', 'SIDE')"));
            }
        }

        [Fact]
        public void DeviceProfileSavedIsListedAndLoadsAgain()
        {
            using (frmBaseMDI mdi = StoreDatabase.MainWindow())
            {
                var list = Screen.OpenList<frmPaymentDeviceProfileList>(mdi, "Payment/Device Profiles");
                using (var card = new frmPaymentDeviceProfile { RecordOwner = list, Navigator = list })
                {
                    Assert.True(card.OpenRecord(CardFormAction.Add, 0));
                    Screen.Type(card, "txtEFTProfile", "PINPAD");
                    Screen.Type(card, "cmbProcessorType", EftProcessorType.Cayan);
                    Screen.Save(card);
                }
                StoreDatabase.Click(list, "Refresh");
                // The list's ID for the PINPAD row is the key the reopened card loads by.
                int id = Screen.ListedID(list, "PROFILEID", "PINPAD");
                // The card shows the processor type once it is on screen: reopened as the list's Edit opens it.
                Screen.Reopen<frmPaymentDeviceProfile>(list, id, card =>
                    Assert.Equal(EftProcessorType.Cayan, (EftProcessorType)Screen.Value(card, "cmbProcessorType")));
            }
        }

        [Fact]
        public void FunctionalityProfileSavedWithATickedCardTenderLoadsItTicked()
        {
            // Visa is inserted so that the card's card-types grid has a tender row to tick. The
            // assertion below names Visa if the grid leaves it out.
            _db.Query("INSERT INTO Tender (Code, Description, AdditionalDetailType) VALUES ('VISA', 'Visa', 3)");
            using (frmBaseMDI mdi = StoreDatabase.MainWindow())
            {
                var list = Screen.OpenList<frmPaymentFunctionalityProfileList>(mdi, "Payment/Functionality Profiles");
                using (var card = new frmPaymentFunctionalityProfile { RecordOwner = list, Navigator = list })
                {
                    Assert.True(card.OpenRecord(CardFormAction.Add, 0));
                    Screen.Type(card, "txtEFTProfile", "CARDS");
                    var tenders = (Infragistics.Win.UltraWinGrid.UltraGrid)Screen.Find(card, "grdCardTypes");
                    var visa = tenders.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["Description"].Value) == "Visa");
                    Assert.True(visa != null, "the card tenders grid does not list Visa");
                    // Setting the cell's value directly ticks the row the way the grid's check box
                    // would.
                    visa.Cells["Select"].Value = 1;
                    Screen.Save(card);
                }
                StoreDatabase.Click(list, "Refresh");
                int id = Screen.ListedID(list, "PROFILEID", "CARDS");
                // This card has no list as owner, and opening it in Edit mode by ID means the tick
                // can only come from the saved record.
                using (var card = new frmPaymentFunctionalityProfile())
                {
                    Assert.True(card.OpenRecord(CardFormAction.Edit, id));
                    var tenders = (Infragistics.Win.UltraWinGrid.UltraGrid)Screen.Find(card, "grdCardTypes");
                    Assert.Equal(1, Convert.ToInt32(tenders.Rows.Single(r => Convert.ToString(r.Cells["Description"].Value) == "Visa").Cells["Select"].Value));
                }
            }
        }

        [Fact]
        public void ReceiptHistoryListsTheProfilesCardTransactionsOfClosedSales()
        {
            _db.Query("INSERT INTO PSEFTPROFILE (PROFILEID, PROCESSORTYPE) VALUES ('HIST', 3)");
            // The profile's numeric ID links the PSAUTHTRANSACTION rows to this profile.
            string profile = _db.Scalar("SELECT ID FROM PSEFTPROFILE WHERE PROFILEID = 'HIST'");
            _db.Query("INSERT INTO [Transaction] (BatchNumber, Total) VALUES (4, 30)");
            // Takes the highest transaction number, which is the sale inserted just above.
            string sale = _db.Scalar("SELECT MAX(TransactionNumber) FROM [Transaction]");
            _db.Query("INSERT INTO PSAUTHTRANSACTION (TransactionID, ProfileID, OperationType, Amount, ApprovalCode, CardReference, SignatureData) VALUES ("
                + sale + ", " + profile + ", 2, 30, 'A1B2', '4242', '')");
            // A balance enquiry and another profile's sale are not listed.
            _db.Query("INSERT INTO PSAUTHTRANSACTION (TransactionID, ProfileID, OperationType, Amount, ApprovalCode) VALUES (" + sale + ", " + profile + ", 12, 0, 'X')");
            // The ID is concatenated into the SQL as an expression, so the database evaluates it:
            // with profile "5" the value becomes "5 + 1", stored as 6, which belongs to another
            // profile.
            _db.Query("INSERT INTO PSAUTHTRANSACTION (TransactionID, ProfileID, OperationType, Amount, ApprovalCode) VALUES (" + sale + ", " + profile + " + 1, 2, 5, 'Y')");
            using (frmBaseMDI mdi = StoreDatabase.MainWindow())
            using (var list = new frmReceiptReprintList(Convert.ToInt32(profile)))
            {
                // As the main window opens it (the list asks for its filter first).
                Assert.True(list.Initialize(GlobalRMS.TableSchema["ReceiptReprint"], false));
                list.MdiParent = mdi;
                bool opened = false;
                // opened is set inside the lambda because Open runs while the filter window is on
                // screen.
                List<string> shown = StoreDatabase.Modals(() => opened = list.Open(), null, DialogResult.OK);
                Assert.True(opened, string.Join(" | ", shown));
                Assert.Equal(new[] { "A1B2" }, StoreDatabase.Listed(list, "Approvalcode"));
                Assert.Equal(new[] { "Sale" }, StoreDatabase.Listed(list, "TransactionType"));
                // Single also proves that only the A1B2 sale of 30 is listed.
                Assert.Equal(30m, Convert.ToDecimal(list.GetGrid().Rows.Single().Cells["Amount"].Value));
            }
        }

        [Fact]
        public void ReceiptHistoryReprintsTheChosenSaleOnTheRegistersPosPrinters()
        {
            // Register 1 (the settings' register) prints receipts and gift receipts on two POS printers.
            _db.Query("INSERT INTO Register (Number, Printer1Type, Printer1Name, Printer1Options, Printer2Type, Printer2Name, Printer2GiftOptions) VALUES (1, 0, 'Lane1', 4, 0, 'Lane2', 4)");
            _db.Query("INSERT INTO PSEFTPROFILE (PROFILEID, PROCESSORTYPE) VALUES ('REPRINT', 3)");
            string profile = _db.Scalar("SELECT ID FROM PSEFTPROFILE WHERE PROFILEID = 'REPRINT'");
            // The batch belongs to store 1 and register 1, so the sale and its journal entry are
            // tied to the register whose printers are inserted above.
            _db.Query("INSERT INTO Batch (StoreID, RegisterID, Status, OpeningTime) VALUES (1, 1, 0, '2026-12-01 08:00')");
            string batch = _db.Scalar("SELECT MAX(BatchNumber) FROM Batch");
            _db.Query("INSERT INTO [Transaction] (BatchNumber, Total) VALUES (" + batch + ", 12)");
            string sale = _db.Scalar("SELECT MAX(TransactionNumber) FROM [Transaction]");
            // The receipt text is XML with a "Receipt" section and a "Gift" section. The final
            // check looks for the receipt's row in both printer files.
            _db.Query("INSERT INTO Journal (BatchNumber, StoreID, ReferenceID, TransactionType, Time, ReceiptText) VALUES (" + batch + ", 1, " + sale
                + ", 0, '2026-12-01 09:00', '<XML><SUB name=\"Receipt\"><ROW>Pears 12.00</ROW></SUB><SUB name=\"Gift\"><ROW>GIFT RECEIPT</ROW></SUB></XML>')");
            _db.Query("INSERT INTO PSAUTHTRANSACTION (TransactionID, ProfileID, OperationType, Amount, ApprovalCode, SignatureData) VALUES (" + sale + ", " + profile + ", 2, 12, 'RP12', '')");
            // The test expects each POS printer's output in a .prn file named after the printer,
            // in the application's base directory.
            string[] printed = { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lane1.prn"), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lane2.prn") };
            // Deleting first keeps files from an earlier run from satisfying the final check.
            Array.ForEach(printed, File.Delete);
            using (frmBaseMDI mdi = StoreDatabase.MainWindow())
            {
                // Payment > Receipt History...: the profile picked, the list's filter taken as it is.
                List<string> shown = StoreDatabase.Modals(() => StoreDatabase.Entry(mdi, "Payment/Receipt History...").PerformClick(),
                    f => f is frmPaymentProfileList && StoreDatabase.Pick(f, "PROFILEID", "REPRINT"), DialogResult.OK);
                // The Receipt History entry must have opened exactly one receipt list as a child
                // of the main window.
                var list = mdi.MdiChildren.OfType<frmReceiptReprintList>().Single();
                // Makes the RP12 row the active one, so Print Receipt acts on that sale.
                StoreDatabase.Activate(list, "Approvalcode", "RP12");
                // Print Receipt opens the sale in the journal viewer: the receipt on printer 1, the gift receipt on printer 2.
                bool viewed = false;
                shown.AddRange(StoreDatabase.Modals(() => StoreDatabase.Click(list, "PRINTRECEIPT"), f =>
                {
                    // Any window other than the journal viewer is left to the default handling,
                    // with OK passed as the result.
                    if (!(f is frmJournalViewer))
                        return false;
                    viewed = true;
                    // The viewer's print menus fill as they open: each is opened, then its entry clicked.
                    var ribbon = StoreDatabase.Find<ToolStrip>(f, "Ribbon");
                    ((ToolStripDropDownItem)ribbon.Items["Print"]).ShowDropDown();
                    // The Print drop-down was opened first, so this entry exists to be clicked.
                    StoreDatabase.Click(f, "RECEIPT_PRN1");
                    ((ToolStripDropDownItem)ribbon.Items["PRN_GIFT"]).ShowDropDown();
                    StoreDatabase.Click(f, "PRN_2_GIFT");
                    // The viewer is closed here, and returning true marks it as handled.
                    f.Close();
                    return true;
                }, DialogResult.OK));
                // Windows raised by the refresh are added to shown as well, so the check below
                // covers them too.
                shown.AddRange(StoreDatabase.Modals(() => StoreDatabase.Click(list, "Refresh"), null, DialogResult.OK));
                // Nothing but the list's filter was shown.
                Assert.True(viewed && shown.Count == 1 && shown[0].StartsWith("frmFilter"), string.Join(" | ", shown));
                // The refresh still lists the reprinted sale.
                Assert.Equal(new[] { "RP12" }, StoreDatabase.Listed(list, "Approvalcode"));
            }
            // A POS printer prints the receipt as it is, also from the gift button.
            Assert.All(printed, file => Assert.Contains("Pears 12.00", File.ReadAllText(file)));
            // Removing the files again leaves no printer output behind for later runs.
            Array.ForEach(printed, File.Delete);
        }
    }
}

/*
 * Exercises the journal, batch posting and receipt features of the store forms against one
 * database that the class fixture shares across these tests. SalesBatch seeds a batch holding two
 * journalled cash sales, which most tests build on, and Post drives the Post Closed Batches form
 * and returns the messages its dialogs showed. Menu-driven tests pass a callback that handles each
 * form as it opens: it picks a journal row in the lookup, then checks the form that follows. The
 * email test runs a minimal SMTP listener on a loopback port in a background task, so the message
 * the viewer sends can be read back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using MELDADEX.APP.Resources;
using SelneRia.POS.Receipt;
using SelneRia.POS.Receipt.Printers;
using Xunit;

namespace MELDADEX.RMSPOP.Forms.Tests
{
    /// <summary>
    /// Journal, batches and accounting: the tenders of a transaction, the
    /// journal viewer, posting closed batches to a file, receipts rendered from the journal.
    /// </summary>
    public class JournalTests : IClassFixture<StoreDatabase>
    {
        /// <summary>
        /// Receipt layout with a "Receipt" section (a centred heading, a two-column item row and a
        /// rule) and a separate "Gift receipt" section. SalesBatch swaps its "1.99" so that each
        /// sale's stored text differs by customer.
        /// </summary>
        private const string Receipt = "<XML><PROPERTIES WIDTH=\"32\" /><SUB name=\"Receipt\"><ROW align=\"center\">CORNER SHOP</ROW>"
            + "<ROW><COL width=\"24\">Apple</COL><COL width=\"8\" align=\"right\">1.99</COL></ROW><LINE /></SUB>"
            + "<SUB name=\"Gift receipt\"><ROW>GIFT RECEIPT</ROW></SUB></XML>";

        /// <summary>
        /// The fixture instance xUnit creates once for this class; rows added by one test stay
        /// visible to the others, so lookups filter by batch number.
        /// </summary>
        private readonly StoreDatabase _db;

        public JournalTests(StoreDatabase db)
        {
            _db = db;
        }

        /// <summary>A batch with two sales paid in cash, journalled; returns the batch number.</summary>
        private int SalesBatch(string closingTime)
        {
            // A null closingTime gives status 0 with a NULL closing time; any other value gives
            // status 2 with that time inlined as a quoted literal. The totals agree with the
            // sales: 50 opening + 120 sales (two sales of 60) + 9.6 tax = 179.6 closing.
            _db.Query("INSERT INTO Batch (StoreID, RegisterID, Status, OpeningTime, ClosingTime, Sales, Tax, OpeningTotal, ClosingTotal) VALUES (1, 0, "
                + (closingTime == null ? "0, '2026-12-01 08:00', NULL" : "2, '2026-12-01 08:00', '" + closingTime + "'") + ", 120, 9.6, 50, 179.6)");
            // MAX(BatchNumber) reads back the row just inserted; the same pattern is used below
            // for the tender and each transaction.
            int batch = Convert.ToInt32(_db.Scalar("SELECT MAX(BatchNumber) FROM Batch"));
            // Putting the batch number in the code gives each call its own tender row.
            _db.Query("INSERT INTO Tender (Code, Description, AdditionalDetailType) VALUES ('CA" + batch + "', 'Cash', 1)");
            string tender = _db.Scalar("SELECT MAX(ID) FROM Tender");
            // Customer "0" and "1" produce two sales. The digit also sets the journal hour (10:00
            // or 11:00), the item price (1.90 or 1.91) and the account holder name.
            foreach (string customer in new[] { "0", "1" })
            {
                _db.Query("INSERT INTO [Transaction] (BatchNumber, CashierID, CustomerID, Total) VALUES (" + batch + ", 1, " + customer + ", 60)");
                string sale = _db.Scalar("SELECT MAX(TransactionNumber) FROM [Transaction]");
                // For customer "1", Replace turns "1.99" into "1.91", which is the price
                // ShowReceiptOpensOnAJournalledSaleWhoseSlipHoldsItsLines looks for.
                _db.Query("INSERT INTO Journal (BatchNumber, StoreID, ReferenceID, TransactionType, Time, ReceiptText) VALUES ("
                    + batch + ", 1, " + sale + ", 0, '2026-12-01 1" + customer + ":00', '" + Receipt.Replace("1.99", "1.9" + customer) + "')");
                _db.Query("INSERT INTO TenderEntry (BatchNumber, StoreID, TransactionNumber, TenderID, Amount, AccountHolder) VALUES ("
                    + batch + ", 1, " + sale + ", " + tender + ", 60, 'Holder " + customer + "')");
            }
            return batch;
        }

        /// <summary>
        /// Tenders > Transaction Tenders...: the sale picked in the journal lookup shows its
        /// transaction number (not the check's transit number) and its tender; OK closes the form.
        /// </summary>
        [Fact]
        public void TendersOfAJournalledSaleAreShown()
        {
            int batch = SalesBatch(null);
            // MAX(ID) selects the second journal row, the customer "1" sale, which is why "Holder
            // 1" is expected below.
            string journal = _db.Scalar("SELECT MAX(ID) FROM Journal WHERE BatchNumber = " + batch);
            // A transit number is set so the label check below can tell the transaction number
            // apart from it.
            _db.Query("UPDATE TenderEntry SET TransitNumber = '021000021' WHERE BatchNumber = " + batch);
            bool seen = false;
            List<string> shown = StoreDatabase.FromMenu("Tenders/Transaction Tenders...", f =>
            {
                // The journal lookup opens first; Pick chooses the row whose ID column matches the
                // journal picked above.
                if (f is frmJournalList)
                    return StoreDatabase.Pick(f, "ID", journal);
                // lblTran must show the journal's ReferenceID, which is the sale's transaction
                // number.
                Assert.Equal(_db.Scalar("SELECT ReferenceID FROM Journal WHERE ID = " + journal), Screen.Find(f, "lblTran").Text);
                Assert.Equal("Cash", Screen.Find(f, "lblDesc").Text);
                Assert.Equal(60m, Convert.ToDecimal(Screen.Find(f, "lblAmt").Text));
                Assert.Equal("Holder 1", Screen.Find(f, "lblAccHolder").Text);
                ((Button)Screen.Find(f, "btnTenderOk")).PerformClick();
                seen = true;
                return true;
            });
            // seen proves the tender form was reached; an empty list means nothing else was left
            // open, and its joined entries become the failure message.
            Assert.True(seen && shown.Count == 0, string.Join(" | ", shown));   // not left open
        }

        [Fact]
        public void JournalViewerShowsABatchsReceiptsAndMovesThroughThem()
        {
            // The second sale carries CustomerID 1, and the test expects it to resolve to this
            // customer's name.
            _db.Query("INSERT INTO Customer (AccountNumber, FirstName, LastName) VALUES ('C1', 'Ada', 'Byron')");
            int batch = SalesBatch(null);
            // Ordering by ID makes journals[0] the first sale, so the viewer starts at "1 of 2".
            string[] journals = _db.Query("SELECT ID FROM Journal WHERE BatchNumber = " + batch + " ORDER BY ID").Select(r => r[0]).ToArray();
            using (var viewer = new frmJournalViewer())
            {
                viewer.InitWithBatchAndJournalId(batch, Convert.ToInt32(journals[0]));
                Assert.Equal("1 of 2", Screen.Find(viewer, "txtReceipt").Text);
                Assert.Equal("Administrator", Screen.Find(viewer, "txtCashier").Text);
                Assert.Equal(batch.ToString(), Screen.Find(viewer, "txtBatch").Text);
                Assert.Equal("1 of 1", Screen.Find(viewer, "txtPage").Text);

                // The click runs inside Modals, which answers any dialog it raises with OK.
                StoreDatabase.Modals(() => StoreDatabase.Click(viewer, "Next"), null, DialogResult.OK);
                Assert.Equal("2 of 2", Screen.Find(viewer, "txtReceipt").Text);
                Assert.Equal("Ada Byron", Screen.Find(viewer, "txtCustomer").Text);
                // At the last of two receipts, Next is disabled and only Previous can move.
                Assert.False(Screen.Enabled(viewer, "Next"));
                Assert.True(Screen.Enabled(viewer, "Previous"));

                // The receipt by email: the address box the toolbar hosts is on screen, and Send
                // Email hands the receipt to the mail server the settings name.
                var server = new TcpListener(IPAddress.Loopback, 0);
                server.Start();
                try
                {
                    var smtp = MELDADEX.APP.Core.Shared.AppSettings.SMTPConfiguration;
                    smtp.SmtpHost = "127.0.0.1";
                    smtp.SmtpPort = ((IPEndPoint)server.LocalEndpoint).Port;
                    smtp.EmailFrom = "store@localhost";
                    // OneMail starts before Send is clicked, so the listener is already waiting to
                    // accept the connection.
                    Task<string> mail = Task.Run(() => OneMail(server));
                    // Showing the form and pumping messages lets the toolbar-hosted controls
                    // become visible before the check below.
                    StoreDatabase.Modals(() => { viewer.Show(); Application.DoEvents(); }, null, DialogResult.OK);
                    Control to = Screen.Find(viewer, "txtEmail");
                    Assert.True(to.Visible, "the email address box is not shown");
                    to.Text = "jane@example.com";
                    List<string> shown = StoreDatabase.Modals(() => StoreDatabase.Click(viewer, "SENDEMAIL"), null, DialogResult.OK);
                    // The wait is bounded at ten seconds so the test cannot hang on a send that
                    // never arrives.
                    Assert.True(mail.Wait(TimeSpan.FromSeconds(10)), "no mail reached the server: " + string.Join(" | ", shown));
                    Assert.Contains("To: jane@example.com", mail.Result);
                    Assert.Contains("Subject: Emailing Receipt", mail.Result);
                    // A sale's receipt: its lines, and no VOID head.
                    string receipt = Encoding.UTF8.GetString(Convert.FromBase64String(mail.Result.Substring(mail.Result.IndexOf(Environment.NewLine + Environment.NewLine))));
                    Assert.Contains("Apple", receipt);
                    Assert.DoesNotContain("VOID", receipt);
                }
                finally
                {
                    // The listener stops in finally, so its port is released even when an
                    // assertion fails.
                    server.Stop();
                }
            }
        }

        /// <summary>Takes one SMTP conversation on the listener and returns the message it was given.</summary>
        private static string OneMail(TcpListener server)
        {
            // Accepts exactly one client; the using blocks close the connection once the
            // conversation ends.
            using (TcpClient client = server.AcceptTcpClient())
            using (var reader = new StreamReader(client.GetStream()))
            using (var writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
            {
                var message = new StringBuilder();
                bool data = false;
                // The client waits for the server's greeting before sending any command, so the
                // greeting goes out first.
                writer.WriteLine("220 localhost");
                // The loop ends on QUIT or when the client closes the stream.
                for (string line; (line = reader.ReadLine()) != null && line != "QUIT"; )
                {
                    // A lone "." ends the message. Control then falls through, resets data and
                    // answers 250, which acknowledges the message.
                    if (data && line == ".")
                        data = false;
                    else if (data)
                    {
                        // Message lines are collected without any reply; continue skips the
                        // response step.
                        message.AppendLine(line);
                        continue;
                    }
                    // DATA gets 354 to start the message; every other command (greeting, sender,
                    // recipients) gets 250.
                    data = line == "DATA";
                    writer.WriteLine(data ? "354 go on" : "250 ok");
                }
                writer.WriteLine("221 bye");
                return message.ToString();
            }
        }

        [Fact]
        public void ClosedBatchPostedToCsvWritesItsGlLinesAndIsMarkedPosted()
        {
            // Passing a closing time makes this a closed batch, status 2, so it can be posted.
            int batch = SalesBatch("2026-12-01 18:00");
            // These Accounting rows map the batch's Sales and Tax fields to credit accounts 4000
            // and 2200.
            _db.Query("INSERT INTO Accounting (Type, FieldName, Description, CreditAccount, StoreID) VALUES ('Batch', 'Sales', 'Sales', '4000', 1)");
            _db.Query("INSERT INTO Accounting (Type, FieldName, Description, CreditAccount, StoreID) VALUES ('Batch', 'Tax', 'Tax Collected, State', '2200', 1)");
            string file = Path.Combine(Path.GetTempPath(), "post-" + Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                // A file that cannot be written (its folder does not exist) leaves the batch unposted.
                Post(batch, Path.Combine(Path.GetTempPath(), "missing-" + Guid.NewGuid().ToString("N"), "post.csv"));
                Assert.Equal("False", _db.Scalar("SELECT Posted FROM Batch WHERE BatchNumber = " + batch));
                List<string> shown = Post(batch, file);
                // The second Post, to a writable path, is the one that marks the batch posted.
                Assert.Equal("True", _db.Scalar("SELECT Posted FROM Batch WHERE BatchNumber = " + batch));
                string[] lines = File.ReadAllLines(file);
                Assert.StartsWith("StoreID,Register#", lines[0]);
                // The batch's Sales of 120 appears as 120.00, formatted to two decimals.
                Assert.Contains(lines, l => l.Contains(",Sales,") && l.Contains(",4000,120.00,"));
                // A memo with a comma is one quoted field, so the account and amount keep their columns.
                Assert.Contains(lines, l => l.Contains(",\"Tax Collected, State\",") && l.Contains(",2200,9.60,"));
                // Only this second Post's messages are checked: exactly one message, the posted
                // confirmation.
                Assert.True(shown.Count == 1 && shown[0].Contains(AppResource.MSG_BATCH_POSTED), string.Join(" | ", shown));
            }
            finally
            {
                // File.Delete does not throw when the file is absent, so cleanup is harmless if
                // posting failed.
                File.Delete(file);
            }
        }

        [Fact]
        public void ClosedBatchPostedToXmlWritesAJournalTransactionWithItsEntries()
        {
            int batch = SalesBatch("2026-12-02 18:00");
            _db.Query("INSERT INTO Accounting (Type, FieldName, Description, CreditAccount, StoreID) VALUES ('Batch', 'Sales', 'Sales', '4000', 1)");
            string file = Path.Combine(Path.GetTempPath(), "post-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                List<string> shown = Post(batch, file);
                Assert.True(File.Exists(file), string.Join(" | ", shown));
                // The batch is written as a JournalTransaction whose TransactionID is the batch
                // number; Single fails if it is missing or repeated.
                XElement posted = XDocument.Load(file).Root.Elements("JournalTransaction").Single(t => (string)t.Attribute("TransactionID") == batch.ToString());
                XElement sales = posted.Elements("TransactionEntry").Single(e => (string)e.Attribute("Memo") == "Sales");
                Assert.Equal("4000", (string)sales.Attribute("AccountNumber"));
                Assert.Equal("120.00", (string)sales.Attribute("CreditAmount"));
                Assert.Equal("True", _db.Scalar("SELECT Posted FROM Batch WHERE BatchNumber = " + batch));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void PostingNeedsAFileAndForXmlTheGlAccounts()
        {
            int batch = SalesBatch("2026-12-03 18:00");
            // Removing every Accounting row leaves no GL accounts for the XML case below.
            _db.Query("DELETE FROM Accounting");
            // A single space counts as a blank file name, and no posting happens.
            List<string> blank = Post(batch, " ");
            Assert.True(blank.Count == 1 && blank[0].Contains(AppResource.MSG_FILENAME_CANNOT_BLANK), string.Join(" | ", blank));
            string file = Path.Combine(Path.GetTempPath(), "post-" + Guid.NewGuid().ToString("N") + ".xml");
            List<string> noAccounts = Post(batch, file);
            Assert.True(noAccounts.Count == 1 && noAccounts[0].Contains(AppResource.MSG_ASSIGN_GL_ACC), string.Join(" | ", noAccounts));
            // With no GL accounts the XML file is not created and the batch stays unposted.
            Assert.False(File.Exists(file));
            Assert.Equal("False", _db.Scalar("SELECT Posted FROM Batch WHERE BatchNumber = " + batch));
        }

        [Fact]
        public void JournalledReceiptRendersAsHtmlAlsoWhenStoredCompressed()
        {
            // Plain receipt XML is stored directly, with no encoding.
            var journal = new borJournal { ReceiptData = Receipt, TranType = 0 };
            string page = journal.HtmlReceipt.HtmlPages.Single();
            Assert.Contains("CORNER SHOP", page);
            Assert.Contains("Apple", page);
            // Only the "Receipt" section reaches the page, yet IsGiftReceipt is still true because
            // a gift section exists.
            Assert.DoesNotContain("GIFT RECEIPT", page);
            Assert.True(journal.IsGiftReceipt);

            // As the register stores it: encrypted, marked, gzip-compressed, in base64.
            using (var packed = new MemoryStream())
            {
                // The GZipStream is disposed before packed.ToArray() so that the compressed data
                // is fully written.
                using (var gzip = new GZipStream(packed, CompressionMode.Compress))
                {
                    // The marker prefix is followed by the encrypted receipt; the whole string is
                    // UTF-8 encoded and then compressed.
                    byte[] bytes = Encoding.UTF8.GetBytes("!=!enc!=!" + MELDADEX.APP.Core.Cryptographer.Encrypt(Receipt));
                    gzip.Write(bytes, 0, bytes.Length);
                }
                var stored = new borJournal { ReceiptData = Convert.ToBase64String(packed.ToArray()), TranType = 0 };
                HtmlReceiptPrinter html = null;
                // HtmlReceipt is read inside Modals so that any dialog raised while unpacking is
                // captured and answered.
                List<string> shown = StoreDatabase.Modals(() => html = stored.HtmlReceipt, null, DialogResult.OK);
                Assert.True(html != null && shown.Count == 0, string.Join(" | ", shown));
                // The packed form must render exactly the same page as the plain one.
                Assert.Equal(page, html.HtmlPages.Single());
            }
        }

        [Fact]
        public void ShowReceiptOpensOnAJournalledSaleWhoseSlipHoldsItsLines()
        {
            int batch = SalesBatch(null);
            string journal = _db.Scalar("SELECT MAX(ID) FROM Journal WHERE BatchNumber = " + batch);
            bool opened = false;
            // The menu path opens the journal lookup first, and then the receipt form for the
            // picked sale.
            List<string> shown = StoreDatabase.FromMenu("Journal and Batches/Show Receipt...", f =>
            {
                if (f is frmJournalList)
                    return StoreDatabase.Pick(f, "ID", journal);
                // Any form other than the receipt form is answered false.
                if (!(f is frmShowReceipt))
                    return false;
                opened = true;
                // Closing the receipt form leaves nothing open, which the empty list below
                // confirms.
                f.Close();
                return true;
            });
            Assert.True(opened && shown.Count == 0, string.Join(" | ", shown));
            // Mono's browser keeps no document: the HTML is made as the form makes it, from the
            // sale's receipt and the stylesheet shipped beside the program.
            string xsl = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StyleSheets", "SeventyTwoMillimetersSlip.xsl"));
            // "1.91" is the customer "1" sale, the same journal row that MAX(ID) picked above.
            string html = new PrintReceipt().TransformToHtml(Receipt.Replace("1.99", "1.91"), xsl);
            Assert.Contains("CORNER SHOP", html);
            // The regex requires 1.91 to appear after Apple in the HTML.
            Assert.Matches("Apple.*1\\.91", html);
        }

        /// <summary>
        /// Opens Post Closed Batches as the main window does, ticks the batch, names the file and
        /// clicks Post; returns the messages shown.
        /// </summary>
        private static List<string> Post(int batch, string file)
        {
            // The form is built with the session's connection string and user ID; using disposes
            // it after posting.
            using (var post = new frmPostClosedBatches(GlobalRMS.DbRms.Session.ConnectionString, GlobalRMS.DbRms.Session.UserID, "Store"))
            {
                var batches = (Infragistics.Win.UltraWinGrid.UltraGrid)Screen.Find(post, "ultraGrid1");
                // Finds the grid row for this batch; other closed batches from earlier tests may
                // also be listed.
                var row = batches.Rows.FirstOrDefault(r => Convert.ToInt32(r.Cells["BatchNumber"].Value) == batch);
                Assert.True(row != null, "batch " + batch + " not listed");
                // Ticking the Select cell marks the batch to post.
                row.Cells["Select"].Value = 1;
                Screen.Find(post, "txtFile").Text = file;
                // Post is clicked inside Modals, and every message box it shows is answered OK and
                // returned.
                return StoreDatabase.Modals(() => StoreDatabase.Click(post, "POST"), null, DialogResult.OK);
            }
        }
    }
}

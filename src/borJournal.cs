/*
 * Represents one stored journal entry for a point-of-sale transaction and turns its saved receipt
 * text into something that can be shown, printed or emailed. The stored receipt may be plain XML,
 * compressed, encrypted, or compressed and encrypted. GetReceiptDataDecompressed removes these
 * layers, repairs the XML and records whether the receipt is a gift receipt, and the HTML, print
 * and email paths all start from it. Tender rows are loaded lazily from the database by Number and
 * rendered to cached HTML tables, which feed the tender-only email. The register used for printing
 * is loaded once and shared by all instances through a static field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Printing;
using System.Xml.Linq;
using MELDADEX.APP.Admin.Core;
using MELDADEX.APP.Common;
using MELDADEX.APP.Core;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.POP.Common;
using MELDADEX.RMSPOP.DB;
using SelneRia.POS.Core.Shared.Helpers;
using SelneRia.POS.Core.Shared.ZipArchive;
using SelneRia.POS.Device.NewReceiptPrinter;
using SelneRia.POS.Models.Transaction;
using SelneRia.POS.Receipt.Builders;
using SelneRia.POS.Receipt.Framework.Models.ReceiptNode;
using SelneRia.POS.Receipt.Printers;
using System.Net;
using System.Drawing;
using System.Drawing.Printing;
using SelneRia.POS.Core.Shared.Enumerations;
using SelneRia.POS.Core.Shared.Contracts.Models;
using SelneRia.POS.Core.Shared.Extensions;

namespace MELDADEX.RMSPOP.Forms
{
    public class borJournal
    {
        /// <summary>
        /// Filled lazily by the Tenders getter. Null means not yet loaded, so assigning null
        /// through the setter makes the next read query the database again.
        /// </summary>
        private List<borTenderInfo> _tenders;
        /// <summary>
        /// Static, so the register read from configuration is shared by every journal instance; the
        /// shown code sets it only on the first access of ActiveRegister.
        /// </summary>
        private static borRegisters _register;
        /// <summary>
        /// Set as a side effect of GetReceiptDataDecompressed, and stays false until that method
        /// has run.
        /// </summary>
        private bool _isGiftRcpt;
        /// <summary>
        /// Cached tender HTML, built from Tenders on the first read of TenderHtml and not rebuilt
        /// if Tenders changes afterwards.
        /// </summary>
        private List<string> _tenderHtml;

        public string Store { get; set; }

        public string Register { get; set; }

        public string BatchNumber { get; set; }

        /// <summary>
        /// Copied onto each loaded tender; the tender query itself is keyed by Number, not by this
        /// value.
        /// </summary>
        public int TransactionNumber { get; set; }

        public int Number { get; set; }

        public DateTime Date { get; set; }

        public string Customer { get; set; }

        public string Cashier { get; set; }

        /// <summary>
        /// Stored receipt text in any of the forms GetReceiptData accepts: XML starting with
        /// "&lt;XML&gt;", compressed text, encrypted text, or both compressed and encrypted.
        /// </summary>
        public string ReceiptData { get; set; }

        public string ReceiptDataCompressed { get; set; }

        /// <summary>
        /// The first read runs LoadTenders, which opens a database connection; later reads return
        /// the same list object.
        /// </summary>
        public List<borTenderInfo> Tenders
        {
            get
            {
                if (_tenders == null)
                {
                    _tenders = new List<borTenderInfo>(LoadTenders());
                }

                return _tenders;
            }
            set { _tenders = value; }
        }

        private IEnumerable<borTenderInfo> LoadTenders()
        {
            var ret = new List<borTenderInfo>();

            using (var con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                // Rows are fetched by Number. Convert.ToString turns a DBNull column into an empty
                // string, while a DBNull in ID or Amount makes Convert throw.
                var dt = CommandJournal.GetTenderInfo(con, Number);

                foreach (DataRow dr in dt.Rows)
                {
                    var tenderInfo = new borTenderInfo()
                    {
                        Id = Convert.ToInt32(dr["ID"]),
                        Description = Convert.ToString(dr["Description"]),
                        TransactionNumber = TransactionNumber,
                        AccountHolder = Convert.ToString(dr["AccountHolder"]),
                        Amount = Convert.ToDecimal(dr["Amount"]),
                        BankNumber = Convert.ToString(dr["BankNumber"]),
                        SerialNumber = Convert.ToString(dr["serialNumber"]),
                        State = Convert.ToString(dr["State"]),
                        License = Convert.ToString(dr["License"]),
                        SignatureData = Convert.ToString(dr["SignatureData"]),
                    };

                    ret.Add(tenderInfo);
                }
            }
            return ret;
        }

        public static borRegisters ActiveRegister
        {
            get
            {
                if (_register == null)
                {
                    // Reads the register settings and loads the register by its number. This
                    // happens once per process, so the shown code does not pick up later
                    // configuration changes.
                    var settings = ConfigurationManagement.Read(null, rrappConfigurationType.Register);
                    _register = new borRegisters();
                    _register.LoadRegisterByRegisterNumber(settings.Register.Number);
                }
                return _register;
            }
        }

        public HtmlReceiptPrinter HtmlReceipt
        {
            get
            {
                // Missing receipt text gives null rather than an empty printer. Otherwise every
                // access decodes the receipt again and builds a new printer.
                if (string.IsNullOrEmpty(ReceiptData))
                    return null;

                // Load and format receipt
                var receiptData = GetReceiptDataDecompressed();
                return GetHtmlReceiptPrinter(receiptData, isEmailReceipt: false);
            }
        }

        private HtmlReceiptPrinter GetHtmlReceiptPrinter(string receiptData, bool isEmailReceipt)
        {
            // The decoded XML becomes a receipt node tree, which the HTML printer renders;
            // isEmailReceipt goes to the printer's constructor.
            INode node = XMLReceiptBuilder.Instance.SerializeDocument(receiptData);
            var printer = new HtmlReceiptPrinter(isEmailReceipt);
            printer.Print(node, false);
            return printer;
        }

        /// <summary>
        /// Each print call decodes the receipt again, which also refreshes IsGiftReceipt, and uses
        /// the first printer name and type configured on the shared active register.
        /// </summary>
        public void PrintOnPrinter1(bool printGiftReceipt = false)
        {
            ReceiptPrintManager.PrintOnPrinter(ActiveRegister.Printer1Name, ActiveRegister.Printer1Type, GetReceiptDataDecompressed(), printGiftReceipt);
        }

        public void PrintOnPrinter2(bool printGiftReceipt = false)
        {
            ReceiptPrintManager.PrintOnPrinter(ActiveRegister.Printer2Name, ActiveRegister.Printer2Type, GetReceiptDataDecompressed(), printGiftReceipt);
        }

        /// <summary>
        /// Unlike the two register printers, this path does not read ActiveRegister and passes no
        /// printer name.
        /// </summary>
        public void PrintOnWindowsPrinter(bool printGiftReceipt = false)
        {
            ReceiptPrintManager.PrintOnPrinter(string.Empty, PrinterType.Windows, GetReceiptDataDecompressed(), printGiftReceipt);
        }

        public void SendEmail(string subject, string emailAddress, bool tenderInfoOnly)
        {
            // All connection settings come from AppSettings.SMTPConfiguration, and the configured
            // EmailFrom address is also used as the sender when sending.
            var smtpConnection = new rrSmtpConnection();

            smtpConnection.Credential = new NetworkCredential();
            smtpConnection.Authentication = (SmtpAuthenticationMethod)AppSettings.SMTPConfiguration.SmtpAuth;
            smtpConnection.Credential = new NetworkCredential(AppSettings.SMTPConfiguration.UserName, AppSettings.SMTPConfiguration.Password);
            smtpConnection.EMail = AppSettings.SMTPConfiguration.EmailFrom;
            smtpConnection.Host = AppSettings.SMTPConfiguration.SmtpHost;
            smtpConnection.Port = AppSettings.SMTPConfiguration.SmtpPort;
            smtpConnection.RequireSecureConnection = AppSettings.SMTPConfiguration.RequireSecureConnection;

            var servicesEmailService = new rrConfigSmtp(true);

            // A null or empty subject becomes "Emailing Tender Data" or "Emailing Receipt",
            // depending on tenderInfoOnly.
            subject = string.IsNullOrEmpty(subject) ? string.Format("Emailing {0}", tenderInfoOnly ? "Tender Data" : "Receipt") : subject;

            string emailContent = string.Empty;
            if (tenderInfoOnly)
                emailContent = GetTenderInfoForEmail();
            else
                emailContent = GetReceiptContentForEmail();

            // The body is HTML from one of the two builders and goes to the single address in
            // emailAddress.
            servicesEmailService.Send(smtpConnection, smtpConnection.EMail, emailAddress, subject, emailContent, null, null);

        }

        private string GetTenderInfoForEmail()
        {
            if (TenderHtml == null)
                return null;

            string msgBdy = @"<!DOCTYPE html>
            <html><body>
            <h2>Tender Record </h2>";
            // Each tender document from GetTenderHtml is cut down to its table. The cut runs from
            // " <table" through the end of the first "</table>", matched case-insensitively, so it
            // finds the indented "<Table" tag in GetTenderHtml's verbatim string. For example, a
            // match at index 60 with "</table" at 500 gives a length of 500 - 60 + 8 = 448. The
            // tables are joined with <hr> under one heading.
            var idx = 0;

            foreach (var tenderInfo in TenderHtml)
            {
                idx = tenderInfo.IndexOf(" <table", StringComparison.OrdinalIgnoreCase);
                msgBdy += tenderInfo.Substring(idx, tenderInfo.IndexOf("</table", StringComparison.OrdinalIgnoreCase) - idx + "</table>".Length);
                msgBdy += "<hr>";
            }

            msgBdy += "</body></html>";

            return msgBdy;
        }

        private string GetReceiptContentForEmail()
        {
            var receiptData = GetReceiptDataDecompressed();
            string receiptHtmlContent = string.Empty;

            ReceiptPrintService printService = new ReceiptPrintService();

            HtmlReceiptPrinter printer = GetHtmlReceiptPrinter(receiptData, isEmailReceipt: true);

            int numOfPages = 0;

            // Only page 1 of the HTML from ReceiptPrintService is returned; receiptData and
            // numOfPages are passed by reference.
            receiptHtmlContent = printService.GetHtmlOnPage(1, ref receiptData, this.TransactionTypeText, isEMailReceipt: true, isVoid: false, pageCount: ref numOfPages);
           
            return receiptHtmlContent;
        }
        public string GetReceiptDataDecompressed()
        {
            // The gift-receipt check reads TranType, so TranType should be set before this runs;
            // IsGiftReceipt reflects the latest call.
            var rcptData = GetReceiptData(ReceiptData);
            _isGiftRcpt = CheckIfIsGiftReceipt(rcptData);

            return rcptData;
        }

        private string GetReceiptData(string receiptText)
        {
            var receiptString = receiptText;
            bool isValidXml = false;
            // Text that starts with "<XML>" and parses is taken as already plain and skips all
            // decoding. A parse failure falls through to the decode paths.
            if (receiptText.StartsWith("<XML>"))
            {
                try
                {
                    XDocument doc = XDocument.Parse(receiptText);

                    isValidXml = true;
                }
                catch
                {
                    isValidXml = false;
                }
            }
            else
                isValidXml = false;

            if (!isValidXml)
            {
                // Compressed text is decompressed first. If the result is empty, the original text
                // is decrypted and then decompressed instead.
                if (SelneRia.POS.Core.Shared.ZipArchive.ZipArchive.IsCompressed(receiptText))
                {
                    var tempText = SelneRia.POS.Core.Shared.ZipArchive.ZipArchive.Decompress(receiptText);

                    if (string.IsNullOrEmpty(tempText))
                    {
                        receiptText = SelneRia.POS.Core.Shared.ZipArchive.ZipArchive.Decompress(MELDADEX.APP.Core.Cryptographer.Decrypt(receiptText));
                    }
                    else
                    {
                        // If the decompressed text starts with the "!=!enc!=!" marker, every
                        // occurrence of the marker is removed and the rest is decrypted.
                        if (IsEncrypted(tempText))
                        {
                            var decryptedportion = MELDADEX.APP.Core.Cryptographer.Decrypt(tempText.Replace("!=!enc!=!", string.Empty));
                            receiptText = decryptedportion;
                        }
                        else
                        {
                            // Otherwise the original text, not tempText, is decrypted and then
                            // decompressed. A failure is reported through HandleError and
                            // receiptText keeps its earlier value.
                            try
                            {
                                var uncompresseddecr = MELDADEX.APP.Core.Cryptographer.Decrypt(receiptText);
                                var decompresseddecr = SelneRia.POS.Core.Shared.ZipArchive.ZipArchive.Decompress(uncompresseddecr);
                                receiptText = decompresseddecr;
                            }
                            catch (Exception ex)
                            {
                                GlobalRMS.HandleError(ex.Message);
                            }
                        }
                    }
                }
                else
                {
                    // Text that is neither valid XML nor compressed is decrypted and then
                    // decompressed. On failure the error is reported and the unchanged text goes
                    // on to the parse below.
                    try
                    {
                        var uncompresseddecr = MELDADEX.APP.Core.Cryptographer.Decrypt(receiptText);
                        var decompresseddecr = SelneRia.POS.Core.Shared.ZipArchive.ZipArchive.Decompress(uncompresseddecr);
                        receiptText = decompresseddecr;
                    }
                    catch (Exception ex)
                    {
                        GlobalRMS.HandleError(ex.Message);
                    }
                }
            }
            // Every '&' is escaped, including those already inside entities. For example, "&amp;"
            // becomes "&amp;amp;" and "&#47;" becomes "&amp;#47;", which is the form
            // ValidateAndCorrectDateFormat looks for. The escape must come before parsing, because
            // a bare '&' makes XDocument.Parse throw.
            receiptText = FormatText(receiptText);
            // Characters not allowed in XML are removed before parsing. Any remaining malformed
            // markup makes XDocument.Parse throw to the caller.
            receiptText = XmlHelper.CleanInvalidXmlChars(receiptText);
            var xdoc = XDocument.Parse(receiptText);
            ValidateAndCorrectDateFormat(xdoc);
            //this to check if the xml has proper dates else correct it by correcting to correct date format else replace the " ' " with "/"
            receiptText = xdoc.ToString();
            return receiptText;
        }

        private static string FormatText(string text)
        {
            return text.Replace("&", "&amp;");
        }

        private static bool IsEncrypted(string text)
        {
            if (string.IsNullOrEmpty(text))
                return false;

            // Matches the marker only at the very start, using an invariant-culture comparison;
            // null or empty text counts as not encrypted.
            return text.StartsWith("!=!enc!=!", StringComparison.InvariantCulture);
        }

        /// <summary>
        /// Meaningful only after GetReceiptDataDecompressed has run, directly or through
        /// HtmlReceipt, a print method or the receipt email.
        /// </summary>
        public bool IsGiftReceipt 
        {
            get
            {
                return _isGiftRcpt;
            }     
        }


        /// <summary>
        /// Scans every ROW element whose text contains "Date" and splits that text on "Date:". For
        /// each non-blank piece that is not exactly in yyyy/MM/dd form and contains "&amp;amp;#47",
        /// every "&amp;amp;#47;" in the whole element text is replaced with "/". The piece before
        /// the first "Date:" is tested as well. Assigning Value replaces all child nodes of the ROW
        /// with one text node. A null document, or one without a root, is left unchanged.
        /// </summary>
        public void ValidateAndCorrectDateFormat(XDocument xDocument)
        {
            if (xDocument == null || xDocument.Root == null)
            {
                return;
            }

            foreach (XElement element in xDocument.Descendants("ROW"))
            {
                if (element.Value.Contains("Date"))
                {
                    string[] elementValues = element.Value.Split(new[] { "Date:" }, StringSplitOptions.None);

                    foreach (string e in elementValues)
                    {
                        DateTime tempDate;

                          if (!string.IsNullOrWhiteSpace(e) && !DateTime.TryParseExact(e.Trim(), "yyyy/MM/dd",
                            CultureInfo.InvariantCulture, DateTimeStyles.None, out tempDate))
                        {
                            if (e.Trim().Contains("&amp;#47"))
                            {
                                element.Value = element.Value.Replace("&amp;#47;", "/");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only sales transactions can be gift receipts; any other TranType returns false without
        /// parsing.
        /// </summary>
        private bool CheckIfIsGiftReceipt(string receiptXml)
        {
            //only for sales 
            if (TranType != Convert.ToInt16(TransactionType.Sales))
            {
                return false;
            }

            XDocument xDocussss = XDocument.Parse(receiptXml);

            if (xDocussss.Root != null)
            {
                // Only direct children of the root are checked. A SUB element whose name attribute
                // contains "gift" in any letter case marks the receipt as a gift receipt.
                var subITemName = xDocussss.Root.Elements().FirstOrDefault(x => x.Name.LocalName == "SUB" && x.Attribute("name").Value.ToLower().Contains("gift"));

                if (subITemName != null)
                {
                    //this is a gift receipt
                    return true;
                }
            }

            return false;
        }

        public bool HasTenderInfo
        {
            get
            {
                // Aborted transactions, no-sale and the X, Z and ZZ reports have no tenders. Every
                // other value returns true, including one not defined in the enum.
                switch ((TransactionType)TranType)
                {
                    case TransactionType.AbortedTransaction:
                    case TransactionType.NoSale:
                    case TransactionType.XReport:
                    case TransactionType.ZReport:
                    case TransactionType.ZZReport:
                        return false;
                    default:
                        return true;
                }
            }
        }

        public List<string> TenderHtml
        {
            get
            {
                // Built once per instance by rendering each tender with GetTenderHtml. Reading
                // this property also loads Tenders from the database if they are not yet loaded.
                if (Tenders == null)
                    _tenderHtml = new List<string>();

                if (_tenderHtml != null)
                    return _tenderHtml;

                _tenderHtml = new List<string>();

                foreach (var tender in Tenders)
                {
                    _tenderHtml.Add(GetTenderHtml(tender));
                }
                return _tenderHtml;
            }
        }

        private string GetTenderHtml(borTenderInfo tenderInfo)
        {
            // Each tender becomes a complete HTML document, with empty rows separating groups of
            // fields and Amount shown as currency in the current culture. GetTenderInfoForEmail
            // depends on the space before "<Table" in this string to locate the table.
            string tblhtml = @"<!DOCTYPE html>
            <html><body>
            <h2>Tender Record </h2>
            <Table style width='50%'>" +
            GetTableRow("Transaction:", tenderInfo.TransactionNumber) +
            GetTableRow("Description:", tenderInfo.Description) +
            GetTableRow("Amount:", string.Format("{0:c}", tenderInfo.Amount)) +
             "<tr></tr><tr></tr><tr></tr> " +
            GetTableRow("Account Number:", tenderInfo.AccountNumber) +
            GetTableRow("Approval Code:", tenderInfo.ApprovalCode) +
            "<tr></tr><tr></tr><tr></tr>" +
            GetTableRow("Bank Number:", tenderInfo.BankNumber) +
            GetTableRow("Transit Number:", tenderInfo.TransitNumber) +
            GetTableRow("Serial Number", tenderInfo.SerialNumber) +
            "<tr></tr><tr></tr><tr></tr>" +
            GetTableRow("Account holder", tenderInfo.AccountHolder) +
            GetTableRow("License", tenderInfo.License) +
            GetTableRow("State:", tenderInfo.State) +
            GetTableRow("Birth Date:", tenderInfo.BirthDate) +
            "<tr></tr><tr></tr><tr></tr>" +
            GetTableRow("Signature:","") +
            GetSignature(tenderInfo) +
            @"</Table>
            </body>
            </html>";

            return tblhtml;
        }

        private string GetSignature(borTenderInfo tender)
        {
            // A null signature image yields no row. Otherwise the bitmap is saved as JPEG bytes,
            // encoded as base64 and embedded as an inline 120 by 120 image in one table row.
            Bitmap image = (Bitmap)tender.SignatureImage;
            if (image == null)
                return string.Empty;

            MemoryStream stream = new MemoryStream();
            image.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
            byte[] imageBytes = stream.ToArray();

            string base64String = System.Convert.ToBase64String(imageBytes);

            string htmlString = string.Format("<tr><td><img style=\"width:120px;height:120px\" src=\"data:image/png;base64,{0}\"</td></tr>", base64String);

            return htmlString;
        }

        private string GetTableRow(string property, object value)
        {
            // A null value renders as an empty cell, because string.Format writes nothing for a
            // null argument.
            return string.Format(@"<tr>
<td>
{0}
</td>
<td>
{1} </td></tr>", property, value);
        }

        /// <summary>
        /// Holds a TransactionType value as a short; HasTenderInfo, TransactionTypeText and the
        /// gift check cast it or compare against it.
        /// </summary>
        public short TranType { get; set; }
        public string TransactionTypeText
        {
            get
            {
                // A value not defined in the enum comes out as its number in text, as
                // Enum.ToString does.
                return ((TransactionType)TranType).ToString();
            }
        }

        public static string GetDefaultWindowPrinterName()
        {
            // Walks every installed printer and keeps the one flagged as default. It returns an
            // empty string if no printer is flagged, or the last match if several are.
            string printerDefault = "";

            PrinterSettings printerSettings = new PrinterSettings();

            foreach (string printerName in PrinterSettings.InstalledPrinters)
            {
                printerSettings.PrinterName = printerName;
                if (printerSettings.IsDefaultPrinter)
                    printerDefault = printerName;
            }

            return printerDefault;
        }

        public TransactionModel TransactionModel
        {
            get
            {
                // Builds a new sales model on every read, with one fixed item priced 100 at
                // quantity 1 and one cash tender of 100. None of this journal's own fields are
                // used.
                var transactionModel = new TransactionModel();
                transactionModel.Transaction_TransactionType = SelneRia.POS.Core.Shared.Enumerations.TransactionType.Sales;
                transactionModel.TransactionItemCollection = new ObservableCollectionEx<ITransactionItem>();
                var i = new TransactionItemModel();
                i.Item = new ItemModel() { ItemLookupCode = "asdfs", Description = "asfdsd", Price = 100, Quantity = 1 };
                transactionModel.TransactionItemCollection.Add(i);
                transactionModel.TenderEntryCollection = new ObservableCollectionEx<ITenderEntry>();
                ITenderEntry te = new TenderEntryModel();
                te.Tender = new TenderModel() { Code = "Cash", Description = "Cash" };
                te.Amount = 100;
                transactionModel.TenderEntryCollection.Add(te);
                return transactionModel;
            }
        }

    }
}

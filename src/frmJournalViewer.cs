/*
 * Shows the journals (transactions) of one batch as HTML receipt pages in a WebBrowser, with
 * store, register, cashier and similar details beside them, and lets the user move through the
 * batch, print or email the current receipt. A caller first fills BO through Init or one of the
 * InitWith methods, or the Shown handler asks for a batch through a lookup. Each path then sets
 * _activeJournal and _currentReceipt and calls LoadHtmlReceiptPage, which redraws the page and
 * enables or disables the ribbon tools. The ribbon tool clicks all go through one handler, which
 * changes this shared state and redraws. The view type chooses between receipt pages and tender
 * pages, and each keeps its own page counter.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms.Properties;
using SelneRia.POS.Core.Shared;
using SelneRia.POS.Core.Shared.Enumerations;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MELDADEX.RMSPOP.Forms
{
    public class frmJournalViewer : Form
    {
        /// <summary>
        /// Batch whose Journals list is navigated; it is replaced or reloaded by every Init method,
        /// ShowBatch and ShowLookup.
        /// </summary>
        private Batch BO;
        /// <summary>
        /// Zero-based index into BO.Journals of the journal on screen; it drives the "x of y"
        /// receipt counter and the Previous/Next tools.
        /// </summary>
        private int _currentReceipt = 0;
        /// <summary>
        /// Journal whose HTML and details are displayed; null makes LoadHtmlReceiptPage clear the
        /// viewer instead.
        /// </summary>
        private borJournal _activeJournal = null;
        /// <summary>
        /// Set by the InitWith methods so the Shown handler does not open the batch lookup over a
        /// journal the caller already chose.
        /// </summary>
        private bool skipLoadingBatchList = false;
        /// <summary>
        /// Chooses whether the browser shows the receipt pages or the tender pages; it is set from
        /// the Tenders state button and reset to Receipt on every receipt navigation.
        /// </summary>
        private ViewType _currentViewType = ViewType.Receipt;
        private enum ViewType
        {
            Receipt = 0,
            TenderInfo = 1
        }
        /// <summary>
        /// Page positions kept separately per view, so switching between receipt and tenders
        /// returns to the page last seen in each view; both reset to 0 when another receipt is
        /// selected.
        /// </summary>
        private short _currentPageReceipt = 0;
        private short _currentPageTenderInfo = 0;

        private UltraPanel ultraPanel1;
        private System.Windows.Forms.WebBrowser ReceiptWebBrowser;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel5;
        private UltraTextEditor txtTransaction;
        private UltraTextEditor txtReceipt;
        private UltraTextEditor txtBatch;
        private UltraTextEditor txtRegister;
        private UltraTextEditor txtStore;
        private UltraTextEditor txtPage;
        private UltraTextEditor txtZoom;
        private UltraLabel ultraLabel12;
        private UltraLabel ultraLabel11;
        private UltraTextEditor txtCustomer;
        private UltraTextEditor txtDate;
        private UltraTextEditor txtCashier;
        private UltraTextEditor txtNumber;
        private UltraLabel ultraLabel10;
        private UltraLabel ultraLabel9;
        private UltraLabel ultraLabel8;
        private UltraLabel ultraLabel6;
        private UltraToolbarsManager utraTB;
        private UltraPanel frmJournalViewer_Fill_Panel;
        private UltraToolbarsDockArea _frmJournalViewer_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _frmJournalViewer_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _frmJournalViewer_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _frmJournalViewer_Toolbars_Dock_Area_Top;
        private Infragistics.Win.AppStyling.Runtime.AppStylistRuntime appStylistRuntime1;
        private UltraLabel ultraLabel14;
        private UltraLabel ultraLabel13;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private UltraPanel ultraPanel5;
        private UltraPanel ultraPanel4;
        private UltraPanel ultraPanel6;
        private UltraPanel ultraPanel3;
        private UltraPanel pnlEmail;
        private UltraTextEditor txtEmail;
        private UltraLabel ultraLabel7;
        private UltraTextEditor txtSubject;
        private UltraLabel ultraLabel15;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because AssignLabel and the handlers below refer to
        /// controls and ribbon tools it creates.
        /// </summary>
        public frmJournalViewer()
        {
            InitializeComponent();
            this.Text = AppResource.LBL_JOURNAL_VIEWER;
            AssignLabel();
            this.Shown += new System.EventHandler(FrmJournalViewer_Shown);
            this.KeyDown += new KeyEventHandler(FrmJournalViewer_KeyDown);
            this.txtEmail.ValueChanged += new EventHandler(TxtEmail_ValueChanged);
            this.txtEmail.KeyDown += new KeyEventHandler(TxtEmail_KeyDown);
        }

        /// <summary>
        /// Enter in the multiline address box sends the email instead of adding a new line; it goes
        /// ahead only when SENDEMAIL is enabled, which means TxtEmail_ValueChanged accepted every
        /// address.
        /// </summary>
        private void TxtEmail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                if(utraTB.Tools["SENDEMAIL"].SharedProps.Enabled)
                {
                    try
                    {
                        // The third argument asks for the tender pages instead of the receipt when
                        // that view is on screen.
                        _activeJournal.SendEmail(txtSubject.Text, txtEmail.Text, _currentViewType == ViewType.TenderInfo);
                        this.Cursor = Cursors.Default;
                        GlobalRMS.HandleValidation(AppResource.LBL_RECEIPT_SENT);
                        // Clearing the address fires ValueChanged again, which disables SENDEMAIL
                        // until a new address is typed.
                        txtSubject.Text = txtEmail.Text = string.Empty;
                    }
                    catch (Exception exc)
                    {
                        this.Cursor = Cursors.Default;
                        GlobalRMS.HandleError(exc.Message);
                    }
                }
            }
        }

        private void TxtEmail_ValueChanged(object sender, EventArgs e)
        {
            string[] reciepients = Convert.ToString(txtEmail.Text).Split(";".ToCharArray());
            bool isValidReciepient = reciepients.All((string val) => (string.IsNullOrEmpty(val) || CommonHelper.ValidateEmailAddress(val)));

            utraTB.Tools["SENDEMAIL"].SharedProps.Enabled = !string.IsNullOrEmpty(txtEmail.Text) && isValidReciepient;
        }

        private void FrmJournalViewer_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Prior:
                    break;
                case Keys.Next:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// On first display, enables the gift-receipt printer tools from the active register's
        /// settings. It then opens the batch lookup unless an InitWith method already loaded a
        /// journal.
        /// </summary>
        private void FrmJournalViewer_Shown(object sender, EventArgs e)
        {
            PrinterOptions printType = PrinterOptions.Off;
            bool isGiftReceipt = false;

            SetRecepitPrinterButtons();

            isGiftReceipt = false;
            // A setting of 4 or more marks gift printing as on, and the printer option is the
            // setting minus 3; for example 5 gives isGiftReceipt true and printType
            // (PrinterOptions)2. Below 4 the setting is used as is, and the gift tool stays
            // disabled.
            if (borJournal.ActiveRegister.Printer1GiftOptions >= 4)
            {
                isGiftReceipt = true;
                printType = (PrinterOptions)(borJournal.ActiveRegister.Printer1GiftOptions - 3);
            }
            else
                printType = (PrinterOptions)borJournal.ActiveRegister.Printer1GiftOptions;
            utraTB.Tools["PRN_1_GIFT"].SharedProps.Enabled = printType != PrinterOptions.Off && isGiftReceipt;

            isGiftReceipt = false;
            if (borJournal.ActiveRegister.Printer2GiftOptions >= 4)
            {
                isGiftReceipt = true;
                printType = (PrinterOptions)(borJournal.ActiveRegister.Printer2GiftOptions - 3);
            }
            else
                printType = (PrinterOptions)borJournal.ActiveRegister.Printer2GiftOptions;
            utraTB.Tools["PRN_2_GIFT"].SharedProps.Enabled = printType != PrinterOptions.Off && isGiftReceipt;

            if(!skipLoadingBatchList)
                ShowBatch();
        }

        /// <summary>
        /// Enables the two receipt-printer tools only in the receipt view and only when the
        /// register's option for that printer, decoded as in the Shown handler (settings of 4 or
        /// more minus 3), is not Off.
        /// </summary>
        private void SetRecepitPrinterButtons()
        {
            PrinterOptions printType = PrinterOptions.Off;
            bool isGiftReceipt = false;

            isGiftReceipt = false;
            if (borJournal.ActiveRegister.Printer1Options >= 4)
            {
                isGiftReceipt = true;
                printType = (PrinterOptions)(borJournal.ActiveRegister.Printer1Options - 3);
            }
            else
                printType = (PrinterOptions)borJournal.ActiveRegister.Printer1Options;
            utraTB.Tools["RECEIPT_PRN1"].SharedProps.Enabled = _currentViewType == ViewType.Receipt && printType != PrinterOptions.Off;

            isGiftReceipt = false;
            if (borJournal.ActiveRegister.Printer2Options >= 4)
            {
                isGiftReceipt = true;
                printType = (PrinterOptions)(borJournal.ActiveRegister.Printer2Options - 3);
            }
            else
                printType = (PrinterOptions)borJournal.ActiveRegister.Printer2Options;
            utraTB.Tools["RECEIPT_PRN2"].SharedProps.Enabled = _currentViewType == ViewType.Receipt && printType != PrinterOptions.Off;
        }

        /// <summary>
        /// Loads the batch and selects the journal that GetActiveJournalId maps from the
        /// transaction number; the number is passed as a string. With no journals the viewer is
        /// cleared and the skip flag stays unset.
        /// </summary>
        public void InitWithBatchAndTransactionNumber(int BatchNumber, int TransactionNo)
        {
            BO = new Batch();
            BO.LoadJournals(BatchNumber);
            if (BO.Journals == null || BO.Journals.Count == 0)
            {
                ResetViewer();
                return;
            }
            int activeJournalId = BO.GetActiveJournalId(TransactionNo.ToString());
            _activeJournal = BO.Journals.Where((j) => j.Number == activeJournalId).FirstOrDefault();
            // When no journal matches, _currentReceipt keeps its old value and LoadHtmlReceiptPage
            // clears the viewer because _activeJournal is null.
            if (_activeJournal != null)
                _currentReceipt = BO.Journals.IndexOf(_activeJournal);
            LoadHtmlReceiptPage();
            // Shown reads this flag, so the call must happen before the form is shown for the
            // batch lookup to be skipped.
            skipLoadingBatchList = true;
        }

        /// <summary>
        /// Same sequence as InitWithBatchAndTransactionNumber, but the journal id comes from the
        /// lookup by transaction number and transaction type.
        /// </summary>
        public void InitWithBatchAndTransactionNumberAndTransactionType(int BatchNumber, int TransactionNo)
        {
            BO = new Batch();
            BO.LoadJournals(BatchNumber);
            if (BO.Journals == null || BO.Journals.Count == 0)
            {
                ResetViewer();
                return;
            }
            int activeJournalId = BO.GetActiveJournalIdByTransactionNumberAndTransactionType(TransactionNo.ToString());
            _activeJournal = BO.Journals.Where((j) => j.Number == activeJournalId).FirstOrDefault();
            if (_activeJournal != null)
                _currentReceipt = BO.Journals.IndexOf(_activeJournal);
            LoadHtmlReceiptPage();
            skipLoadingBatchList = true;
        }

        /// <summary>
        /// Selects a journal by its own Number within the given batch. If the batch has no journals
        /// it returns without clearing the controls or setting the skip flag.
        /// </summary>
        public void InitWithBatchAndJournalId(int batchNumber, int journalId)
        {
            BO = new Batch();
            BO.LoadJournals(batchNumber);
            if (BO.Journals == null || BO.Journals.Count == 0)
                return;
            _activeJournal = BO.Journals.Where((j) => j.Number == journalId).FirstOrDefault();
            if (_activeJournal != null)
                _currentReceipt = BO.Journals.IndexOf(_activeJournal);
            LoadHtmlReceiptPage();
            skipLoadingBatchList = true;
        }

        /// <summary>
        /// Loads the default open batch and shows the journal with the highest Number. It places
        /// the counter at the last index of the list, so the counter reads "n of n".
        /// </summary>
        public void Init()
        {
            BO = new Batch();
            BO.LoadDefaultOpenBatch();
            if(BO.Journals == null)
            {
                ResetViewer();
                return;
            }
            borJournal lastJournal = BO.Journals.Where((jn) => jn.Number == BO.Journals.Max((j) => j.Number)).FirstOrDefault();
            _activeJournal = lastJournal;
            _currentReceipt = BO.Journals.Count - 1;
            LoadHtmlReceiptPage();
        }

        /// <summary>
        /// Replaces the designer captions with localized resource text; the tool keys must match
        /// those created in InitializeComponent.
        /// </summary>
        private void AssignLabel()
        {
            ultraLabel1.Text = AppResource.MNU_STORE + ":";
            ultraLabel2.Text = AppResource.REGISTER_NEW + ":";
            ultraLabel3.Text = AppResource.BATCH_FORM_CAPTION + ":";
            ultraLabel4.Text = AppResource.LBL_RECEIPT + ":";
            ultraLabel5.Text = AppResource.ITEMMOVE_LBL_TRANS + ":";
            ultraLabel10.Text = AppResource.SALESREP_COLUMN_NUMBER + ":";
            ultraLabel9.Text = AppResource.LBL_CASHIER + ":";
            ultraLabel8.Text = AppResource.TIMECLOCK_LBL_DATE + ":";
            ultraLabel6.Text = AppResource.LBL_CUSTOMER + ":";
            ultraLabel11.Text = AppResource.LBL_PAGE + ":";
            ultraLabel12.Text = AppResource.LBL_ZOOM + ":";
            ultraLabel13.Text = AppResource.LBL_RECEIPT_INFO;
            ultraLabel14.Text = AppResource.LBL_RECEIPT_PREVIEW;

            utraTB.Tools["Batch"].SharedProps.Caption = AppResource.BATCH_FORM_CAPTION;
            utraTB.Tools["Lookup"].SharedProps.Caption = AppResource.LBL_LOOKUP;
            utraTB.Tools["Tenders"].SharedProps.Caption = AppResource.FRM_CONF_TXT_TEND;
            utraTB.Tools["Print"].SharedProps.Caption = AppResource.ATN_Print;
            utraTB.Tools["Close"].SharedProps.Caption = AppResource.BTN_CLOSE;

        }

        /// <summary>
        /// Opens the batch lookup for the current date; if the user picks a batch, its journals
        /// replace BO's and the highest-numbered journal is shown. A cancelled lookup leaves
        /// everything as it was.
        /// </summary>
        public void ShowBatch()
        {
            ILookupable lookup = new recLookup();
            if (GlobalRMS.Lookup.Lookup_Batch(lookup, DateTime.Now))
            {
                BO.LoadJournals(lookup.ID);
                borJournal lastJournal = BO.Journals.Where((j) => j.Number == BO.Journals.Max((b) => b.Number)).FirstOrDefault();
                _activeJournal = lastJournal;
                if(_activeJournal == null)
                {
                    ResetViewer();
                    return;
                }
                _currentReceipt = BO.Journals.Count - 1;
                LoadHtmlReceiptPage();
            }
        }

        /// <summary>
        /// Empties the browser and every detail box and disables the email panel. It also disables
        /// every tool in five named HOME ribbon groups; the Batch group is not among them, so Batch
        /// and Lookup stay usable.
        /// </summary>
        private void ResetViewer()
        {
            ReceiptWebBrowser.DocumentText = null;
            txtStore.Text = string.Empty;
            txtRegister.Text = string.Empty;
            txtDate.Text = string.Empty;
            txtNumber.Text = string.Empty;
            txtTransaction.Text = string.Empty;
            txtCashier.Text = string.Empty;
            txtCustomer.Text = string.Empty;
            txtBatch.Text = string.Empty;
            txtReceipt.Text = string.Empty;
            pnlEmail.Enabled = false;

            string[] checkTools = { "NAV_RECEIPTS", "NAV_PAGES", "OPTIONS", "EMAIL", "TENDERS" };
            foreach (string tool in checkTools)
            {
                foreach (ToolBase ribbonTools in utraTB.Ribbon.Tabs["HOME"].Groups[tool].Tools)
                    ribbonTools.SharedProps.Enabled = false;
            }
        }

        /// <summary>
        /// Central redraw: it renders the current page for the current view and fills the detail
        /// boxes, then recomputes which navigation, print and email tools are enabled. Every
        /// navigation path ends here.
        /// </summary>
        private void LoadHtmlReceiptPage()
        {
            if(_activeJournal == null)
            {
                ResetViewer();
                return;
            }
            pnlEmail.Enabled = true;
            string stringHtmlPage = string.Empty;
            if (_activeJournal.HtmlReceipt != null)
            {
                stringHtmlPage = GetCurrentPageHtml();

                // Page tools follow the zero-based counter: with CurrentPage 0 and 3 pages the box
                // shows "1 of 3", PrevPage is disabled and NextPage is enabled.
                utraTB.Tools["PrevPage"].SharedProps.Enabled = CurrentPage > 0;
                utraTB.Tools["NextPage"].SharedProps.Enabled = (PagesCount - 1) > CurrentPage;

                txtPage.Text = string.Format("{0} of {1}", (CurrentPage + 1), PagesCount);
            }

            // This only checks that an address was entered; the per-address check is done in
            // TxtEmail_ValueChanged.
            utraTB.Tools["SENDEMAIL"].SharedProps.Enabled = !string.IsNullOrEmpty(txtEmail.Text);

            ReceiptWebBrowser.DocumentText = stringHtmlPage;
            txtStore.Text = _activeJournal.Store;
            txtRegister.Text = _activeJournal.Register;
            txtDate.Text = _activeJournal.Date.ToString();
            txtNumber.Text = _activeJournal.TransactionNumber.ToString();
            txtTransaction.Text = _activeJournal.TransactionTypeText;
            txtCashier.Text = _activeJournal.Cashier;
            txtCustomer.Text = _activeJournal.Customer;
            txtBatch.Text = _activeJournal.BatchNumber;
            // With _currentReceipt 2 in a batch of 5 journals this shows "3 of 5"; Next stays
            // enabled because 2 < 4.
            txtReceipt.Text = string.Format("{0} of {1}", (_currentReceipt + 1), BO.Journals.Count);

            utraTB.Tools["Previous"].SharedProps.Enabled = (_currentReceipt > 0);
            utraTB.Tools["Next"].SharedProps.Enabled = (_currentReceipt < BO.Journals.Count - 1);
            utraTB.Tools["First"].SharedProps.Enabled = (BO.Journals.Count > 0);
            utraTB.Tools["Last"].SharedProps.Enabled = (BO.Journals.Count > 0);
            utraTB.Tools["Print"].SharedProps.Enabled = true;
            utraTB.Tools["PRN_GIFT"].SharedProps.Enabled = _currentViewType == ViewType.Receipt && _activeJournal.IsGiftReceipt;
            utraTB.Tools["Tenders"].SharedProps.Enabled = _activeJournal.HasTenderInfo;
            SetRecepitPrinterButtons();

        }

        /// <summary>
        /// Prepares for showing another receipt: both page counters go to 0 and the view returns to
        /// Receipt. The ToolClick handler is detached while the Tenders state button is unchecked,
        /// so that change is not handled as a user click, and then reattached.
        /// </summary>
        private void ResetBeforeReceiptNavigated()
        {
            _currentPageReceipt = 0;
            _currentPageTenderInfo = 0;
            _currentViewType = ViewType.Receipt;
            this.utraTB.ToolClick -= new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            StateButtonTool btnTenders = (StateButtonTool)utraTB.Tools["TENDERS"];
            btnTenders.ResetChecked();
            this.utraTB.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
        }

        /// <summary>
        /// Returns the HTML of the current page from the receipt pages or the tender pages, indexed
        /// by that view's counter, or an empty string when the view has no pages.
        /// </summary>
        private string GetCurrentPageHtml()
        {
            switch (_currentViewType)
            {
                case ViewType.Receipt:
                    if (_activeJournal.HtmlReceipt != null && _activeJournal.HtmlReceipt.HtmlPages.Count > 0)
                        return _activeJournal.HtmlReceipt.HtmlPages[_currentPageReceipt];
                    break;
                case ViewType.TenderInfo:
                    if (_activeJournal.Tenders != null && _activeJournal.Tenders.Count > 0)
                        return _activeJournal.TenderHtml[_currentPageTenderInfo];
                    break;
                default:
                    break;
            }
            return string.Empty;
        }

        /// <summary>
        /// Page count of the list that GetCurrentPageHtml reads for the current view.
        /// </summary>
        private int PagesCount
        {
            get
            {
                if (_currentViewType == ViewType.Receipt)
                    return _activeJournal.HtmlReceipt.HtmlPages.Count;
                else
                    return _activeJournal.TenderHtml.Count;
            }
        }

        /// <summary>
        /// Reads and writes whichever page counter belongs to the current view, so
        /// PrevPage/NextPage move only that view's position.
        /// </summary>
        private short CurrentPage
        {
            get
            {
                if (_currentViewType == ViewType.Receipt)
                    return _currentPageReceipt;
                else
                    return _currentPageTenderInfo;

            }
            set
            {
                if (_currentViewType == ViewType.Receipt)
                    _currentPageReceipt = value;
                else
                    _currentPageTenderInfo = value;
            }
        }

        /// <summary>
        /// Opens the journal lookup for the current date. The chosen entry's ID is the journal
        /// Number and its Code is converted to an int and used as the batch to load. If that
        /// journal is not in the loaded batch, the screen is not redrawn.
        /// </summary>
        private void ShowLookup()
        {
            ILookupable lookup = new recLookup();
            if (GlobalRMS.Lookup.Lookup_Journal(lookup, DateTime.Now))
            {
                int journalId = lookup.ID;
                int batchId = Convert.ToInt32(lookup.Code);
                BO.LoadJournals(batchId);
                _activeJournal = BO.Journals.Where((j) => j.Number == journalId).FirstOrDefault();
                if (_activeJournal != null)
                {
                    _currentReceipt = BO.Journals.IndexOf(_activeJournal);
                    LoadHtmlReceiptPage();
                }

            }
        }

        /// <summary>
        /// Switches the view from the Tenders state button's checked state and redraws; the page
        /// counter of the view being entered is kept.
        /// </summary>
        private void ShowTenders()
        {
            if (_activeJournal == null)
                return;
            StateButtonTool btnTenders = (StateButtonTool)utraTB.Tools["TENDERS"];
            _currentViewType = (btnTenders.Checked) ? ViewType.TenderInfo : ViewType.Receipt;
            LoadHtmlReceiptPage();
        }

        /// <summary>
        /// Handles every ribbon tool by its key; any exception that escapes a case is shown through
        /// GlobalRMS.HandleError instead of propagating.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            try
            {
                switch (e.Tool.Key)
                {
                    case "Batch":
                        ResetBeforeReceiptNavigated();
                        ShowBatch();
                        break;
                    case "Lookup":
                        ResetBeforeReceiptNavigated();
                        ShowLookup();
                        break;
                    case "Tenders":
                        ShowTenders();
                        break;
                    case "Close":
                        this.Close();
                        break;
                    case "First":
                        // First and Last choose the journal by lowest or highest Number, while
                        // Previous and Next step through the list by index.
                        _activeJournal = BO.Journals.OrderBy(j => j.Number).FirstOrDefault();
                        _currentReceipt = 0;
                        ResetBeforeReceiptNavigated();
                        LoadHtmlReceiptPage();
                        break;
                    case "Previous":
                        if (_currentReceipt > 0)
                        {
                            // The index is moved before the reset and the journal is then taken at
                            // that new index, so the journal and the counter agree when
                            // LoadHtmlReceiptPage runs.
                            _currentReceipt--;
                            ResetBeforeReceiptNavigated();
                            _activeJournal = BO.Journals[_currentReceipt];
                            LoadHtmlReceiptPage();
                        }
                        break;
                    case "Next":
                        if (_currentReceipt < BO.Journals.Count - 1)
                        {
                            _currentReceipt++;
                            ResetBeforeReceiptNavigated();
                            _activeJournal = BO.Journals[_currentReceipt];
                            LoadHtmlReceiptPage();
                        }
                        break;
                    case "Last":
                        ResetBeforeReceiptNavigated();
                        _currentReceipt = BO.Journals.Count - 1;
                        _activeJournal = BO.Journals.OrderBy(j => j.Number).LastOrDefault();
                        LoadHtmlReceiptPage();
                        break;
                    case "PrevPage":
                        if (CurrentPage >= 1)
                        {
                            CurrentPage--;
                            LoadHtmlReceiptPage();
                        }
                        break;
                    case "NextPage":
                        if (_activeJournal.HtmlReceipt != null && CurrentPage < (PagesCount - 1))
                        {
                            CurrentPage++;
                            LoadHtmlReceiptPage();
                        }
                        break;
                    case "PRN_1_GIFT":
                        // The gift tools pass the journal's own IsGiftReceipt flag, while the
                        // plain receipt tools below always pass false.
                        _activeJournal.PrintOnPrinter1(_activeJournal.IsGiftReceipt);
                        break;
                    case "PRN_2_GIFT":
                        _activeJournal.PrintOnPrinter2(_activeJournal.IsGiftReceipt);
                        break;
                    case "PRN_WIN_GIFT":
                        _activeJournal.PrintOnWindowsPrinter(_activeJournal.IsGiftReceipt);
                        break;
                    case "RECEIPT_PRN1":
                        _activeJournal.PrintOnPrinter1(false);
                        break;
                    case "RECEIPT_PRN2":
                        _activeJournal.PrintOnPrinter2(false);
                        break;
                    case "WIN_PRN":
                        // In the receipt view the journal prints itself; in the tender view the
                        // HTML shown in the browser is printed.
                        if (_currentViewType == ViewType.Receipt)
                            _activeJournal.PrintOnWindowsPrinter(false);
                        else
                            ReceiptWebBrowser.Print();
                        break;
                    case "SENDEMAIL":
                        try
                        {
                            // Wait cursor during the send; both the success path and the failure
                            // path restore the default cursor before showing a message.
                            this.Cursor = Cursors.WaitCursor;
                            _activeJournal.SendEmail(txtSubject.Text, txtEmail.Text, _currentViewType == ViewType.TenderInfo);
                            this.Cursor = Cursors.Default;
                            GlobalRMS.HandleValidation(AppResource.LBL_RECEIPT_SENT);
                            txtSubject.Text = txtEmail.Text = string.Empty;
                        }
                        catch (Exception exc)
                        {
                            this.Cursor = Cursors.Default;
                            GlobalRMS.HandleError(exc.Message);
                        }
                        break;
                }
            }
            catch (Exception exc)
            {
                GlobalRMS.HandleError(exc.Message);
            }
        }

        /// <summary>
        /// After closing, drops the references to the journal and batch, disposes the form,
        /// suppresses finalization and forces a garbage collection.
        /// </summary>
        private void frmJournalViewer_FormClosed(object sender, FormClosedEventArgs e)
        {
            _activeJournal = null;
            BO = null;
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.Collect();
        }

        /// <summary>
        /// Disposes the designer component container, which owns the toolbars manager and the style
        /// runtime, and then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: detail boxes on the left of a split container and the receipt browser
        /// on the right. It creates a HOME ribbon tab whose group keys ResetViewer disables and
        /// whose tool keys the ToolClick handler switches on, and places the email panel into the
        /// ribbon as a control container.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("HOME");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("Batch");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Batch");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Lookup");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("TENDERS");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Tenders", "");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup3 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("NAV_PAGES");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrevPage");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NextPage");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup4 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("NAV_RECEIPTS");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("First");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Previous");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Next");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Last");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup5 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("OPTIONS");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Print");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PRN_GIFT");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup6 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("EMAIL");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("ControlContainerTool1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SENDEMAIL");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Batch");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Lookup");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("First");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Previous");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Next");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Last");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrevPage");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NextPage");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Email Receipt");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Print");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RECEIPT_PRN1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RECEIPT_PRN2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("WIN_PRN");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RECEIPT_PRN1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RECEIPT_PRN2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("WIN_PRN");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("ControlContainerTool1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SENDEMAIL");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PRN_GIFT");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PRN_1_GIFT");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PRN_2_GIFT");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PRN_WIN_GIFT");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PRN_1_GIFT");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PRN_2_GIFT");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PRN_WIN_GIFT");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Tenders", "");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.txtPage = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtZoom = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.txtCustomer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDate = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtCashier = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTransaction = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtReceipt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtBatch = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtRegister = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtStore = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ReceiptWebBrowser = new System.Windows.Forms.WebBrowser();
            this.frmJournalViewer_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ultraPanel5 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel6 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this._frmJournalViewer_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmJournalViewer_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmJournalViewer_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmJournalViewer_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.appStylistRuntime1 = new Infragistics.Win.AppStyling.Runtime.AppStylistRuntime(this.components);
            this.pnlEmail = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSubject = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utraTB = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCashier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransaction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceipt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegister)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStore)).BeginInit();
            this.frmJournalViewer_Fill_Panel.ClientArea.SuspendLayout();
            this.frmJournalViewer_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.ultraPanel5.ClientArea.SuspendLayout();
            this.ultraPanel5.SuspendLayout();
            this.ultraPanel4.ClientArea.SuspendLayout();
            this.ultraPanel4.SuspendLayout();
            this.ultraPanel6.ClientArea.SuspendLayout();
            this.ultraPanel6.SuspendLayout();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            this.pnlEmail.ClientArea.SuspendLayout();
            this.pnlEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utraTB)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            appearance1.BorderColor = System.Drawing.Color.Silver;
            this.ultraPanel1.Appearance = appearance1;
            this.ultraPanel1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.txtPage);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtZoom);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel12);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel11);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtCustomer);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtDate);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtCashier);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtNumber);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel10);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel9);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel8);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel6);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtTransaction);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtReceipt);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtBatch);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtRegister);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtStore);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel4);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel5);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(327, 508);
            this.ultraPanel1.TabIndex = 0;
            // 
            // txtPage
            // 
            this.txtPage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPage.Location = new System.Drawing.Point(105, 279);
            this.txtPage.Name = "txtPage";
            this.txtPage.ReadOnly = true;
            this.txtPage.Size = new System.Drawing.Size(212, 21);
            this.txtPage.TabIndex = 9;
            // 
            // txtZoom
            // 
            this.txtZoom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtZoom.Location = new System.Drawing.Point(105, 307);
            this.txtZoom.Name = "txtZoom";
            this.txtZoom.ReadOnly = true;
            this.txtZoom.Size = new System.Drawing.Size(212, 21);
            this.txtZoom.TabIndex = 10;
            this.txtZoom.Visible = false;
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.Location = new System.Drawing.Point(12, 310);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(87, 23);
            this.ultraLabel12.TabIndex = 22;
            this.ultraLabel12.Text = "Zoom:";
            this.ultraLabel12.Visible = false;
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.Location = new System.Drawing.Point(12, 283);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(87, 23);
            this.ultraLabel11.TabIndex = 21;
            this.ultraLabel11.Text = "Page:";
            // 
            // txtCustomer
            // 
            this.txtCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCustomer.Location = new System.Drawing.Point(105, 252);
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.ReadOnly = true;
            this.txtCustomer.Size = new System.Drawing.Size(212, 21);
            this.txtCustomer.TabIndex = 8;
            // 
            // txtDate
            // 
            this.txtDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDate.Location = new System.Drawing.Point(105, 194);
            this.txtDate.Name = "txtDate";
            this.txtDate.ReadOnly = true;
            this.txtDate.Size = new System.Drawing.Size(212, 21);
            this.txtDate.TabIndex = 6;
            // 
            // txtCashier
            // 
            this.txtCashier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCashier.Location = new System.Drawing.Point(105, 223);
            this.txtCashier.Name = "txtCashier";
            this.txtCashier.ReadOnly = true;
            this.txtCashier.Size = new System.Drawing.Size(212, 21);
            this.txtCashier.TabIndex = 7;
            // 
            // txtNumber
            // 
            this.txtNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNumber.Location = new System.Drawing.Point(105, 165);
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.ReadOnly = true;
            this.txtNumber.Size = new System.Drawing.Size(212, 21);
            this.txtNumber.TabIndex = 5;
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Location = new System.Drawing.Point(12, 167);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(87, 23);
            this.ultraLabel10.TabIndex = 15;
            this.ultraLabel10.Text = "Number #:";
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Location = new System.Drawing.Point(12, 223);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(87, 23);
            this.ultraLabel9.TabIndex = 14;
            this.ultraLabel9.Text = "Cashier:";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Location = new System.Drawing.Point(12, 194);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(87, 23);
            this.ultraLabel8.TabIndex = 13;
            this.ultraLabel8.Text = "Date:";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(12, 254);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(87, 23);
            this.ultraLabel6.TabIndex = 11;
            this.ultraLabel6.Text = "Customer:";
            // 
            // txtTransaction
            // 
            this.txtTransaction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTransaction.Location = new System.Drawing.Point(105, 137);
            this.txtTransaction.Name = "txtTransaction";
            this.txtTransaction.ReadOnly = true;
            this.txtTransaction.Size = new System.Drawing.Size(212, 21);
            this.txtTransaction.TabIndex = 4;
            // 
            // txtReceipt
            // 
            this.txtReceipt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReceipt.Location = new System.Drawing.Point(105, 108);
            this.txtReceipt.Name = "txtReceipt";
            this.txtReceipt.ReadOnly = true;
            this.txtReceipt.Size = new System.Drawing.Size(212, 21);
            this.txtReceipt.TabIndex = 3;
            // 
            // txtBatch
            // 
            this.txtBatch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBatch.Location = new System.Drawing.Point(105, 80);
            this.txtBatch.Name = "txtBatch";
            this.txtBatch.ReadOnly = true;
            this.txtBatch.Size = new System.Drawing.Size(212, 21);
            this.txtBatch.TabIndex = 2;
            // 
            // txtRegister
            // 
            this.txtRegister.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRegister.Location = new System.Drawing.Point(105, 52);
            this.txtRegister.Name = "txtRegister";
            this.txtRegister.ReadOnly = true;
            this.txtRegister.Size = new System.Drawing.Size(212, 21);
            this.txtRegister.TabIndex = 1;
            // 
            // txtStore
            // 
            this.txtStore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStore.Location = new System.Drawing.Point(105, 24);
            this.txtStore.Name = "txtStore";
            this.txtStore.ReadOnly = true;
            this.txtStore.Size = new System.Drawing.Size(212, 21);
            this.txtStore.TabIndex = 0;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(12, 26);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(87, 23);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "Store";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(12, 55);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(87, 23);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Register #: ";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(12, 84);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(87, 23);
            this.ultraLabel3.TabIndex = 3;
            this.ultraLabel3.Text = "Batch #:";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(12, 111);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(87, 23);
            this.ultraLabel4.TabIndex = 4;
            this.ultraLabel4.Text = "Receipt #:";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(12, 139);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(87, 23);
            this.ultraLabel5.TabIndex = 5;
            this.ultraLabel5.Text = "Transaction:";
            // 
            // ReceiptWebBrowser
            // 
            this.ReceiptWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReceiptWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.ReceiptWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.ReceiptWebBrowser.Name = "ReceiptWebBrowser";
            this.ReceiptWebBrowser.Size = new System.Drawing.Size(648, 508);
            this.ReceiptWebBrowser.TabIndex = 0;
            // 
            // frmJournalViewer_Fill_Panel
            // 
            // 
            // frmJournalViewer_Fill_Panel.ClientArea
            // 
            this.frmJournalViewer_Fill_Panel.ClientArea.Controls.Add(this.splitContainer1);
            this.frmJournalViewer_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.frmJournalViewer_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frmJournalViewer_Fill_Panel.Location = new System.Drawing.Point(8, 151);
            this.frmJournalViewer_Fill_Panel.Name = "frmJournalViewer_Fill_Panel";
            this.frmJournalViewer_Fill_Panel.Size = new System.Drawing.Size(983, 532);
            this.frmJournalViewer_Fill_Panel.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ultraPanel5);
            this.splitContainer1.Panel1.Controls.Add(this.ultraPanel4);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ultraPanel6);
            this.splitContainer1.Panel2.Controls.Add(this.ultraPanel3);
            this.splitContainer1.Size = new System.Drawing.Size(983, 532);
            this.splitContainer1.SplitterDistance = 327;
            this.splitContainer1.SplitterWidth = 8;
            this.splitContainer1.TabIndex = 4;
            // 
            // ultraPanel5
            // 
            // 
            // ultraPanel5.ClientArea
            // 
            this.ultraPanel5.ClientArea.Controls.Add(this.ultraPanel1);
            this.ultraPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel5.Location = new System.Drawing.Point(0, 24);
            this.ultraPanel5.Name = "ultraPanel5";
            this.ultraPanel5.Size = new System.Drawing.Size(327, 508);
            this.ultraPanel5.TabIndex = 2;
            // 
            // ultraPanel4
            // 
            // 
            // ultraPanel4.ClientArea
            // 
            this.ultraPanel4.ClientArea.Controls.Add(this.ultraLabel13);
            this.ultraPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel4.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel4.Name = "ultraPanel4";
            this.ultraPanel4.Size = new System.Drawing.Size(327, 24);
            this.ultraPanel4.TabIndex = 1;
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.Location = new System.Drawing.Point(0, 3);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(137, 16);
            this.ultraLabel13.TabIndex = 2;
            this.ultraLabel13.Text = "Receipt Information";
            // 
            // ultraPanel6
            // 
            // 
            // ultraPanel6.ClientArea
            // 
            this.ultraPanel6.ClientArea.Controls.Add(this.ReceiptWebBrowser);
            this.ultraPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel6.Location = new System.Drawing.Point(0, 24);
            this.ultraPanel6.Name = "ultraPanel6";
            this.ultraPanel6.Size = new System.Drawing.Size(648, 508);
            this.ultraPanel6.TabIndex = 1;
            // 
            // ultraPanel3
            // 
            // 
            // ultraPanel3.ClientArea
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel14);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel3.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(648, 24);
            this.ultraPanel3.TabIndex = 0;
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.Location = new System.Drawing.Point(3, 3);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(100, 18);
            this.ultraLabel14.TabIndex = 3;
            this.ultraLabel14.Text = "Receipt Preview";
            // 
            // _frmJournalViewer_Toolbars_Dock_Area_Left
            // 
            this._frmJournalViewer_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmJournalViewer_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmJournalViewer_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmJournalViewer_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmJournalViewer_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._frmJournalViewer_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 151);
            this._frmJournalViewer_Toolbars_Dock_Area_Left.Name = "_frmJournalViewer_Toolbars_Dock_Area_Left";
            this._frmJournalViewer_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 532);
            this._frmJournalViewer_Toolbars_Dock_Area_Left.ToolbarsManager = this.utraTB;
            // 
            // _frmJournalViewer_Toolbars_Dock_Area_Right
            // 
            this._frmJournalViewer_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmJournalViewer_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmJournalViewer_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmJournalViewer_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmJournalViewer_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._frmJournalViewer_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(991, 151);
            this._frmJournalViewer_Toolbars_Dock_Area_Right.Name = "_frmJournalViewer_Toolbars_Dock_Area_Right";
            this._frmJournalViewer_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 532);
            this._frmJournalViewer_Toolbars_Dock_Area_Right.ToolbarsManager = this.utraTB;
            // 
            // _frmJournalViewer_Toolbars_Dock_Area_Top
            // 
            this._frmJournalViewer_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmJournalViewer_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmJournalViewer_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frmJournalViewer_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmJournalViewer_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._frmJournalViewer_Toolbars_Dock_Area_Top.Name = "_frmJournalViewer_Toolbars_Dock_Area_Top";
            this._frmJournalViewer_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(999, 151);
            this._frmJournalViewer_Toolbars_Dock_Area_Top.ToolbarsManager = this.utraTB;
            // 
            // _frmJournalViewer_Toolbars_Dock_Area_Bottom
            // 
            this._frmJournalViewer_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmJournalViewer_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmJournalViewer_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmJournalViewer_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmJournalViewer_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._frmJournalViewer_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 683);
            this._frmJournalViewer_Toolbars_Dock_Area_Bottom.Name = "_frmJournalViewer_Toolbars_Dock_Area_Bottom";
            this._frmJournalViewer_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(999, 8);
            this._frmJournalViewer_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utraTB;
            // 
            // pnlEmail
            // 
            // 
            // pnlEmail.ClientArea
            // 
            this.pnlEmail.ClientArea.Controls.Add(this.ultraLabel15);
            this.pnlEmail.ClientArea.Controls.Add(this.ultraLabel7);
            this.pnlEmail.ClientArea.Controls.Add(this.txtSubject);
            this.pnlEmail.ClientArea.Controls.Add(this.txtEmail);
            this.pnlEmail.Location = new System.Drawing.Point(1113, 56);
            this.pnlEmail.Name = "pnlEmail";
            this.pnlEmail.Size = new System.Drawing.Size(300, 73);
            this.pnlEmail.TabIndex = 10;
            this.pnlEmail.Visible = false;
            // 
            // ultraLabel15
            // 
            appearance2.TextVAlignAsString = "Middle";
            this.ultraLabel15.Appearance = appearance2;
            this.ultraLabel15.Location = new System.Drawing.Point(4, 33);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(62, 20);
            this.ultraLabel15.TabIndex = 13;
            this.ultraLabel15.Text = "&To:";
            // 
            // ultraLabel7
            // 
            appearance3.TextVAlignAsString = "Middle";
            this.ultraLabel7.Appearance = appearance3;
            this.ultraLabel7.Location = new System.Drawing.Point(4, 5);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(62, 20);
            this.ultraLabel7.TabIndex = 11;
            this.ultraLabel7.Text = "&Subject:";
            // 
            // txtSubject
            // 
            this.txtSubject.Location = new System.Drawing.Point(72, 4);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.NullText = "Emailing receipt";
            this.txtSubject.Size = new System.Drawing.Size(225, 21);
            this.txtSubject.TabIndex = 12;
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(72, 31);
            this.txtEmail.Multiline = true;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(225, 36);
            this.txtEmail.TabIndex = 14;
            // 
            // utraTB
            // 
            this.utraTB.DesignerFlags = 1;
            this.utraTB.DockWithinContainer = this;
            this.utraTB.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.utraTB.Office2007UICompatibility = false;
            ribbonTab1.Caption = "Home";
            ribbonGroup1.Caption = "Batch";
            buttonTool1.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool2.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
            ribbonGroup2.Caption = "Tenders";
            ribbonGroup2.MergeOrder = 1;
            stateButtonTool1.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool1});
            ribbonGroup3.Caption = "Navigate Pages";
            ribbonGroup3.MergeOrder = 2;
            buttonTool3.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool4.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4});
            ribbonGroup4.Caption = "Navigate Receipts";
            ribbonGroup4.MergeOrder = 3;
            buttonTool5.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool6.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool7.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool8.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8});
            ribbonGroup5.Caption = "Print  Options";
            ribbonGroup5.MergeOrder = 4;
            popupMenuTool1.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            popupMenuTool2.InstanceProps.IsFirstInGroup = true;
            popupMenuTool2.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            popupMenuTool2});
            ribbonGroup6.Caption = "Email Receipt";
            ribbonGroup6.MergeOrder = 5;
            controlContainerTool1.CanSetWidth = true;
            controlContainerTool1.ControlName = "pnlEmail";
            controlContainerTool1.InstanceProps.Spring = Infragistics.Win.DefaultableBoolean.False;
            controlContainerTool1.InstanceProps.Width = 300;
            buttonTool9.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            controlContainerTool1,
            buttonTool9});
            ribbonTab1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup1,
            ribbonGroup2,
            ribbonGroup3,
            ribbonGroup4,
            ribbonGroup5,
            ribbonGroup6});
            this.utraTB.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1});
            this.utraTB.Ribbon.Visible = true;
            this.utraTB.ShowFullMenusDelay = 500;
            this.utraTB.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2010;
            appearance4.Image = Properties.Resources.Batch_List_3_48a;
            buttonTool10.SharedPropsInternal.AppearancesLarge.Appearance = appearance4;
            appearance5.Image = Properties.Resources.Batch_List_3_48a;
            buttonTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            buttonTool10.SharedPropsInternal.Caption = "Batch";
            appearance6.Image = Properties.Resources.Lookup_matrix_6_48;
            buttonTool11.SharedPropsInternal.AppearancesLarge.Appearance = appearance6;
            appearance7.Image = Properties.Resources.Lookup_matrix_6_241;
            buttonTool11.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            buttonTool11.SharedPropsInternal.Caption = "Lookup";
            appearance8.Image = Properties.Resources.exit_10_48;
            buttonTool12.SharedPropsInternal.AppearancesLarge.Appearance = appearance8;
            appearance9.Image = Properties.Resources.exit_10_24;
            buttonTool12.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
            buttonTool12.SharedPropsInternal.Caption = "Close";
            appearance10.Image = Properties.Resources.FIRST_2_24;
            buttonTool13.SharedPropsInternal.AppearancesLarge.Appearance = appearance10;
            appearance11.Image = Properties.Resources.FIRST_2_24;
            buttonTool13.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
            buttonTool13.SharedPropsInternal.Caption = AppResource.LBL_FIRST;
            buttonTool13.SharedPropsInternal.Category = "Navigate";
            appearance12.Image = Properties.Resources.PREVIOUS_5_24;
            buttonTool14.SharedPropsInternal.AppearancesLarge.Appearance = appearance12;
            appearance13.Image = Properties.Resources.PREVIOUS_5_24;
            buttonTool14.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            buttonTool14.SharedPropsInternal.Caption = AppResource.TOOL_BTN_PREV;
            buttonTool14.SharedPropsInternal.Category = "Navigate";
            appearance14.Image = Properties.Resources.NEXT_2_24;
            buttonTool15.SharedPropsInternal.AppearancesLarge.Appearance = appearance14;
            appearance15.Image = Properties.Resources.NEXT_2_24;
            buttonTool15.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            buttonTool15.SharedPropsInternal.Caption = AppResource.TOOL_BTN_NEXT;
            buttonTool15.SharedPropsInternal.Category = "Navigate";
            appearance16.Image = Properties.Resources.LAST_3_24;
            buttonTool16.SharedPropsInternal.AppearancesLarge.Appearance = appearance16;
            appearance17.Image = Properties.Resources.LAST_3_24;
            buttonTool16.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
            buttonTool16.SharedPropsInternal.Caption = AppResource.TOOL_BTN_LAST;
            buttonTool16.SharedPropsInternal.Category = "Navigate";
            appearance18.Image = Properties.Resources.previous_page_2_32;
            buttonTool17.SharedPropsInternal.AppearancesLarge.Appearance = appearance18;
            buttonTool17.SharedPropsInternal.Caption = AppResource.TOOL_BTN_PREV;
            buttonTool17.SharedPropsInternal.Category = "NavPage";
            appearance19.Image = Properties.Resources.next_page_2_32;
            buttonTool18.SharedPropsInternal.AppearancesLarge.Appearance = appearance19;
            buttonTool18.SharedPropsInternal.Caption = AppResource.TOOL_BTN_NEXT;
            buttonTool18.SharedPropsInternal.Category = "NavPage";
            appearance20.Image = Properties.Resources.Email__receipt_2_24a;
            buttonTool19.SharedPropsInternal.AppearancesSmall.Appearance = appearance20;
            buttonTool19.SharedPropsInternal.Caption = "Email Receipt";
            buttonTool19.SharedPropsInternal.Enabled = false;
            appearance21.Image = Properties.Resources.print_grid_1_24;
            popupMenuTool3.SharedPropsInternal.AppearancesLarge.Appearance = appearance21;
            appearance22.Image = Properties.Resources.printer_2_24;
            popupMenuTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance22;
            popupMenuTool3.SharedPropsInternal.Caption = "Print";
            buttonTool22.InstanceProps.IsFirstInGroup = true;
            popupMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool20,
            buttonTool21,
            buttonTool22});
            buttonTool23.SharedPropsInternal.Caption = "Receipt Printer 1";
            buttonTool24.SharedPropsInternal.Caption = "Receipt Printer 2";
            buttonTool25.SharedPropsInternal.Caption = "Windows Printer";
            controlContainerTool2.CanSetWidth = true;
            controlContainerTool2.ControlName = "pnlEmail";
            controlContainerTool2.SharedPropsInternal.MaxWidth = 300;
            controlContainerTool2.SharedPropsInternal.Width = 300;
            controlContainerTool2.VerticalDisplayStyle = Infragistics.Win.UltraWinToolbars.VerticalDisplayStyle.Hide;
            appearance23.Image = Properties.Resources.Email__receipt_2_32a;
            buttonTool26.SharedPropsInternal.AppearancesLarge.Appearance = appearance23;
            buttonTool26.SharedPropsInternal.Caption = "Send Email";
            appearance24.Image = Properties.Resources.Print_Gift_3_24;
            popupMenuTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance24;
            popupMenuTool4.SharedPropsInternal.Caption = "Print Gift Receipt";
            buttonTool29.InstanceProps.IsFirstInGroup = true;
            popupMenuTool4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool27,
            buttonTool28,
            buttonTool29});
            buttonTool30.SharedPropsInternal.Caption = "Receipt Printer 1";
            buttonTool31.SharedPropsInternal.Caption = "Receipt Printer 2";
            buttonTool32.SharedPropsInternal.Caption = "Windows Printer";
            appearance25.Image = Properties.Resources.Tender_types_8_48a;
            stateButtonTool2.SharedPropsInternal.AppearancesLarge.Appearance = appearance25;
            appearance26.Image = Properties.Resources.Tender_types_8_24a;
            stateButtonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance26;
            stateButtonTool2.SharedPropsInternal.Caption = "Tenders";
            this.utraTB.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18,
            buttonTool19,
            popupMenuTool3,
            buttonTool23,
            buttonTool24,
            buttonTool25,
            controlContainerTool2,
            buttonTool26,
            popupMenuTool4,
            buttonTool30,
            buttonTool31,
            buttonTool32,
            stateButtonTool2});
            this.utraTB.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // frmJournalViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(999, 691);
            this.Controls.Add(this.pnlEmail);
            this.Controls.Add(this.frmJournalViewer_Fill_Panel);
            this.Controls.Add(this._frmJournalViewer_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmJournalViewer_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmJournalViewer_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._frmJournalViewer_Toolbars_Dock_Area_Top);
            this.Name = "frmJournalViewer";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Journal Viewer";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmJournalViewer_FormClosed);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCashier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransaction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceipt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegister)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStore)).EndInit();
            this.frmJournalViewer_Fill_Panel.ClientArea.ResumeLayout(false);
            this.frmJournalViewer_Fill_Panel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ultraPanel5.ClientArea.ResumeLayout(false);
            this.ultraPanel5.ResumeLayout(false);
            this.ultraPanel4.ClientArea.ResumeLayout(false);
            this.ultraPanel4.ResumeLayout(false);
            this.ultraPanel6.ClientArea.ResumeLayout(false);
            this.ultraPanel6.ResumeLayout(false);
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            this.pnlEmail.ClientArea.ResumeLayout(false);
            this.pnlEmail.ClientArea.PerformLayout();
            this.pnlEmail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSubject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utraTB)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

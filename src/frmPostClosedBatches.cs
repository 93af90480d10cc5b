/*
 * Lists closed batches in a grid and lets the user tick some and choose an output file. It then
 * writes the ticked batches' journal entries as CSV or XML and asks the database to mark each
 * written batch posted. The constructor adds DATES and POST ribbon tools and fills the grid
 * through BindBatchs. ToolbarClicked sends POST to PostBatch, which picks PostCSV or its own XML
 * path by the file extension. Both paths load each ticked batch into the shared Trans object, turn
 * its entries into text rows or elements, write the file and then update each batch's status
 * through the shared CommandGLAccount.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Core.Shared.Contracts.Models;
using MELDADEX.APP.DB;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Forms.Properties;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmPostClosedBatches : frmBaseCard
    {
        /// <summary>
        /// Session taken from the service provider at the end of the constructor; PostCSV raises
        /// the posted-batches event through it.
        /// </summary>
        private ApplicationSession appSession;
        /// <summary>
        /// One JournalTransaction reused for every batch in a post: each Load call is followed by
        /// reads of its properties and entries for that batch.
        /// </summary>
        private JournalTransaction Trans;        
        /// <summary>
        /// Shared command object for the batch queries, the GL account check and the status
        /// updates; every call gets an already opened connection.
        /// </summary>
        private CommandGLAccount command = new CommandGLAccount();        
        private string _connectionString;
        private int _userId;
        /// <summary>
        /// The value "Central" selects the central select and status-update commands in BindBatchs
        /// and both post paths; any other value selects the plain ones.
        /// </summary>
        private string _exportSource;

        public frmPostClosedBatches(string connetionString, int userID, string exportSource)
        {
            // Must run first, because the ribbon and grid code below uses the controls it creates.
            InitializeComponent();
            _connectionString = connetionString;
            _userId = userID;
            _exportSource = exportSource;
            this.Text = AppResource.FRM_POST_CLOSED_BATCHES;

            RibbonGroup functions = new RibbonGroup("FUNC");
            // Inserted at index 1 of the HOME tab; the POST group inserted the same way below then
            // takes index 1 and pushes this group to index 2.
            _toolBar.Ribbon.Tabs["HOME"].Groups.Insert(1, functions);
            functions.Caption = AppResource.LBL_FUCTIONS;

            ButtonTool toolRange = new ButtonTool("DATES");
            toolRange.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.set_date_1_48;
            toolRange.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.set_date_1_24;
            toolRange.SharedProps.Caption = AppResource.LBL_DATES;
            // A tool must be in the toolbar's Tools collection before a group can add it by key,
            // so Add comes before AddTool.
            _toolBar.Tools.Add(toolRange);
            functions.Tools.AddTool("DATES");
            functions.PreferredToolSize = RibbonToolSize.Large;

            RibbonGroup post = new RibbonGroup("POST");
            _toolBar.Ribbon.Tabs["HOME"].Groups.Insert(1, post);
            ButtonTool tool = new ButtonTool("POST");
            tool.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.export_to_Excel_1_48;
            tool.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.export_to_Excel_1_24;
            tool.SharedProps.Caption = AppResource.LBL_POST;
            _toolBar.Tools.Add(tool);
            post.Tools.AddTool("POST");
            post.PreferredToolSize = RibbonToolSize.Large;
            post.Caption = AppResource.LBL_POST;
            
            // Refresh, navigation and save groups from the base card are hidden because this form
            // has no record to browse or save.
            _toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            _toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;
            _toolBar.Ribbon.Tabs["HOME"].Groups["SAVE"].Visible = false;

            Trans = new JournalTransaction();
            // The grid is filled before the next line, because the POST tool is enabled only when
            // at least one batch was loaded.
            BindBatchs();
            _toolBar.Tools["POST"].SharedProps.Enabled = ultraGrid1.Rows.Count == 0 ? false : true;
            AssignLabel();
            // Fetched after the grid is bound, so only PostCSV, not the constructor, depends on
            // it.
            appSession = (ApplicationSession)ServiceProvider.Instance.GetObject(typeof(ApplicationSession));
        }
       
        private void AssignLabel()
        {
            grpBatchInformation.Text = AppResource.LBL_BATCH_INFORMATION;
            grpExportInformation.Text = AppResource.LBL_EXPORT_INFORMATION;
            lblFile.Text = AppResource.LBL_FILE;
            _toolBar.Ribbon.Tabs["HOME"].Groups["Exit"].Caption = AppResource.BTN_CLOSE;
            _toolBar.Ribbon.Tabs["HOME"].Groups["Exit"].Caption = AppResource.CMD_CLOSE;
            ultraTB.Tools["Close"].SharedProps.Caption = AppResource.CMD_CLOSE;
        }

        private void BindBatchs()
        {           
            // The connection is opened per call and closed when the using block ends; the DataSet
            // stays bound to the grid afterwards.
            using (SqlConnection conn = new SqlConnection(_connectionString))
            {               
                conn.Open();
                DataSet ds = new DataSet();
                // Exact, case-sensitive comparison: only "Central" uses the central batch query.
                if (_exportSource == "Central")
                    ds = command.SelectBatchForCentral(conn);
                else
                    ds = command.SelectBatch(conn);
                ultraGrid1.DataSource = ds;
            }
        }

        /// <summary>
        /// Shows only the first of the three save tools and hides navigation again; it returns true
        /// without any other check.
        /// </summary>
        protected override bool InitForm(bool readOnly)
        {
            _toolBar.Tools["SAVE1"].SharedProps.Visible = true;
            _toolBar.Tools["SAVE2"].SharedProps.Visible = false;
            _toolBar.Tools["SAVE3"].SharedProps.Visible = false;
            _toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;            

            return true;
        }

        private void ultraGrid1_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Replaces the OutlookGroupBy view style set in the designer with a flat horizontal
            // band layout.
            ultraGrid1.DisplayLayout.ViewStyleBand = ViewStyleBand.Horizontal;

            e.Layout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            e.Layout.Override.HeaderClickAction = HeaderClickAction.Default;

            // add support for sorting by clicking on the header
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            
            // Only the eight listed keys are shown, at visible positions 0 to 7; every other
            // column of band 0 is hidden and kept out of the column chooser.
            foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
            {
                switch (col.Key)
                {
                    case "Select":
                        // Checkbox cells plus an always-visible header checkbox let the user tick
                        // batches one by one or all at once; the post paths treat a cell value of
                        // 1 as ticked.
                        col.Style = ColumnStyle.CheckBox;
                        col.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
                        col.Header.Caption = "";
                        col.Width = 70;
                        col.Header.VisiblePosition = 0;
                        col.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
                        break;
                    case "Status":
                        // NoEdit keeps every data column read-only, so Select is the only column
                        // the user can change.
                        col.CellActivation = Activation.NoEdit;
                        col.Header.Caption = AppResource.LBL_STATUS;
                        col.Width = 100;
                        col.Header.VisiblePosition = 1;
                        break;
                    case "BatchNumber":
                        col.CellActivation = Activation.NoEdit;
                        col.Header.Caption = AppResource.LBL_BATCH_NUMBER;
                        col.Width = 100;
                        col.Header.VisiblePosition = 2;
                        break;
                    case "OpeningTime":
                        col.CellActivation = Activation.NoEdit;
                        col.Header.Caption = AppResource.LBL_OPENING_TIME;
                        col.Width = 110;
                        col.Header.VisiblePosition = 3;
                        break;
                    case "ClosingTime":
                        col.CellActivation = Activation.NoEdit;
                        col.Header.Caption = AppResource.LBL_CLOSING_TIME;
                        col.Width = 110;
                        col.Header.VisiblePosition = 4;
                        break;

                    case "StoreID":
                        col.CellActivation = Activation.NoEdit;
                        // Store columns are shown only when the configured database type is
                        // Corporate and hidden for any other type.
                        col.Hidden = AppSettings.Database.DatabaseType != DatabaseType.Corporate;
                        col.Header.VisiblePosition = 5;
                        col.Header.Caption = AppResource.LBL_STORE_ID;
                        break;

                    case "StoreName":
                        col.CellActivation = Activation.NoEdit;
                        col.Hidden = AppSettings.Database.DatabaseType != DatabaseType.Corporate;
                        col.Header.VisiblePosition = 6;
                        col.Header.Caption = AppResource.LBL_STORE_NAME;
                        break;

                    case "Register":
                        col.CellActivation = Activation.NoEdit;
                        col.Header.Caption = AppResource.FRM_CONF_TXT_REG;
                        col.Layout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
                        col.Header.VisiblePosition = 7;
                        break;

                    default:
                        col.Hidden = true;
                        col.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }
        }

        /// <summary>
        /// The file box is read-only in the designer, so these two buttons are the only way to set
        /// or clear the path PostBatch reads.
        /// </summary>
        private void txtFile_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "lookup":
                    SaveFileDialog dlgFileSave = new SaveFileDialog();
                    dlgFileSave.Title = AppResource.LBL_SELECT_PATH;
                    // The extension of the chosen file later decides the output format: ".csv"
                    // gives CSV and anything else gives XML.
                    dlgFileSave.Filter = "XML(*.xml;)|*.xml|CSV(*.csv;)|*.csv;";
                    dlgFileSave.InitialDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory);
                    DialogResult returnValue = dlgFileSave.ShowDialog();
                    if (returnValue == DialogResult.OK)
                    {
                        txtFile.Text = dlgFileSave.FileName;
                    }

                    break;

                case "delete":
                    // An empty path makes PostBatch stop with a validation message before any
                    // batch is read.
                    txtFile.Text = "";
                    break;
            }
        }

        /// <summary>
        /// Selected batches are marked posted only after the loop, once the event is raised and the
        /// file written. An exception is only reported; no batch is marked posted before the file
        /// is written.
        /// </summary>
        private void PostCSV()
        {
            int cnt = 0;
            // Commits the edit in progress so a checkbox the user just ticked is already in the
            // cell value read below.
            ultraGrid1.PerformAction(UltraGridAction.CommitRow);
            DataSet ds = new DataSet();
            StringBuilder sb=new StringBuilder();
            // Sixteen header names, in the same order as the sixteen fields CreateTranRow writes
            // for each entry line.
            sb.Append(string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11},{12},{13},{14},{15}", "StoreID", "Register#", "VATDetailID", "VATEnabled",
          "CompanyName", "Batch#", "Date", "TransactionEntryID", "Memo",
          "DebitAccount#", "DebitAmount", "CreditAccount#", "CreditAmount", "CurrencyCode","IsSalesTotal","IsSalesTax"));
            sb.AppendLine();  
           List<IBatchModel> listOfBatches=new List<IBatchModel>();
           List<UltraGridRow> postedRows = new List<UltraGridRow>();
            using (SqlConnection conn = new SqlConnection(_connectionString))
            {
                conn.Open();
                try
                {
                    foreach (UltraGridRow row in this.ultraGrid1.Rows)
                    {
                        // The first cell is read as an int; only 1 counts as ticked, and every
                        // other row is skipped.
                        int select = Convert.ToInt32(row.Cells[0].Value);
                        int batchNum = Convert.ToInt32(row.Cells["BatchNumber"].Value);                       
                        int register = row.Cells["Register"].Value == DBNull.Value ? 0 : Convert.ToInt32(row.Cells["Register"].Value);
                        if (select != 1)
                            continue;

                        int storeId = Convert.ToInt32(row.Cells["StoreID"].Value);                                                
                        listOfBatches.Add(new BatchModel(){BatchNumber = batchNum});
                        cnt++;
                        // The CSV path passes 1 as the last Load argument and the XML path passes
                        // 2; the returned first table's first row supplies the batch number and
                        // closing time.
                        ds = Trans.Load(batchNum,storeId, conn, 1);
                        Trans.TransactionID = Convert.ToString(ds.Tables[0].Rows[0]["BatchNumber"]);

                        DateTime dtClosingTime = Convert.ToDateTime(ds.Tables[0].Rows[0]["ClosingTime"]);
                        // The date is written in the current culture's short date format, unlike
                        // the fixed MM/dd/yyyy used by the XML path.
                        Trans.Date = dtClosingTime.ToShortDateString();

                        if (Trans.TransactionEntries != null)
                        {
                            foreach (TransactionEntry tranEntry in Trans.TransactionEntries)
                            {
                                // True when the memo starts, ignoring case, with any of the five
                                // listed prefixes; only such entries, or "Account: Paid On"
                                // entries, get the sign swap below.
                                bool isValidEntry = (new[] { "Sales", "Tender Over/Short", "Tax Collected", "COGS", "Tender Received" })
                                    .Count(ac => tranEntry.Memo.StartsWith(ac, StringComparison.InvariantCultureIgnoreCase)) > 0;

                                bool isValidPaidOnEntry = tranEntry.Memo.IndexOf("Account: Paid On", StringComparison.InvariantCultureIgnoreCase) >= 0;
                                string rowString = "";
                                if (!string.IsNullOrWhiteSpace(tranEntry.CreditAccNumber))
                                {
                                    // A negative credit on a listed entry is written as a debit of
                                    // its absolute value on the same account: a credit of -25.00
                                    // on account 4000 becomes debit account 4000, debit amount
                                    // 25.00, with empty credit fields.
                                    if (tranEntry.CreditAmount < 0 && (isValidEntry || isValidPaidOnEntry))
                                        rowString=CreateTranRow(Trans, tranEntry, register, tranEntry.CreditAccNumber, Math.Abs(tranEntry.CreditAmount).ToString(FormHelper.GetDoubleFormat(2)), "");
                                    else
                                        rowString = CreateTranRow(Trans, tranEntry, register, false);
                                    sb.AppendLine(rowString);
                                }

                                if (!string.IsNullOrWhiteSpace(tranEntry.DebitAccNumber))
                                {
                                    // The mirror case: a negative debit on a listed entry becomes
                                    // a credit of its absolute value on the debit account.
                                    if (tranEntry.DebitAmount < 0 && (isValidEntry || isValidPaidOnEntry))
                                        rowString = CreateTranRow(Trans, tranEntry, register, tranEntry.DebitAccNumber, "", Math.Abs(tranEntry.DebitAmount).ToString(FormHelper.GetDoubleFormat(2)));
                                    else
                                        rowString = CreateTranRow(Trans, tranEntry, register, true);
                                    sb.AppendLine(rowString);
                                }
                            }
                        }   
                        // Adds a blank line after each batch's rows, so batches appear as separate
                        // blocks in the file.
                        sb.AppendLine();                     
                        // Rows are only collected here; their status is updated after the file has
                        // been written.
                        postedRows.Add(row);
                    }

                    appSession.RaiseEvent_PostClosedBatches(listOfBatches.ToArray(), sb.ToString());
                    // The trimmed path from the file box is written whole, replacing any existing
                    // file.
                    File.WriteAllText(txtFile.Text.Trim(), sb.ToString());
                    foreach (UltraGridRow row in postedRows)
                    {
                        int batchNum = Convert.ToInt32(row.Cells["BatchNumber"].Value);
                        int storeId = Convert.ToInt32(row.Cells["StoreID"].Value);
                        // Status and checkbox are changed only for rows whose update call returns
                        // 1; other rows stay ticked with their old status.
                        if (_exportSource == "Central")
                        {
                            if (command.UpdateBatchStatusForCentral(conn, batchNum, storeId) == 1)
                            {
                                row.Cells["Status"].Value = "Posted";
                                row.Cells["Select"].Value = 0;
                            }
                        }
                        else
                        {
                            if (command.UpdateBatchStatus(conn, batchNum, storeId) == 1)
                            {
                                row.Cells["Status"].Value = "Posted";
                                row.Cells["Select"].Value = 0;
                            }
                        }
                    }
                    // Picks the plural message for two or more batches and the singular one for
                    // one or zero.
                    if (cnt > 1)
                        GlobalRMS.Response(cnt + " " + AppResource.MSG_BATCHES_POSTED + txtFile.Text.Trim());
                    else
                        GlobalRMS.Response(cnt + " " + AppResource.MSG_BATCH_POSTED + txtFile.Text.Trim());

                }
                catch (Exception ex)
                {
                    // Any exception in the loop, the event, the write or the updates is only
                    // reported; updates already made before it are kept.
                    GlobalRMS.HandleError(ex.Message);
                }
            }       

        }

        private void PostBatch()
        {

            // A blank or whitespace-only path stops here with a message and puts focus back on the
            // file box.
            if (string.IsNullOrEmpty(txtFile.Text.Trim()))
            {
                GlobalRMS.HandleValidation(AppResource.MSG_FILENAME_CANNOT_BLANK);
                txtFile.Focus();
            }
            else
            {
                //Csv or Xml export
                string fileExt = Path.GetExtension(txtFile.Text.Trim());
                // Lower-casing makes the extension test case-insensitive: "Batches.CSV" goes to
                // PostCSV, while "batches.txt" or a name with no extension takes the XML path.
                fileExt = fileExt.ToLower();

                if (fileExt == ".csv") //export to csv
                {
                    PostCSV();
                    return;
                }

                //Export to Xml
                int cnt = 0;
                ultraGrid1.PerformAction(UltraGridAction.CommitRow);
                DataSet ds = new DataSet();
                DataSet dsAccount = new DataSet();

                string regionName = System.Globalization.RegionInfo.CurrentRegion.Name;

                // Root element attributes record the user, the export source, a fixed version
                // "1.0", the UI culture name and the current local time as MM/dd/yyyy HH:mm:ss.
                XElement journallTransList = new XElement("JournalTransactions",
                    new XAttribute("UserID", _userId),
                    new XAttribute("ExportSource", _exportSource),
                    new XAttribute("Version", "1.0"),
                    new XAttribute("LanguageLocale", System.Globalization.CultureInfo.CurrentUICulture.Name),
                    new XAttribute("DateTimeStamp", string.Format("{0:MM/dd/yyyy HH:mm:ss}", DateTime.Now)));
                XElement _journallTrans = null;

                using (SqlConnection conn = new SqlConnection(_connectionString))
                {
                    conn.Open();

                    //Check account definition exists or not
                    bool IsRecordExits = command.AccountingRecordExits(conn);
                    // Only the XML path checks that accounting records exist; without them it
                    // shows a message and returns before reading any batch.
                    if (!IsRecordExits)
                    {
                        GlobalRMS.HandleValidation(AppResource.MSG_ASSIGN_GL_ACC);
                        return;
                    }

                    try
                    {
                        List<IBatchModel> listOfBatches = new List<IBatchModel>();
                        List<UltraGridRow> postedRows = new List<UltraGridRow>();
                        foreach (UltraGridRow row in this.ultraGrid1.Rows)
                        {
                            int select = Convert.ToInt32(row.Cells[0].Value);
                            int batchNum = Convert.ToInt32(row.Cells["BatchNumber"].Value);
                            int register = row.Cells["Register"].Value == DBNull.Value ? 0 : Convert.ToInt32(row.Cells["Register"].Value);
                            if (select != 1)
                                continue;

                            cnt += 1;
                            int storeId = Convert.ToInt32(row.Cells["StoreID"].Value);

                            listOfBatches.Add(new BatchModel() { BatchNumber = batchNum });
                            ds = Trans.Load(batchNum, storeId, conn, 2);
                            Trans.TransactionID = Convert.ToString(ds.Tables[0].Rows[0]["BatchNumber"]);

                            DateTime dtClosingTime = Convert.ToDateTime(ds.Tables[0].Rows[0]["ClosingTime"]);
                            // The XML date uses a fixed MM/dd/yyyy pattern, unlike the
                            // culture-dependent short date in the CSV path.
                            Trans.Date = string.Format("{0:MM/dd/yyyy}", dtClosingTime);

                            #region xml creation

                            // One JournalTransaction element per ticked batch, whose attributes
                            // come from Trans after Load and whose TransactionID is the grid's
                            // batch number.
                            _journallTrans = new XElement("JournalTransaction",
                                new XAttribute("StoreID", Trans.StoreID),
                                new XAttribute("TransactionID", batchNum),
                                new XAttribute("Register", register),
                                new XAttribute("CompanyName", Trans.CompanyName),
                                new XAttribute("VATEnabled", Trans.VATEnabled),
                                new XAttribute("VATDetailID", Trans.VATDetailID),
                                new XAttribute("Date", this.Trans.Date));

                            if (Trans.TransactionEntries != null)
                            {
                                foreach (TransactionEntry tranEntry in Trans.TransactionEntries)
                                {
                                    bool isValidEntry = (new[] { "Sales", "Tender Over/Short", "Tax Collected", "COGS", "Tender Received" })
                                        .Count(ac => tranEntry.Memo.StartsWith(ac, StringComparison.InvariantCultureIgnoreCase)) > 0;

                                    bool isValidPaidOnEntry = tranEntry.Memo.IndexOf("Account: Paid On", StringComparison.InvariantCultureIgnoreCase) >= 0;
                                    // Credit Card tender closing memos qualify only for the
                                    // credit-side swap; the debit-side test below does not read
                                    // this flag.
                                    bool isValidMemo = tranEntry.Memo.IndexOf("Tender Closing Amounts: Credit Card", StringComparison.InvariantCultureIgnoreCase) >=0;                                    
                                    XElement transactionEntry;
                                    if (!string.IsNullOrWhiteSpace(tranEntry.CreditAccNumber))
                                    {
                                        // A negative credit on a qualifying entry becomes a debit
                                        // of its absolute value with "0" as credit; other entries
                                        // keep their own side through CreateTranEntry.
                                        if (tranEntry.CreditAmount < 0 && (isValidEntry || isValidPaidOnEntry |isValidMemo))
                                            transactionEntry = CreateTranEntry(tranEntry, tranEntry.CreditAccNumber, Math.Abs(tranEntry.CreditAmount).ToString(FormHelper.GetDoubleFormat(2)), "0");
                                        else
                                            transactionEntry = CreateTranEntry(tranEntry, false);                                       
                                       _journallTrans.Add(transactionEntry);
                                    }

                                    if (!string.IsNullOrWhiteSpace(tranEntry.DebitAccNumber))
                                    {
                                        // A negative debit on a listed or Paid On entry becomes a
                                        // credit of its absolute value with "0" as debit.
                                        if (tranEntry.DebitAmount < 0 && (isValidEntry || isValidPaidOnEntry))
                                            transactionEntry = CreateTranEntry(tranEntry, tranEntry.DebitAccNumber, "0", (Math.Abs(tranEntry.DebitAmount)).ToString(FormHelper.GetDoubleFormat(2)));
                                        else
                                            transactionEntry = CreateTranEntry(tranEntry, true);                                       
                                        _journallTrans.Add(transactionEntry);
                                    }
                                }
                            }

                            // The batch element is added to the root only after all its entries,
                            // so every batch appears as one element holding its entry elements.
                            journallTransList.Add(_journallTrans);

                            #endregion
                            
                            postedRows.Add(row);
                        }

                        StringBuilder sb = new StringBuilder();
                        // GetFormattedXml writes only elements, so the XML declaration is added by
                        // hand; StreamWriter with only a path writes UTF-8, matching it.
                        sb.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
                        GetFormattedXml(sb, journallTransList, 0);
                        string xmlString = sb.ToString();

                        // Unlike the CSV path, the file is written before the posted-batches event
                        // is raised.
                        using (var streamWriter = new StreamWriter(txtFile.Text.Trim()))
                        {
                            streamWriter.Write(xmlString);
                            streamWriter.Flush();
                        }

                        // Same status rule as the CSV path: only rows whose update returns 1 are
                        // shown as Posted and unticked.
                        foreach (UltraGridRow row in postedRows)
                        {
                            int batchNum = Convert.ToInt32(row.Cells["BatchNumber"].Value);
                            int storeId = Convert.ToInt32(row.Cells["StoreID"].Value);
                            if (_exportSource == "Central")
                            {
                                if (command.UpdateBatchStatusForCentral(conn, batchNum, storeId) == 1)
                                {
                                    row.Cells["Status"].Value = "Posted";
                                    row.Cells["Select"].Value = 0;
                                }
                            }
                            else
                            {
                                if (command.UpdateBatchStatus(conn, batchNum, storeId) == 1)
                                {
                                    row.Cells["Status"].Value = "Posted";
                                    row.Cells["Select"].Value = 0;
                                }
                            }
                        }

                        // Looked up again into a local variable that hides the field of the same
                        // name.
                        ApplicationSession appSession = (ApplicationSession)ServiceProvider.Instance.GetObject(typeof(ApplicationSession));
                        appSession.RaiseEvent_PostClosedBatches(listOfBatches.ToArray(), xmlString);

                        if (cnt > 1)
                            GlobalRMS.Response(cnt + " " + AppResource.MSG_BATCHES_POSTED + txtFile.Text.Trim());
                        else
                            GlobalRMS.Response(cnt + " " + AppResource.MSG_BATCH_POSTED + txtFile.Text.Trim());
                    }
                    catch (Exception ex)
                    {
                        GlobalRMS.HandleError(ex.Message);
                        journallTransList = null;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the entry on one side only: the debit flag picks the account, and the other
        /// side's amount is "0". Both amounts are absolute values with two decimals.
        /// </summary>
        private static XElement CreateTranEntry(TransactionEntry tranEntry, bool debit)
        {
            return new XElement("TransactionEntry", new XAttribute("TransactionEntryID", tranEntry.TransactionEntryID),
                                            new XAttribute("AccountNumber", debit ? tranEntry.DebitAccNumber : tranEntry.CreditAccNumber),
                                            new XAttribute("Memo", tranEntry.Memo),
                                            new XAttribute("CreditAmount", debit ? "0" : Math.Abs(tranEntry.CreditAmount).ToString(FormHelper.GetDoubleFormat(2))),
                                            new XAttribute("DebitAmount", debit ? Math.Abs(tranEntry.DebitAmount).ToString(FormHelper.GetDoubleFormat(2)) : "0"),
                                            new XAttribute("CurrencyCode", tranEntry.CurrencyCode),
                                            new XAttribute("IsSalesTotal", tranEntry.IsSalesTotal),
                                            new XAttribute("IsSalesTax", tranEntry.IsSalesTax));
        }

        /// <summary>
        /// The caller picks the account and both amount strings, which lets a negative amount
        /// appear on the opposite side. The memo gets the one listed text replacement, which the
        /// debit-flag overload does not make.
        /// </summary>
        private static XElement CreateTranEntry(TransactionEntry tranEntry, string accountNumber, string debitAmount, string creditAmout)
        {
            return new XElement("TransactionEntry", new XAttribute("TransactionEntryID", tranEntry.TransactionEntryID),
                                            new XAttribute("AccountNumber", accountNumber),
                                            new XAttribute("Memo", tranEntry.Memo.Replace("&lt;none&lt;", "<none>")),
                                            new XAttribute("CreditAmount", creditAmout),
                                            new XAttribute("DebitAmount", debitAmount),
                                            new XAttribute("CurrencyCode", tranEntry.CurrencyCode),
                                            new XAttribute("IsSalesTotal", tranEntry.IsSalesTotal),
                                            new XAttribute("IsSalesTax", tranEntry.IsSalesTax));
        }
        /// <summary>
        /// Sixteen fields matching the CSV header. Only the side chosen by the debit flag gets an
        /// account and an absolute two-decimal amount; the other side's two fields stay empty.
        /// </summary>
        private static string CreateTranRow(JournalTransaction trans, TransactionEntry tranEntry, int registerNumber, bool debit)
        {
           string row= string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11},{12},{13},{14},{15}",
                                trans.StoreID, registerNumber, trans.VATDetailID, trans.VATEnabled,
                               CsvField(trans.CompanyName), trans.TransactionID, trans.Date, tranEntry.TransactionEntryID,CsvField(tranEntry.Memo),
                               debit ? tranEntry.DebitAccNumber : "", debit ? Math.Abs(tranEntry.DebitAmount).ToString(FormHelper.GetDoubleFormat(2)) : "",
                               debit ? "": tranEntry.CreditAccNumber, debit ? "": Math.Abs(tranEntry.CreditAmount).ToString(FormHelper.GetDoubleFormat(2)),
                               tranEntry.CurrencyCode, tranEntry.IsSalesTotal,tranEntry.IsSalesTax);
            return row;
        }

        /// <summary>
        /// Each account column is filled only when its amount string is non-empty. With debitAmount
        /// "25.00" and creditAmount "" the account goes to DebitAccount# and CreditAccount# stays
        /// empty.
        /// </summary>
        private static string CreateTranRow(JournalTransaction trans, TransactionEntry tranEntry, int registerNumber, string accountNumber, string debitAmount, string creditAmount)
        {
            string row = string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11},{12},{13},{14},{15}",
                                 trans.StoreID, registerNumber, trans.VATDetailID, trans.VATEnabled,
                                CsvField(trans.CompanyName), trans.TransactionID, trans.Date, tranEntry.TransactionEntryID, CsvField(tranEntry.Memo),
                                !string.IsNullOrEmpty(debitAmount) ? accountNumber : "", debitAmount, !string.IsNullOrEmpty(creditAmount)? accountNumber : "", creditAmount,
                                tranEntry.CurrencyCode, tranEntry.IsSalesTotal, tranEntry.IsSalesTax);
            return row;
        }

        /// <summary>
        /// A text value as one CSV field: quoted, with its quotes doubled, when it holds a comma,
        /// a quote or a line break, and as it is otherwise.
        /// </summary>
        private static string CsvField(string value)
        {
            // Example: Smith, Inc becomes "Smith, Inc" and a value holding a quoted word has each
            // quote doubled inside outer quotes. Null is returned as null, which string.Format
            // writes as an empty field.
            return value == null || value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? value : "\"" + value.Replace("\"", "\"\"") + "\"";
        }
        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            string toolKey = e.Tool.Key;
            switch (toolKey)
            {
                case "DATES":
                    // A confirmed range replaces the grid's data source with the dialog's batches;
                    // a cancelled dialog leaves the grid as it was.
                    frmBatchRange dlg = new frmBatchRange(_connectionString);
                    if (dlg.ShowDialog() == DialogResult.OK)
                        ultraGrid1.DataSource = dlg.getRangeBatches();
                    break;
                case "POST":
                    PostBatch();
                    break;
                default:
                    // Every other key, such as Close, goes to the base card's handler.
                    base.ToolbarClicked(e);
                    break;
            }

        }

        private void ultraGrid1_CellChange(object sender, CellEventArgs e)
        {
            // Commits first so the checkbox just clicked counts; without it the count would use
            // the value from before the click.
            ultraGrid1.PerformAction(UltraGridAction.CommitRow);
            int cnt = 0;
            foreach (UltraGridRow row in this.ultraGrid1.Rows)
            {
                int select = Convert.ToInt32(row.Cells[0].Value);
                if (select == 1)
                    cnt++;
            }
            // POST stays enabled while at least one row holds 1 in its first cell: ticking two
            // rows gives cnt 2 and enables it, unticking both gives 0 and disables it.
            _toolBar.Tools["POST"].SharedProps.Enabled = cnt > 0 ? true : false;
        }

        private static void GetFormattedXml(StringBuilder writer, XElement element, int indentPos)
        {
            IEnumerable<string> tabs = Enumerable.Repeat("\t", indentPos);
            // Aggregate throws on an empty sequence, so depth 0 takes the empty string; depth 2
            // joins two tabs.
            string indentattribute = tabs.Count() > 0 ? tabs.Aggregate((sum, next) => sum + next) : "";

            //Open element
            writer.AppendLine(string.Format("{0}<{1} ", indentattribute, element.Name));

            //Attributes
            foreach (XAttribute attribute in element.Attributes())
            {
                tabs = Enumerable.Repeat("\t", indentPos + 1); // indent atrribute
                indentattribute = tabs.Count() > 0 ? tabs.Aggregate((sum, next) => sum + next) : "";
                // Each attribute goes on its own line, one tab deeper than its element, with the
                // value written between double quotes as it stands.
                writer.AppendLine(string.Format("{0}{1}=\"{2}\"", indentattribute, attribute.Name.ToString(), attribute.Value));
            }

            //Close Element
            if (!element.HasElements)
                writer.Insert(writer.Length - Environment.NewLine.Length, " />");
            else
                writer.Insert(writer.Length - Environment.NewLine.Length, ">");

            //Add inner elements recursively
            foreach (XElement inner in element.Elements())
                GetFormattedXml(writer, inner, indentPos + 1);

            //finally close root element
            if (element.HasElements)
            {
                // Only elements with children get a separate closing tag, at the same indent as
                // their opening tag; childless ones were already closed with " />".
                tabs = Enumerable.Repeat("\t", indentPos);
                indentattribute = tabs.Count() > 0 ? tabs.Aggregate((sum, next) => sum + next) : "";
                writer.AppendFormat("{0}</{1}>", indentattribute, element.Name);
                writer.AppendLine();
            }
        }

    }
}

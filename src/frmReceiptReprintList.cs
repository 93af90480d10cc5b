/*
 * Lists payment authorization records for one EFT profile in a grid and lets the user view a
 * stored signature or reprint the receipt for the selected row. InitForm builds the query that the
 * inherited list view runs: the select text, the joins, the related aliases and a filter bound to
 * the profile id. LayoutForm adds a ribbon group with signature and print buttons. LayOutGrid
 * captions the known columns and hides the rest. ToolbarClicked routes the two new tool keys to
 * their handlers and passes every other key to the base class. The DATAOPT ribbon group is hidden
 * again after form layout, grid layout, dataset changes and base tool handling.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using MELDADEX.POP.Common;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.DB;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace MELDADEX.RMSPOP.Forms
{
    using System.Data.SqlClient;
    using SelneRia.POS.Receipt;
    using MELDADEX.RMS.BO;
    using MELDADEX.RMSPOP.Forms.Properties;

    public partial class frmReceiptReprintList : frmBaseList
    {
        /// <summary>
        /// Leaves _profileId at 0, so the filter built in InitForm matches profile id 0.
        /// </summary>
        public frmReceiptReprintList()
        {
            InitializeComponent();
            this.Text = "Receipts";
        }

        /// <summary>
        /// Formatted into the query filter in InitForm, so it must be set before InitForm builds
        /// that filter.
        /// </summary>
        private int _profileId;

        /// <summary>
        /// Chains to the parameterless constructor, so InitializeComponent runs and the title is
        /// set before the id is stored.
        /// </summary>
        public frmReceiptReprintList(int profileId)
            : this()
        {
            _profileId = profileId;
        }

        private void frmReceiptReprintList_Shown(object sender, EventArgs e)
        {
        }
        protected override void InitForm()
        {
            // The column list turns raw codes into display text. An empty Approvalcode shows
            // 'None', and an empty CARDTYPE falls back to a name picked by CARDTYPEID. A
            // four-character CARDREFERENCE is padded on the left to 16 characters, so '1234'
            // becomes '************1234', and an empty one shows 'NA'. For the operation types in
            // the first Amount branch, a positive Amount adds SecondaryAmount: a Sale (2) with 10
            // and 2 shows 12. Every other type shows a positive Amount negated, so a Refund (4) of
            // 10 shows -10.
            const string SQL_QUERY =
                "A.RECID as ID, A.TransactionID , A.OperationType As TranCode , A.SignatureData,A.Terminal, A.Authtransdate, \r\n" +
                "            CASE A.Approvalcode WHEN '' THEN 'None' ELSE A.Approvalcode END AS Approvalcode,\r\n" +
                "\t\t\tA.PROCESSORTYPE as ProcesserType, \r\n" +
                "\t\t\tCase A.CARDTYPE when '' then\r\n" +
                "\t\t\t\t(Case A.CARDTYPEID  When 0 Then 'CreditCard'  When 1 Then 'DebitCard' When 2 Then 'Interac'  When 3 Then 'Unknown'  When 4 Then 'GiftCard' Else ''End) \r\n" +
                "\t\t\telse\r\n" +
                "\t\t\t\tA.CARDTYPE\r\n" +
                "\t\t\tEnd As CardType,\r\n" +
                "            Case A.OPERATIONTYPE When 0 Then 'None'  When 1 Then 'Authorize'  When 2 Then 'Sale'  When 3 Then 'VoidSaleByRecordNo' When 4 Then 'Refund'\r\n" +
                "            When 5 Then 'Void'  When 6 Then 'GetToken'  WHen 7    Then 'OfflineAuth'  When 8 Then 'OfflineSale'  When 9 Then 'PreAuthCapture'  When 10 Then 'Activate' \r\n" +
                "            When 11 Then 'DeActivate'  When 12 Then 'BalanceEnquiry'  When 13 Then 'MailOrder'  When 14 Then 'TelePhoneOrder'\r\n" +
                "            When 15 Then 'AccOnFile'  When 16 Then 'ReverseFSASale'  When 17 Then 'ReActivate'  When 18 Then 'Recharge'  When 19 Then 'BatchClear'\r\n" +
                "            When 20 Then 'BatchClose'  When 21 Then 'BatchSummary'  When 22 Then 'CashOut'  When 23 Then 'GetSignature' End As TransactionType,\r\n" +
                "            Case When A.OperationType = 1 Or A.OperationType = 2 Or\r\n" +
                "            A.OperationType = 3  Or A.OperationType = 18 Or A.OperationType = 10 or\r\n" +
                "            A.OperationType = 20\r\n" +
                "            Or A.OperationType = 33 Or A.OperationType = 13 Or A.OperationType = 14 Or A.OperationType = 15\r\n" +
                "            Then (case when A.Amount > 0 Then A.Amount + A.SecondaryAmount else -1 *A.Amount End)\r\n" +
                "            Else(case when A.Amount > 0 Then  -1 *A.Amount else A.Amount End)\r\n" +
                "            End As Amount,\r\n" +
                "            Case When Len(A.SignatureData) = 0 Then 'No' Else 'Yes' End As SignExist,\r\n" +
                "            Cust.FirstName As FirstName, Cust.LastName As LastName,\r\n" +
                "            T.BatchNumber,\r\n" +
                "\t\t\tCARDREFERENCE = \r\n" +
                "\t\t      case When LEN(CARDREFERENCE) = 4  then  RIGHT('************'+ CAST(CARDREFERENCE AS VARCHAR(16)),16) \r\n" +
                "\t\t\t    When LEN(CARDREFERENCE) = 0  then  'NA' \r\n" +
                "\t\t      else\r\n" +
                "\t\t\t    CARDREFERENCE\r\n" +
                "\t\t      end,\r\n" +
                "            A.AuthTransID,\r\n" +
                "            A.ProcessorTransId,\r\n" +
                "            T.[Time]\r\n" +
                "            FROM PSAUTHTRANSACTION AS A ";
            // These are left joins, but the filter's T.BatchNumber Is Not Null drops every record
            // that has no matching Transaction row.
            const string SQL_JOIN =
                "Left Join [Transaction] T On A.TransactionID = T.TransactionNumber\r\n" +
                "            Left Join [Order] O On A.TransactionID = O.ID\r\n" +
                "            Left Join Customer Cust On Cust.ID = T.CustomerID\r\n" +
                "            Left Join PSEFTPROFILE E On A.profileid= E.ID ";

            rrQuery query = new rrQuery(SQL_QUERY);
            _listView.Query = query;
            query.Join = SQL_JOIN;
            // Names each table alias used in the select text and the joins.
            query.Related = "A;T;O;Cust;E";
            // Restricts the list to this profile, to records with a batch number and a positive
            // transaction id, and excludes operation type 12, which the query names
            // BalanceEnquiry.
            query.Filters = String.Format("A.profileID={0} AND T.BatchNumber Is Not Null  And\r\n                    A.TransactionID > 0 And A.OperationType <> 12",_profileId);
            _listView.WithLimit = true;
            _keepFilter = true;
            _listView.ShowFilterFirst = true;
        }

        protected override void LayoutForm(bool lookup)
        {
            // The base layout runs first, so the toolbar and its HOME tab exist before the new
            // tools and the new group are added.
            base.LayoutForm(lookup);

            this._toolBar.Tools["FltAdd"].SharedProps.Visible = true;
            this._toolBar.Tools["FltDel"].SharedProps.Visible = true;

            RibbonGroup emvGroup = new RibbonGroup("FUNC");
            // Inserted at index 1 of the HOME tab, so it appears after the first existing group.
            this._toolBar.Ribbon.Tabs["HOME"].Groups.Insert(1, emvGroup);

            ButtonTool buttonSignature = new ButtonTool("SIGNATURE");
            buttonSignature.SharedProps.Caption = AppResource.LBL_SIGNATURE;
            buttonSignature.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.cheque_3_48a;
            buttonSignature.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.cheque_3_24a;

            ButtonTool buttonReceipt = new ButtonTool("PRINTRECEIPT");
            buttonReceipt.SharedProps.Caption = AppResource.CMD_PRINT_RECEIPT;
            buttonReceipt.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.printer_2_48;
            buttonReceipt.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.printer_2_24;

            // The group below adds tools by key, so both keys must already be in the toolbar's
            // root Tools collection.
            this._toolBar.Tools.AddRange(new ToolBase[] { buttonSignature, buttonReceipt });

            emvGroup.Tools.AddToolRange(new string[] { "SIGNATURE", "PRINTRECEIPT" });
            emvGroup.PreferredToolSize = RibbonToolSize.Large;
            emvGroup.Caption = "";

            // Hides the DATAOPT group for this form. DatasetChanged, LayOutGrid and the default
            // branch of ToolbarClicked hide it again.
            this._toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = false;   
        }

        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
             // With ExternalSortMulti, a header click records the sort but the grid does not
             // reorder its rows itself.
             e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortMulti;
             e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

             _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = false;   

            // Keys match the query's column aliases exactly. Unlisted columns such as ID,
            // SignatureData, SignExist, BatchNumber and Time are hidden but stay in each row, so
            // ToolbarClicked and PrintReceipt can still read SignatureData, ProcesserType and
            // BatchNumber.
            foreach (var column in e.Layout.Bands[0].Columns)
            {
                switch (column.Key)
                {
                    case "TransactionID":
                        column.Header.Caption = AppResource.LBL_TRANSACTION_NO;
                        break;
                    case "Terminal":
                        column.Header.Caption = AppResource.BTN_REGISTER;
                        break;
                    case "Authtransdate":
                        column.Header.Caption = AppResource.MSG_TRANSACTIONDATE;
                        break;
                    case "AuthCode":
                        column.Header.Caption = AppResource.LBL_AUTH_CODE;
                        break;
                    case "ProcesserType":
                        column.Header.Caption = AppResource.LBL_PROCESSER_TYPE;
                        // The value list maps stored values to display text in the cell and in the
                        // filter row.
                        column.ValueList = EftProcessorCommon.GetProcessorTypeValueList();
                        break;
                    case "CardType":
                        column.Header.Caption = AppResource.LBL_CARD_TYPE;
                        column.ValueList = GetCardTypeValueList();
                        break;
                    case "TransactionType":
                        column.Header.Caption = AppResource.LBL_OPERATION_TYPE;
                        column.ValueList = GetOperationTypeValueList();
                        break;
                    case "Amount":
                        // The "C" format shows the signed amount from the query as currency in the
                        // current culture.
                        column.Format = "C";
                        column.Header.Caption = AppResource.COL_AMOUNT;
                        break;
                    case "FirstName":
                        column.Header.Caption = AppResource.COL_FIRST_NAME;
                        break;
                    case "LastName":
                        column.Header.Caption = AppResource.CUST_LBL_LNAME;
                        break;
                    case "CARDREFERENCE":
                        column.Header.Caption = "Card Number";
                        break;
                    case "Approvalcode":
                        column.Header.Caption = AppResource.LBL_AUTH_CODE;
                        break;
                    case "AuthTransID":
                        column.Header.Caption = "Invoice Number";
                        break;
                    case "ProcessorTransId":
                        column.Header.Caption = "Processor Transaction Id / Trace";
                        break;
                    default:
                        column.Hidden = true;
                        column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }

            // Runs after the loop, so column sizing takes account of the new captions and the
            // hidden columns.
            GridAutoResize(e.Layout);
        }

        private Infragistics.Win.ValueList GetProcessorTypeValueList()
        {
            Infragistics.Win.ValueList processorions = new Infragistics.Win.ValueList();
            foreach (object typeValue in Enum.GetValues(typeof(EftProcessorType)))
            {
                processorions.ValueListItems.Add(Convert.ToInt16(typeValue), Enum.GetName(typeof(EftProcessorType), typeValue));
            }
            return processorions;
        }

        /// <summary>
        /// Adds one item per EnumTenderType member. Each item's data value is the member's number
        /// as Int16 and its display text is the member name. A value outside the Int16 range makes
        /// Convert.ToInt16 throw.
        /// </summary>
        private Infragistics.Win.ValueList GetCardTypeValueList()
        {
            Infragistics.Win.ValueList cardTypeList = new Infragistics.Win.ValueList();
            foreach (object typeValue in Enum.GetValues(typeof(EnumTenderType)))
            {
                cardTypeList.ValueListItems.Add(Convert.ToInt16(typeValue), Enum.GetName(typeof(EnumTenderType), typeValue));
            }
            return cardTypeList;
        }

        /// <summary>
        /// Built from the nested OperationType enum in the same way, giving items with values 0 to
        /// 23.
        /// </summary>
        private Infragistics.Win.ValueList GetOperationTypeValueList()
        {
            Infragistics.Win.ValueList operationTypeList = new Infragistics.Win.ValueList();
            foreach (object typeValue in Enum.GetValues(typeof(OperationType)))
            {
                operationTypeList.ValueListItems.Add(Convert.ToInt16(typeValue), Enum.GetName(typeof(OperationType), typeValue));
            }
            return operationTypeList;
        }

        protected override void DatasetChanged()
        {
            // The base handling runs first and DATAOPT is hidden afterwards, so the group stays
            // hidden after each reload.
            base.DatasetChanged();

            _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = false;   
        }

        // Command button clicked
        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            // These keys are the ButtonTool keys created in LayoutForm.
            switch (e.Tool.Key)
            {
                case "SIGNATURE":
                    // With no active row the signature command does nothing.
                    if (ultraGrid.ActiveRow != null)
                    {
                        // The as-cast yields null when the cell holds DBNull, so a missing
                        // signature and an empty one both lead to the warning below.
                        string sign = ultraGrid.ActiveRow.Cells["SignatureData"].Value as string;
                        // The cast unboxes the cell value, so the value must be boxed as the enum
                        // or its underlying integer type. DBNull or another numeric type throws.
                        EftProcessorType processorType = (EftProcessorType)ultraGrid.ActiveRow.Cells["ProcesserType"].Value;

                        if (string.IsNullOrEmpty(sign))
                        {
                            MessageBox.Show(AppResource.VAL_SIGNATURE, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK,
                                            MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            ShowSign(sign, processorType);
                        }
                    }
                    break;
                case "PRINTRECEIPT":
                    PrintReceipt();
                    break;
                default:
                    // Any other tool goes to the base handler, and DATAOPT is hidden again after
                    // it returns.
                    base.ToolbarClicked(e);
                    _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = false;   
                    break;
            }
        }


        // frmShowSign holds WPF types: kept out of ToolbarClicked, so the other tools run where WPF can't load.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ShowSign(string sign, EftProcessorType processorType)
        {
            frmShowSign sign_form = new frmShowSign(sign, processorType);
            // The dialog is modal, so ToolbarClicked does not return until the signature window
            // closes.
            sign_form.ShowDialog();
        }

        /// <summary>
        /// Numbers and names match the OperationType CASE in the query. GetOperationTypeValueList
        /// turns them into display text for the TransactionType column.
        /// </summary>
        public enum OperationType
        {
            None = 0,
            Authorize = 1,
            Sale = 2,
            VoidSaleByRecordNo = 3,
            Refund = 4,
            Void = 5,
            GetToken = 6,
            OfflineAuth = 7,
            OfflineSale = 8,
            PreAuthCapture = 9,
            Activate = 10,
            DeActivate = 11,
            BalanceEnquiry = 12,
            MailOrder = 13,
            TelePhoneOrder = 14,
            AccOnFile = 15,
            ReverseFSASale = 16,
            ReActivate = 17,
            Recharge = 18,
            BatchClear = 19,
            BatchClose = 20,
            BatchSummary = 21,
            CashOut = 22,
            GetSignature = 23
        }

        private void PrintReceipt()
        {
            var connection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);

            // With no active row, no journal viewer opens.
            if (ultraGrid.ActiveRow != null)
            {
                // The query filter keeps only TransactionID values above 0.
                var transId = Convert.ToInt32(this.ultraGrid.ActiveRow.Cells["TransactionID"].Value);
                // An empty BatchNumber becomes 0. DBNull.ToString() returns an empty string, so a
                // null batch also becomes 0 instead of throwing.
                var batchNumber = Convert.ToInt32(string.IsNullOrEmpty(ultraGrid.ActiveRow.Cells["BatchNumber"].Value.ToString()) ? 0 : ultraGrid.ActiveRow.Cells["BatchNumber"].Value);

                var frmJournalView = new frmJournalViewer();
                
                // Both numbers are passed before ShowDialog, so the viewer opens on the selected
                // batch and transaction.
                frmJournalView.InitWithBatchAndTransactionNumber(batchNumber, transId);

                frmJournalView.ShowDialog();
            }
        }

        protected override void FormUnloaded()
        {
            base.FormUnloaded();
        }
        private void InitCardForm()
        {
        }

        private void ultraGrid_DoubleClick(object sender, EventArgs e)
        {
        }

    }
}

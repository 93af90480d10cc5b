/*
 * Shows point-of-sale device settings in a hierarchical grid. Init builds a DataSet with a parent
 * table of device types and child tables for printers, scanners and cash drawers, linked on
 * DeviceType. It fills those tables from hard-coded lists of the classes at the end of the file
 * and binds the parent table to the grid. The grid's InitializeLayout handler then styles each
 * band, picking the format from the band's key, and the BeforeEnterEditMode handler blocks editing
 * of the printer name. Devices, Device and its subclasses are plain property holders whose values
 * the form copies into rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win;
using SelneRia.POS.Core.Shared.Enumerations;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Common;
using MELDADEX.APP.Resources;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Card form holding a single grid; all of its data is built in memory by Init when the form
    /// loads.
    /// </summary>
    public class frmDevices : frmBaseCard
    {
        public frmDevices()
        {
            this.InitializeComponent();

            // Init runs on Load rather than in the constructor, so the grid created by
            // InitializeComponent exists before it is bound.
            this.Load += new EventHandler(this.Form1_Load);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            this.Init();
        }

        #region methods

        private void Init()
        {
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            // Only these two save tools are hidden; every other tool keeps its visibility.
            this._toolBar.Tools["SAVE2"].SharedProps.Visible = false;
            this._toolBar.Tools["SAVE3"].SharedProps.Visible = false;

            // All four tables must belong to this one DataSet before the relations below are
            // added, because a DataRelation needs its parent and child columns in the same
            // DataSet.
            DataSet ds = new DataSet("Devices");
            DataTable parentDt = new DataTable("DeviceList");
            // DeviceType is the key the child tables point to; Description is the only column
            // shown for a parent row.
            parentDt.Columns.AddRange(new DataColumn[] { new DataColumn("DeviceType", typeof(int)), new DataColumn("Description", typeof(string)) });

            DataTable printerDt = new DataTable("Printer");
            printerDt.Columns.AddRange(new DataColumn[]{
                                                        new DataColumn("Printer", typeof(string)),
                                                        new DataColumn("DeviceType",typeof(int)),
                                                        new DataColumn("SalesReceiptPrint",typeof(int)),
                                                        new DataColumn("GiftReceiptPrint",typeof(int)),
                                                        new DataColumn("PrinterType",typeof(int)),
                                                        new DataColumn("Name",typeof(string)),
                                                        new DataColumn("IsJournalPrinter", typeof(bool)),
                                                        new DataColumn("ReceiptFormat", typeof(string))
                                                    });

            DataTable scannerDt = new DataTable("Scanner");
            scannerDt.Columns.AddRange(new DataColumn[]{
                                                        new DataColumn("DeviceType",typeof(int)),
                                                        new DataColumn("Active", typeof(bool)),
                                                        new DataColumn("Name",typeof(string))});

            // The column is named "Wait Delay" with a space, but it holds the drawer's WaitTimeout
            // value, while AllowWaitDelay holds the WaitDelay flag.
            DataTable drawerDT = new DataTable("CashDrawer");
            drawerDT.Columns.AddRange(new DataColumn[]{
                                                        new DataColumn("CashDrawer", typeof(string)),
                                                        new DataColumn("DeviceType",typeof(int)),
                                                        new DataColumn("Active", typeof(bool)),
                                                        new DataColumn("Name",typeof(string)),
                                                        new DataColumn("AllowWaitDelay",typeof(bool)),
                                                        new DataColumn("Wait Delay",typeof(int))
                                        });

            ds.Tables.AddRange(new DataTable[] { parentDt, printerDt, scannerDt, drawerDT });

            DataColumn parentCol = parentDt.Columns["DeviceType"];
            DataColumn printerCol = printerDt.Columns["DeviceType"];
            DataColumn scannerCol = scannerDt.Columns["DeviceType"];
            DataColumn drawerCol = drawerDT.Columns["DeviceType"];
            // These relations also create constraints: DeviceType must be unique in the parent
            // table, and each child row's DeviceType must already exist there. The relation names
            // become the keys of the child bands, which the grid handlers test.
            ds.Relations.Add(new DataRelation("RelPrinter", parentCol, printerCol));
            ds.Relations.Add(new DataRelation("RelScanner", parentCol, scannerCol));
            ds.Relations.Add(new DataRelation("RelCashDrawer", parentCol, drawerCol));

            // drawer list data
            List<RegCashDrawer> drawers = new List<RegCashDrawer>()
                {
                    new RegCashDrawer(){CashDrawer = "Cash Drawer1", DeviceType = 2, Active = true, WaitDelay =false},
                    new RegCashDrawer(){CashDrawer = "Cash Drawer 2", DeviceType = 2, Active = true, WaitDelay =true, WaitTimeout=5}
                };

            // printer list data
            List<RegPrinter> printers = new List<RegPrinter>() {
                new RegPrinter(){Printer="Receipt Printer1", DeviceType = 1, PrinterType = PrinterType.Thermal, GiftReceiptPrintOption = PrintOption.DoNotPrint, SalesReceiptPrintOption = PrintOption.PrintAutoAfterEachTran, IsJournalPrinter = true, ReceiptFormat ="40 cols"},
                new RegPrinter(){Printer="Receipt Printer2", DeviceType = 1, PrinterType = PrinterType.AccoBu, GiftReceiptPrintOption = PrintOption.PrintOnlyAfterAskingTheCashier, SalesReceiptPrintOption = PrintOption.PrintAutoAfterEachTran, IsJournalPrinter = false, ReceiptFormat="40 cols"}
            };
            List<Scanner> scanners = new List<Scanner>() { new Scanner() { DeviceType = 3, Active = true, Name = "Scanner1" } };

            #region data table data
            // Parent rows are added before any child row so the foreign key constraints from the
            // relations accept the children. The order here sets the display order: Printers (1),
            // Scanners (3), Cash Drawers (2), then types 4 to 11.
            DataRow dr;
            dr = parentDt.NewRow();
            dr["DeviceType"] = 1;
            dr["Description"] = "Printers";
            parentDt.Rows.Add(dr);
            dr = parentDt.NewRow();
            dr["DeviceType"] = 3;
            dr["Description"] = "Scanners";
            parentDt.Rows.Add(dr);
            dr = parentDt.NewRow();
            dr["DeviceType"] = 2;
            dr["Description"] = "Cash Drawers";
            parentDt.Rows.Add(dr);

            // Types 4 to 11 have no child table, so these rows show in the grid with no child band
            // beneath them.
            dr = parentDt.NewRow();
            dr["DeviceType"] = 4;
            dr["Description"] = "Signature Capture";
            parentDt.Rows.Add(dr);

            dr = parentDt.NewRow();
            dr["DeviceType"] = 5;
            dr["Description"] = "Net Display";
            parentDt.Rows.Add(dr);

            dr = parentDt.NewRow();
            dr["DeviceType"] = 6;
            dr["Description"] = "Touch Screen";
            parentDt.Rows.Add(dr);

            dr = parentDt.NewRow();
            dr["DeviceType"] = 7;
            dr["Description"] = "Pole Display";
            parentDt.Rows.Add(dr);

            dr = parentDt.NewRow();
            dr["DeviceType"] = 8;
            dr["Description"] = "Pin Pad";
            parentDt.Rows.Add(dr);

            dr = parentDt.NewRow();
            dr["DeviceType"] = 9;
            dr["Description"] = "Scale";
            parentDt.Rows.Add(dr);

            dr = parentDt.NewRow();
            dr["DeviceType"] = 10;
            dr["Description"] = "MICR";
            parentDt.Rows.Add(dr);

            dr = parentDt.NewRow();
            dr["DeviceType"] = 11;
            dr["Description"] = "MSR";
            parentDt.Rows.Add(dr);
            #endregion

            #region fill drawer data
            // Each drawer's DeviceType is 2, which links it under the "Cash Drawers" parent row.
            foreach (RegCashDrawer drawerData in drawers)
            {
                dr = drawerDT.NewRow();
                dr["CashDrawer"] = drawerData.CashDrawer;
                dr["DeviceType"] = drawerData.DeviceType;
                dr["Active"] = drawerData.Active;
                dr["Name"] = drawerData.Name;
                dr["AllowWaitDelay"] = drawerData.WaitDelay;
                // The first drawer never sets WaitTimeout, so its row gets the int default of 0.
                dr["Wait Delay"] = drawerData.WaitTimeout;
                drawerDT.Rows.Add(dr);
            }
            #endregion

            #region fill printer data
            // Each printer's DeviceType is 1, which places it under "Printers". Enum values are
            // stored in int columns and shown as text by the value lists built in
            // FormatPrinterBand.
            foreach (RegPrinter pd in printers)
            {
                dr = printerDt.NewRow();
                dr["Printer"] = pd.Printer;
                dr["DeviceType"] = pd.DeviceType;
                dr["SalesReceiptPrint"] = pd.SalesReceiptPrintOption;
                dr["GiftReceiptPrint"] = (int)pd.GiftReceiptPrintOption;
                dr["PrinterType"] = (int)pd.PrinterType;
                dr["Name"] = pd.Name;
                dr["IsJournalPrinter"] = pd.IsJournalPrinter;
                dr["ReceiptFormat"] = pd.ReceiptFormat;
                printerDt.Rows.Add(dr);
            }
            #endregion

            #region fill scanner data
            // Scanner rows use DeviceType 3 and fill only three columns.
            foreach (Scanner s in scanners)
            {
                dr = scannerDt.NewRow();
                dr["DeviceType"] = s.DeviceType;
                dr["Name"] = s.Name;
                dr["Active"] = s.Active;
                scannerDt.Rows.Add(dr);
            }
            #endregion

            // Only the parent table is bound; the grid reaches the child tables through its
            // DataSet relations.
            this.ultraGrid1.DataSource = parentDt;
            // MultiBand shows each parent row's related child rows nested beneath it.
            this.ultraGrid1.DisplayLayout.ViewStyle = ViewStyle.MultiBand;
            this.ultraGrid1.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.ultraGrid1.BeforeEnterEditMode += new CancelEventHandler(this.ultraGrid1_BeforeEnterEditMode);
        }

        /// <summary>
        /// Edits are blocked only in the printer band, and only for the Printer column. Cells in
        /// every other band and column may enter edit mode as the band settings allow.
        /// </summary>
        private void ultraGrid1_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            string bandKey = ultraGrid1.ActiveRow.Band.Key;
            switch (bandKey)
            {
                case "RelPrinter":
                    e.Cancel = ultraGrid1.ActiveCell.Column.Key == "Printer";
                    break;
            }
        }

        /// <summary>
        /// Runs when the grid builds its layout for the bound data. It applies shared settings to
        /// every band, then chooses a band formatter by testing the lowercased band key for a
        /// substring.
        /// </summary>
        private void ultraGrid1_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            e.Layout.GroupByBox.Hidden = true;
            e.Layout.Override.MinRowHeight = 25;

            UltraGridBand band;
            string bandKey;
            foreach (UltraGridBand ugb in e.Layout.Bands)
            {
                band = ugb;
                foreach (UltraGridColumn col in band.Columns)
                {
                    col.Header.Appearance.TextHAlign = HAlign.Center;
                }
                band.HeaderVisible = false;
                // Every band's table has a DeviceType column, so this lookup finds it in each
                // band. It stays hidden because it only serves to link child rows to parent rows.
                band.Columns["DeviceType"].Hidden = true;
                bandKey = band.Key.ToLower();
                // The parent band's key is its table name, "DeviceList", which matches "device".
                // Child band keys are the relation names: "relprinter", "relscanner" and
                // "relcashdrawer". None of these contain "device", so each falls through to its
                // own branch.
                if (bandKey.Contains("device"))
                {
                    band.Columns["Description"].Header.Caption = "Device Type";
                    // Device type rows are read-only; only the child device rows can be changed.
                    band.Override.AllowUpdate = DefaultableBoolean.False;
                    band.Columns["Description"].CellAppearance.BackColor = Color.LightGray;
                    continue;
                }
                else if (bandKey.Contains("printer"))
                    this.FormatPrinterBand(band);
                else if (bandKey.Contains("scanner"))
                    this.formatScannerBand(band);
                else if (bandKey.Contains("cashdr"))
                {
                    this.FormatCashDrawerBand(band);
                }

            }
        }

        /// <summary>
        /// The scanner band only renames its Name column header.
        /// </summary>
        private void formatScannerBand(UltraGridBand band)
        {
            band.Columns["Name"].Header.Caption = "Device Name";
        }

        /// <summary>
        /// Sets up the printer band: a read-only name column, a dropdown for printer type, and one
        /// shared list of print options for both receipt columns.
        /// </summary>
        private void FormatPrinterBand(UltraGridBand band)
        {
            // Three header lines leave room for the long resource captions on the print option
            // columns.
            band.ColHeaderLines = 3;
            band.Override.CellClickAction = CellClickAction.CellSelect;
            // ActivateOnly lets the printer name cell be selected but not edited.
            // BeforeEnterEditMode also cancels editing on this column.
            band.Columns["Printer"].CellActivation = Activation.ActivateOnly;
            band.Columns["Printer"].CellAppearance.BackColor = Color.LightGray;
            // Each item pairs a PrinterType value with its enum name as the display text;
            // DropDownList limits the cell to these two choices.
            ValueList printerType = new ValueList();
            printerType.ValueListItems.Add(new ValueListItem(PrinterType.AccoBu, PrinterType.AccoBu.ToString()));
            printerType.ValueListItems.Add(new ValueListItem(PrinterType.Thermal, PrinterType.Thermal.ToString()));
            band.Columns["PrinterType"].ValueList = printerType;
            band.Columns["PrinterType"].Style = ColumnStyle.DropDownList;
            // One list of print option items with localized labels, assigned to both the sales and
            // gift receipt columns below.
            ValueList printOption = new ValueList();
            printOption.ValueListItems.Add(new ValueListItem(PrintOption.DoNotPrint, AppResource.LBL_DONT_PRINT_RECEIPT));
            printOption.ValueListItems.Add(new ValueListItem(PrintOption.PrintAutoAfterEachTran, AppResource.LBL_PRINT_AUTO_AFTER_EACH_TRANS));
            printOption.ValueListItems.Add(new ValueListItem(PrintOption.PrintOnlyAfterAskingTheCashier, AppResource.LBL_PRINT_AFTER_ASKING_CASHIER));
            band.Columns["SalesReceiptPrint"].Style = ColumnStyle.DropDownList;
            band.Columns["SalesReceiptPrint"].Style = ColumnStyle.DropDownList;

            band.Columns["SalesReceiptPrint"].Header.Caption = AppResource.LBL_PRINT_OPTIONS_SALES_RECEIPT;
            band.Columns["GiftReceiptPrint"].Header.Caption = AppResource.LBL_PRINT_OPTIONS_GIFT_RECEIPT;
            band.Columns["GiftReceiptPrint"].Header.Appearance.TextHAlign = HAlign.Center;
            band.Columns["SalesReceiptPrint"].Header.Appearance.TextHAlign = HAlign.Center;
            band.Columns["SalesReceiptPrint"].ValueList = printOption;
            band.Columns["GiftReceiptPrint"].ValueList = printOption;
            band.Columns["PrinterType"].Header.Caption = AppResource.GRPBOX_PRINTER_TYPE;
            band.Columns["IsJournalPrinter"].Header.Caption = AppResource.LBL_JOURNAL_PRINTER;
            band.Columns["receiptformat"].Header.Caption = AppResource.RECEIPTFORMAT_FORM_CAPTION;
            band.Columns["Name"].Header.Caption = AppResource.LBL_DEVICE;
        }

        /// <summary>
        /// Makes the drawer name column read-only and gray, and gives the Name column the same
        /// localized caption used in the printer band.
        /// </summary>
        private void FormatCashDrawerBand(UltraGridBand band)
        {
            band.Columns["CashDrawer"].CellActivation = Activation.ActivateOnly;
            band.Columns["CashDrawer"].CellAppearance.BackColor = Color.LightGray;
            band.Columns["Name"].Header.Caption = AppResource.LBL_DEVICE;
        }
        #endregion


        /// <summary>
        /// Sets up the ribbon toolbar, the grid's look, anchoring and size, and wires
        /// InitializeLayout. BeginInit and EndInit wrap the setup so the controls apply the batched
        /// property changes together.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance13.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance13;
            appearance14.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance14;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.WhiteSmoke;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGrid1.DisplayLayout.Appearance = appearance1;
            this.ultraGrid1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ultraGrid1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid1.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid1.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGrid1.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid1.DisplayLayout.Override.CellAppearance = appearance8;
            this.ultraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGrid1.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ultraGrid1.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGrid1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ultraGrid1.DisplayLayout.Override.RowAppearance = appearance11;
            this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid1.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid1.Location = new System.Drawing.Point(7, 33);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(633, 564);
            this.ultraGrid1.TabIndex = 0;
            this.ultraGrid1.Text = "ultraGrid1";
            this.ultraGrid1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid1_InitializeLayout);
            // 
            // frmDevices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 524);
            this.Controls.Add(this.ultraGrid1);
            this.Name = "frmDevices";
            this.Text = "Devices";
            this.Controls.SetChildIndex(this.ultraGrid1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            this.ResumeLayout(false);

        }



        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the components container when disposing, then lets the base form release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Groups the three device lists. The constructor gives each list an empty instance, so none of
    /// them starts as null.
    /// </summary>
    public class Devices
    {
        public Devices()
        {
            Printers = new List<RegPrinter>();
            Scanners = new List<Scanner>();
            Drawers = new List<RegCashDrawer>();
        }

        public List<RegPrinter> Printers { get; set; }
        public List<Scanner> Scanners { get; set; }

        public List<RegCashDrawer> Drawers { get; set; }
    }

    /// <summary>
    /// Shared base for the device classes. DeviceType uses the same codes as the parent rows in
    /// Init: 1 printer, 2 cash drawer, 3 scanner.
    /// </summary>
    public class Device
    {
        public int DeviceType { get; set; }

        public string Name { get; set; }

        public Object List { get; set; }
    }

    /// <summary>
    /// Printer settings. Init copies each property into the matching column of the Printer table,
    /// storing the enums as ints.
    /// </summary>
    public class RegPrinter : Device
    {
        public string Printer { get; set; }

        public PrintOption SalesReceiptPrintOption { get; set; }

        public PrintOption GiftReceiptPrintOption { get; set; }

        public PrinterType PrinterType { get; set; }

        public bool IsJournalPrinter { get; set; }

        public string ReceiptFormat { get; set; }
    }

    /// <summary>
    /// Scanner settings; only Active is added to the base fields.
    /// </summary>
    public class Scanner : Device
    {
        public bool Active { get; set; }
    }

    /// <summary>
    /// Cash drawer settings. WaitDelay fills the AllowWaitDelay column and WaitTimeout fills the
    /// "Wait Delay" column in Init.
    /// </summary>
    public class RegCashDrawer : Device
    {
        public string CashDrawer { get; set; }

        public bool Active { get; set; }

        public Boolean WaitDelay { get; set; }

        public int WaitTimeout { get; set; }
    }
}

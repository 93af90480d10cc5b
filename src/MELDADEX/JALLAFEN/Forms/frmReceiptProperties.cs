/*
 * Edits a receipt template held as XML in _doc and shows a rendered preview beside it. DisplayFile
 * parses the template and turns three kinds of node into grid rows of label, value and
 * parent-element XML: each PROPERTIES child, each SET element with a description, and each FONT
 * child. It then calls PreviewReceipt. When the grid lays out, ChangeFieldType picks an editor for
 * each row, and grdProperties_AfterCellUpdate finds the matching node from the row's label and
 * writes the edited value back into _doc. PreviewReceipt fills a print session with sample data
 * and the current template, renders it to HTML pages and shows one page at a time through
 * RefreshPreview; the ribbon built in InitForm adds open, save-as, printer choice, printing and
 * page navigation.
 */
using System;
using System.Linq;
using MELDADEX.APP.BO;
using MELDADEX.APP.BO.Common;
using MELDADEX.APP.Common;
using MELDADEX.APP.Resources;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Text;
using MELDADEX.SR.Rules;
using SelneRia.POS.Receipt.Framework.Models.ReceiptNode;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using System.Reflection;
using Infragistics.Win.Misc;
using MELDADEX.APP.Forms;
using System.Data;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace MELDADEX.JALLAFEN.Forms
{
    public class frmReceiptProperties : MELDADEX.JALLAFEN.Forms.Base.frmBaseCard
    {
        #region Variables
        /// <summary>
        /// Holds the file name, without its folder, of the last template chosen in GetxmlPath.
        /// </summary>
        string xmlFileName;
        /// <summary>
        /// The template being edited. DisplayFile replaces it, grdProperties_AfterCellUpdate writes
        /// cell edits into it, and PreviewReceipt, SaveAsXML and ReadReceiptProperties read it, so
        /// the grid's values only matter once they reach this document.
        /// </summary>
        XDocument _doc = new XDocument();

        /// <summary>
        /// _tranType
        /// </summary>
        private Core.Shared.Enumerations.TransactionType _tranType;

        /// <summary>
        /// _currentPage
        /// </summary>
        private int _currentPage;

        /// <summary>
        /// _printSession
        /// </summary>
        private SelneRia.POS.Device.NewReceiptPrinter.Models.PrintSession _printSession;

        /// <summary>
        /// printReceipt
        /// </summary>
        private SelneRia.POS.Receipt.PrintReceipt printReceipt = new SelneRia.POS.Receipt.PrintReceipt();

        /// <summary>
        /// _receiptPrinter
        /// </summary>
        private SelneRia.POS.Receipt.Printers.HtmlReceiptPrinter _receiptPrinter;

        /// <summary>
        /// Caches of printer names, filled on first use by posPrinters and WindowsPrinterList and
        /// returned unchanged after that.
        /// </summary>
        private ValueList oposPrinters = null;
        private ValueList windowsPrinters = null;
        #endregion Variables

        #region Constructor and Initialize

        /// <summary>
        /// InitializeComponent has to run first because grdProperties and the labels set by
        /// DisplayLabel are created there, before the handlers below attach to the grid.
        /// </summary>
        public frmReceiptProperties()
        {
            InitializeComponent();

            this.DisplayLabel();

            grdProperties.InitializeLayout += new InitializeLayoutEventHandler(grdProperties_InitializeLayout);
            grdProperties.AfterRowActivate += new EventHandler(GrdProperties_AfterRowActivate);
            grdProperties.KeyDown += new KeyEventHandler(GrdProperties_KeyDown);
            grdProperties.AfterCellListCloseUp += new CellEventHandler(GrdProperties_AfterCellListCloseUp);
            this.Text =AppResource.LBL_RECEIPT+ " "+AppResource.LBL_PROP;
            InitForm();
        }
        private void GrdProperties_AfterCellListCloseUp(object sender, CellEventArgs e)
        {
            // Only COLOR and NAME cells get value lists, so this wraps a chosen color or font name
            // in double quotes, e.g. Arial is stored as "Arial" with the quotes in the value.
            // A listed color is stored by its data value, and a value already quoted is kept.
            string text = e.Cell.Text;
            // With FillColor's items, a pick shown as Red has data value vbRed, so the cell ends
            // up holding vbRed in quotes; font names have the same display and data text, so only
            // the quotes are added.
            ValueList list = e.Cell.ValueList as ValueList;
            if (list != null)
                foreach (ValueListItem item in list.ValueListItems)
                    if (item.DisplayText == text) text = Convert.ToString(item.DataValue);
            if (!text.StartsWith("\""))
                e.Cell.SetValue(string.Format("\"{0}\"", text), true);
        }
        /// <summary>
        /// Moving to a row puts focus in its Value cell, so after Enter in GrdProperties_KeyDown
        /// the user can type the next value straight away.
        /// </summary>
        private void GrdProperties_AfterRowActivate(object sender, EventArgs e)
        {
            grdProperties.ActiveRow.Cells["Value"].Activate();
        }
        private void GrdProperties_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves to the next row, whose Value cell GrdProperties_AfterRowActivate then
            // activates.
            if (e.KeyCode == Keys.Enter)
            {
                if (grdProperties.ActiveRow != null)
                {
                    if (grdProperties.ActiveRow.Index < grdProperties.Rows.Count)
                        grdProperties.PerformAction(UltraGridAction.NextRow);
                }
            }
        }
        /// <summary>
        /// This is the event handler invoked when the InitializeLayout event of
        /// the UltraGrid is being fired. The grid layout settings are being 
        /// modified when this event fires.
        /// </summary>
        /// <param name="sender">grdReceiptProperty - (Ultragrid)</param>
        /// <param name="e">InitializeLayoutEventArgs - e</param>
        private void grdProperties_InitializeLayout(object sender,
            InitializeLayoutEventArgs e)
        {
            // Runs when the DataTable from DisplayFile is bound; it sets up filtering and the two
            // visible columns, then gives each row its editor.
            try
            {
                e.Layout.Override.SelectTypeCol = SelectType.Single;
                e.Layout.Override.SelectTypeRow = SelectType.None;
                e.Layout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
                e.Layout.GroupByBox.Hidden = true;
                e.Layout.Override.AllowRowFiltering = DefaultableBoolean.True;
                e.Layout.Override.FilterClearButtonLocation = FilterClearButtonLocation.RowAndCell;
                e.Layout.Override.FilterOperandStyle = FilterOperandStyle.Edit;
                e.Layout.Override.FilterUIType = FilterUIType.FilterRow;

                // Only Attributes and Value are shown; Element, which holds each row's element XML
                // for the other handlers, falls to the default branch and is hidden.
                foreach (UltraGridColumn column in grdProperties.DisplayLayout.Bands[0].Columns)
                {
                    switch (column.Key)
                    {
                        case "Attributes":
                            column.Header.Caption = AppResource.CONCAT_COL_ATTR;
                            column.Width = 165;
                            column.CellAppearance.BackColor = System.Drawing.Color.LightGray;
                            column.CellActivation = Activation.NoEdit;
                            break;
                        case "Value":
                            column.Header.Caption = "Value";
                            column.CellActivation = Activation.AllowEdit;
                            break;
                        default:
                            column.Hidden = true;
                            break;
                    }
                }

                e.Layout.ViewStyle = ViewStyle.SingleBand;
                e.Layout.Override.FilterRowAppearance.BackColor = System.Drawing.Color.White;

                // Set the column styles                             
                grdProperties.AfterCellUpdate -=
                    new CellEventHandler(grdProperties_AfterCellUpdate);

                // AfterCellUpdate is detached around this loop because ChangeFieldType assigns
                // boolean cell values, which could otherwise be written back into _doc and
                // re-parse it once per row; removing and re-adding keeps the one subscription made
                // in InitializeComponent.
                foreach (UltraGridRow row in grdProperties.Rows)
                {
                    ChangeFieldType(row, null);
                }
                grdProperties.AfterCellUpdate +=
                    new CellEventHandler(grdProperties_AfterCellUpdate);

                grdProperties.Refresh();
            }
            catch (Exception ex)
            {
                MELDADEX.APP.Forms.Dialog.HandleError(ex);
            }
        }

        /// <summary>
        /// This is the event handler invoked when the BeforeCellActivate event of
        /// the UltraGrid is being fired.
        /// </summary>
        /// <param name="sender">grdReceiptProperty - e</param>
        /// <param name="e">CancelableCellEventArgs - e</param>
        private void grdProperties_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {


        }

        /// <summary>
        /// To format the grid cell
        /// </summary>
        /// <param name="activeRow">Ultragridrow  - ActiveRow</param>
        private void ChangeFieldType(UltraGridRow activeRow, CancelableCellEventArgs e)
        {
            try
            {
                // Reads the row's Element text to choose an editor: SET rows by their type
                // attribute and FONT rows by the last word of their label, while PROPERTIES rows
                // keep the plain text editor.
                DataRowView drv = activeRow.ListObject as DataRowView;
                string str = Convert.ToString(drv["Element"]);
                XElement xmlFile = XElement.Parse(((System.Data.DataRowView)(activeRow.ListObject)).Row["Element"].ToString());
                if (xmlFile.Name == "SET")
                {
                    string type = xmlFile.Attribute("type").Value;

                    // Type names are compared case-sensitively, so only the exact spellings
                    // vbLong, vbdouble and vbBoolean match; any other type leaves the cell as
                    // text.
                    if (type == "vbLong")
                    {
                        activeRow.Cells["Value"].Style = ColumnStyle.Integer;
                    }
                    else if (type == "vbdouble")
                    {
                        activeRow.Cells["Value"].Style = ColumnStyle.Double;
                    }
                    else if (type == "vbBoolean")
                    {

                        // bool.Parse accepts True or False in any letter case, so both the
                        // original text and the lower-case true or false that XElement.SetValue
                        // writes for a bool load here; other text throws and is reported by the
                        // catch below.
                        activeRow.Cells["Value"].Style = ColumnStyle.CheckBox;
                        activeRow.Cells["Value"].Editor = new CheckEditor();
                        activeRow.Cells["Value"].Value = bool.Parse(Convert.ToString(drv["Value"]));
                        CheckEditor val = activeRow.Cells["Value"].Editor as CheckEditor;
                        if (val != null) val.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    }
                }

                if (xmlFile.Name == "FONT")
                {
                    string check = Convert.ToString(drv["Attributes"]);
                    // Takes the word after the font name from the label built in DisplayFile. For
                    // "Font default Bold", the first space is at 4, str1 is "default Bold", and
                    // the text after its last space gives "BOLD", also for a font name containing
                    // a space.
                    int strTemp = check.IndexOf(" ");
                    string str1 = check.Substring(strTemp, check.Length - strTemp).Trim();
                    int strTemp2 = str1.LastIndexOf(" ");
                    string str2 = str1.Substring(strTemp2, str1.Length - strTemp2).Trim().ToUpper();

                    // Style flags get checkboxes, numeric settings a double editor, and COLOR and
                    // NAME get drop-down lists whose picks GrdProperties_AfterCellListCloseUp
                    // wraps in quotes; any other word stays plain text.
                    if (str2 == "BOLD" || str2 == "UNDERLINE" || str2 == "ITALIC" || str2 == "REVERSE")
                    {
                        activeRow.Cells["Value"].Style = ColumnStyle.CheckBox;
                        activeRow.Cells["Value"].Editor = new CheckEditor();
                        activeRow.Cells["Value"].Value = bool.Parse(Convert.ToString(drv["Value"]));
                        CheckEditor val = activeRow.Cells["Value"].Editor as CheckEditor;
                        if (val != null) val.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    }
                    else if (str2 == "SIZE" || str2 == "SCALEH" || str2 == "CPL")
                    {
                        activeRow.Cells["Value"].Style = ColumnStyle.Double;
                    }
                    else if (str2 == "COLOR")
                    {
                        activeRow.Cells["Value"].Style = ColumnStyle.DropDown;
                        activeRow.Cells["Value"].ValueList = FillColor();
                    }
                    else if (str2 == "NAME")
                    {
                        activeRow.Cells["Value"].Style = ColumnStyle.DropDown;
                        activeRow.Cells["Value"].ValueList = FillFontName();
                    }
                }
            }
            catch (Exception ex)
            {
                // An error in one row, such as a missing type attribute, is reported here, and the
                // loop in grdProperties_InitializeLayout goes on with the next row.
                MELDADEX.SR.Rules.GlobalRMS.HandleError(ex.Message);
            }
        }

        /// <summary>
        /// To Fill the colors value list
        /// </summary>
        private ValueList FillColor()
        {
            // Lists each public static property declared on Color, which are the named colors,
            // with display text such as Red and data value vbRed; a new list is built for every
            // COLOR row.
            ValueList list = new ValueList();
            Type type = typeof(System.Drawing.Color);
            PropertyInfo[] properties = type.GetProperties(BindingFlags.Static | BindingFlags.DeclaredOnly | BindingFlags.Public);

            foreach (PropertyInfo info in properties)
            {
                list.ValueListItems.Add("vb" + info.Name, info.Name);
            }
            return list;
        }

        /// <summary>
        /// Fills font name
        /// </summary>
        /// <returns></returns>
        private ValueList FillFontName()
        {
            // Adds the name of each font family installed on the machine; display text and data
            // value are the same string.
            ValueList list = new ValueList();

            foreach (System.Drawing.FontFamily family in System.Drawing.FontFamily.Families)
            {
                list.ValueListItems.Add(family.Name);
            }

            return list;
        }

        /// <summary>
        /// This is the event handler invoked when the AfterCellUpdate event of
        /// the UltraGrid is being fired.
        /// </summary>
        /// <param name="sender">grdReceiptProperty - e</param>
        /// <param name="e">CellEventArgs - e</param>
        private void grdProperties_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                // Maps an edited cell back to its node in _doc using the row's label and the name
                // of the element stored in the Element column. Only that name is read, so the old
                // values inside the stored XML do not matter.
                DataRowView drv = e.Cell.Row.ListObject as DataRowView;

                if (drv == null)
                {
                    return;
                }

                // Update the document with the latest Value of the cell
                string priElement = Convert.ToString(drv["Attributes"]);
                XElement stElement;
                XElement xmlFile = XElement.Parse(((System.Data.DataRowView)(e.Cell.Row.ListObject)).Row["Element"].ToString());
                // ToUpper undoes the title casing applied in DisplayFile, so this lookup relies on
                // PROPERTIES child tags being all upper case.
                if (xmlFile.Name == "PROPERTIES")
                {
                    stElement = _doc.Root.Element(xmlFile.Name);

                    stElement = stElement.Element(priElement.ToUpper().Trim());
                    stElement.SetValue(e.Cell.Value);
                }
                if (xmlFile.Name == "SET")
                {
                    // The first SET whose description equals the label takes the value, so if two
                    // SET elements share a description, both show in the grid but edits land on
                    // the first.
                    stElement = _doc.Root.Elements(xmlFile.Name).Where(desc => (string)desc.Attribute("description") == priElement).FirstOrDefault();
                    if (stElement != null)
                        stElement.SetValue(e.Cell.Value);
                }

                if (xmlFile.Name == "FONT")
                {
                    // For "Font Arial Narrow Size", str1 is "Arial Narrow Size", attriValue is the
                    // text before its last space, "Arial Narrow", and attriName is the rest,
                    // "Size". The label "default" maps back to the empty name that DisplayFile
                    // shows that way.
                    int strTemp = priElement.IndexOf(" ");
                    string str1 = priElement.Substring(strTemp, priElement.Length - strTemp).Trim();
                    string attriValue = str1.Substring(0, str1.LastIndexOf(" ")).Trim();
                    string attriName = str1.Substring(attriValue.Length, str1.Length - attriValue.Length).Trim();
                    if (attriValue == "default")
                        attriValue = "";

                    stElement = _doc.Root.Elements(xmlFile.Name).Where(desc => desc.Attribute("name").Value == attriValue).FirstOrDefault();
                    // SetElementValue replaces the child's text, or adds the child if it is
                    // absent, under the upper-cased setting word, e.g. SIZE.
                    stElement.SetElementValue(attriName.ToUpper(), e.Cell.Value);

                }
                // _doc is saved to memory and parsed again, giving a new document object with the
                // same content; the reader's encoding detection removes any byte-order mark that
                // Save writes, so Parse receives only the XML text.
                using (MemoryStream stream = new MemoryStream())
                {
                    _doc.Save(stream);
                    stream.Position = 0;
                    using (StreamReader reader = new StreamReader(stream, System.Text.Encoding.UTF8, true))
                    {
                        _doc = XDocument.Parse(reader.ReadToEnd());
                    }
                }
            }
            catch (Exception ex)
            {
                MELDADEX.SR.Rules.GlobalRMS.HandleError(ex.Message);
            }
        }
        #endregion Constructor and Initialize

        #region Toolbar Customize

        /// <summary>
        /// Reshapes the inherited ribbon. It hides two save tools and the NAV group, adds Save As
        /// and Open to the SAVE group, and inserts PRINT and NAV_PAGES groups at positions 2 and 3.
        /// Tools go into _toolBar.Tools before any group names them by key, since groups take tools
        /// by key.
        /// </summary>
        protected void InitForm()
        {
            _toolBar.Tools["SAVE2"].SharedProps.Visible = false;
            _toolBar.Tools["SAVE3"].SharedProps.Visible = false;
            _toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;

            ButtonTool btnSaveAS = new ButtonTool("SAVEAS");
            btnSaveAS.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.JALLAFEN.Forms.Properties.Resources.Save_2_48;
            btnSaveAS.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.JALLAFEN.Forms.Properties.Resources.Save_2_24;
            btnSaveAS.SharedProps.Caption = AppResource.LBL_SAVE_AS;

            ButtonTool btnOpen = new ButtonTool("OPEN");
            btnOpen.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.JALLAFEN.Forms.Properties.Resources.open_4_48;
            btnOpen.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.JALLAFEN.Forms.Properties.Resources.open_4_24;
            btnOpen.SharedProps.Caption = AppResource.COL_OPEN;

            _toolBar.Tools.AddRange(new ToolBase[] { btnSaveAS, btnOpen });

            _toolBar.Ribbon.Tabs["HOME"].Groups["SAVE"].Tools.AddToolRange(new string[] { "SAVEAS", "OPEN" });
            _toolBar.Ribbon.Tabs["HOME"].Groups["SAVE"].Tools["OPEN"].InstanceProps.IsFirstInGroup = true;
            _toolBar.Ribbon.Tabs["HOME"].Groups["SAVE"].PreferredToolSize = RibbonToolSize.Large;
            _toolBar.Ribbon.Tabs["HOME"].Groups["SAVE"].Caption = "Data Operations";

            RibbonGroup grpPrint = new RibbonGroup("PRINT");
            _toolBar.Ribbon.Tabs["HOME"].Groups.Insert(2, grpPrint);
            grpPrint.Caption=AppResource.ATN_Print;

            StateButtonTool btnOPOS = new StateButtonTool("OPOS");
            btnOPOS.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.JALLAFEN.Forms.Properties.Resources.print_grid_1_48;
            btnOPOS.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.JALLAFEN.Forms.Properties.Resources.print_grid_1_24;
            btnOPOS.SharedProps.Caption = AppResource.LBL_PRINTERTYPE_OPOS;

            StateButtonTool btnWindow = new StateButtonTool("WINDOW");
            btnWindow.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.JALLAFEN.Forms.Properties.Resources.print_grid_1_48;
            btnWindow.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.JALLAFEN.Forms.Properties.Resources.print_grid_1_24;
            btnWindow.SharedProps.Caption = AppResource.LBL_WINDOWS;
            ComboBoxTool bcoCompoundPrinterName = new ComboBoxTool("PRN_NAME");


            ButtonTool btnPrintReciptOnPrinter = new ButtonTool("PRINT_RECEIPT");
            btnPrintReciptOnPrinter.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.JALLAFEN.Forms.Properties.Resources.printer_2_48;
            btnPrintReciptOnPrinter.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.JALLAFEN.Forms.Properties.Resources.printer_2_24;
            btnPrintReciptOnPrinter.SharedProps.Caption = "Print";

            _toolBar.Tools.AddRange(new ToolBase[] { btnOPOS, btnWindow, bcoCompoundPrinterName, btnPrintReciptOnPrinter });

            // OPOS and WINDOW share the PRINTER_TYPE option set, so checking one clears the other;
            // Print and SetTogglePrinterOption read only WINDOW and treat it being unchecked as
            // OPOS.
            _toolBar.OptionSets.Add(false, "PRINTER_TYPE");
            _toolBar.OptionSets["PRINTER_TYPE"].Tools.AddToolRange(new string[] { "OPOS", "WINDOW" });

            grpPrint.Tools.AddToolRange(new string[] { "OPOS", "WINDOW", "PRN_NAME", "PRINT_RECEIPT" });

            // WINDOW starts checked, so the printer combo opens with the installed Windows
            // printers; SetTogglePrinterOption below sets the same list again from that state.
            btnWindow.Checked = true;
            bcoCompoundPrinterName.ValueList = this.GetPrinterList(true);

            _toolBar.Ribbon.Tabs["HOME"].Groups["PRINT"].Tools["PRINT_RECEIPT"].InstanceProps.IsFirstInGroup = true;
            _toolBar.Ribbon.Tabs["HOME"].Groups["PRINT"].Tools["PRINT_RECEIPT"].InstanceProps.PreferredSizeOnRibbon = RibbonToolSize.Large;
            SetTogglePrinterOption();

            RibbonGroup grpNav = new RibbonGroup("NAV_PAGES");
            _toolBar.Ribbon.Tabs["HOME"].Groups.Insert(3, grpNav);
            grpNav.Caption = "Navigate Pages";

            ButtonTool btnNext = new ButtonTool("NEXT_PAGE");
            btnNext.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.JALLAFEN.Forms.Properties.Resources.next_page_2_32;
            btnNext.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.JALLAFEN.Forms.Properties.Resources.next_page_2_32;
            btnNext.SharedProps.Caption = "Next";

            ButtonTool btnPrevious= new ButtonTool("PREV_PAGE");
            btnPrevious.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.JALLAFEN.Forms.Properties.Resources.previous_page_2_32;
            btnPrevious.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.JALLAFEN.Forms.Properties.Resources.previous_page_2_32;
            btnPrevious.SharedProps.Caption = "Previous";

            _toolBar.Tools.AddRange(new ToolBase[] { btnNext, btnPrevious });

            grpNav.Tools.AddToolRange(new string[] {"NEXT_PAGE","PREV_PAGE" });
            grpNav.PreferredToolSize = RibbonToolSize.Large;
        }

        /// <summary>
        /// Asks the POS for .NET PosExplorer for PosPrinter devices and lists their service object
        /// names. Failures are swallowed: if one happens before the list is created, the property
        /// stays null and tries again on the next call; otherwise the names gathered so far are
        /// kept.
        /// </summary>
        private ValueList posPrinters
        {
            get
            {
                if (oposPrinters == null)
                {
                    try
                    {
                        Microsoft.PointOfService.PosExplorer explorer = new Microsoft.PointOfService.PosExplorer(this);
                        Microsoft.PointOfService.DeviceCollection dc = explorer.GetDevices("PosPrinter");

                        oposPrinters = new ValueList();

                        foreach (Microsoft.PointOfService.DeviceInfo di in dc)
                            oposPrinters.ValueListItems.Add(new ValueListItem(di.ServiceObjectName));
                    }
                    catch { }
                }
                return oposPrinters;
            }
        }

        private ValueList WindowsPrinterList
        {
            get
            {
                // Built once from the printers installed when first requested, so a printer added
                // later appears only on a new form.
                if (windowsPrinters == null)
                {
                    windowsPrinters = new ValueList();

                    foreach (string s in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                        windowsPrinters.ValueListItems.Add(new ValueListItem(s));

                }
                return windowsPrinters;
            }
        }

        private ValueList GetPrinterList(bool windowsPrinter)
        {
            if (windowsPrinter == true)
                return WindowsPrinterList;
            else
                return this.posPrinters;
        }

        /// <summary>
        /// display labels
        /// </summary>
        private void DisplayLabel()
        {
            lblAttributes.Text = AppResource.CONCAT_COL_ATTR;
            lblPreview.Text = AppResource.LBL_PREVIEW;
        }

        /// <summary>
        /// Display File to grid
        /// </summary>
        /// <param name="ReadFile"> ReadFile - string </param>
        public void DisplayFile(string ReadFile)
        {
            // Reuses the transaction type from the last load. Before any load that is the
            // enumeration's default value, and after a report preview it is XReport, set by
            // PreviewReceipt.
            this.DisplayFile(ReadFile, _tranType);
        }

        /// <summary>
        /// Display file to grid
        /// </summary>
        /// <param name="ReadFile"> ReadFile - string </param>
        /// <param name="tranType"> Transaction Type </param>
        public void DisplayFile(string ReadFile, Core.Shared.Enumerations.TransactionType tranType)
        {
            // Each load starts a fresh PrintSession, which PreviewReceipt fills at the end of this
            // method.
            this._tranType = tranType;
            this._printSession = new SelneRia.POS.Device.NewReceiptPrinter.Models.PrintSession();

            // Text before the first <XML> tag is cut off so parsing starts at that element; this
            // parse sits outside the try block, so its exceptions reach the caller.
            if (!ReadFile.StartsWith("<XML>"))
                _doc = XDocument.Parse(ReadFile.Substring(ReadFile.IndexOf("<XML>"), ReadFile.Length - ReadFile.IndexOf("<XML>")));
            else
                _doc = XDocument.Parse(ReadFile);

            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Globalization.TextInfo ti = ci.TextInfo;
            try
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("Attributes", typeof(string));
                dt.Columns.Add("Value", typeof(string));
                dt.Columns.Add("Element", typeof(string));

                if (!string.IsNullOrEmpty(ReadFile))
                {
                    foreach (XElement xe in _doc.Root.Elements("PROPERTIES").Elements())
                    {
                        DataRow drow = dt.NewRow();
                        // Labels are the current culture's title case of the lower-cased tag, e.g.
                        // WIDTH becomes Width.
                        drow["Attributes"] = ti.ToTitleCase(xe.Name.ToString().ToLower());
                        drow["Value"] = xe.Value.ToString().Trim();
                        // Element stores the parent PROPERTIES element, so every row from this
                        // loop reports PROPERTIES as its element name.
                        drow["Element"] = xe.Parent;
                        dt.Rows.Add(drow);
                    }

                    foreach (XElement xe in _doc.Root.Elements("SET"))
                    {
                        // SET elements without a description get no row, so they cannot be edited
                        // here.
                        if (xe.Attribute("description") != null)
                        {
                            DataRow drow = dt.NewRow();
                            drow["Attributes"] = xe.Attribute("description").Value;
                            drow["Value"] = xe.Value.Trim();
                            drow["Element"] = xe;
                            dt.Rows.Add(drow);
                        }
                    }

                    foreach (XElement xe in _doc.Root.Elements("FONT").Elements())
                    {
                        string strName;
                        // An empty name attribute is shown as default so the label always has a
                        // word between Font and the setting, e.g. "Font default Size";
                        // ChangeFieldType and grdProperties_AfterCellUpdate split the label back
                        // at its spaces.
                        if (string.IsNullOrEmpty(xe.Parent.Attribute("name").Value)) strName = "default";
                        else strName = xe.Parent.Attribute("name").Value;

                        DataRow drow = dt.NewRow();
                        drow["Attributes"] = ti.ToTitleCase(xe.Parent.Name.ToString().ToLower()) + " " + strName + " "
                            + ti.ToTitleCase(xe.Name.ToString().ToLower());
                        drow["Value"] = xe.Value.Trim();
                        drow["Element"] = xe.Parent;
                        dt.Rows.Add(drow);
                    }

                    // Binding raises grdProperties_InitializeLayout, which gives each row its
                    // editor.
                    grdProperties.DataSource = dt;
                }

                // The preview is built after the rows, so the grid and the rendered receipt come
                // from the same _doc.
                this.PreviewReceipt();
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }

        }

        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "SAVEAS":
                    this.SaveAsXML();
                    break;
                case "OPEN":
                    // GetxmlPath returns the chosen file's XML text, not its path, or an empty
                    // string on cancel or a read error, which skips the reload.
                    string path = GetxmlPath();
                    if (!string.IsNullOrEmpty(path))
                        this.DisplayFile(path);
                    break;
                case "WINDOW":
                    this.SetTogglePrinterOption();
                    break;
                case "OPOS":
                    this.SetTogglePrinterOption();
                    break;
                case "REFRESH":
                    this.PreviewReceipt();
                    break;
                case "PREV_PAGE":
                    // Page indexes start at 0, so Previous stops at the first page and Next at
                    // HtmlPages.Count - 1; with 3 pages, Next works only from pages 0 and 1.
                    if (_currentPage >= 1)
                    {
                        _currentPage--;
                        this.RefreshPreview();
                    }
                    break;
                case "NEXT_PAGE":
                    if (_receiptPrinter != null && _currentPage < _receiptPrinter.HtmlPages.Count - 1)
                    {
                        _currentPage++;
                        this.RefreshPreview();
                    }
                    break;
                case "PRINT_RECEIPT":
                    this.Print();
                    break;
                default:
                    base.ToolbarClicked(e);
                    break;
            }
        }

        /// <summary>
        /// Print
        /// </summary>
        private void Print()
        {
            // Prints the receipt from the last PreviewReceipt, because the session holds the
            // template text copied from _doc at that point; edits made since then appear only
            // after the preview runs again.
            ComboBoxTool cbo = _toolBar.Tools["PRN_NAME"] as ComboBoxTool;
            string selectedPrinter = (string)cbo.Text;
            // The printer name is whatever text the combo shows, typed or picked; empty text stops
            // here with a validation message.
            if (string.IsNullOrEmpty(selectedPrinter))
            {
                Dialog.HandleValidation("Printer not selected");
                return;
            }

            StateButtonTool btnWindows = _toolBar.Tools["WINDOW"] as StateButtonTool;
            SelneRia.POS.Core.Shared.Enumerations.PrinterType selectedPrinterType=SelneRia.POS.Core.Shared.Enumerations.PrinterType.OPOS;
            // WINDOW checked means a Windows printer; otherwise OPOS is used.
            if (btnWindows.Checked) selectedPrinterType = SelneRia.POS.Core.Shared.Enumerations.PrinterType.WINDOWS;

            ReceiptPrintManager.PrintOnPrinter(selectedPrinter, selectedPrinterType, this._printSession.FinalXMLReceipt, false);
        }

        private void SetTogglePrinterOption()
        {
            // Refills the printer combo for the type now checked, from the cached lists, so
            // switching types does not enumerate printers again after the first time.
            StateButtonTool btnWindows = _toolBar.Tools["WINDOW"] as StateButtonTool;
            StateButtonTool btnOPOS = _toolBar.Tools["OPOS"] as StateButtonTool;
            ComboBoxTool cbo = _toolBar.Tools["PRN_NAME"] as ComboBoxTool;
            cbo.DropDownStyle = DropDownStyle.Default;
            cbo.ValueList = this.GetPrinterList(btnWindows.Checked);
        }

        public string ReadReceiptProperties()
        {
            // Commits any edit still open in the grid, so grdProperties_AfterCellUpdate has
            // written it into _doc before the text is returned.
            this.grdProperties.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.CommitRow);
            this.grdProperties.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
            return _doc.ToString();
        }
        /// <summary>
        ///  Nothing is saved here; the record is always reported as saved
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        protected override bool SaveRecord(int action)
        {
            return true;
        }


        /// <summary>
        /// Saves as XML
        /// </summary>
        private void SaveAsXML()
        {
            // The dialog starts in the ReceiptTemplates folder under GetApplicationPath, and
            // cancelling writes nothing.
            string stFilePath = "";
            string stApplicationPath = GetApplicationPath();
            stFilePath = Path.Combine(stApplicationPath, "ReceiptTemplates");
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.InitialDirectory = stFilePath;
            dlg.Filter = "XML Receipt Templates (*.XML)|*.XML|All files (*.*)|*.*";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                _doc.Save(dlg.FileName);
            }
        }

        /// <summary>
        /// To Get the xml File location
        /// </summary>
        /// <returns>returns value</returns>
        private static string GetApplicationPath()
        {
            // Uses the receipts path from the Store configuration when it is set. Otherwise it
            // cuts the assembly's file name from its location by length: for a location ending in
            // \Foo.dll with assembly name Foo, 3 + 4 = 7 characters go, leaving the folder with
            // its trailing separator. This relies on a four-character extension.
            string stApplicationPath = string.Empty;

            MELDADEX.APP.Admin.Core.rrappConfiguration objConfig = MELDADEX.APP.Admin.Core.ConfigurationManagement.Read("", MELDADEX.APP.Admin.Core.rrappConfigurationType.Store);
            if (!string.IsNullOrEmpty(objConfig.Path.Receipts))
                stApplicationPath = objConfig.Path.Receipts;
            else
            {
                stApplicationPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                stApplicationPath = stApplicationPath.Substring(0, stApplicationPath.Length - (System.Reflection.Assembly.GetExecutingAssembly().GetName().Name.Length + 4));
            }
            return stApplicationPath;
        }

        /// <summary>
        /// To Open the open file dialog box
        /// </summary>
        private void OpenXML()
        {
            // Reads the chosen file as raw text for DisplayFile; an IOException while reading is
            // ignored, and the form keeps its current template.
            OpenFileDialog dlg = new OpenFileDialog();
            DialogResult result = dlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                String fileName = dlg.FileName;
                try
                {
                    DisplayFile(File.ReadAllText(fileName));
                }
                catch (IOException)
                {
                }
            }
        }

        private void PreviewReceipt()
        {
            // Fills _printSession with sample data and the current template, gets the final
            // receipt XML from it, turns that into a node tree, and lets HtmlReceiptPrinter split
            // it into HTML pages; RefreshPreview then shows page 0.
            if (_doc == null) return;

            // Same commit as in ReadReceiptProperties, so a value still being typed is included in
            // the preview.
            this.grdProperties.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.CommitRow);
            this.grdProperties.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);

            string sXML = _doc.ToString();

            SelneRia.POS.Device.NewReceiptPrinter.Models.ReceiptData.ReceiptDataBase receiptdata = null;

            // X, Z, ZZ and blind closeout reports get the fixed sample batch below; every other
            // type gets sample transaction data.
            if (_tranType != Core.Shared.Enumerations.TransactionType.XReport && _tranType != Core.Shared.Enumerations.TransactionType.ZReport
            && _tranType != Core.Shared.Enumerations.TransactionType.ZZReport && _tranType != Core.Shared.Enumerations.TransactionType.BlindCloseout)
                receiptdata = new SelneRia.POS.Receipt.TransactionReceiptDataDummy(false, (SelneRia.POS.Core.Shared.Enumerations.TransactionType)Convert.ToInt16(_tranType), this._printSession);
            else
            {
                // _tranType becomes XReport, so every report type previews as an X report, and
                // later calls to DisplayFile(string) keep XReport.
                _tranType = Core.Shared.Enumerations.TransactionType.XReport;
                SelneRia.POS.Core.Shared.Contracts.Models.IBatch batch = new SelneRia.POS.Models.Transaction.BatchModel();
                batch.BatchNumber = 7;
                batch.ClosingTime = DateTime.Now;
                // Opening time is about two hours before closing, giving the sample batch a time
                // span.
                batch.OpeningTime = DateTime.Now.Subtract(new TimeSpan(2, 0, 0));
                batch.OpeningTotal = 5000;
                batch.ClosingTotal = 9650;
                batch.Commission = 150;
                batch.CostOfGoods = 6480;
                batch.CustomerCount = 597;
                batch.CustomerDepositMade = 2670;
                batch.Discounts = 1400;
                batch.Dropped = 200;
                batch.LayawayClosed = 500;
                batch.LayawayPaid = 290;
                batch.PaidOnAccount = 450;
                batch.PaidOut = 980;
                batch.RegisterID = 1;
                batch.Sales = 4300;
                batch.Shipping = 550;
                // The type passes between the two TransactionType enumerations through its Int16
                // value, so their numbers must line up.
                receiptdata = new SelneRia.POS.Receipt.ReportReceitDataDummy(batch, (SelneRia.POS.Core.Shared.Enumerations.TransactionType)Convert.ToInt16(_tranType), this._printSession);
            }

            this._printSession.ReceiptData = receiptdata;
            this._printSession.Template = sXML;

            string stRecipt = this._printSession.FinalXMLReceipt;
            SelneRia.POS.Receipt.Builders.XMLReceiptBuilder xb = new SelneRia.POS.Receipt.Builders.XMLReceiptBuilder();
            INode rpt = xb.SerializeDocument(stRecipt);

            List<string> receiptPages = SelneRia.POS.Receipt.PrintReceipt.RenderToHtml(stRecipt);
            _receiptPrinter = new SelneRia.POS.Receipt.Printers.HtmlReceiptPrinter(false);
            this._receiptPrinter.Print(rpt, false);

            // Each new render starts at the first page.
            _currentPage = 0;
            RefreshPreview();
        }

        private void RefreshPreview()
        {
            // Both page buttons are disabled and the browser cleared first, so they stay that way
            // when no receipt has been rendered. Afterwards Previous is enabled only past page 0
            // and Next only before the last page; page 1 of 3 enables both.
            _toolBar.Tools["PREV_PAGE"].SharedProps.Enabled = false;
            _toolBar.Tools["NEXT_PAGE"].SharedProps.Enabled = false;
            wbPreview.DocumentText = null;

            if (_receiptPrinter == null)
                return;

            wbPreview.Document.Write(_receiptPrinter.HtmlPages[_currentPage]);
            wbPreview.Refresh();

            _toolBar.Tools["PREV_PAGE"].SharedProps.Enabled = (_currentPage > 0);
            _toolBar.Tools["NEXT_PAGE"].SharedProps.Enabled = (_receiptPrinter.HtmlPages.Count - 1 > _currentPage);

        }

        public string GetxmlPath()
        {
            string path = "";
            try
            {
                // Loads the chosen file as XML and returns the text from XDocument.ToString, which
                // leaves out any XML declaration. Unlike SaveAsXML, the dialog starts in the
                // application path itself, not in its ReceiptTemplates folder.
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.Filter = "XML Receipt Templates (*.xml)|*.xml|All Files (*.*)|*.*";
                path = GetApplicationPath();
                openFileDialog1.InitialDirectory = path;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    path = openFileDialog1.FileName;
                    xmlFileName = openFileDialog1.SafeFileName;
                    System.Xml.Linq.XDocument xdoc = System.Xml.Linq.XDocument.Load(path);
                    string sXML = xdoc.ToString();
                    return sXML;
                }
                else return "";
            }
            catch (Exception)
            {
                // A file that cannot be opened, or is not well-formed XML, gives a warning naming
                // the path and an empty result.
                MessageBox.Show(AppResource.MSG_WHILE_ATTEMPTING_TOREAD_FILE + " ' " + path + " '  " + AppResource.MSG_XML_DOCUMENT,
                    AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return "";
            }

        }

        #endregion ToolBar Functions

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdProperties;
        private System.Windows.Forms.WebBrowser wbPreview;
        private Infragistics.Win.Misc.UltraLabel lblAttributes;
        private Infragistics.Win.Misc.UltraLabel lblPreview;
        private System.Windows.Forms.SplitContainer splitContainer1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places grdProperties and wbPreview in the two panels of splitContainer1 and wires
        /// AfterCellUpdate and BeforeCellActivate; the AfterCellUpdate subscription made here is
        /// the one grdProperties_InitializeLayout removes and restores.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReceiptProperties));
            this.grdProperties = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.wbPreview = new System.Windows.Forms.WebBrowser();
            this.lblAttributes = new Infragistics.Win.Misc.UltraLabel();
            this.lblPreview = new Infragistics.Win.Misc.UltraLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance1.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance1;
            appearance2.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance2;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.ForceSerialization = true;
            // 
            // grdProperties
            // 
            this.grdProperties.DisplayLayout.MaxColScrollRegions = 1;
            this.grdProperties.DisplayLayout.MaxRowScrollRegions = 1;
            this.grdProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdProperties.Location = new System.Drawing.Point(0, 0);
            this.grdProperties.Name = "grdProperties";
            this.grdProperties.Size = new System.Drawing.Size(288, 475);
            this.grdProperties.TabIndex = 0;
            this.grdProperties.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdProperties_AfterCellUpdate);
            this.grdProperties.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.grdProperties_BeforeCellActivate);
            // 
            // wbPreview
            // 
            this.wbPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbPreview.Location = new System.Drawing.Point(0, 0);
            this.wbPreview.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbPreview.Name = "wbPreview";
            this.wbPreview.Size = new System.Drawing.Size(411, 475);
            this.wbPreview.TabIndex = 1;
            // 
            // lblAttributes
            // 
            this.lblAttributes.Location = new System.Drawing.Point(11, 155);
            this.lblAttributes.Name = "lblAttributes";
            this.lblAttributes.Size = new System.Drawing.Size(266, 14);
            this.lblAttributes.TabIndex = 2;
            this.lblAttributes.Text = "Attributes";
            // 
            // lblPreview
            // 
            this.lblPreview.Location = new System.Drawing.Point(360, 155);
            this.lblPreview.Name = "lblPreview";
            this.lblPreview.Size = new System.Drawing.Size(296, 14);
            this.lblPreview.TabIndex = 3;
            this.lblPreview.Text = "Preview";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(8, 151);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.grdProperties);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.splitContainer1.Panel2.Controls.Add(this.wbPreview);
            this.splitContainer1.Size = new System.Drawing.Size(709, 475);
            this.splitContainer1.SplitterDistance = 288;
            this.splitContainer1.SplitterWidth = 10;
            this.splitContainer1.TabIndex = 9;
            // 
            // frmReceiptProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 634);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.lblAttributes);
            this.Controls.Add(this.lblPreview);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "frmReceiptProperties";
            this.Text = "Receipt Properties";
            this.Controls.SetChildIndex(this.lblPreview, 0);
            this.Controls.SetChildIndex(this.lblAttributes, 0);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdProperties)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code
    }
}

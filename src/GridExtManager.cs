/*
 * Exports and prints Infragistics grids. A component owns the save dialogs, the Excel and PDF
 * exporters, the print document and its preview, and GridExtension exposes them as UltraGrid
 * extension methods through one lazily created shared instance. Excel export asks for a file name
 * and either writes CSV itself or hands the grid to the Excel exporter. PDF export stores the grid
 * and its rrListDataExt in fields so the ExportStarted handler can build a page header with logo,
 * store details and filter. Print fills the print document's header text and loads the logo that
 * the page-header handler draws, and finished exports are opened with the file's associated
 * program.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Linq;
using Infragistics.Win.UltraWinGrid.DocumentExport;
using Infragistics.Documents.Reports.Report.Section;
using Infragistics.Documents.Reports.Report.Grid;
using Infragistics.Documents.Reports.Report.Text;
using System.Drawing.Printing;

namespace MELDADEX.RMSPOP.Forms
{
    public class GridExtManager : System.ComponentModel.Component
    {
        private rrListDataExt _listDataExt = null;
        private UltraGrid _grid = null;

        /// <summary>
        /// InitializeComponent2 must follow InitializeComponent because it configures the dialogs
        /// that InitializeComponent creates.
        /// </summary>
        public GridExtManager()
        {
            InitializeComponent();
            InitializeComponent2();
        }

        public GridExtManager(System.ComponentModel.IContainer container)
        {
            // Adding to the container first lets the container dispose this component together
            // with its owner.
            container.Add(this);
            InitializeComponent();
            InitializeComponent2();
        }

        private void InitializeComponent2()
        {
            // With both prompts off, choosing an existing file overwrites it without confirmation.
            saveFileExcel.CreatePrompt = false;
            saveFileExcel.OverwritePrompt = false;
            saveFileExcel.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            saveFileExcel.Filter = "Excel Files (*.xls)|*.xls|(.xlsx)|*.xlsx|CSV (Comma delimited)(*.csv)|*.csv|All files (*.*)|*.*";

            saveFilePDF.CreatePrompt = false;
            saveFilePDF.OverwritePrompt = false;
            saveFilePDF.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            saveFilePDF.Filter = "Portable Document Files (*.pdf)|*.pdf|All files (*.*)|*.*";
        }

        public void ExportExcel(Infragistics.Win.UltraWinGrid.UltraGrid grid, bool useHeaderCaption = false)
        {
            if (grid == null) throw new ArgumentNullException("grid");

            // A cancelled dialog or an empty file name ends the export silently.
            if (saveFileExcel.ShowDialog() != DialogResult.OK) return;

            string fileName = saveFileExcel.FileName;

            if (string.IsNullOrEmpty(fileName)) return;

            try
            {
                using (new WaitCursor())
                {
                    string extension = System.IO.Path.GetExtension(fileName);
                    // A file name without an extension yields an empty string, which falls to the
                    // Excel branch. Only ".csv", in any letter case, uses the custom writer.
                    switch (extension.ToLower())
                    {
                        case ".csv":
                            // ExportToCSV rethrows its errors, so they reach the catch below and
                            // are reported through GlobalRMS.HandleError.
                            ExportToCSV(grid, fileName, useHeaderCaption);
                            break;
                        default:
                            // The InitializeColumn handler translates currency column formats
                            // while the workbook is built.
                            ultraGridExcel.InitializeColumn += UltraGridExcel_InitializeColumn;
                            ultraGridExcel.ExportFormulas = true;
                            ultraGridExcel.Export(grid, fileName);
                            break;
                    }

                    // Only a file that now exists is opened, through Process.Start with the
                    // system's association for its extension.
                    if (File.Exists(fileName))
                    {
                        System.Diagnostics.Process.Start(fileName);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        /// <summary>
        /// Requires the grid's DataSource to be a DataSet, and writes only its first table and the
        /// grid's first band. Columns are matched to band columns by name, hidden ones are dropped,
        /// and the rest are ordered by header VisiblePosition, so the CSV follows the on-screen
        /// column order. Cell values are then read by the band column's Index, which therefore has
        /// to match the column's position in the table.
        /// </summary>
        private void ExportToCSV(UltraGrid grid, string filePath, bool useHeaderCaptionForExporting = false)
        {
            UltraGridLayout layout = grid.DisplayLayout;
            DataSet dataSet = grid.DataSource as DataSet;
            DataTable dataTable = dataSet.Tables[0];
            UltraGridBand gridband;
            UltraGridColumn col;

            //find the indices of all col which are visible
            var visibleindices = new List<int>();
            var visibleCols = new List<UltraGridColumn>();
            try
            {
                StreamWriter sw = new StreamWriter(filePath, false);

                gridband = layout.Bands[0];

                for (int i = 0; i < dataTable.Columns.Count; i++)
                {
                    col = gridband.Columns[dataTable.Columns[i].ColumnName];
                    if (col.Hidden) continue;
                    visibleindices.Add(i);
                    visibleCols.Add(col);
                }

                // With no visible column the method returns before writing a header line.
                if (visibleindices.Count == 0) return;

                visibleCols = visibleCols.OrderBy(x => x.Header.VisiblePosition).ToList();


                //Write all visible col names
                for (int j = 0; j < visibleCols.Count; j++)
                {
                    int col_index = visibleCols[j].Index;
                    // Captions give the user-facing names; otherwise the DataColumn itself is
                    // written, which the writer renders through its ToString.
                    if (useHeaderCaptionForExporting)
                        sw.Write(visibleCols[j].Header.Caption);
                    else
                        sw.Write(dataTable.Columns[col_index]);
                    if (j < visibleCols.Count - 1)
                    {
                        sw.Write(",");
                    }
                }
                sw.Write(sw.NewLine);

                //Write a line for each row in dataset
                foreach (DataRow dr in dataTable.Rows)
                {
                    for (int j = 0; j < visibleCols.Count; j++)
                    {
                        int col_index = visibleCols[j].Index;
                        // A DBNull cell writes nothing, leaving an empty field between its commas.
                        // For example, a null middle value in three columns gives "a,,c".
                        if (!Convert.IsDBNull(dr[col_index]))
                        {
                            string wrapText = dr[col_index].ToString();
                            // Only values containing a comma, quote or line break are quoted,
                            // with inner quotes doubled. For example, 1,5 is written as "1,5".
                            if (wrapText.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
                            {
                                //wrap the entire cell in quotes
                                wrapText = string.Format("\"{0}\"", wrapText.Replace("\"", "\"\""));
                                sw.Write(wrapText);
                            }
                            else
                            {
                                sw.Write(dr[col_index].ToString());
                            }
                        }
                        // Separators go only between fields, so no line ends with a trailing
                        // comma.
                        if (j < visibleCols.Count - 1)
                        {
                            sw.Write(",");
                        }
                    }
                    sw.Write(sw.NewLine);

                }
                sw.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void UltraGridExcel_InitializeColumn(object sender, InitializeColumnEventArgs e)
        {
            if (e.Column.Format == null) return;
            String symbol = System.Globalization.NumberFormatInfo.CurrentInfo.CurrencySymbol;
            // Only the "c" format, in any letter case, is rewritten. With a "$" currency symbol
            // the Excel format becomes "$##,###,##0.00", so 1234.5 shows as $1,234.50.
            if (e.Column.Format.ToLower() == "c")
            {
                e.ExcelFormatStr = String.Format("{0}##,###,##0.00", symbol);
            }
        }

        public void ExportPDF(UltraGrid grid, bool portrait, rrListDataExt data)
        {
            if (grid == null) throw new ArgumentNullException("grid");

            if (saveFilePDF.ShowDialog() != DialogResult.OK) return;

            string fileName = saveFilePDF.FileName;

            if (string.IsNullOrEmpty(fileName)) return;

            try
            {
                using (new WaitCursor())
                {
                    // The header handler reads these fields during Export, so they must be set
                    // before the call, and they stay set afterwards.
                    _listDataExt = data;
                    _grid = grid;

                    // Removing each handler before adding it keeps exactly one subscription per
                    // event, even though the shared manager runs this method many times.
                    ultraGridExport.ExportStarted -= new EventHandler<Infragistics.Win.UltraWinGrid.DocumentExport.ExportStartedEventArgs>(UltraGridExport_ExportStarted);
                    ultraGridExport.RowExported -= new EventHandler<Infragistics.Win.UltraWinGrid.DocumentExport.RowExportedEventArgs>(UltraGridExport_RowExported);
                    ultraGridExport.ExportStarted += new EventHandler<Infragistics.Win.UltraWinGrid.DocumentExport.ExportStartedEventArgs>(UltraGridExport_ExportStarted);
                    ultraGridExport.RowExported += new EventHandler<Infragistics.Win.UltraWinGrid.DocumentExport.RowExportedEventArgs>(UltraGridExport_RowExported);

                    ultraGridExport.TargetPaperOrientation = portrait ? Infragistics.Documents.Reports.Report.PageOrientation.Portrait : Infragistics.Documents.Reports.Report.PageOrientation.Landscape;
                    ultraGridExport.AutoSize = Infragistics.Win.UltraWinGrid.DocumentExport.AutoSize.SizeOfColumnsAndContent;
                    ultraGridExport.Export(grid, fileName, Infragistics.Win.UltraWinGrid.DocumentExport.GridExportFileFormat.PDF);

                    if (File.Exists(fileName))
                    {
                        System.Diagnostics.Process.Start(fileName);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        /// <summary>
        /// Colapse all groups group when export
        /// </summary>
        private void UltraGridExport_RowExported(object sender, Infragistics.Win.UltraWinGrid.DocumentExport.RowExportedEventArgs e)
        {

            // For any collapsed row with children, its first child band's rows are hidden, so the
            // PDF shows the row as collapsed.
            if (e.GridRow.HasChild() && !e.GridRow.IsExpanded)
            {
                foreach (UltraGridRow row in ((UltraGridChildBand)e.GridRow.ChildBands.All[0]).Rows.All)
                    row.Hidden = true;
            }
        }

        private void UltraGridExport_ExportStarted(object sender, Infragistics.Win.UltraWinGrid.DocumentExport.ExportStartedEventArgs e)
        {
            // Without data stored by ExportPDF, this handler adds no page header.
            if (_listDataExt == null || _grid == null) return;
            ISectionHeader iSectionHeader = e.Section.AddHeader();
            // The height of 135 holds the 120-high logo row of the first grid plus the 15-high
            // filter row of the second grid, which starts at y 120.
            iSectionHeader.Height = 135f;

            /* Grid 0 */
            IGrid gridVertical = iSectionHeader.AddGrid(0, 0);

            // With both outer columns fixed at 120 wide, the middle column takes the remaining
            // width for the centred text.
            IGridColumn v_col1 = gridVertical.AddColumn();
            IGridColumn v_col2 = gridVertical.AddColumn();
            IGridColumn v_col3 = gridVertical.AddColumn();

            v_col1.Width = new Infragistics.Documents.Reports.Report.FixedWidth(120f);
            v_col3.Width = new Infragistics.Documents.Reports.Report.FixedWidth(120f);

            IGridRow v_row1 = gridVertical.AddRow();
            v_row1.Height = new Infragistics.Documents.Reports.Report.FixedHeight(120f);
            IGridCell v_cell1 = v_row1.AddCell();
            IGridCell v_cell2 = v_row1.AddCell();
            IGridCell v_cell3 = v_row1.AddCell();


            //Text for cell2
            IText v_text1 = v_cell2.AddText();

            //Logo for cell1
            System.Drawing.Image _img = global::MELDADEX.RMSPOP.Forms.Properties.Resources.empty_store_logo;
            Infragistics.Documents.Reports.Graphics.Image _image = new Infragistics.Documents.Reports.Graphics.Image(120, 120);

            // The bundled empty logo stays unless StoreLogo names a file that exists.
            if (!string.IsNullOrEmpty(_listDataExt.StoreLogo))
            {
                if (File.Exists(_listDataExt.StoreLogo))
                {
                    _img = Image.FromFile(_listDataExt.StoreLogo);
                }
            }
            _image = new Infragistics.Documents.Reports.Graphics.Image(_img);

            v_text1.Alignment = new Infragistics.Documents.Reports.Report.TextAlignment(Infragistics.Documents.Reports.Report.Alignment.Center);
            // The centre text has four lines: store name, store address, today's short date after
            // "Generated On", and the grid's AccessibleDescription.
            v_text1.AddContent(string.Format("{0}\n{1}\n{2}\n{3}", _listDataExt.StoreName, _listDataExt.StoreAddress, "Generated On " + DateTime.Now.ToShortDateString(), _grid.AccessibleDescription));

            v_cell1.AddImage(_image);

            /* Grid 1 */
            IGrid gridFilter = iSectionHeader.AddGrid(0, 120);

            // This second grid sits at y 120, directly under the 120-high logo row.
            IGridColumn f_col1 = gridFilter.AddColumn();
            IGridColumn f_col2 = gridFilter.AddColumn();

            IGridRow f_row1 = gridFilter.AddRow();
            IGridCell f_cell1 = f_row1.AddCell();
            IGridCell f_cell2 = f_row1.AddCell();

            f_col1.Width = new Infragistics.Documents.Reports.Report.FixedWidth(120f);

            f_row1.Height = new Infragistics.Documents.Reports.Report.FixedHeight(15f);

            IText f_text2 = f_cell2.AddText();
            f_text2.Alignment = new Infragistics.Documents.Reports.Report.TextAlignment(Infragistics.Documents.Reports.Report.Alignment.Right);
            f_text2.Style = new Infragistics.Documents.Reports.Report.Text.Style(new Infragistics.Documents.Reports.Graphics.Font("Arial", 10f, Infragistics.Documents.Reports.Graphics.FontStyle.Bold), Infragistics.Documents.Reports.Graphics.Brushes.Black);
            // The filter caption is right-aligned bold text and stays empty when FilterStr is null
            // or empty.
            f_text2.AddContent((string.IsNullOrEmpty(_listDataExt.FilterStr) ? "" : string.Format("Filter: ({0})", _listDataExt.FilterStr)));
        }

        private void UltraGridExport_InitializeRow(object sender, DocumentExportInitializeRowEventArgs e)
        {
            // Setting SkipDescendants leaves the row's child rows out of the export.
            e.SkipDescendants = true;
        }

        /// <summary>
        /// Configures the shared print document for the given grid, then either opens the preview
        /// dialog or prints straight to a file through a named printer. data must not be null,
        /// since its fields feed the header text.
        /// </summary>
        public void Print(UltraGrid grid, bool portrait, int pages, rrListDataExt data, bool isPreview)
        {
            if (grid == null) throw new ArgumentNullException("grid");

            ultraGridPrint.Grid = grid;
            this.ultraGridPrint.DefaultPageSettings.Landscape = !portrait;
            // A negative pages value leaves FitWidthToPages at whatever it was before.
            if (pages >= 0) ultraGridPrint.FitWidthToPages = pages;
            this.ultraGridPrint.Header.TextCenter = string.Format("{0}\n{1}\n{2}", data.StoreName, data.StoreAddress, "Generated On [Date Printed]");
            // The four leading line breaks push the filter caption down below the three centred
            // header lines.
            this.ultraGridPrint.Header.TextRight = string.IsNullOrEmpty(data.FilterStr) ? "" : string.Format("\n\n\n\nFilter: ({0})", data.FilterStr);

            // When no existing logo path is given, pictureBox1 keeps the image from any earlier
            // call, and the page-header handler still draws it.
            if (!string.IsNullOrEmpty(data.StoreLogo))
                if (File.Exists(data.StoreLogo))
                    pictureBox1.Load(data.StoreLogo);

            if (isPreview)
                ultraPrintPreview.ShowDialog();
            else
            {
                ultraGridPrint.DefaultPageSettings.PrinterSettings.PrintToFile = true;
                ultraGridPrint.DefaultPageSettings.PrinterSettings.PrinterName = "Microsoft Print to PDF";
                ultraGridPrint.Print();
            }
        }


        private void UltraGridPrint_PageHeaderPrinting(object sender, Infragistics.Win.Printing.HeaderFooterPrintingEventArgs e)
        {
            // The logo is drawn at (100, 70) in a 120 by 120 box on each page header, but only if
            // one has been loaded.
            if (pictureBox1.Image != null)
                e.Graphics.DrawImage(pictureBox1.Image, 100, 70, 120, 120);
        }

        private void UltraPrintPreview_Printing(object sender, Infragistics.Win.Printing.PrintingEventArgs e)
        {
            // Cancelling the preview's own print job routes printing through printDialog, so the
            // user can choose the printer and page range. printDialog is bound to ultraGridPrint
            // in InitializeComponent.
            e.Cancel = true;
            if (printDialog.ShowDialog() == DialogResult.OK)
                ultraGridPrint.Print();
        }

       protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Designer
        private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcel;

        private Infragistics.Win.UltraWinGrid.UltraGridPrintDocument ultraGridPrint;
        private System.Windows.Forms.PrintDialog printDialog;
        private Infragistics.Win.Printing.UltraPrintPreviewDialog ultraPrintPreview;

        private System.Windows.Forms.SaveFileDialog saveFileExcel;

        private Infragistics.Win.UltraWinGrid.DocumentExport.UltraGridDocumentExporter ultraGridExport;

        private System.Windows.Forms.SaveFileDialog saveFilePDF;

        /// <summary>
        /// pictureBox1 holds the logo image that Print loads and UltraGridPrint_PageHeaderPrinting
        /// draws.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;

        #endregion Designer

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates the exporters, dialogs and print preview, and sets header margins of 5. It binds
        /// both the preview and the print dialog to ultraGridPrint, so they act on the same
        /// document.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ultraGridExcel = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
            this.ultraGridPrint = new Infragistics.Win.UltraWinGrid.UltraGridPrintDocument(this.components);
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.ultraPrintPreview = new Infragistics.Win.Printing.UltraPrintPreviewDialog(this.components);
            this.saveFileExcel = new System.Windows.Forms.SaveFileDialog();
            this.ultraGridExport = new Infragistics.Win.UltraWinGrid.DocumentExport.UltraGridDocumentExporter(this.components);
            this.saveFilePDF = new System.Windows.Forms.SaveFileDialog();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((Infragistics.Win.Printing.PageSection)this.ultraGridPrint.Header).Margins.Top = 5;
            ((Infragistics.Win.Printing.PageSection)this.ultraGridPrint.Header).Margins.Bottom = 5;
            ((Infragistics.Win.Printing.PageSection)this.ultraGridPrint.Header).Margins.Left = 5;
            ((Infragistics.Win.Printing.PageSection)this.ultraGridPrint.Header).Margins.Right = 5;
            this.ultraGridPrint.PageHeaderPrinting += new Infragistics.Win.Printing.HeaderFooterPrintingEventHandler(this.UltraGridPrint_PageHeaderPrinting);
            this.ultraPrintPreview.Document = this.ultraGridPrint;
            this.ultraPrintPreview.Name = "ultraPrintPreview";
            this.ultraPrintPreview.Printing += UltraPrintPreview_Printing;

            this.printDialog.Document = this.ultraGridPrint;
            this.printDialog.AllowSelection = true;
            this.printDialog.AllowSomePages = true;
        }


        #endregion
    }

    public static class GridExtension
    {
        /// <summary>
        /// One manager serves every grid, so dialog state such as the last chosen file name, and
        /// the stored export data, carry over between calls.
        /// </summary>
        private static GridExtManager _manager;

        /// <summary>
        /// The manager is created on first access, and later accesses return the same instance.
        /// </summary>
        private static GridExtManager Manager
        {
            get
            {
                if (_manager == null)
                    _manager = new GridExtManager();
                return _manager;
            }

        }
        public static void ExportExcel(this UltraGrid grid, bool useHeaderCaption = false)
        {
            Manager.ExportExcel(grid, useHeaderCaption);
        }

        public static void ExportPDF(this UltraGrid grid, bool portrait, rrListDataExt data)
        {
            Manager.ExportPDF(grid, portrait, data);
        }

        public static void Print(this UltraGrid grid, bool portrait, int pages, rrListDataExt data, bool isPreview)
        {
            Manager.Print(grid, portrait, pages, data, isPreview);
        }
    }
}

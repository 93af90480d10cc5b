// Stand-in for the Infragistics grid Excel exporter (Infragistics.Win.UltraWinGrid.ExcelExport) and
// the workbook formats of Infragistics.Documents.Excel, written from this program's callers only.
// The workbook (.xlsx, Office Open XML) is written with the MiniExcel package.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using Infragistics.Documents.Excel;
using MiniExcelLibs;
using MiniExcelLibs.Attributes;
using MiniExcelLibs.OpenXml;

namespace Infragistics.Documents.Excel
{
    /// <summary>The kinds of workbook file. The stand-in always writes Office Open XML (.xlsx) content.</summary>
    public enum WorkbookFormat
    {
        Excel97To2003,
        Excel2007,
    }
}

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    /// <summary>Raised once per exported column before rows are written; ExcelFormatStr sets the cells' number format.</summary>
    public class InitializeColumnEventArgs : EventArgs
    {
        internal InitializeColumnEventArgs(UltraGridColumn column)
        {
            Column = column;
        }

        public UltraGridColumn Column { get; }
        public string ExcelFormatStr { get; set; }
    }

    /// <summary>
    /// Writes a grid to a workbook file: one sheet, the captions of the shown columns (in their
    /// shown order) as the first row, then the values of the shown rows (value-list columns give
    /// their display texts).
    /// </summary>
    public class UltraGridExcelExporter : Component
    {
        public UltraGridExcelExporter() { }

        public UltraGridExcelExporter(IContainer container)
        {
            container?.Add(this);
        }

        public event EventHandler<InitializeColumnEventArgs> InitializeColumn;

        /// <summary>Kept as set; the grid stand-in has no formula columns to export.</summary>
        public bool ExportFormulas { get; set; }

        public void Export(UltraGrid grid, string fileName)
        {
            if (grid == null) throw new ArgumentNullException(nameof(grid));
            if (string.IsNullOrEmpty(fileName)) throw new ArgumentNullException(nameof(fileName));

            List<UltraGridColumn> columns = new List<UltraGridColumn>();
            foreach (UltraGridColumn c in grid.DisplayLayout.Bands[0].Columns)
            {
                if (!c.Hidden) columns.Add(c);
            }
            columns.Sort((a, b) => a.Header.VisiblePosition.CompareTo(b.Header.VisiblePosition));

            // Keys in the sheet rows are column positions: captions may repeat, keys must not.
            List<DynamicExcelColumn> sheetColumns = new List<DynamicExcelColumn>();
            string[] keys = new string[columns.Count];
            for (int i = 0; i < columns.Count; i++)
            {
                UltraGridColumn c = columns[i];
                InitializeColumnEventArgs e = new InitializeColumnEventArgs(c);
                InitializeColumn?.Invoke(this, e);
                keys[i] = "C" + i.ToString(CultureInfo.InvariantCulture);
                DynamicExcelColumn dc = new DynamicExcelColumn(keys[i])
                {
                    Name = c.Header.Caption,
                    Index = i,
                    Width = Math.Max(6, c.Width / 7.0),
                };
                if (!string.IsNullOrEmpty(e.ExcelFormatStr)) dc.Format = e.ExcelFormatStr;
                sheetColumns.Add(dc);
            }

            List<Dictionary<string, object>> sheet = new List<Dictionary<string, object>>();
            foreach (UltraGridRow r in grid.Rows)
            {
                if (r.Hidden || r.IsFilteredOut || !r.IsDataRow) continue;
                Dictionary<string, object> values = new Dictionary<string, object>();
                for (int i = 0; i < columns.Count; i++)
                {
                    values[keys[i]] = CellValue(r.Cells[columns[i]]);
                }
                sheet.Add(values);
            }
            if (sheet.Count == 0)
            {
                // With no row the header must still come out: one row of empty values is replaced by the captions only.
                Dictionary<string, object> empty = new Dictionary<string, object>();
                foreach (string k in keys) empty[k] = null;
                sheet.Add(empty);
                WriteWorkbook(fileName, sheet, sheetColumns);
                return;
            }
            WriteWorkbook(fileName, sheet, sheetColumns);
        }

        private static void WriteWorkbook(string fileName, List<Dictionary<string, object>> sheet, List<DynamicExcelColumn> columns)
        {
            OpenXmlConfiguration config = new OpenXmlConfiguration
            {
                DynamicColumns = columns.ToArray(),
                AutoFilter = false,
            };
            string dir = Path.GetDirectoryName(Path.GetFullPath(fileName));
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                fs.SaveAs(sheet, true, "Sheet1", ExcelType.XLSX, config);
            }
        }

        /// <summary>The value to write: the display text for value-list cells, numbers, dates and booleans as they are, null for DBNull.</summary>
        private static object CellValue(UltraGridCell cell)
        {
            object v = cell.Value;
            if (v == null || v is DBNull) return null;
            if (cell.ValueList != null || cell.Column.ValueList != null) return cell.Text;
            if (v is Enum) return v.ToString();
            if (v is bool || v is DateTime || v is string) return v;
            TypeCode tc = Type.GetTypeCode(v.GetType());
            if (tc >= TypeCode.SByte && tc <= TypeCode.Decimal) return v;
            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using MELDADEX.RMSPOP.DB;
using Xunit;
using static MELDADEX.RMSPOP.Forms.Tests.StoreDatabase;

namespace MELDADEX.RMSPOP.Forms.Tests
{
    /// <summary>
    /// The tools every list has, tried on Customers > Customers: find, filter, export to Excel and
    /// PDF, the column layout saved and restored; and the grid columns chosen in their dialog.
    /// </summary>
    public class ListToolsTests : IClassFixture<StoreDatabase>
    {
        private readonly StoreDatabase _db;

        public ListToolsTests(StoreDatabase db)
        {
            _db = db;
            if (_db.Scalar("SELECT COUNT(*) FROM Customer WHERE AccountNumber LIKE 'T%'") == "0")
                foreach (string[] customer in new[] { new[] { "T100", "Abel", "Ann" }, new[] { "T200", "Baker", "Bob" }, new[] { "T300", "Cole", "Cy" } })
                    _db.Query("INSERT INTO Customer (AccountNumber, LastName, FirstName, City) VALUES ('" + string.Join("', '", customer) + "', 'Leeds')");
        }

        /// <summary>Find makes the row holding the text the active row; a filter on a last name lists only that customer.</summary>
        [Fact]
        public void FindGoesToARowAndAFilterListsOnlyItsRows()
        {
            using (frmBaseMDI mdi = MainWindow())
            {
                Form list = null;
                List<string> shown = Modals(() => list = OpenList(mdi, "Customers/Customers"));
                shown.AddRange(Modals(() => Click(list, "ListFind"), f =>
                {
                    if (!(f is frmSearch))
                        return false;
                    Find<Control>(f, "cmbWhat").Text = "Baker";
                    Find<Button>(f, "cmdFindFirst").PerformClick();
                    f.Close();
                    return true;
                }));
                Assert.Equal("T200", Convert.ToString(Grid(list).ActiveRow.Cells["AccountNumber"].Value));

                // Closed, the find dialog gives the list back: its filter tool can be clicked.
                shown.AddRange(Modals(() => Click(list, "FltAdd"), f =>
                {
                    if (!(f is frmFilter))
                        return false;
                    Find<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f, "cmbField").Value = "A.LastName";
                    Find<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f, "cmbOper").Value = rrFilterComparisionOperator.equal;
                    Find<Control>(f, "valFilterText1").Text = "Cole";
                    Find<Button>(f, "cmdAdd").PerformClick();
                    Find<Button>(f, "cmdOK").PerformClick();
                    return true;
                }));
                Assert.Equal(new[] { "T300" }, Listed(list, "AccountNumber"));
                Assert.Empty(shown);
            }
        }

        /// <summary>The Excel and PDF files exported from the list hold its rows; a long address reaches the PDF whole.</summary>
        [Fact]
        public void ExcelAndPdfExportsHoldTheListedRows()
        {
            const string address = "12 High Street, Flat 4b, Upper Marsh Gardens Business Park";
            _db.Query("UPDATE Customer SET Address = '" + address + "' WHERE AccountNumber = 'T300'");
            string folder = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string xlsx = Path.Combine(folder, "customers.xlsx");
            string pdf = Path.Combine(folder, "customers.pdf");
            try
            {
                using (frmBaseMDI mdi = MainWindow())
                {
                    Form list = null;
                    List<string> shown = Modals(() => list = OpenList(mdi, "Customers/Customers"));
                    shown.AddRange(Modals(() => Click(list, "GridExport1"), f => SaveAs(f, xlsx)));
                    shown.AddRange(Modals(() => Click(list, "GridExport2"), f => SaveAs(f, pdf)));
                    // Opening the written file with the desktop's program fails under Mono (it
                    // cannot start a document); the export reports that after writing the file.
                    Assert.All(shown, m => Assert.EndsWith(": Access denied", m));
                }
                List<string> rows = MiniExcelLibs.MiniExcel.Query(xlsx).Cast<IDictionary<string, object>>()
                    .Select(r => string.Join(" ", r.Values)).ToList();
                string text = File.ReadAllText(pdf);
                foreach (string customer in new[] { "T100 Abel Ann", "T200 Baker Bob", "T300 Cole Cy" })
                {
                    Assert.Contains(rows, r => r.Contains(customer));
                    Assert.All(customer.Split(' '), cell => Assert.Contains("(" + cell + ")", text));
                }
                Assert.All(address.Split(' '), word => Assert.Contains(word, text));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// A column hidden in the layout dialog and memorized stays hidden when the list is opened
        /// again; after Restore (the memorized layout forgotten) it is shown again.
        /// </summary>
        [Fact]
        public void MemorizedLayoutComesBackUntilRestored()
        {
            using (frmBaseMDI mdi = MainWindow())
            {
                Form list = null;
                List<string> shown = Modals(() => list = OpenList(mdi, "Customers/Customers"));
                shown.AddRange(Modals(() => Click(list, "GridView"), f => ShowColumn(f, "Company", false)));
                Assert.True(CompanyHidden(list));
                shown.AddRange(Modals(() => Click(list, "GridSave"), f => Memorize(f, "cmdSave")));
                list.Close();

                shown.AddRange(Modals(() => list = OpenList(mdi, "Customers/Customers")));
                Assert.True(CompanyHidden(list));
                shown.AddRange(Modals(() => Click(list, "GridSave"), f => Memorize(f, "cmdRestore")));
                list.Close();

                shown.AddRange(Modals(() => list = OpenList(mdi, "Customers/Customers")));
                Assert.False(CompanyHidden(list));
                Assert.Empty(shown);
            }
        }

        /// <summary>Columns moved to the shown fields are stored; the dialog opened again shows them and no longer offers them.</summary>
        [Fact]
        public void ChosenGridColumnsShow()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GridDisplay.txt");
            File.Delete(file);
            try
            {
                List<string> shown = FromMenu("Items/Grid Display...", f =>
                {
                    if (!(f is frmAddColumns))
                        return false;
                    var available = Find<UltraListView>(f, "lstAvailable");
                    foreach (string column in new[] { "Cost", "PriceA" })
                    {
                        available.ActiveItem = available.Items.Cast<UltraListViewItem>().Single(i => Convert.ToString(i.Value) == column);
                        Find<Button>(f, "btnAdd").PerformClick();
                    }
                    Find<Button>(f, "btnOk").PerformClick();
                    return true;
                });
                shown.AddRange(FromMenu("Items/Grid Display...", f =>
                {
                    if (!(f is frmAddColumns))
                        return false;
                    Assert.Equal(new[] { "Cost", "PriceA" }, Find<UltraListView>(f, "lstShow").Items.Cast<UltraListViewItem>().Select(i => Convert.ToString(i.Value)));
                    Assert.DoesNotContain(Find<UltraListView>(f, "lstAvailable").Items.Cast<UltraListViewItem>(), i => Convert.ToString(i.Value) == "Cost");
                    f.Close();
                    return true;
                }));
                Assert.Empty(shown);
            }
            finally
            {
                File.Delete(file);
            }
        }

        #region Helpers

        /// <summary>Types path into the file dialog's file name and clicks Save; false for any other window.</summary>
        private static bool SaveAs(Form dialog, string path)
        {
            if (dialog.Text != "Save As")
                return false;
            dialog.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            dialog.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            return true;
        }

        /// <summary>Ticks or clears a column in the layout dialog and clicks OK.</summary>
        private static bool ShowColumn(Form dialog, string column, bool visible)
        {
            if (!(dialog is frmListLayout))
                return false;
            var columns = Find<CheckedListBox>(dialog, "lstColumns");
            int i = Enumerable.Range(0, columns.Items.Count).Single(n => columns.Items[n].ToString() == column);
            columns.SetItemChecked(i, visible);
            Find<Button>(dialog, "cmdOK").PerformClick();
            return true;
        }

        /// <summary>Whether the list's grid hides its Company column.</summary>
        private static bool CompanyHidden(Form list)
        {
            return Grid(list).DisplayLayout.Bands[0].Columns["Company"].Hidden;
        }

        /// <summary>Clicks Save or Restore in the memorize dialog (the layout is the choice it offers first).</summary>
        private static bool Memorize(Form dialog, string button)
        {
            if (!(dialog is frmListMemorize))
                return false;
            Find<Button>(dialog, button).PerformClick();
            return true;
        }

        #endregion
    }
}

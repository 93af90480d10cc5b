using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using Xunit;
using static MELDADEX.RMSPOP.Forms.Tests.StoreDatabase;

namespace MELDADEX.RMSPOP.Forms.Tests
{
    /// <summary>
    /// The item and merchandising jobs, driven from the main window's
    /// menu on a fresh store database: values typed into the forms, saved through their own save,
    /// read back from the lists and the database.
    /// </summary>
    public class ItemTests : IClassFixture<StoreDatabase>
    {
        private readonly StoreDatabase _db;

        public ItemTests(StoreDatabase db)
        {
            _db = db;
        }

        /// <summary>
        /// The item wizard builds an item from its masks (the running number continues after
        /// the codes in use), previews it, and saves it; "Create another new item" then makes a
        /// second one in the same wizard.
        /// </summary>
        [Fact]
        public void ItemWizardCreatesAnItemFromItsMasks()
        {
            AddItem("WZ007", 0, 0);
            var previewed = new List<string>();
            List<string> shown = Wizard(enumWizardItemType.AutoItemsCreation, f =>
            {
                Find<ctlMaskButton>(f, "ctlItemLookupCode").SetText = "WZ{N3}";
                Find<ctlMaskButton>(f, "ctlDescription").SetText = "Wizard item {S}";
                Find<UltraNumericEditor>(f, "txtPrice").Value = 12.5m;
                return true;
            }, previewed, null, 2);
            Assert.Equal(new[] { "WZ008 Wizard item 1", "WZ009 Wizard item 1" }, previewed);
            Assert.Equal(4, shown.Count);   // create? and created, twice
            string id = _db.Scalar("SELECT ID FROM Item WHERE ItemLookupCode = 'WZ008'");
            Assert.Equal("Wizard item 1", _db.Scalar("SELECT Description FROM Item WHERE ID = " + id));
            Assert.Equal(new[] { 12.5 }, Column("Price", Convert.ToInt32(id)));
        }

        /// <summary>
        /// The wizard makes a matrix from two dimensions typed into its Matrix tab (the attributes
        /// typed into the dimensions' grid cells), one component item per pair of attributes,
        /// previewed and saved with its dimension count and each component's attributes.
        /// </summary>
        [Fact]
        public void ItemWizardMakesAMatrixFromADimensionSet()
        {
            var previewed = new List<string>();
            List<string> shown = Wizard(enumWizardItemType.MatrixItemsCreation, f =>
            {
                Find<ctlMaskButton>(f, "ctlItemLookupCode").SetText = "SH{N3}";
                Find<ctlMaskButton>(f, "ctlDescription").SetText = "Shirt";
                Find<ctlMaskButton>(f, "ctlMatLookupCode").SetText = "SHIRT";
                Find<ctlMaskButton>(f, "ctlMatDescription").SetText = "Shirts";
                var dimension = Find<ctlDimension>(f, "ctlDimension1");
                dimension.txtDimension.Text = "Shirt sizes";
                TypeRows(dimension.Grid, "Small", "S", "Large", "L");
                Find<UltraNumericEditor>(f, "txtDimension").Value = 2;
                var colour = Find<ctlDimension>(f, "ctlDimension2");
                colour.txtDimension.Text = "Colour";
                TypeRows(colour.Grid, "Red", "R", "Blue", "B");
                return true;
            }, previewed);
            Assert.Equal(new[] { "Small Red SH001 Shirt", "Small Blue SH002 Shirt", "Large Red SH003 Shirt", "Large Blue SH004 Shirt" }, previewed);
            Assert.Equal(2, shown.Count);   // create? and created
            string matrix = _db.Scalar("SELECT ID FROM ItemClass WHERE ItemLookupCode = 'SHIRT'");
            Assert.Equal("2", _db.Scalar("SELECT Dimensions FROM ItemClass WHERE ID = " + matrix));
            Assert.Equal(new[] { "SH001 Shirt Small Red", "SH002 Shirt Small Blue", "SH003 Shirt Large Red", "SH004 Shirt Large Blue" },
                _db.Query("SELECT I.ItemLookupCode, I.Description, C.Detail1, C.Detail2 FROM ItemClassComponent C "
                + "INNER JOIN Item I ON I.ID = C.ItemID WHERE C.ItemClassID = " + matrix + " ORDER BY I.ItemLookupCode").Select(r => string.Join(" ", r)));
        }

        /// <summary>A mask profile added in the list is saved and listed; the wizard's list picks it.</summary>
        [Fact]
        public void MaskProfileIsAddedAndPicked()
        {
            List<string> shown;
            using (frmBaseMDI mdi = MainWindow())
            {
                Form list = null;
                shown = Modals(() => list = OpenList(mdi, "Items/Mask Profiles"));
                shown.AddRange(Modals(() => Click(list, "RecAdd"), f =>
                {
                    if (!(f is frmMaskProfile))
                        return false;
                    Choose(f, "cmbMode", enumWizardItemType.Article.ToString());
                    return Save(f, new Dictionary<string, string> { { "txtCode", "MP9" }, { "txtDesc", "Articles" } });
                }));
                Assert.Contains("MP9", Listed(list, "Code"));
            }
            Assert.Equal(new[] { "Articles", ((int)enumWizardItemType.Article).ToString() },
                _db.Query("SELECT Description, CreateMode FROM RROPT_MaskProfile WHERE Code = 'MP9'").Single());

            // The wizard opens the list of its item type's profiles and takes the one picked.
            int picked = 0;
            using (var profiles = new frmMaskProfileList(enumWizardItemType.Article))
            {
                Assert.True(profiles.Initialize(GlobalRMS.TableSchema["MaskProfile"], true));
                profiles.ProfileSelected += id => picked = id;
                Assert.True(profiles.Open());
                shown.AddRange(Modals(() => profiles.ShowDialog(), f => Pick(f, "Code", "MP9")));
            }
            Assert.Equal(_db.Scalar("SELECT ID FROM RROPT_MaskProfile WHERE Code = 'MP9'"), picked.ToString());
            Assert.Empty(shown);
        }

        /// <summary>Mask options set in their dialog are stored and read back by the next session.</summary>
        [Fact]
        public void MaskOptionsAreStored()
        {
            List<string> shown = FromMenu("Items/Mask Options...", f =>
            {
                if (!(f is frmMaskOptions))
                    return false;
                Find<CheckBox>(f, "chkDept").Checked = true;
                Find<Control>(f, "txtPrice").Text = "[Cost]*2";
                Find<Button>(f, "cmdOK").PerformClick();
                return true;
            });
            Assert.Empty(shown);
            GlobalRMS.MaskOption = new MaskOption();
            try
            {
                Assert.True(GlobalRMS.MaskOption.LoadMaskOptions());
                Assert.True(GlobalRMS.MaskOption.Mandatory.Department);
                Assert.False(GlobalRMS.MaskOption.Mandatory.Category);
                Assert.Equal("[Cost]*2", GlobalRMS.MaskOption.Calculation.Price);
            }
            finally
            {
                // The other tests create items without a department.
                GlobalRMS.MaskOption = new MaskOption();
                GlobalRMS.MaskOption.SaveMaskOptions();
            }
        }

        /// <summary>
        /// A dimension set with its attributes typed into the card's grid cells is saved, listed,
        /// opened again from the list, given another attribute and saved again.
        /// </summary>
        [Fact]
        public void DimensionSetIsSavedWithItsAttributesAndEditedFromTheList()
        {
            List<string> shown;
            using (frmBaseMDI mdi = MainWindow())
            {
                Form list = null;
                shown = Modals(() => list = OpenList(mdi, "Items/Dimension Sets"));
                shown.AddRange(Modals(() => Click(list, "RecAdd"), f =>
                {
                    if (!(f is frmDimensionSet))
                        return false;
                    TypeRows(Find<Infragistics.Win.UltraWinGrid.UltraGrid>(f, "grdAttribute"), "Red", "R", "Blue", "B");
                    return Save(f, new Dictionary<string, string> { { "txtSet", "Colours" }, { "txtDimension", "Colour" } });
                }));
                Assert.Contains("Colour", Listed(list, "DimensionName"));

                Activate(list, "DimensionName", "Colour");
                shown.AddRange(Modals(() => Click(list, "RecEdit"), f =>
                {
                    if (!(f is frmDimensionSet))
                        return false;
                    var attributes = (DataTable)Find<Infragistics.Win.UltraWinGrid.UltraGrid>(f, "grdAttribute").DataSource;
                    Assert.Equal(new[] { "Red", "Blue" }, attributes.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["Attribute"])));
                    TypeRows(Find<Infragistics.Win.UltraWinGrid.UltraGrid>(f, "grdAttribute"), "Green", "G");
                    return Save(f, new Dictionary<string, string> { { "txtSet", "Shirt colours" } });
                }));
            }
            Assert.Empty(shown);
            string id = _db.Scalar("SELECT ID FROM Dimension WHERE Description = 'Shirt colours' AND DimensionName = 'Colour'");
            Assert.Equal(new[] { "Red R 1", "Blue B 2", "Green G 3" },
                _db.Query("SELECT Attribute, Code, DisplayOrder FROM DimensionAttribute WHERE DimensionID = " + id + " ORDER BY DisplayOrder").Select(r => string.Join(" ", r)));
        }

        /// <summary>
        /// Delete in the dimension set card's grid removes the selected attribute rows, or the
        /// active row when none is selected; the save deletes just those attributes.
        /// </summary>
        [Fact]
        public void DeletedAttributesAreTheSelectedRowsElseTheActiveRow()
        {
            _db.Query("INSERT INTO Dimension (DimensionName, Description) VALUES ('Tone', 'Tones')");
            string id = _db.Scalar("SELECT ID FROM Dimension WHERE DimensionName = 'Tone'");
            foreach (string attribute in new[] { "Red", "Blue", "Green" })
                _db.Query("INSERT INTO DimensionAttribute (DimensionID, Attribute, Code, DisplayOrder) VALUES (" + id + ", '" + attribute + "', '" + attribute[0] + "', 0)");
            List<string> shown;
            using (frmBaseMDI mdi = MainWindow())
            {
                Form list = null;
                shown = Modals(() => list = OpenList(mdi, "Items/Dimension Sets"));
                Activate(list, "DimensionName", "Tone");
                shown.AddRange(Modals(() => Click(list, "RecEdit"), f =>
                {
                    if (!(f is frmDimensionSet))
                        return false;
                    var grid = Find<Infragistics.Win.UltraWinGrid.UltraGrid>(f, "grdAttribute");
                    grid.ActiveRow = grid.Rows[0];   // Red active, Blue selected: Blue goes
                    grid.Selected.Rows.Clear();
                    grid.Rows[1].Selected = true;
                    Call(grid, "OnKeyDown", new KeyEventArgs(Keys.Delete));
                    grid.Selected.Rows.Clear();      // Green active, none selected: Green goes
                    grid.ActiveRow = grid.Rows.Single(r => Convert.ToString(r.Cells["Attribute"].Value) == "Green");
                    Call(grid, "OnKeyDown", new KeyEventArgs(Keys.Delete));
                    return Save(f, new Dictionary<string, string>());
                }));
            }
            Assert.Equal(2, shown.Count);   // the two confirmations, answered Yes
            Assert.Equal(new[] { "Red" }, _db.Query("SELECT Attribute FROM DimensionAttribute WHERE DimensionID = " + id).Select(r => r[0]));
        }

        /// <summary>The items of a lot matrix, picked from the item classes, are edited in its preview and saved.</summary>
        [Fact]
        public void LotMatrixItemsAreEditedAndSaved()
        {
            _db.Query("INSERT INTO ItemClass (ItemLookupCode, Description, ClassType) VALUES ('LOT-12', 'Lot twelve', 1)");
            string lot = _db.Scalar("SELECT ID FROM ItemClass WHERE ItemLookupCode = 'LOT-12'");
            int small = AddItem("LOT-12-S", 4, 0), large = AddItem("LOT-12-L", 2, 0);
            _db.Query("INSERT INTO ItemClassComponent (ItemClassID, ItemID, Quantity, Detail1) VALUES (" + lot + ", " + small + ", 1, 'S')");
            _db.Query("INSERT INTO ItemClassComponent (ItemClassID, ItemID, Quantity, Detail1) VALUES (" + lot + ", " + large + ", 1, 'L')");
            List<string> shown = FromMenu("Items/Lot Matrix Items...", f =>
            {
                if (f is frmItemClass)
                    return Pick(f, "ItemLookupCode", "LOT-12");
                if (!(f is frmLotMatrixItemPreiview))
                    return false;
                var grid = Find<Infragistics.Win.UltraWinGrid.UltraGrid>(f, "grdLotMatrixItem");
                Assert.Equal(new[] { "LOT-12-L", "LOT-12-S" }, grid.Rows.Select(r => Convert.ToString(r.Cells["ItemLookupCode"].Value)).OrderBy(c => c));
                grid.Rows.Single(r => Convert.ToString(r.Cells["ItemLookupCode"].Value) == "LOT-12-L").Cells["Price"].Value = 7.25m;
                Click(f, "SAVE1");
                return true;
            });
            Assert.Empty(shown);
            Assert.Equal(new[] { 5, 7.25 }, Column("Price", small, large));
        }

        /// <summary>
        /// A department added in the list gets a category on its card (a configuration
        /// centre's); both are saved, and the category list offers it.
        /// </summary>
        [Fact]
        public void DepartmentIsSavedWithANewCategory()
        {
            var shown = new List<string>();
            StoreDatabaseType storeType = ApplicationSession.Configuration.StoreType;
            ApplicationSession.Configuration.StoreType = StoreDatabaseType.ConfigCenter;
            try
            {
                using (frmBaseMDI mdi = MainWindow())
                {
                    Form list = null;
                    shown.AddRange(Modals(() => list = OpenList(mdi, "Items/Departments")));
                    shown.AddRange(Modals(() => Click(list, "RecAdd"), f => Save(f, new Dictionary<string, string> { { "txtCode", "D13" }, { "txtName", "Garden" } })));
                    Assert.Contains("D13", Listed(list, "Code"));

                    Activate(list, "Code", "D13");
                    shown.AddRange(Modals(() => Click(list, "RecEdit"), f =>
                    {
                        if (!(f is frmDepartment))
                            return false;
                        shown.AddRange(Modals(() => Find<Button>(f, "btnNew").PerformClick(),
                            c => Save(c, new Dictionary<string, string> { { "txtCode", "C13" }, { "txtName", "Seeds" } })));
                        return Save(f, new Dictionary<string, string>());
                    }));
                }
            }
            finally
            {
                ApplicationSession.Configuration.StoreType = storeType;
            }
            Assert.Empty(shown);
            Assert.Equal(new[] { "Seeds", "Garden" },
                _db.Query("SELECT C.Name, D.Name FROM Category C INNER JOIN Department D ON D.ID = C.DepartmentID WHERE C.Code = 'C13'").Single());

            // Other forms pick the department's categories from the category list.
            var category = new recLookup();
            int department = Convert.ToInt32(_db.Scalar("SELECT ID FROM Department WHERE Code = 'D13'"));
            Assert.Empty(Modals(() => Assert.True(GlobalRMS.Lookup.Category(category, DateTime.Now, department)), f => Pick(f, "Code", "C13")));
            Assert.Equal(_db.Scalar("SELECT ID FROM Category WHERE Code = 'C13'"), category.ID.ToString());
        }

        /// <summary>An item custom property is added, edited and deleted in its list.</summary>
        [Fact]
        public void ItemCustomPropertyIsAddedEditedAndDeleted()
        {
            List<string> shown;
            using (frmBaseMDI mdi = MainWindow())
            {
                Form list = null;
                shown = Modals(() => list = OpenList(mdi, "Items/Item Custom Properties"));
                shown.AddRange(Modals(() => Click(list, "RecAdd"), f =>
                {
                    if (!(f is frmItemCustomPropertyCard))
                        return false;
                    Choose(f, "cmbType", Resource("LBL_ITEMCUSTPROPERTY_LIST_TYPE"));
                    return Save(f, new Dictionary<string, string> { { "txtName", "Fabric" }, { "txtListValue", "Wool;Silk" } });
                }));
                Assert.Contains("Fabric", Listed(list, "Name"));
                Assert.Equal("Wool;Silk", _db.Scalar("SELECT ListValue FROM ItemCustomProperty WHERE Name = 'Fabric'"));

                // Saving an edit asks first (answered Yes).
                Activate(list, "Name", "Fabric");
                List<string> asked = Modals(() => Click(list, "RecEdit"), f => Save(f, new Dictionary<string, string> { { "txtListValue", "Wool;Silk;Linen" } }));
                Assert.Single(asked);
                Assert.Equal("Wool;Silk;Linen", _db.Scalar("SELECT ListValue FROM ItemCustomProperty WHERE Name = 'Fabric'"));

                Activate(list, "Name", "Fabric");
                asked = Modals(() => Click(list, "RecDel"));
                Assert.Single(asked);
                Assert.DoesNotContain("Fabric", Listed(list, "Name"));
            }
            Assert.Empty(shown);
            Assert.Equal("0", _db.Scalar("SELECT COUNT(*) FROM ItemCustomProperty WHERE Name = 'Fabric'"));
        }

        /// <summary>The item list shows all items; the non-inventory lookup only those, and picks one.</summary>
        [Fact]
        public void ItemListsShowAllOrNonInventoryItems()
        {
            AddItem("LK-STD", 0, 0);
            AddItem("LK-NI", 0, 7);
            List<string> shown;
            using (frmBaseMDI mdi = MainWindow())
            {
                Form list = null;
                shown = Modals(() => list = OpenList(mdi, "Items/Items"));
                Assert.Equal(new[] { "LK-NI", "LK-STD" }, Listed(list, "ItemLookupCode").Where(c => c.StartsWith("LK-")).OrderBy(c => c));
            }
            var item = new recLookup();
            shown.AddRange(Modals(() => Assert.True(GlobalRMS.Lookup.RMSNIItems(item, DateTime.Now)), f =>
            {
                if (!(f is frmItemList))
                    return false;
                Assert.Equal(new[] { "LK-NI" }, Listed(f, "ItemLookupCode").Where(c => c.StartsWith("LK-")));
                return Pick(f, "ItemLookupCode", "LK-NI");
            }));
            Assert.Empty(shown);
            Assert.Equal("LK-NI", item.Code);
        }

        /// <summary>Serial numbers generated for an item are listed, one deleted, and the serial lookup picks another.</summary>
        [Fact]
        public void SerialNumbersAreGeneratedDeletedAndLookedUp()
        {
            int item = AddItem("SER-16", 0, 1);
            var inner = new List<string>();
            List<string> shown = FromMenu("Items/Serial Numbers...", f =>
            {
                if (f is frmItemList)
                    return Pick(f, "ItemLookupCode", "SER-16");
                if (f.GetType().Name != "frmRMSPOSerialList")
                    return false;
                inner.AddRange(Modals(() => Click(f, "RecAdd"), s =>
                {
                    if (!(s is frmSerialNumber))
                        return false;
                    Find<CheckBox>(s, "chkAutoSrNo").Checked = true;
                    Find<UltraNumericEditor>(s, "txtNoToCreate").Value = 3;
                    Find<CheckBox>(s, "chkStart1").Checked = true;
                    Find<Control>(s, "txtPrefix1").Text = "SN";
                    Find<UltraNumericEditor>(s, "txtStart1").Value = 100;
                    Find<Button>(s, "btnOk").PerformClick();
                    return true;
                }));
                Assert.Equal(3, Listed(f, "SerialNumber").Count);
                Activate(f, "SerialNumber", Listed(f, "SerialNumber").First());
                List<string> asked = Modals(() => Click(f, "RecDel"));
                inner.AddRange(asked.Skip(1));
                Assert.Equal(2, Listed(f, "SerialNumber").Count);
                f.Close();
                return true;
            });
            Assert.Empty(shown);
            Assert.Empty(inner);
            List<string[]> serials = _db.Query("SELECT ID, SerialNumber FROM Serial WHERE ItemID = " + item + " ORDER BY SerialNumber");
            Assert.Equal(2, serials.Count);

            var serial = new recLookup();
            shown = Modals(() => Assert.True(GlobalRMS.Lookup.Serial(serial, DateTime.Now, item, false)), f =>
            {
                if (f.GetType().Name != "frmRMSSerialList")
                    return false;
                Assert.Equal(serials.Select(r => r[1]), Listed(f, "SerialNumber1").OrderBy(n => n));
                return Pick(f, "SerialNumber1", serials[1][1]);
            });
            Assert.Empty(shown);
            Assert.Equal(serials[1][0], serial.Code);
            Assert.Contains(serials[1][1], serial.Name);
        }

        /// <summary>Building kits takes the components out of stock; breaking one out puts them back.</summary>
        [Fact]
        public void KitsAreBuiltAndBrokenOut()
        {
            int kit = AddItem("KIT-17", 0, 3);
            int bolt = AddItem("BOLT-17", 10, 0);
            int nut = AddItem("NUT-17", 9, 0);
            _db.Query("INSERT INTO KitComponent (KitItemID, ComponentItemID, Quantity) VALUES (" + kit + ", " + bolt + ", 2)");
            _db.Query("INSERT INTO KitComponent (KitItemID, ComponentItemID, Quantity) VALUES (" + kit + ", " + nut + ", 3)");
            string offered = null;
            List<string> shown = Kit("Build Kit...", 2, f => offered = Convert.ToString(Find<UltraNumericEditor>(f, "txtCompExist").Value));
            Assert.Equal("3", offered);   // the nuts make three kits
            Assert.Equal(new double[] { 2, 6, 3 }, Column("Quantity", kit, bolt, nut));
            shown.AddRange(Kit("Break Out Kit...", 1, f => offered = Convert.ToString(Find<UltraNumericEditor>(f, "txtCompExist").Value)));
            Assert.Equal("2", offered);   // kits on hand
            Assert.Equal(new double[] { 1, 8, 6 }, Column("Quantity", kit, bolt, nut));
            Assert.Empty(shown);
            Assert.Equal("6", _db.Scalar("SELECT COUNT(*) FROM InventoryTransferLog WHERE ItemID IN (" + kit + ", " + bolt + ", " + nut + ")"));

            // A before-save handler that cancels the save stops it quietly: nothing moves.
            var session = (ApplicationSession)ServiceProvider.Instance.GetObject(typeof(ApplicationSession));
            EventHandler<SessionEventArgs<IItemModel>> cancel = (s, e) => e.Cancel = true;
            session.ItemSavedBefore += cancel;
            try
            {
                Assert.Empty(Kit("Build Kit...", 1, f => { }));
            }
            finally
            {
                session.ItemSavedBefore -= cancel;
            }
            Assert.Equal(new double[] { 1, 8, 6 }, Column("Quantity", kit, bolt, nut));
        }

        /// <summary>
        /// A department, a mask profile and a dimension set refuse a blank or taken code (name); a
        /// mask profile also one without a mode, a dimension set one without attributes. Nothing
        /// is saved then.
        /// </summary>
        [Fact]
        public void CardsRefuseBlankOrTakenCodes()
        {
            _db.Query("INSERT INTO Department (Code, Name) VALUES ('R1', 'Taken')");
            _db.Query("INSERT INTO RROPT_MaskProfile (Code, Description, CreateMode) VALUES ('R1', 'Taken', 10)");
            _db.Query("INSERT INTO Dimension (DimensionName, Description) VALUES ('Taken', 'Taken set')");
            string counts = "SELECT (SELECT COUNT(*) FROM Department) + (SELECT COUNT(*) FROM RROPT_MaskProfile) + (SELECT COUNT(*) FROM Dimension)";
            string before = _db.Scalar(counts);
            using (frmBaseMDI mdi = MainWindow())
            {
                Form departments = null, profiles = null;
                Modals(() => departments = OpenList(mdi, "Items/Departments"));
                Assert.Contains(Resource("VAL_CODEBLANCK"), Refused(() => Click(departments, "RecAdd"), f => Type(f, "txtName", "Blank")));
                Assert.Contains(Resource("VAL_CODEUNIQUE"), Refused(() => Click(departments, "RecAdd"), f => Type(f, "txtCode", "R1")));

                Modals(() => profiles = OpenList(mdi, "Items/Mask Profiles"));
                Assert.Contains(Resource("VAL_CODEUNIQUE"), Refused(() => Click(profiles, "RecAdd"), f =>
                {
                    Type(f, "txtCode", "R1");
                    Choose(f, "cmbMode", enumWizardItemType.Article.ToString());
                }));
                Assert.Contains(Resource("SELECT"), Refused(() => Click(profiles, "RecAdd"), f => Type(f, "txtCode", "R2")));

                Form sets = null;
                Modals(() => sets = OpenList(mdi, "Items/Dimension Sets"));
                Assert.Contains(Resource("MSG_DIMENSIONNAME_UNIQUE"), Refused(() => Click(sets, "RecAdd"), f =>
                {
                    Type(f, "txtSet", "Taken set");
                    Type(f, "txtDimension", "Taken");
                }));
                Assert.Contains(Resource("VAL_DIM_ATLEAST_ONE_ATTR"), Refused(() => Click(sets, "RecAdd"), f =>
                {
                    Type(f, "txtSet", "Empty set");
                    Type(f, "txtDimension", "Empty");
                }));
            }
            Assert.Equal(before, _db.Scalar(counts));
        }

        /// <summary>
        /// The wizard refuses a blank lookup code mask, and a missing department when the mask
        /// options make it mandatory.
        /// </summary>
        [Fact]
        public void WizardRefusesBlankCodeAndMissingMandatoryDepartment()
        {
            List<string> shown = Wizard(enumWizardItemType.AutoItemsCreation, f =>
            {
                var next = Find<Button>(f, "cmdNext");
                next.PerformClick();
                Find<ctlMaskButton>(f, "ctlItemLookupCode").SetText = "RF{N3}";
                GlobalRMS.MaskOption.Mandatory.Department = true;
                try
                {
                    next.PerformClick();
                }
                finally
                {
                    GlobalRMS.MaskOption.Mandatory.Department = false;
                }
                Assert.Equal("LOOKUPMASK", Find<Infragistics.Win.UltraWinTabControl.UltraTabControl>(f, "tabWizard").ActiveTab.Key);
                return false;
            }, new List<string>());
            Assert.Equal(new[] { Resource("VAL_ITEMLOOKUPCODE"), Resource("VAL_SELECTDEPT") }, shown.Select(m => m.Substring(m.LastIndexOf(": ") + 2)));
            Assert.Equal("0", _db.Scalar("SELECT COUNT(*) FROM Item WHERE ItemLookupCode LIKE 'RF%'"));
        }

        #region Helpers

        internal static int AddItem(StoreDatabase db, string code, double quantity, int itemType)
        {
            db.Query("INSERT INTO Item (ItemLookupCode, Description, Quantity, ItemType, Price, Cost) VALUES ('" + code + "', '" + code + " item', "
                + quantity + ", " + itemType + ", 5, 2)");
            return Convert.ToInt32(db.Scalar("SELECT ID FROM Item WHERE ItemLookupCode = '" + code + "'"));
        }

        private int AddItem(string code, double quantity, int itemType)
        {
            return AddItem(_db, code, quantity, itemType);
        }

        /// <summary>A number column of these items.</summary>
        private double[] Column(string column, params int[] items)
        {
            return items.Select(i => Convert.ToDouble(_db.Scalar("SELECT " + column + " FROM Item WHERE ID = " + i), CultureInfo.InvariantCulture)).ToArray();
        }

        /// <summary>The Kits menu's build or break-out entry on KIT-17 for count kits; see gets the kit dialog first.</summary>
        private static List<string> Kit(string entry, int count, Action<Form> see)
        {
            return FromMenu("Items/Kits/" + entry, f =>
            {
                if (f is frmItemList)
                    return Pick(f, "ItemLookupCode", "KIT-17");
                if (!(f is frmKit))
                    return false;
                see(f);
                Find<UltraNumericEditor>(f, "txtNumberToBuild").Value = count;
                Find<Button>(f, "btnOK").PerformClick();
                return true;
            });
        }

        /// <summary>
        /// Runs the item wizard from the menu: Next, the item type, Next, fill on the masks page,
        /// then (when fill returns true) Next to Finish and Next to create, answered Yes, else
        /// closes it; the preview's rows (their texts) go to previewed; other handles the windows
        /// fill opens. With items above 1, "Create another new item" brings the wizard back to
        /// the item type for the next one.
        /// </summary>
        private static List<string> Wizard(enumWizardItemType type, Func<Form, bool> fill, List<string> previewed, Func<Form, bool> other = null, int items = 1)
        {
            return FromMenu("Items/Item Wizard...", f =>
            {
                if (f is frmItemPreview)
                {
                    previewed.AddRange(((DataTable)Find<DataGridView>(f, "grdItems").DataSource).Rows.Cast<DataRow>()
                        .Select(r => string.Join(" ", r.ItemArray.OfType<string>().Where(t => t.Length > 0))));
                    Find<Button>(f, "cmdOK").PerformClick();
                    return true;
                }
                if (!(f is frmItemWizard))
                    return other != null && other(f);
                var next = Find<Button>(f, "cmdNext");
                var pages = Find<Infragistics.Win.UltraWinTabControl.UltraTabControl>(f, "tabWizard");
                next.PerformClick();
                for (int item = 1; item <= items; item++)
                {
                    Choose(f, "cmbWizardItemType", type.ToString());
                    next.PerformClick();
                    if (!fill(f))
                    {
                        f.Close();
                        break;
                    }
                    next.PerformClick();
                    Assert.Equal("FINISH", pages.ActiveTab.Key);
                    Find<UltraCheckEditor>(f, "chkCreateNewItem").Checked = item < items;
                    next.PerformClick();
                    Assert.True(item == items || pages.ActiveTab.Key == "OPTTYPE", "the wizard did not come back for another item");
                }
                return true;
            });
        }

        /// <summary>
        /// Opens a card through open, lets type fill it, clicks Save &amp; Close and cancels the card;
        /// returns the messages, asserting the card refused to close.
        /// </summary>
        private static List<string> Refused(Action open, Action<Form> type)
        {
            bool refused = false;
            List<string> shown = Modals(open, f =>
            {
                if (!(f is MELDADEX.RMSPOP.Forms.Base.frmBaseCard))
                    return false;
                type(f);
                Click(f, "SAVE1");
                refused = f.DialogResult != DialogResult.OK;
                f.DialogResult = DialogResult.Cancel;
                return true;
            });
            Assert.True(refused, "the card saved");
            return shown.Select(m => m.Substring(m.LastIndexOf(": ") + 2)).ToList();
        }

        internal static void Type(Form form, string control, string text)
        {
            Find<Control>(form, control).Text = text;
        }

        /// <summary>Picks the item of a combo that shows this text, as the user does.</summary>
        private static void Choose(Form form, string combo, string text)
        {
            var box = Find<ComboBox>(form, combo);
            int index = Enumerable.Range(0, box.Items.Count).Where(i => box.GetItemText(box.Items[i]) == text).DefaultIfEmpty(-1).First();
            Assert.True(index >= 0, combo + " offers no " + text);
            box.SelectedIndex = index;
        }

        /// <summary>Types the texts into a grid's cells as the user does: from its new row's first cell, each text followed by Tab.</summary>
        private static void TypeRows(Infragistics.Win.UltraWinGrid.UltraGrid grid, params string[] texts)
        {
            var view = (DataGridView)grid;
            view.CurrentCell = view.Rows[view.NewRowIndex].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            foreach (string text in texts)
            {
                view.BeginEdit(true);
                view.EditingControl.Text = text;
                Call(view, "ProcessDialogKey", Keys.Tab);
                Application.DoEvents();
            }
        }

        #endregion
    }

    /// <summary>
    /// The serial-number rule: a serial number the item has already is refused, and a free one is taken
    /// next. Its own database, so that a refusal that leaves the database locked fails only here.
    /// </summary>
    public class SerialNumberTests : IClassFixture<StoreDatabase>
    {
        private readonly StoreDatabase _db;

        public SerialNumberTests(StoreDatabase db)
        {
            _db = db;
        }

        [Fact]
        public void TakenSerialNumberIsRefusedAndAFreeOneTaken()
        {
            int item = ItemTests.AddItem(_db, "SER-DUP", 0, 1);
            _db.Query("INSERT INTO Serial (ItemID, SerialNumber) VALUES (" + item + ", 'SN-1')");
            var messages = new List<string>();
            var serials = new List<string>();
            FromMenu("Items/Serial Numbers...", f =>
            {
                if (f is frmItemList)
                    return Pick(f, "ItemLookupCode", "SER-DUP");
                if (f.GetType().Name != "frmRMSPOSerialList")
                    return false;
                // The refused number, then a free one.
                foreach (string number in new[] { "SN-1", "SN-2" })
                {
                    messages.AddRange(Modals(() => Click(f, "RecAdd"), s =>
                    {
                        if (!(s is frmSerialNumber))
                            return false;
                        ItemTests.Type(s, "txtPrefix1", number);
                        Find<Button>(s, "btnOk").PerformClick();
                        return true;
                    }));
                }
                serials.AddRange(Listed(f, "SerialNumber"));
                f.Close();
                return true;
            });
            Assert.Contains(string.Format(Resource("MSG_DUPLICATE_SERIAL_NO"), "SN-1"), messages.Single());
            Assert.Equal(new[] { "SN-1", "SN-2" }, serials);
            // The refusal leaves the database free for the other programs of the store (the registers).
            _db.Query("UPDATE Item SET Quantity = 1 WHERE ID = " + item);
        }
    }
}

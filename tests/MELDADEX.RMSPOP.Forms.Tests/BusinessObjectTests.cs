using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using MELDADEX.RMSPOP.Common;
using Xunit;
using static MELDADEX.RMSPOP.Forms.Tests.StoreDatabase;

namespace MELDADEX.RMSPOP.Forms.Tests
{
    /// <summary>
    /// The jobs that have business objects but no form: physical inventory, the small records
    /// (reason codes, checks, tares, item messages, item profiles, layouts, panels), GL account
    /// assignment, creating and restoring a store database. Each is driven through its business
    /// objects on a fresh store database; a message box they show is answered and asserted on.
    /// </summary>
    public class BusinessObjectTests : IClassFixture<StoreDatabase>
    {
        private readonly StoreDatabase _db;

        public BusinessObjectTests(StoreDatabase db)
        {
            _db = db;
        }

        /// <summary>
        /// A count sheet of every item is saved with the quantities counted, then committed: stock
        /// moves by the counted difference, an item counted as expected keeps its stock, and the
        /// count is closed.
        /// </summary>
        [Fact]
        public void CommittedCountMovesStockByTheCountedDifference()
        {
            int bolt = ItemTests.AddItem(_db, "PI-BOLT", 10, 0);
            int nut = ItemTests.AddItem(_db, "PI-NUT", 4, 0);
            var inventory = new PhysicalInventory();
            List<string> shown = Modals(() =>
            {
                inventory.InitRec();
                borPhysicalInventory count = inventory.Current;
                count.Code = count.GetRefrenceNo();
                count.Description = "Year end";
                count.StoreID = 1;
                count.OpenTime = DateTime.Now;
                DataSet sheet = count.Load_PhysicalInventoryCountGrid("AllInv", "", 0, "", "");
                foreach (DataRow row in sheet.Tables[0].Rows)
                    row["QuantityCounted"] = Convert.ToString(row["ItemLookupCode"]) == "PI-BOLT" ? 7 : 4;
                Assert.True(inventory.Save(count, sheet));

                // The saved count is opened again and committed.
                inventory.Load(count.ID);
                Assert.Equal("Year end", inventory.Current.Description);
                DataSet saved = count.Load_PhysicalInventoryCountGrid("EditInv", "", count.ID, "", "");
                Assert.True(inventory.CommitData(inventory.Current, saved, saved.Tables[0]));
            });
            Assert.Empty(shown);
            Assert.Equal(new[] { "7", "4" }, new[] { bolt, nut }.Select(i => _db.Scalar("SELECT CAST(Quantity AS int) FROM Item WHERE ID = " + i)));
            Assert.Equal(new[] { "2", "1", "2" }, _db.Query("SELECT Status, Code, (SELECT COUNT(*) FROM PhysicalInventoryEntry) FROM PhysicalInventory "
                + "WHERE CloseTime IS NOT NULL").Single().Select(c => c.TrimStart('0')));
            Assert.Equal("0", _db.Scalar("SELECT COUNT(*) FROM Item WHERE ID IN (" + bolt + ", " + nut + ") AND LastCounted IS NULL"));

            // The next reference number is the highest code plus one, also past 32767.
            _db.Query("INSERT INTO PhysicalInventory (Code, Description, StoreID) VALUES ('0040000', 'Spring', 1)");
            Assert.Equal("0040001", inventory.Current.GetRefrenceNo());
        }

        /// <summary>
        /// Reason codes and checks are saved and loaded back; a second reason code or check with
        /// a code (account number) already in use is refused.
        /// </summary>
        [Fact]
        public void ReasonCodesAndChecksAreSavedLoadedAndRefuseATakenCode()
        {
            var reasons = new ReasonCode();
            var checks = new Checks();
            var messages = new List<string>();
            List<string> shown = Modals(() =>
            {
                reasons.InitRec();
                reasons.current.Code = "DMG";
                reasons.current.Description = "Damaged";
                reasons.current.Type = 3;
                reasons.current.StartDate = new DateTime(2026, 1, 1);
                Assert.True(reasons.Save(reasons.current));
                int reason = reasons.current.ID;
                reasons.Load(reason);
                Assert.Equal(new object[] { "DMG", "Damaged", 3, new DateTime(2026, 1, 1), null },
                    new object[] { reasons.current.Code, reasons.current.Description, reasons.current.Type, reasons.current.StartDate, reasons.current.EndDate });
                var taken = new borReasonCode { Code = "DMG", Description = "Again" };
                messages.Add(Assert.ThrowsAny<Exception>(() => reasons.Save(taken)).Message);

                checks.InitRec();
                checks.current.LookupCode = "4711";
                checks.current.AccountName = "J. Doe";
                checks.current.StatusCode = 2;
                Assert.True(checks.current.Validate());
                Assert.True(checks.Save(checks.current));
                checks.Load(checks.current.ID);
                Assert.Equal(new object[] { "4711", "J. Doe", (short)2 }, new object[] { checks.current.LookupCode, checks.current.AccountName, checks.current.StatusCode });
                var check = new borChecks { LookupCode = "4711" };
                check.ValidationResult = e => messages.Add(e.CustomMessage);
                Assert.False(check.Validate());
            });
            Assert.Empty(shown);
            Assert.Equal(new[] { string.Format(Resource("UNIQUE_MSG"), Resource("FRM_SELECT_CODE")), Resource("VAL_DUPLICATE_ACC_NUM") }, messages);
            Assert.Equal("1", _db.Scalar("SELECT COUNT(*) FROM ReasonCode"));
        }

        /// <summary>
        /// A tare, an item message and an item profile are saved and loaded back; one with the
        /// label, title or code of another is refused.
        /// </summary>
        [Fact]
        public void TaresItemMessagesAndProfilesAreSavedLoadedAndRefuseATakenName()
        {
            var tares = new Tare();
            var itemMessages = new ItemMessage();
            var profiles = new ItemProfile();
            var messages = new List<string>();
            List<string> shown = Modals(() =>
            {
                tares.InitRec();
                tares.current.Label = "Tray";
                tares.current.Weight = 0.25m;
                Assert.True(tares.Save(tares.current));
                tares.Load(tares.current.ID);
                Assert.Equal(new object[] { "Tray", 0.25m }, new object[] { tares.current.Label, tares.current.Weight });
                var tare = new borTare { Label = "Tray", Weight = 1 };
                tare.ValidationResult = e => messages.Add(e.CustomMessage);
                Assert.False(tare.Validate());

                itemMessages.InitRec();
                itemMessages.Current.Title = "Age check";
                itemMessages.Current.Message = "Ask for ID";
                itemMessages.Current.AgeLimit = 18;
                Assert.True(itemMessages.Save(itemMessages.Current));
                itemMessages.Load(itemMessages.Current.ID);
                Assert.Equal(new object[] { "Age check", "Ask for ID", 18 }, new object[] { itemMessages.Current.Title, itemMessages.Current.Message, itemMessages.Current.AgeLimit });
                var message = new borItemMessage { Title = "Age check" };
                message.ValidationResult = e => messages.Add(e.CustomMessage);
                Assert.False(message.Validate());

                profiles.InitRec();
                profiles.current.Code = "SHOES";
                profiles.current.Description = "Shoes by size";
                profiles.current.ItemLookupCodeMask = "SH####";
                Assert.True(profiles.Save(profiles.current));
                profiles.Load(profiles.current.ID);
                Assert.Equal(new[] { "SHOES", "Shoes by size", "SH####" }, new[] { profiles.current.Code, profiles.current.Description, profiles.current.ItemLookupCodeMask });
                messages.Add(Assert.ThrowsAny<Exception>(() => profiles.Save(new borItemProfile { Code = "SHOES" })).Message);
            });
            Assert.Empty(shown);
            Assert.Equal(new[] { string.Format(Resource("MSG_NOT_UNIQUE"), Resource("LBL_LABEL")), Resource("VAL_TITLEUNIQUE"),
                string.Format(Resource("ITEMPROFILE_CODE_DUPLICATE"), "SHOES") }, messages);
            Assert.Equal("1", _db.Scalar("SELECT COUNT(*) FROM ICW_Profile"));
        }

        /// <summary>Layouts and panels are saved and loaded back; another with a name in use is refused.</summary>
        [Fact]
        public void LayoutsAndPanelsAreSavedLoadedAndRefuseATakenName()
        {
            var layouts = new Layout();
            var panels = new Panels();
            var messages = new List<string>();
            List<string> shown = Modals(() =>
            {
                layouts.InitRec();
                layouts.current.Name = "Front";
                layouts.current.Data = "<Layout Rows=\"2\"/>";
                layouts.current.Version = "1";
                Assert.True(layouts.Save(layouts.current));
                layouts.Load(layouts.current.ID);
                Assert.Equal(new[] { "Front", "<Layout Rows=\"2\"/>", "1" }, new[] { layouts.current.Name, layouts.current.Data, layouts.current.Version });
                var layout = new borLayout { Name = "Front", Data = "x" };
                layout.ValidationResult = e => messages.Add(e.CustomMessage);
                Assert.False(layout.Validate());

                panels.InitRec();
                panels.current.Name = "Keys";
                panels.current.Data = "<Panel Keys=\"12\"/>";
                Assert.True(panels.Save(panels.current));
                panels.Load(panels.current.ID);
                Assert.Equal(new[] { "Keys", "<Panel Keys=\"12\"/>" }, new[] { panels.current.Name, panels.current.Data });
                var panel = new borPanel { Name = "Keys", Data = "x" };
                panel.ValidationResult = e => messages.Add(e.CustomMessage);
                Assert.False(panel.Validate());
            });
            Assert.Empty(shown);
            Assert.Equal(Enumerable.Repeat(string.Format(Resource("MSG_NOT_UNIQUE"), Resource("FRM_SELECT_NAME")), 2), messages);
        }

        /// <summary>
        /// The accounting table is built from the store's departments; accounts chosen for its
        /// rows are saved, and building it again keeps them.
        /// </summary>
        [Fact]
        public void GLAccountsAssignedToAccountingRowsAreKept()
        {
            _db.Query("INSERT INTO Department (Code, Name) VALUES ('HW', 'Hardware')");
            var accounts = new AssignGLAccount();
            List<string> shown = Modals(() =>
            {
                accounts.FillEmptyAccountingTable();
                accounts.Load();
                DataSet rows = accounts.current.dsAccounting;
                DataRow cost = rows.Tables[0].Rows.Cast<DataRow>().Single(r => Convert.ToString(r["Description"]) == "COGS: Dept. Hardware");
                cost["CreditAccount"] = "5000";
                cost["DebitAccount"] = "1400";
                InTransaction(tran => Assert.Equal(true, Call(accounts, "Save", tran, rows)));
                accounts.FillEmptyAccountingTable();
            });
            Assert.Empty(shown);
            Assert.Equal(new[] { "5000", "1400" }, _db.Query("SELECT CreditAccount, DebitAccount FROM Accounting WHERE Description = 'COGS: Dept. Hardware'").Single());
        }

        /// <summary>
        /// A new store database is created beside the store's and listed; a backup of the store's
        /// database restored into it brings the store's rows back.
        /// </summary>
        [Fact]
        public void StoreDatabaseIsCreatedAndRestoredFromABackup()
        {
            _db.Query("INSERT INTO ReasonCode (Code, Description, Type) VALUES ('BKUP', 'In the backup', 1)");
            string name = "restored-" + Guid.NewGuid().ToString("N");
            string backup = Path.Combine(Path.GetTempPath(), name + ".bak");
            File.Copy(_db.FileName, backup);
            var wizard = new boCreateDbWzd();
            wizard._dbSize.DatabaseName = name;
            wizard._dbSize.InitialDbSize = "10";
            wizard._dbGrowth.FileGrowthSize = "10";
            wizard._dbGrowth.MaxFileSize = "100";
            string file = null;
            try
            {
                List<string> shown = Modals(() =>
                {
                    wizard.CreateDatabase();
                    Assert.Contains(name, wizard.LoadAllDatabases());
                    string primary = wizard.GetPrimaryString();
                    string database = wizard.GetDBName(primary);
                    string log = wizard.GetDBLogName(database);
                    file = wizard.GetMDFFileName(database, primary);
                    Assert.Equal(1, wizard.RestoreDatabase(backup, database, log, file, wizard.GetLDFFileName(database, log)));
                });
                Assert.Empty(shown);
                Assert.Equal(new[] { "In the backup" }, _db.Query("SELECT Description FROM ReasonCode WHERE Code = 'BKUP'", file).Single());
            }
            finally
            {
                File.Delete(backup);
                File.Delete(Path.Combine(Path.GetTempPath(), name + ".db"));
            }
        }

        /// <summary>
        /// Runs work in a transaction on the store database, committed after it, as a caller of
        /// AssignGLAccount.Save does. The program's SqlConnection (the SQL Server stand-in built
        /// into it) is reached by reflection: System.Data has a type of the same name.
        /// </summary>
        private static void InTransaction(Action<object> work)
        {
            Type type = typeof(PhysicalInventory).Assembly.GetType("System.Data.SqlClient.SqlConnection");
            using (var connection = (IDisposable)Activator.CreateInstance(type, GlobalRMS.DbRms.Session.ConnectionString))
            {
                type.GetMethod("Open").Invoke(connection, null);
                object tran = type.GetMethod("BeginTransaction", Type.EmptyTypes).Invoke(connection, null);
                work(tran);
                tran.GetType().GetMethod("Commit").Invoke(tran, null);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MELDADEX.APP.Common;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Forms.Common;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;
using Xunit;

namespace MELDADEX.RMSPOP.Forms.Tests
{
    /// <summary>
    /// People and security and purchase-limit holders: sales reps, time
    /// clock, user roles and the rights they give, the cashier lookup, the holder pickers.
    /// </summary>
    public class PeopleTests : IClassFixture<StoreDatabase>
    {
        private readonly StoreDatabase _db;

        public PeopleTests(StoreDatabase db)
        {
            _db = db;
        }

        [Fact]
        public void SalesRepSavedInactiveIsListedInactiveAndANumberInUseIsRefused()
        {
            using (frmBaseMDI mdi = StoreDatabase.MainWindow())
            {
                var list = Screen.OpenList<frmSalesRepresentativeList>(mdi, "People and Security/Sales Representatives");
                foreach (string name in new[] { "Ann Lee", "Bob Ray" })
                {
                    using (var card = new frmSalesRepresentativeCard { RecordOwner = list, Navigator = list })
                    {
                        Assert.True(card.OpenRecord(CardFormAction.Add, 0));
                        Screen.Type(card, "txtID", "R1");
                        Screen.Type(card, "txtName", name);
                        Screen.Type(card, "txtTelephone", "555-0101");
                        Screen.Type(card, "txtSale", 2.5);
                        Screen.Type(card, "chkInactive", true);
                        List<string> shown = StoreDatabase.Modals(() => StoreDatabase.Click(card, "SAVE1"), null, DialogResult.OK);
                        // The second takes number R1 again.
                        Assert.True((name == "Ann Lee") == (card.DialogResult == DialogResult.OK), name + ": " + string.Join(" | ", shown));
                    }
                }
                // The list shows active reps; the inactive one is listed under "Inactive".
                StoreDatabase.Click(list, "Refresh");
                Assert.DoesNotContain("R1", StoreDatabase.Listed(list, "Number"));
                ((Infragistics.Win.UltraWinToolbars.ComboBoxTool)StoreDatabase.Toolbar(list).Tools["cmbFilter"]).SelectedIndex = 1;
                int id = Screen.ListedID(list, "Number", "R1");
                Assert.Equal(new[] { "Ann Lee" }, StoreDatabase.Listed(list, "Name"));
                using (var card = new frmSalesRepresentativeCard())
                {
                    Assert.True(card.OpenRecord(CardFormAction.Edit, id));
                    Assert.Equal("555-0101", Screen.Find(card, "txtTelephone").Text);
                    Assert.Equal(2.5, Convert.ToDouble(Screen.Value(card, "txtSale")));
                    Assert.True(((CheckBox)Screen.Find(card, "chkInactive")).Checked);
                }
            }
        }

        [Fact]
        public void TimeClockEntryForACashierPickedOnTheCardIsSavedAndLoadsAgain()
        {
            using (var card = new frmTimeClockCard())
            {
                // The main window answers the card's cashier lookup with "ID:Number:Name".
                card.OpenCashier += () => "1:1:Administrator";
                Assert.True(card.OpenRecord(CardFormAction.Add, 0));
                Screen.ClickEditorButton(card, "txtCashierName", "lookup");
                Screen.Type(card, "dteInDate", new DateTime(2026, 12, 1));
                Screen.Type(card, "dteInTime", new DateTime(2026, 12, 1, 9, 30, 0));
                Screen.Type(card, "dteOutDate", new DateTime(2026, 12, 1));
                Screen.Type(card, "dteOutTime", new DateTime(2026, 12, 1, 17, 15, 0));
                Screen.Save(card);
            }
            List<string[]> rows = _db.Query("SELECT ID, CashierID, TimeIn, TimeOut FROM TimeClock");
            Assert.Single(rows);
            Assert.Equal("1", rows[0][1]);
            Assert.StartsWith("2026-12-01 09:30", rows[0][2]);
            Assert.StartsWith("2026-12-01 17:15", rows[0][3]);
            using (var card = new frmTimeClockCard())
            {
                Assert.True(card.OpenRecord(CardFormAction.Edit, Convert.ToInt32(rows[0][0])));
                Assert.Equal("Administrator", Screen.Find(card, "txtCashierName").Text);
                Assert.Equal(new DateTime(2026, 12, 1, 9, 30, 0), Convert.ToDateTime(Screen.Value(card, "dteInTime")));
            }
        }

        [Fact]
        public void RoleSavedOnTheRoleCardKeepsItsPrivilegesAndTheEditorHandsBackEditedTokens()
        {
            using (var card = new frmPrivilegesEditor())
            {
                Assert.True(card.OpenRecord(CardFormAction.Add, 0));
                Screen.Type(card, "txtCode", "CLERK");
                Screen.Type(card, "txtName", "Clerk");
                Screen.Save(card);
            }
            string id = _db.Scalar("SELECT ID FROM UserRoles WHERE Code = 'CLERK'");
            Assert.Equal("Clerk", _db.Scalar("SELECT Name FROM UserRoles WHERE ID = " + id));

            // Privileges the card doesn't show are kept when the role is saved again.
            _db.Query("UPDATE UserRoles SET Privileges = 'SETUP.FINANCIAL:V' WHERE ID = " + id);
            using (var card = new frmPrivilegesEditor())
            {
                Assert.True(card.OpenRecord(CardFormAction.Edit, Convert.ToInt32(id)));
                Assert.Equal("CLERK", Screen.Find(card, "txtCode").Text);
                Screen.Type(card, "txtName", "Shop clerk");
                Screen.Save(card);
            }
            Assert.Equal("Shop clerk", _db.Scalar("SELECT Name FROM UserRoles WHERE ID = " + id));
            // Besides them a role only gets the program's default right to change on-hand quantities.
            string[] privileges = _db.Scalar("SELECT Privileges FROM UserRoles WHERE ID = " + id).Split('-');
            Assert.Equal(new[] { "SETUP.FINANCIAL:V", ManagerRights.ItemsPrivileges.ALLOW_TO_CHANGE_ITEM_ON_HAND_QUANTITY }, privileges.Where(t => !t.EndsWith(":0")));

            // The access-rule editor: the tokens given come back as edited (here: confirmed).
            var rules = new[]
            {
                new rrAccessRule { ID = "SETUP", Name = "Setup" },
                new rrAccessRule { ID = "SETUP.TAX", Name = "Taxes", ParentID = "SETUP" },
                new rrAccessRule { ID = "SETUP.TENDER", Name = "Tenders", ParentID = "SETUP" }
            };
            string[] tokens = null;
            StoreDatabase.Modals(() => tokens = frmPrivilegesEditor.Open(rules, new[] { "SETUP.TAX:V" }, "Clerk"), null, DialogResult.OK);
            Assert.Contains("SETUP.TAX:V", tokens);
            Assert.DoesNotContain(tokens, t => t.StartsWith("SETUP.TENDER") && !t.EndsWith(":0"));
        }

        [Fact]
        public void RightsComeFromTheUsersRole()
        {
            _db.Query("INSERT INTO UserRoles (Code, Name, PrivilegesType, Privileges) VALUES ('VIEW', 'Viewer', 0, 'ALL-SETUP.FINANCIAL.MERCH_SALES_TAXES:V')");
            string role = _db.Scalar("SELECT ID FROM UserRoles WHERE Code = 'VIEW'");
            var access = (ContextAccessManager)ServiceProvider.Instance.GetObject(typeof(ContextAccessManager));
            try
            {
                _db.Query("UPDATE Users SET RoleID = " + role + " WHERE ID = 1");
                access.Reload();
                Assert.False(access.HasViewOnlyAccess);
                using (frmBaseMDI mdi = StoreDatabase.MainWindow())
                {
                    // View-only for sales taxes: the list offers no add or delete; full access elsewhere.
                    Assert.False(Screen.Enabled(Screen.OpenList<frmSalesTaxList>(mdi, "Sales Tax/Sales Taxes"), "RecAdd"));
                    Assert.False(Screen.Enabled(mdi.MdiChildren.OfType<frmSalesTaxList>().Single(), "RecDel"));
                    Assert.True(Screen.Enabled(Screen.OpenList<frmCrItemTaxList>(mdi, "Sales Tax/Item Taxes"), "RecAdd"));
                }

                _db.Query("UPDATE UserRoles SET Privileges = 'ALL:V' WHERE ID = " + role);
                access.Reload();
                Assert.True(access.HasViewOnlyAccess);
                using (frmBaseMDI mdi = StoreDatabase.MainWindow())
                    Assert.False(Screen.Enabled(Screen.OpenList<frmCrItemTaxList>(mdi, "Sales Tax/Item Taxes"), "RecAdd"));

                // A user whose role is gone has no rights at all.
                _db.Query("DELETE FROM UserRoles WHERE ID = " + role);
                access.Reload();
                Assert.False(access.Probe(ManagerRights.Setup.Financial.MERCH_SALES_TAXES));
            }
            finally
            {
                _db.Query("UPDATE Users SET RoleID = 1 WHERE ID = 1");
                access.Reload();
            }
        }

        [Fact]
        public void CashierLookupReturnsTheCashierTypedInFind()
        {
            _db.Query("INSERT INTO Cashier (Number, Name) VALUES ('3', 'Carol King')");
            _db.Query("INSERT INTO Cashier (Number, Name) VALUES ('22', 'Jane Doe')");
            var cashier = new recLookup { ID = Convert.ToInt32(_db.Scalar("SELECT ID FROM Cashier WHERE Number = '22'")) };
            bool picked = false;
            // The lookup opens on Jane; "Carol" typed in Find selects Carol, and OK hands her back.
            List<string> shown = StoreDatabase.Modals(() => picked = GlobalRMS.Lookup.Cashier(cashier, DateTime.Now), window =>
            {
                if (!(window is frmCashierLookUp))
                    return false;
                Screen.Find(window, "txtSearch").Text = "Carol";
                for (DateTime end = DateTime.Now.AddSeconds(5); DateTime.Now < end && Convert.ToString(StoreDatabase.Grid(window).ActiveRow?.Cells["Name"].Value) != "Carol King"; )
                    Application.DoEvents();
                Assert.Equal("Carol King", Convert.ToString(StoreDatabase.Grid(window).ActiveRow?.Cells["Name"].Value));
                StoreDatabase.Find<Button>(window, "cmdOK").PerformClick();
                return true;
            }, DialogResult.OK);
            Assert.True(picked, string.Join(" | ", shown));
            Assert.Equal("3", cashier.Code);
            Assert.Equal("Carol King", cashier.Name);
        }

        [Fact]
        public void DepartmentsTickedInTheHolderPickerAreTheLimitsBase()
        {
            _db.Query("INSERT INTO Department (Code, Name) VALUES ('D1', 'Dairy')");
            _db.Query("INSERT INTO Department (Code, Name) VALUES ('D2', 'Bakery')");
            using (frmBaseMDI mdi = StoreDatabase.MainWindow())
            {
                ToolStripMenuItem departments = StoreDatabase.Entry(mdi, "Purchase Limits/Purchase Limit Holders/Departments");
                StoreDatabase.Modals(() => departments.PerformClick(), null, DialogResult.OK);
                var picker = mdi.MdiChildren.OfType<frmPurchaseDepartmentList>().Single();
                Assert.Equal(new[] { "D1", "D2" }, StoreDatabase.Listed(picker, "Code").OrderBy(c => c));
                picker.GetGrid().Rows.Single(r => Convert.ToString(r.Cells["Code"].Value) == "D2").Cells["Select"].Value = 1;

                DataRowView[] ticked = picker.GetRows();
                Assert.Equal(new[] { "D2" }, ticked.Select(r => Convert.ToString(r["Code"])));

                var limit = new PurchaseLimit();
                limit.InitRec();
                limit.current.LimitCode = "BREAD";
                limit.current.LimitDescription = "Bread a week";
                limit.current.LimitBaseType = enumLimitbaseon.Department;
                limit.current.Departments.AddRange(ticked.Select(r => new borDepartment { ID = Convert.ToInt32(r["ID"]) }));
                Assert.True(limit.Save(limit.current));
                var saved = new PurchaseLimit();
                saved.Load(limit.current.ID);
                Assert.Equal(new[] { "Bakery" }, saved.current.Departments.Select(d => d.Name));
            }
        }
    }
}

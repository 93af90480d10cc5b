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

        /// <summary>
        /// A time-clock entry for a cashier picked on the card is saved open (no clock-out),
        /// listed, opened again from the list and clocked out.
        /// </summary>
        [Fact]
        public void OpenTimeClockEntryIsSavedListedAndClockedOutFromTheList()
        {
            using (frmBaseMDI mdi = StoreDatabase.MainWindow())
            {
                var list = Screen.OpenList<frmRecordList>(mdi, "People and Security/Time Clock");
                List<string> shown = StoreDatabase.Modals(() => StoreDatabase.Click(list, "RecAdd"), f =>
                {
                    if (!(f is frmTimeClockCard))
                        return StoreDatabase.Pick(f, "Name", "Administrator");
                    // The main window answers the card's cashier lookup with the cashier picked.
                    Screen.ClickEditorButton(f, "txtCashierName", "lookup");
                    Assert.Equal("Administrator", Screen.Find(f, "txtCashierName").Text);
                    Screen.Type(f, "dteInDate", new DateTime(2026, 12, 1));
                    Screen.Type(f, "dteInTime", new DateTime(2026, 12, 1, 9, 30, 0));
                    TickOutDate(f, false);
                    Screen.Save((frmBaseCard)f);
                    return true;
                });
                Assert.Empty(shown);
                List<string[]> rows = _db.Query("SELECT ID, CashierID, TimeIn, TimeOut FROM TimeClock");
                Assert.Single(rows);
                Assert.Equal("1", rows[0][1]);
                Assert.StartsWith("2026-12-01 09:30", rows[0][2]);
                Assert.Equal("NULL", rows[0][3]);
                Assert.Equal(new[] { "Administrator" }, StoreDatabase.Listed(list, "Cashier"));

                StoreDatabase.Activate(list, "Cashier", "Administrator");
                shown = StoreDatabase.Modals(() => StoreDatabase.Click(list, "RecEdit"), f =>
                {
                    Assert.Equal(new DateTime(2026, 12, 1, 9, 30, 0), Convert.ToDateTime(Screen.Value(f, "dteInTime")));
                    TickOutDate(f, true);
                    Screen.Type(f, "dteOutDate", new DateTime(2026, 12, 1));
                    Screen.Type(f, "dteOutTime", new DateTime(2026, 12, 1, 17, 15, 0));
                    Screen.Save((frmBaseCard)f);
                    return true;
                });
                Assert.Empty(shown);
                Assert.StartsWith("2026-12-01 17:15", _db.Scalar("SELECT TimeOut FROM TimeClock WHERE ID = " + rows[0][0]));
            }
        }

        /// <summary>
        /// A role is added from the roles list with a right ticked in its tree of the rights the
        /// forms check, saved and kept open (First and Next move through the listed roles), then
        /// opened again from the list, renamed, given view-only access to a second right in the
        /// privileges grid and saved.
        /// </summary>
        [Fact]
        public void RoleWithRightsTickedInItsTreeIsSavedListedAndEditedAndTheEditorHandsBackEditedTokens()
        {
            string sales = ManagerRights.Setup.Financial.MERCH_SALES_TAXES, items = ManagerRights.Setup.Financial.MERCH_ITEM_TAXES;
            using (frmBaseMDI mdi = StoreDatabase.MainWindow())
            {
                var list = Screen.OpenList<frmRecordList>(mdi, "People and Security/User Roles");
                List<string> shown = StoreDatabase.Modals(() => StoreDatabase.Click(list, "RecAdd"), f =>
                {
                    Screen.Type(f, "txtCode", "CLERK");
                    Screen.Type(f, "txtName", "Clerk");
                    Tick(f, sales);
                    StoreDatabase.Click(f, "SAVE3");
                    // Save and Edit shows the navigation tools once the click is over.
                    Application.DoEvents();
                    StoreDatabase.Click(f, "FIRST");
                    Assert.Equal("ADMIN", Screen.Find(f, "txtCode").Text);
                    StoreDatabase.Click(f, "NEXT");
                    Assert.Equal("CLERK", Screen.Find(f, "txtCode").Text);
                    StoreDatabase.Click(f, "CLOSE");
                    return true;
                });
                Assert.Empty(shown);
                Assert.Contains("CLERK", StoreDatabase.Listed(list, "Code"));

                StoreDatabase.Activate(list, "Code", "CLERK");
                shown = StoreDatabase.Modals(() => StoreDatabase.Click(list, "RecEdit"), f =>
                {
                    Assert.Equal(CheckState.Checked, Node(f, sales).CheckedState);
                    Screen.Type(f, "txtName", "Shop clerk");
                    // View-only access to item taxes, ticked in the privileges grid as a click on its box does.
                    var grid = StoreDatabase.Find<Infragistics.Win.UltraWinGrid.UltraGrid>(f, "grdPrivileges");
                    Infragistics.Win.UltraWinGrid.UltraGridCell viewOnly = GridRow(grid.Rows[0], items).Cells["ViewOnly"];
                    viewOnly.Value = true;
                    StoreDatabase.Call(f, "grdPrivileges_CellChange", grid, new Infragistics.Win.UltraWinGrid.CellEventArgs(viewOnly));
                    Screen.Save((frmBaseCard)f);
                    return true;
                });
                Assert.Empty(shown);
            }
            Assert.Equal("Shop clerk", _db.Scalar("SELECT Name FROM UserRoles WHERE Code = 'CLERK'"));
            // Every right is stored, the unticked ones denied; a new role has the right to change on-hand quantities.
            string[] privileges = _db.Scalar("SELECT Privileges FROM UserRoles WHERE Code = 'CLERK'").Split('-');
            Assert.Contains(ManagerRights.Setup.Hardware.REGISTERS + ":0", privileges);
            Assert.Equal(new[] { ManagerRights.ItemsPrivileges.ALLOW_TO_CHANGE_ITEM_ON_HAND_QUANTITY, items + ":V", sales }, privileges.Where(t => !t.EndsWith(":0")).OrderBy(t => t));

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

        /// <summary>
        /// Each holder picker of the menu opens as a lookup and hands back the holders ticked in
        /// it (the status bar shows their codes); the ticked departments are a purchase limit's base.
        /// </summary>
        [Fact]
        public void HoldersTickedInEachPickerAreHandedBackAndDepartmentsAreTheLimitsBase()
        {
            _db.Query("INSERT INTO Department (Code, Name) VALUES ('D1', 'Dairy'), ('D2', 'Bakery')");
            _db.Query("INSERT INTO Category (Code, Name) VALUES ('C1', 'Milk'), ('C2', 'Bread')");
            _db.Query("INSERT INTO AccountType (Code, Description) VALUES ('A1', 'Cash'), ('A2', 'Credit')");
            _db.Query("INSERT INTO Customer (AccountNumber, LastName, Employee) VALUES ('P1', 'Shopper', 0), ('P2', 'Other', 0), ('E1', 'Staff', 1)");
            DataRowView[] ticked = null;
            using (frmBaseMDI mdi = StoreDatabase.MainWindow())
            {
                ToolStripItem status = StoreDatabase.Find<StatusStrip>(mdi, "staMain").Items[0];
                foreach (string[] holder in new[] { new[] { "Customers", "AccountNumber", "P2" }, new[] { "Employees", "AccountNumber", "E1" },
                    new[] { "Account Types", "Code", "A2" }, new[] { "Categories", "Code", "C1" }, new[] { "Departments", "Code", "D2" } })
                {
                    ToolStripMenuItem entry = StoreDatabase.Entry(mdi, "Purchase Limits/Purchase Limit Holders/" + holder[0]);
                    List<string> shown = StoreDatabase.Modals(() => entry.PerformClick(), f =>
                    {
                        var picker = f as frmBaseList;
                        if (picker == null)
                            return false;
                        picker.GetGrid().Rows.Single(r => Convert.ToString(r.Cells[holder[1]].Value) == holder[2]).Cells["Select"].Value = 1;
                        ticked = picker.GetRows();
                        StoreDatabase.Find<Button>(f, "cmdOK").PerformClick();
                        return true;
                    });
                    Assert.Empty(shown);
                    Assert.EndsWith(": " + holder[2], status.Text);
                }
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

        /// <summary>The node of the role card's privileges tree for a right.</summary>
        private static Infragistics.Win.UltraWinTree.UltraTreeNode Node(Form card, string right)
        {
            return StoreDatabase.Find<Infragistics.Win.UltraWinTree.UltraTree>(card, "utAccess").GetNodeByKey(right);
        }

        /// <summary>The row of the role card's privileges grid for a right, at any depth under row.</summary>
        private static Infragistics.Win.UltraWinGrid.UltraGridRow GridRow(Infragistics.Win.UltraWinGrid.UltraGridRow row, string right)
        {
            if (((Role)row.ListObject).Id == right)
                return row;
            Infragistics.Win.UltraWinGrid.UltraGridRow found = null;
            for (var child = row.GetChild(Infragistics.Win.UltraWinGrid.ChildRow.First); child != null && found == null; child = child.GetSibling(Infragistics.Win.UltraWinGrid.SiblingRow.Next))
                found = GridRow(child, right);
            return found;
        }

        /// <summary>Ticks a right in the role card's privileges tree as a click on its box does.</summary>
        private static void Tick(Form card, string right)
        {
            StoreDatabase.Call(StoreDatabase.Find<Control>(card, "utAccess"), "OnBeforeCheck", new TreeViewCancelEventArgs(Node(card, right), false, TreeViewAction.ByMouse));
        }

        /// <summary>Ticks or clears the time clock card's clock-out box as a click on it does.</summary>
        private static void TickOutDate(Form card, bool tick)
        {
            var outDate = (DateTimePicker)Screen.Find(card, "dteOutDate");
            outDate.Checked = tick;
            StoreDatabase.Call(outDate, "OnValueChanged", EventArgs.Empty);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// The store manager's MDI main window: one menu heading per job area, one entry per job; lists
    /// open as MDI children (their status shown in the window's status bar), cards and dialogs
    /// modally. Messages between children pass through SendFormMessage.
    /// </summary>
    public class frmBaseMDI : Form
    {
        private readonly MenuStrip _menu = new MenuStrip();
        private readonly StatusStrip _status = new StatusStrip();
        private readonly ToolStripStatusLabel _statusText = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel _statusFilter = new ToolStripStatusLabel();

        /// <summary>The menu headings, by their text.</summary>
        public Dictionary<string, ToolStripMenuItem> Headings { get; } = new Dictionary<string, ToolStripMenuItem>();

        public frmBaseMDI()
        {
            Text = "Store Operations Manager";
            IsMdiContainer = true;
            Size = new System.Drawing.Size(1024, 700);
            WindowState = FormWindowState.Maximized;
            _menu.Name = "mnuMain";
            _menu.LayoutStyle = ToolStripLayoutStyle.Flow;
            foreach (string heading in new[] { "&Customers", "&Items", "Sales &Tax", "T&enders", "&Registers", "&Payment",
                "P&eople && Security", "S&hipping", "&Journal && Batches", "Purchase &Limits", "&Window" })
            {
                var item = new ToolStripMenuItem(heading);
                Headings[heading.Replace("&&", "and").Replace("&", "")] = item;
                _menu.Items.Add(item);
            }
            _menu.MdiWindowListItem = Headings["Window"];
            MainMenuStrip = _menu;

            AddEntries();

            // The lists report their row count and filter here (frmBaseList hides its own status
            // bar when it is an MDI child).
            _status.Name = "staMain";
            _statusText.Spring = true;
            _statusText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            _status.Items.Add(_statusText);
            _status.Items.Add(_statusFilter);
            Controls.Add(_status);
            Controls.Add(_menu);
            MdiChildActivate += FrmBaseMDI_MdiChildActivate;
        }

        #region Menu

        private void AddEntries()
        {
            AddEntry("Customers", "&Customers", () => OpenList(new frmCustomerList(ShowAccount, ShowCashierList), "Customer"));
            AddEntry("Customers", "&New Customer...", () => OpenCustomerCard(0));
            AddEntry("Customers", "Customer &Account, Addresses and History...", () =>
            {
                var customer = new recLookup();
                if (GlobalRMS.Lookup.Customer(customer, DateTime.Now))
                    OpenCustomerCard(customer.ID);
            });
            AddEntry("Customers", "Find Customer &Ship-To...", FindCustomerShipTo);

            AddEntry("Items", "Item &Wizard...", () =>
            {
                using (var wizard = new frmItemWizard())
                {
                    wizard.InitForm();
                    // The default mask profile (blank when there is none) fills the masks and binds the dimension grids.
                    wizard.LoadDefaultProfile(wizard._wizardType);
                    wizard.ShowDialog(this);
                }
            });
            AddEntry("Items", "&Mask Profiles", () => OpenList(new frmMaskProfileList(), "MaskProfile"));
            AddEntry("Items", "Mask &Options...", () => ShowModal(new frmMaskOptions()));
            AddEntry("Items", "&Dimension Sets", () => OpenList(new frmDimensionSetList(), "DimensionList"));
            AddEntry("Items", "&Lot Matrix Items...", OpenLotMatrixItems);
            AddEntry("Items", "&Departments", () => OpenList(new frmCrDepartmentList(), "Department"));
            AddEntry("Items", "Ca&tegories", () => OpenList(new frmCrCategoryList(), "Category"));
            AddEntry("Items", "Item &Custom Properties", () => OpenList(new frmItemCustomPropertyList(), "ItemCustomProperty"));
            AddEntry("Items", "&Items", () => OpenList(new frmItemList(enumListType.RMS), "ItemList"));
            AddEntry("Items", "&Serial Numbers...", OpenSerialNumbers);
            AddEntry("Items", "&Grid Display...", () => ShowModal(new frmAddColumns()));
            ToolStripMenuItem kits = AddEntry("Items", "&Kits", null);
            AddSubEntry(kits, "&Build Kit...", () => BuildOrBreakKit(enumKitAction.Build));
            AddSubEntry(kits, "B&reak Out Kit...", () => BuildOrBreakKit(enumKitAction.Break));

            AddEntry("Sales Tax", "&Sales Taxes", () => OpenList(new frmSalesTaxList(), "Tax"));
            AddEntry("Sales Tax", "&Item Taxes", () => OpenList(new frmCrItemTaxList(), "ItemTax"));

            AddEntry("Tenders", "&Tender Types", () => OpenList(new frmRMSTenderList(), "Tender"));
            AddEntry("Tenders", "Transaction T&enders...", () =>
            {
                var journal = new recLookup();
                if (GlobalRMS.Lookup.Lookup_Journal(journal, DateTime.Now))
                    ShowModal(new frmTenders(journal.ID));
            });

            AddEntry("Registers", "&Registers", () => OpenList(new frmRecordList(AppResource.FORM_CAPTION_REIGISTER, ManagerRights.Setup.Hardware.REGISTERS,
                () => new frmRegistersCard(), id => new Registers().Delete(id)), "Register"));
            AddEntry("Registers", "&Receipt Formats", () => OpenList(new frmReceiptFormatList(), "receiptformat"));
            AddEntry("Registers", "&Pole Display Messages", () => OpenList(new frmPoleDisplayList(), "PoleDisplayMessage"));
            AddEntry("Registers", "&Display Channels", () => OpenList(new frmDisplayChannelsList(), "NetDisplayChannel"));
            AddEntry("Registers", "POS Pr&ofiles", () => OpenList(new frmPOSProfileList(), "posprofile"));
            AddEntry("Registers", "&Task Pads", () => OpenList(new frmPOSTaskPadList(), "TaskPad"));
            AddEntry("Registers", "&Custom Buttons", () => OpenList(new frmCustomButtonList(), "CustomButtons"));
            AddEntry("Registers", "De&vices...", () => ShowModal(new frmDevices()));

            AddEntry("Payment", "&Payment Profiles", OpenPaymentProfiles);
            AddEntry("Payment", "&Device Profiles", () => OpenList(new frmPaymentDeviceProfileList(), "PSEFTDEVICEPROFILE"));
            AddEntry("Payment", "&Functionality Profiles", () => OpenList(new frmPaymentFunctionalityProfileList(), "PSEFTFUNCTIONALITYPROFILE"));
            AddEntry("Payment", "&Receipt History...", () =>
            {
                var profile = new recLookup();
                if (GlobalRMS.Lookup.PaymentProfile(profile, DateTime.Now))
                    ShowReceiptHistory(profile.ID);
            });

            AddEntry("People and Security", "&Sales Representatives", () => OpenList(new frmSalesRepresentativeList(), "SalesRepresentative"));
            AddEntry("People and Security", "&Time Clock", () => OpenList(new frmRecordList(AppResource.EMP_TIMECLOCK, ManagerRights.Setup.PeopleAndSecurity.TIME_CLOCK, () =>
            {
                var card = new frmTimeClockCard();
                card.OpenCashier += ShowCashierList;
                return card;
            }, id => new TimeClock().Delete(id)), "TimeClock"));
            AddEntry("People and Security", "User &Roles", () => OpenList(new frmRecordList(AppResource.LBL_MANAGER_USER_ROLES, ManagerRights.Setup.PeopleAndSecurity.Manager_User_Roles, () =>
            {
                // The editor's tree: the rights the forms check; each role's own tokens are loaded as it opens.
                var card = new frmPrivilegesEditor();
                card.Init(ManagerRightRules(), null, null);
                return card;
            }, id => new UserRoles().Delete(id, (int)MELDADEX.APP.Common.ManagerRights.RolesPrivilegesType.ManagerRoles)), "UserRoles"));
            AddEntry("People and Security", "&Cashiers...", () =>
            {
                var cashier = new recLookup();
                if (GlobalRMS.Lookup.Cashier(cashier, DateTime.Now))
                    _statusText.Text = "Cashier " + cashier.Code + " " + cashier.Name;
            });

            AddEntry("Shipping", "&Shipping Carriers", () => OpenList(new frmShippingCarrierList(), "shippingcarrier"));

            AddEntry("Journal and Batches", "&Journal Viewer...", () =>
            {
                using (var viewer = new frmJournalViewer())
                {
                    viewer.Init();
                    viewer.ShowDialog(this);
                }
            });
            AddEntry("Journal and Batches", "&Post Closed Batches...", () => ShowModal(new frmPostClosedBatches(GlobalRMS.DbRms.Session.ConnectionString,
                GlobalRMS.DbRms.Session.UserID, ApplicationSession.Configuration.StoreType.ToString())));
            AddEntry("Journal and Batches", "&Show Receipt...", ShowReceipt);

            ToolStripMenuItem holders = AddEntry("Purchase Limits", "Purchase Limit &Holders", null);
            AddSubEntry(holders, "&Customers", () => PickHolders(new frmPurchaseCustomerList(), "Customer", "AccountNumber"));
            AddSubEntry(holders, "&Employees", () => PickHolders(new frmPurchaseEmployeeList(), "Customer", "AccountNumber"));
            AddSubEntry(holders, "&Account Types", () => PickHolders(new frmPurchaseAccountTypeList(), "AccountType", "Code"));
            AddSubEntry(holders, "&Departments", () => PickHolders(new frmPurchaseDepartmentList(), "Department", "Code"));
            AddSubEntry(holders, "C&ategories", () => PickHolders(new frmPurchaseCategoryList(), "Category", "Code"));
        }

        /// <summary>
        /// Adds an entry under a heading; a null action makes a sub-menu.
        /// </summary>
        private ToolStripMenuItem AddEntry(string heading, string text, Action open)
        {
            return AddSubEntry(Headings[heading], text, open);
        }

        private ToolStripMenuItem AddSubEntry(ToolStripMenuItem parent, string text, Action open)
        {
            var item = new ToolStripMenuItem(text);
            if (open != null)
            {
                item.Click += delegate
                {
                    try
                    {
                        open();
                    }
                    catch (Exception ex)
                    {
                        GlobalRMS.HandleError(this, ex);
                    }
                };
            }
            parent.DropDownItems.Add(item);
            return item;
        }

        #endregion

        #region Opening forms

        /// <summary>
        /// Opens a list in browse mode as a child of this window; a list that fails to
        /// initialise or load is disposed.
        /// </summary>
        private void OpenList(frmBaseList list, string table)
        {
            if (list.Initialize(GlobalRMS.TableSchema[table], false))
            {
                list.MdiParent = this;
                list.StatusChanged += Child_StatusChanged;
                list.FormClosed += Child_FormClosed;
                if (list.Open())
                {
                    list.Show();
                    return;
                }
            }
            list.Dispose();
        }

        /// <summary>Opens a card on one record (Add with 0: a new record) and shows it modally.</summary>
        private void OpenCard(frmBaseCard card, CardFormAction action, int id)
        {
            using (card)
            {
                // A card opened on an existing record from here has no list to move through.
                bool opened = action == CardFormAction.Add ? card.OpenRecord(action, id) : card.OpenDrillDownRecord(id);
                if (opened)
                    card.ShowDialog(this);
            }
        }

        private void ShowModal(Form form)
        {
            using (form)
            {
                form.ShowDialog(this);
            }
        }

        private void OpenCustomerCard(int id)
        {
            var card = new frmCustomerCard();
            card.onOpenAccountInfo += ShowAccount;
            card.OpenCashier += ShowCashierList;
            OpenCard(card, id == 0 ? CardFormAction.Add : CardFormAction.Edit, id);
        }

        private void FindCustomerShipTo()
        {
            var customer = new recLookup();
            if (!GlobalRMS.Lookup.Customer(customer, DateTime.Now))
                return;
            string name = customer.Code + " " + customer.Name;
            // The ship-to lookup lists the addresses of the customer whose ID it is given.
            var shipTo = new recLookup { ID = customer.ID };
            if (GlobalRMS.Lookup.ShippingAddress(shipTo, DateTime.Now))
                _statusText.Text = "Customer " + name + ", ship to " + Convert.ToString(((System.Data.DataRowView)shipTo.ObjectType)["Name"]);
            else
                _statusText.Text = "Customer " + name;
        }

        /// <summary>
        /// Opens a purchase-limit holder picker as a lookup and shows the holders ticked in it
        /// (their codes) in the status bar.
        /// </summary>
        private void PickHolders(frmBaseList picker, string table, string codeColumn)
        {
            using (picker)
            {
                if (picker.Initialize(GlobalRMS.TableSchema[table], true) && picker.Open() && picker.ShowDialog(this) == DialogResult.OK)
                    _statusText.Text = picker.Text + ": " + string.Join(", ", picker.GetRows().Select(r => Convert.ToString(r[codeColumn])));
            }
        }

        private void OpenLotMatrixItems()
        {
            var itemClass = new recLookup();
            if (!GlobalRMS.Lookup.ItemClass(itemClass, DateTime.Now, 0))
                return;
            var lot = new LotMatrixNAssembly();
            lot.InitRec();
            lot.Load(itemClass.ID);
            lot.Current.ID = itemClass.ID;
            lot.Current.ItemLookupCode = itemClass.Code;
            lot.Current.Description = itemClass.Name;
            OpenCard(new frmLotMatrixItemPreiview(lot.Current), CardFormAction.Edit, itemClass.ID);
        }

        /// <summary>
        /// Asks for an item, then opens its serial numbers, counted as the item counts them; no
        /// order or receipt is given.
        /// </summary>
        private void OpenSerialNumbers()
        {
            ILookupable item = new recLookup();
            if (!GlobalRMS.Lookup.RMSItem(item, DateTime.Now))
                return;
            var bo = new Item();
            bo.Load(item.ID);
            GlobalRMS.Lookup.POSerial(ref item, DateTime.Now, item.ID, 0, 0, GlobalRMS.DbRms.Session.ConnectionString, bo.Current.SerialNumberCount);
        }

        /// <summary>
        /// Asks for a kit item and the number of kits to build or break out, then saves the item,
        /// which moves the stock of the kit and its components.
        /// </summary>
        private void BuildOrBreakKit(enumKitAction action)
        {
            var lookup = new recLookup();
            if (!GlobalRMS.Lookup.RMSItem(lookup, DateTime.Now))
                return;
            var bo = new Item();
            bo.Load(lookup.ID);
            borRmsItem kit = bo.Current;
            List<KitComponent> parts = kit.Kit.Where(c => c.Quantity > 0 && c.Deleted == 0).ToList();
            if (parts.Count == 0)
            {
                GlobalRMS.HandleValidation(lookup.Code + " is not a kit.");
                return;
            }
            // Build: as many kits as the components on hand make; break: the kits on hand.
            double exist = action == enumKitAction.Build ? parts.Min(c => Math.Floor(c.ActualQuantity / c.Quantity)) : kit.Quantity;
            using (var dialog = new frmKit(action, exist))
            {
                dialog.Ok_Clicked += (kitAction, count) =>
                {
                    if (count <= 0)
                        return;
                    kit.KitAction = kitAction == enumKitAction.Build ? enumKitAction.Build : enumKitAction.Breakout;
                    kit.KitToBuildBreakout = count;
                    bo.Save(kit);
                };
                dialog.ShowDialog(this);
            }
        }

        private void ShowReceipt()
        {
            var journal = new recLookup();
            if (!GlobalRMS.Lookup.Lookup_Journal(journal, DateTime.Now))
                return;
            // The journal lookup gives the journal number as ID and its batch number as Code.
            var batch = new Batch();
            batch.LoadJournals(Convert.ToInt32(journal.Code));
            borJournal found = batch.Journals == null ? null : batch.Journals.FirstOrDefault(j => j.Number == journal.ID);
            ShowModal(new frmShowReceipt(found == null ? null : found.GetReceiptDataDecompressed()));
        }

        private void OpenPaymentProfiles()
        {
            var list = new frmPaymentProfileList();
            list.onOpenAccountInfo += id => ShowAccount(id);
            list.onOpenReceiptHistory += ShowReceiptHistory;
            OpenList(list, "PSEFTPROFILE");
        }

        #endregion

        #region Callbacks of the lists and cards

        /// <summary>Opens the card transactions (receipt history) of one payment profile.</summary>
        private void ShowReceiptHistory(int profileId)
        {
            OpenList(new frmReceiptReprintList(profileId), "ReceiptReprint");
        }

        /// <summary>
        /// Asks for a cashier; returns "ID:Number:Name" as the cards read it, or null when none
        /// was picked.
        /// </summary>
        private string ShowCashierList()
        {
            var cashier = new recLookup();
            if (!GlobalRMS.Lookup.Cashier(cashier, DateTime.Now))
                return null;
            return cashier.ID + ":" + cashier.Code + ":" + cashier.Name;
        }

        /// <summary>
        /// The rights the forms check (the constants of MELDADEX.APP.Common.ManagerRights) as the
        /// role editor's rules: one per right and per group above it ("SETUP.HARDWARE", "SETUP"),
        /// each under its group, named by the program's text of its last part, else by that part.
        /// </summary>
        private static MELDADEX.RMSPOP.DB.rrAccessRule[] ManagerRightRules()
        {
            var rules = new Dictionary<string, MELDADEX.RMSPOP.DB.rrAccessRule>();
            Type setup = typeof(MELDADEX.APP.Common.ManagerRights.Setup);
            IEnumerable<string> rights = setup.Assembly.GetTypes().Where(t => t.Namespace == setup.Namespace)
                .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static)).Where(f => f.IsLiteral && f.FieldType == typeof(string))
                .Select(f => (string)f.GetRawConstantValue());
            foreach (string right in rights)
            {
                for (string id = right; id != null && !rules.ContainsKey(id); id = rules[id].ParentID)
                {
                    int dot = id.LastIndexOf('.');
                    string part = id.Substring(dot + 1), text = ResAppText.Text(part);
                    rules[id] = new MELDADEX.RMSPOP.DB.rrAccessRule
                    {
                        ID = id,
                        ParentID = dot < 0 ? null : id.Substring(0, dot),
                        Name = text != part ? text : CultureInfo.InvariantCulture.TextInfo.ToTitleCase(part.Replace('_', ' ').ToLowerInvariant())
                    };
                }
            }
            return rules.Values.ToArray();
        }

        /// <summary>The account view the cards ask for is not part of this program.</summary>
        private void ShowAccount(long accountId)
        {
            GlobalRMS.Response("Account " + accountId + ": this program has no account view.");
        }

        #endregion

        #region MDI children

        /// <summary>Hands a child's message on to the other children.</summary>
        public void SendFormMessage(object sender, FormMessageEventArgs e)
        {
            foreach (Form child in MdiChildren)
            {
                IMDIChild mdiChild = child as IMDIChild;
                if (mdiChild != null && !ReferenceEquals(child, sender))
                    mdiChild.FormMessageReceived(sender, e);
            }
        }

        private void FrmBaseMDI_MdiChildActivate(object sender, EventArgs e)
        {
            _statusText.Text = string.Empty;
            _statusFilter.Text = string.Empty;
            IMDIChild child = ActiveMdiChild as IMDIChild;
            // The child reports its status again (StatusChanged).
            if (child != null)
                child.ActivateChild();
        }

        private void Child_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The next child activated reports its own status.
            if (ActiveMdiChild == null || ReferenceEquals(sender, ActiveMdiChild))
            {
                _statusText.Text = string.Empty;
                _statusFilter.Text = string.Empty;
            }
        }

        private void Child_StatusChanged(object sender, StatusChangeEventArgs e)
        {
            // Only the active child's status is shown; it reports again when activated.
            if (!ReferenceEquals(sender, ActiveMdiChild))
                return;
            switch (e.Reason)
            {
                case StatusChangeReason.Clear:
                    _statusText.Text = string.Empty;
                    _statusFilter.Text = string.Empty;
                    break;
                case StatusChangeReason.Filter:
                    _statusText.Text = e.Text ?? string.Empty;
                    _statusFilter.Text = e.Text3 ?? string.Empty;
                    break;
                default:
                    if (e.Text != null)
                        _statusText.Text = e.Text;
                    break;
            }
        }

        #endregion
    }
}

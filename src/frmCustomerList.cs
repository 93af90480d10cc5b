/*
 * Shows a list of customers in a grid and lets the user add, edit, copy and delete customer
 * records through a card dialog. InitForm builds the base query from SQL_QUERY and sets a default
 * filter that keeps only active customers, plus an account type condition when one was given.
 * FillDataset adds the alias column and join only when a user filter targets an alias column. The
 * filter combo set up in LayoutForm replaces the whole query filter and reloads the list.
 * SearchExtended widens account number searches to matching aliases. Deleting goes through the
 * Customer business object, and every other edit goes through a newly created frmCustomerCard.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Common;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Core.Shared.Helper;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.DB.DO;
using MELDADEX.RMSPOP.Forms.Relations;
using MELDADEX.RMS.BO;
using MELDADEX.RMSPOP.Forms.Properties;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// List form for customers built on frmBaseList. The base class calls the overrides below to
    /// build the query, lay out the grid, search and handle toolbar actions.
    /// </summary>
    public class frmCustomerList : frmBaseList
    {
        #region Private Members
        /// <summary>
        /// InitCardForm creates this card again before each add, edit or copy. FormUnloaded
        /// disposes the last one and sets the field to null.
        /// </summary>
        private frmCustomerCard _frmCustomerCard;

        /// <summary>
        /// This is the select text without the SELECT keyword. {0} puts extra columns after
        /// CustomDate5 and {1} puts extra joins after the Cashier join. Both are empty unless an
        /// alias filter is active. The CASE turns PriceLevel into a label (2 gives 'Price B'); any
        /// value outside 0 to 3 gives NULL, because the CASE has no ELSE. The filter expressions
        /// elsewhere refer to the cExt alias from the CustomerExt join.
        /// </summary>
        private const string SQL_QUERY =
        @" A.ID, A.AccountNumber, A.AccountTypeID, A.LastName, A.FirstName, A.Company, A.Address, A.City,A.State, 
            A.Zip, A.Country, A.EmailAddress, A.FaxNumber, A.PhoneNumber, 
            CASE WHEN A.PriceLevel = 0 THEN 'Standard' WHEN A.PriceLevel = 1 THEN 'Price A' WHEN A.PriceLevel = 2 THEN 'Price B' 
            WHEN A.PriceLevel = 3 THEN 'Price C' END as PriceLevel, A.CurrentDiscount, A.GlobalCustomer, A.TaxNumber,
            A.CustomText1,A.CustomText2,A.CustomText3,A.CustomText4,A.CustomText5,
            A.CustomNumber1,A.CustomNumber2,A.CustomNumber3,A.CustomNumber4,A.CustomNumber5,
            A.CustomDate1,A.CustomDate2,A.CustomDate3,A.CustomDate4,A.CustomDate5 {0}
            FROM Customer A LEFT OUTER JOIN CustomerExt cExt ON A.ID=cExt.CustomerID
            LEFT OUTER JOIN [Cashier] ON A.[CashierID]=[Cashier].[ID] {1}";

        /// <summary>
        /// Passed to each card's onOpenAccountInfo. It is set only by the two-callback constructor
        /// and stays null with the other constructors.
        /// </summary>
        private Action<long> _showRecord;
        /// <summary>
        /// Passed to each card's OpenCashier. It is set only by the two-callback constructor.
        /// </summary>
        private Func<string> _cashierList;
        /// <summary>
        /// Business object used only to delete the customer selected in the grid when RecDel is
        /// clicked.
        /// </summary>
        private Customer CBO;
        private IContainer components = null;
        /// <summary>
        /// A value of 0 means no account type restriction. Any other value puts "AccountTypeID = n"
        /// in front of the filter in InitForm and in the combo handler.
        /// </summary>
        private int intAccountTypeID = 0;
        #endregion
        /// <summary>
        /// Inicjalizacja obiektu frmCustomerList
        /// </summary>
        public frmCustomerList()
        {
            // Runs first because the designer code sets Text to "Customers" and Name to
            // "frmCustomerList". The lines below then replace the caption with the resource string
            // and read the Name that was just set.
            InitializeComponent();

            Text = AppResource.RADIO_CUSTOMERS;
            Icon = Properties.Resources.Accounts_3_16;
            // Joins the assembly name and the form Name with a dot. For example, an assembly named
            // Forms gives "Forms.frmCustomerList".
            FormName = GetType().Assembly.GetName().Name + "." + Name;
            CBO = new Customer();
            // Toolbar states are set when the form is first shown, not here in the constructor.
            Shown += FrmCustomerList_Shown;
        }

        /// <summary>
        /// Metoda obsługuje zdarzenie Shown - w tym zdarzeniu jest ustalanie czy aktywne są przyciski
        /// jeżeli użytkownik nie ma dostępu do rejestru
        /// </summary>
        private void FrmCustomerList_Shown(object sender, EventArgs e)
        {
            // Add is enabled only when the user has neither global view-only access nor view-only
            // access for the customer rights key.
            _toolBar.Tools["RecAdd"].SharedProps.Enabled = !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey);

            if (_listMng != null)
            {
                // _listMng.List is cast to a DataView, so the bound list must be a DataView, or
                // this line throws.
                var dw = (DataView)_listMng.List;
                // Delete stays disabled on a SQL Server CE database whatever the user's rights
                // are. When AccessManager is null, Delete is enabled on other database types.
                _toolBar.Tools["RecDel"].SharedProps.Enabled = AppSettings.Database.DatabaseType != DatabaseType.SqlServerCe && (AccessManager == null || (!AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey)));
                // Copy also needs an editable view and at least one row. With an empty list it
                // stays disabled even for users with full rights.
                _toolBar.Tools["RecCopy"].SharedProps.Enabled = dw.AllowEdit && _listMng.Count > 0 && (!AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey));
                // View-only users still open the card, so the Edit button is relabelled
                // "Properties" for them instead of being disabled.
                _toolBar.Tools["RecEdit"].SharedProps.Caption = AccessManager.HasViewOnlyAccess || AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey) ? "Properties" : "Edit";
            }
        }

        /// <summary>
        /// Import do zapytania wartości pola A.Alias, w przypadku gdy użytkownik stosuje filtr na kolumnie dotyczącej tego pola
        /// </summary>
        protected override void FillDataset()
        {
            // Stays false when there are no user filters. The loop stops at the first filter whose
            // column name contains "alias" in any letter case.
            bool hasAliasFilter = false;
            string sSQL;
            foreach (rrFilterCondition filter in _listView.UserFilters)
            {
                hasAliasFilter = filter.Column.Name.ToLower().Contains("alias");
                if (hasAliasFilter)
                    break;
            }

            // Default form with both placeholders empty: no alias column and no alias join.
            sSQL = string.Format(SQL_QUERY, String.Empty, String.Empty);
            // The left join matches on AccountNumber. While it is active, a customer with two
            // alias rows therefore appears as two grid rows.
            if (hasAliasFilter)
                sSQL = string.Format(SQL_QUERY, ",[CustomerAlias].[AccountAlias] AS [Alias] ", " LEFT OUTER JOIN [CustomerAlias] ON [CustomerAlias].[AccountNumber]=[A].[AccountNumber]");

            // Assigned before the base call so that the base load uses the alias-aware select
            // text.
            _listView.Query.Select = sSQL;
            base.FillDataset();
        }
        /// <summary>
        /// Inicjalizacja obiektu frmCustomerList
        /// </summary>
        public frmCustomerList(Action<long> showAccountRecord, Func<string> showCashierList)
            : this()
        {
            // InitCardForm attaches these callbacks to every card it creates.
            _showRecord = showAccountRecord;
            _cashierList = showCashierList;
            Icon = Properties.Resources.Accounts_3_16;
            FormName = GetType().Assembly.GetName().Name + "." + Name;
            CBO = new Customer();
        }

        /// <summary>
        /// Inicjalizacja obiektu frmCustomerList
        /// </summary>
        public frmCustomerList(int AccountTypeID)
            : this()
        {
            // InitForm reads this value, so the first load is already limited to this account
            // type. Passing 0 gives the same filter as the parameterless constructor.
            intAccountTypeID = AccountTypeID;
            // Clears the base class's loaded flag and its data and view references, which were
            // left over after the parameterless constructor ran.
            _dataloaded = false;
            _listData = null;
            _listView = null;
            Text = AppResource.RADIO_CUSTOMERS;
            Icon = Properties.Resources.Accounts_3_16;
            FormName = GetType().Assembly.GetName().Name + "." + Name;
        }

        #region Private Methods
        /// <summary>
        /// The rights key behind every view-only check in this form, both when it is shown and
        /// after toolbar clicks.
        /// </summary>
        protected override string GetManagerRightKey
        {
            get
            {
                return ManagerRights.Customer.CUSTOMERS;
            }
        }
        /// <summary>
        /// Dispose metoda odpowiedzialna za usunięcie zasobów objętych kolekcją
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The base class then releases its own
            // resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid is read-only (no update, no delete), clicking a cell selects
        /// the whole row, several rows can be selected, and a filter row is shown. The "Customers"
        /// caption set here is replaced by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.pnlGrid.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlGrid
            // 
            this.pnlGrid.Size = new System.Drawing.Size(784, 205);
            // 
            // pnlCommand
            // 
            this.pnlCommand.Location = new System.Drawing.Point(8, 398);
            this.pnlCommand.Size = new System.Drawing.Size(784, 32);
            // 
            // pnlEditCard
            // 
            this.pnlEditCard.Location = new System.Drawing.Point(8, 386);
            this.pnlEditCard.Size = new System.Drawing.Size(784, 12);
            // 
            // pnlSearch
            // 
            this.pnlSearch.Size = new System.Drawing.Size(784, 30);
            // 
            // ultraGrid
            // 
            appearance.BackColor = System.Drawing.SystemColors.Window;
            appearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGrid.DisplayLayout.Appearance = appearance;
            this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance2;
            appearance3.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance3;
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.CopyWithHeaders;
            this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance4;
            appearance5.BorderColor = System.Drawing.Color.Silver;
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid.DisplayLayout.Override.CellAppearance = appearance5;
            this.ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
            this.ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Edit;
            this.ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            appearance7.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance7;
            this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance8;
            this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
            this.ultraGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ultraGrid.DisplayLayout.UseFixedHeaders = true;
            this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid.Size = new System.Drawing.Size(784, 205);
            // 
            // ultraSB
            // 
            this.ultraSB.Location = new System.Drawing.Point(0, 430);
            this.ultraSB.Size = new System.Drawing.Size(800, 20);
            // 
            // frmCustomerList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "frmCustomerList";
            this.Text = "Customers";
            this.pnlGrid.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// With no sorted column the method returns and the label is left unchanged. Only when the
        /// first sorted column is AccountNumber does the label name both the account number and the
        /// alias, because SearchExtended also matches aliases for that column.
        /// </summary>
        protected override void DisplayFindLabel()
        {
            if (ultraGrid.DisplayLayout.Bands[0].SortedColumns.Count == 0)
                return;

            var s = ultraGrid.DisplayLayout.Bands[0].SortedColumns[0];
            if (s.Key == "AccountNumber")
                lblSearch.Text = string.Format(
                    ResAppText.Text("FRM_LIST_SEARCH1"),
                    s.Header.Caption + "/" + AppResource.LBL_ALIAS);
        }

        protected override void SearchExtended(string searchColumn, string searchCriteria)
        {
            // przywrocenie pierwotnej postaci tekstu wyszukiwania
            searchCriteria = searchCriteria.Replace("''", "'");

            // The alias lookup runs only for account number columns. The check ignores case and
            // looks for the text anywhere in the name, so "A.AccountNumber" also passes.
            if (!searchColumn.ToLower().Contains("accountnumber"))
                return;

            // A new connection built from the session connection string is given to the alias
            // query. The first table of the result must contain AccountAlias and AccountNumber
            // columns, because the code below reads both.
            var cnn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            var ds = GlobalRMS.DbRms.DO.CommandCustomer.SelectCustAccNumAliasSearch(cnn, searchCriteria);
            // The raw criteria go to the database query. The text returned by VerifySearchText is
            // used in the in-memory DataTable.Select expressions.
            var sSearchText = SearchHelper.VerifySearchText(searchCriteria);
            var dt = new DataTable();
            dt = ds.Tables[0];
            bool FullMatch = false;

            // Matching is tried in three steps: exact alias, then prefix, then substring. Only an
            // exact hit sets FullMatch. For example, "SMI" with the alias "SMITH" fails the exact
            // test, passes the prefix test, and leaves FullMatch false.
            var dr = dt.Select(string.Format("AccountAlias ='{0}'", sSearchText));
            if (dr.Length == 0)
                dr = dt.Select(string.Format("AccountAlias Like '{0}%'", sSearchText));
            else
                FullMatch = true;
            if (dr.Length == 0)
                dr = dt.Select(string.Format("AccountAlias like '%{0}%'", sSearchText));

            // The account numbers of the matching alias rows become a quoted list. For example,
            // rows C10 and C20 give "'C10','C20'". Aggregate is safe here because at least one row
            // exists.
            if (dr.Length > 0)
            {
                var aListOfAccount = dr.AsEnumerable().Select(fld => fld.Field<string>("AccountNumber")).Select(fld => "'" + fld + "'").ToArray();
                var dw = (DataView)_listMng.List;
                var sAccountString = aListOfAccount.Aggregate((a, b) => a + "," + b);
                // After an exact match, the view shows only those accounts. Each later filter is
                // applied only if the view currently shows no rows. The prefix step requires both
                // a matching account number and an alias hit. The last step accepts either one.
                if (FullMatch) dw.RowFilter = string.Format("{0} in ({1})", searchColumn, sAccountString);
                if (dw.Count == 0) dw.RowFilter = string.Format("{0} like '{1}%' AND {0} in ({2})", searchColumn, sSearchText, sAccountString);
                if (dw.Count == 0) dw.RowFilter = string.Format("{0} like '%{1}%' OR {0} in ({2})", searchColumn, sSearchText, sAccountString);
                // When any row is left after filtering, the first row becomes the active row.
                if (dw.Count > 0) GridHelper.ActivateGridRow(ultraGrid, 0, true);
            }
        }

        /// <summary>
        /// Shows the filter combo and the buttons to add and remove filters. The items have the
        /// values 0 (active), 1 (inactive) and -1 (all). Index 0 is selected to match the
        /// active-only filter that InitForm sets.
        /// </summary>
        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
            _toolBar.Tools["cmbFilter"].SharedProps.Visible = true;
            _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
            _toolBar.Tools["FltDel"].SharedProps.Visible = true;
            var cbFilter = (ComboBoxTool)_toolBar.Tools["cmbFilter"];
            cbFilter.ValueList.ValueListItems.Add(0, AppResource.CHK_ACTIVE);
            cbFilter.ValueList.ValueListItems.Add(1, AppResource.CARD_COLUMN_INACTIVE);
            cbFilter.ValueList.ValueListItems.Add(-1, AppResource.CMD_ALL);
            cbFilter.SelectedIndex = 0;
            // Attached after the initial selection, so setting SelectedIndex above does not run
            // the handler.
            cbFilter.ToolValueChanged += frmCustomerList_ToolValueChanged;
        }
        /// <summary>
        /// Filtrowanie danych w gridzie po zaznaczeniu odpowiedniej opcji w combo
        /// </summary>
        void frmCustomerList_ToolValueChanged(object sender, ToolEventArgs e)
        {
            // The selected index is used, not the item value. Index 2 ("all", value -1) has no
            // case, so the filter stays empty and only the account type condition can remain.
            var intSel = ((ComboBoxTool)_toolBar.Tools["cmbFilter"]).SelectedIndex;
            var sFilter = string.Empty;
            switch (intSel)
            {
                case 0:
                    // Reads the Inactive property from the extended XML. IsNull turns a missing
                    // property, or a customer with no CustomerExt row, into 'false', so such
                    // customers count as active.
                    sFilter = "IsNull(cext.XmlData.value('(ExtendedProperties/Property[@Name=\"Inactive\"][1])[1]', \r\n                         'nvarchar(100)'), 'false')= 'false'";
                    break;
                case 1:
                    sFilter = "IsNull(cext.XmlData.value('(ExtendedProperties/Property[@Name=\"Inactive\"][1])[1]', \r\n                         'nvarchar(100)'), 'false')= 'true'";
                    break;
            }


            // This replaces the whole filter, keeping the account type condition InitForm may
            // have set, and then reloads from the database.
            if (intAccountTypeID != 0)
                sFilter = " AccountTypeID = " + intAccountTypeID + (sFilter.Length > 0 ? " AND " + sFilter : string.Empty);
            _listView.Query.Filters = sFilter;
            RefreshData(true);
        }

        /// <summary>
        /// Builds the query without the alias column and join and applies the active-only filter.
        /// For example, account type 3 gives " AccountTypeID = 3 AND IsNull(...)= 'false'".
        /// </summary>
        protected override void InitForm()
        {
            string sSQL = string.Format(SQL_QUERY, String.Empty, String.Empty);
            var qr = new rrQuery(sSQL);
            _listView.Query = qr;
            var sFilter = "IsNull(cext.XmlData.value('(ExtendedProperties/Property[@Name=\"Inactive\"][1])[1]', \r\n                         'nvarchar(100)'), 'false')= 'false'";
            if (intAccountTypeID != 0)
            {

                _listView.Query.Filters = " AccountTypeID = " + intAccountTypeID + " AND " + sFilter;
            }
            else
                _listView.Query.Filters = sFilter;
            // The list sorts, searches and uses the database index on AccountNumber by default.
            // DisplayFindLabel and SearchExtended react to this column.
            _listView.SortColumn = "AccountNumber";
            _listView.FilterColumn = "AccountNumber";
            _listView.DatabaseIndex = "IX_AccountNumber";

            // The row cap comes from the session's per-table setting for Customer. WithLimit makes
            // the list apply it.
            _listView.MaxRecords = GlobalRMS.DbRms.Session.TableMaxRecords("Customer");
            _listView.WithLimit = true;

            // Loads the custom field captions that LayOutGrid reads to name the custom columns and
            // decide whether they are shown.
            CustomCaptionHelper.Init(null);
        }

        /// <summary>
        /// With ExternalSortMulti the grid does not sort by itself when a header is clicked; it
        /// leaves the sorting to the list. Columns with known keys are shown with captions.
        /// CustomText columns are shown only when a caption is configured. CustomNumber and
        /// CustomDate columns always start hidden but are offered in the column chooser when
        /// captioned. Every other column, such as ID or Alias, is hidden and excluded.
        /// </summary>
        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortMulti;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            e.Layout.Override.SelectedAppearancesEnabled = DefaultableBoolean.False;

            bool isCaptionVisible = false;
            foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
            {
                switch (col.Key)
                {
                    case "AccountNumber":
                        col.Header.Caption = AppResource.COL_ACC_NUM;
                        break;
                    case "LastName":
                        col.Header.Caption = AppResource.CUST_LBL_LNAME;
                        break;
                    case "FirstName":
                        col.Header.Caption = AppResource.CUST_LBL_FNAME;
                        break;
                    case "Company":
                        col.Header.Caption = AppResource.COL_COMPANY;
                        break;
                    case "PhoneNumber":
                        col.Header.Caption = AppResource.SUPPLIER_COLUMN_PHNO;
                        break;
                    case "Address":
                        col.Header.Caption = "Address";
                        break;
                    case "City":
                        col.Header.Caption = "City";
                        break;
                    case "State":
                        col.Header.Caption = AppResource.COL_STATE;
                        break;
                    case "Zip":
                        col.Header.Caption = "Zip";
                        break;
                    case "Country":
                        col.Header.Caption = "Country";
                        break;
                    case "EmailAddress":
                        col.Header.Caption = "Email Address";
                        break;
                    case "FaxNumber":
                        col.Header.Caption = "Fax Number";
                        break;
                    case "PriceLevel":
                        col.Header.Caption = "Price Level";
                        break;
                    case "CurrentDiscount":
                        // Shows the discount with the application's percent mask, including its
                        // literal characters.
                        col.MaskInput = FormHelper.GetWindowSetting_PercentMask();
                        col.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;

                        col.Header.Caption = "Discount";
                        break;
                    case "TaxNumber":
                        col.Header.Caption = AppResource.CUST_LBL_TAXIDNUM;
                        // TaxNumber starts hidden but stays available in the column chooser.
                        col.Hidden = true;
                        break;
                    case "CustomText1":
                        col.Header.Caption = CustomCaptionHelper.CustomerCustomCaptions[CustomCaptionStyleCustomer.CustomText1];
                        // An empty or null caption hides the column and removes it from the
                        // chooser. isCaptionVisible is reused by every custom column case.
                        isCaptionVisible = !string.IsNullOrEmpty(CustomCaptionHelper.CustomerCustomCaptions[CustomCaptionStyleCustomer.CustomText1]);
                        col.Hidden = !isCaptionVisible;
                        col.ExcludeFromColumnChooser = isCaptionVisible ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
                        break;
                    case "CustomText2":
                        col.Header.Caption = CustomCaptionHelper.CustomerCustomCaptions[CustomCaptionStyleCustomer.CustomText2];
                        isCaptionVisible = !string.IsNullOrEmpty(CustomCaptionHelper.CustomerCustomCaptions[CustomCaptionStyleCustomer.CustomText2]);
                        col.Hidden = !isCaptionVisible;
                        col.ExcludeFromColumnChooser = isCaptionVisible ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
                        break;
                    case "CustomText3":
                        col.Header.Caption = CustomCaptionHelper.CustomerCustomCaptions[CustomCaptionStyleCustomer.CustomText3];
                        isCaptionVisible = !string.IsNullOrEmpty(CustomCaptionHelper.CustomerCustomCaptions[CustomCaptionStyleCustomer.CustomText3]);
                        col.Hidden = !isCaptionVisible;
                        col.ExcludeFromColumnChooser = isCaptionVisible ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
                        break;
                    case "CustomText4":
                        col.Header.Caption = CustomCaptionHelper.CustomerCustomCaptions[CustomCaptionStyleCustomer.CustomText4];
                        isCaptionVisible = !string.IsNullOrEmpty(CustomCaptionHelper.CustomerCustomCaptions[CustomCaptionStyleCustomer.CustomText4]);
                        col.Hidden = !isCaptionVisible;
                        col.ExcludeFromColumnChooser = isCaptionVisible ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
                        break;
                    case "CustomText5":
                        col.Header.Caption = CustomCaptionHelper.CustomerCustomCaptions[CustomCaptionStyleCustomer.CustomText5];
                        isCaptionVisible = !string.IsNullOrEmpty(CustomCaptionHelper.CustomerCustomCaptions[CustomCaptionStyleCustomer.CustomText5]);
                        col.Hidden = !isCaptionVisible;
                        col.ExcludeFromColumnChooser = isCaptionVisible ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
                        break;

                    case "CustomNumber1":
                        col.Header.Caption = CustomCaptionHelper.CustomerCustomCaptions[CustomCaptionStyleCustomer.CustomNumber1];
                        isCaptionVisible = !string.IsNullOrEmpty(CustomCaptionHelper.CustomerCustomCaptions[CustomCaptionStyleCustomer.CustomNumber1]);
                        col.ExcludeFromColumnChooser = isCaptionVisible ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
                        col.Hidden = true;
                        break;
                    case "CustomNumber2":
                        col.Header.Caption = CustomCaptionHelper.CustomerCustomCaptions[CustomCaptionStyleCustomer.CustomNumber2];
                        isCaptionVisible = !string.IsNullOrEmpty(CustomCaptionHelper.CustomerCustomCaptions[CustomCaptionStyleCustomer.CustomNumber2]);
                        col.ExcludeFromColumnChooser = isCaptionVisible ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
                        col.Hidden = true;
                        break;
                    case "CustomNumber3":
                        col.Header.Caption = CustomCaptionHelper.CustomerCustomCaptions[CustomCaptionStyleCustomer.CustomNumber3];
                        isCaptionVisible = !string.IsNullOrEmpty(CustomCaptionHelper.CustomerCustomCaptions[CustomCaptionStyleCustomer.CustomNumber3]);
                        col.ExcludeFromColumnChooser = isCaptionVisible ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
                        col.Hidden = true;
                        break;
                    case "CustomNumber4":
                        col.Header.Caption = CustomCaptionHelper.CustomerCustomCaptions[CustomCaptionStyleCustomer.CustomNumber4];
                        isCaptionVisible = !string.IsNullOrEmpty(CustomCaptionHelper.CustomerCustomCaptions[CustomCaptionStyleCustomer.CustomNumber4]);
                        col.ExcludeFromColumnChooser = isCaptionVisible ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
                        col.Hidden = true;
                        break;
                    case "CustomNumber5":
                        col.Header.Caption = CustomCaptionHelper.CustomerCustomCaptions[CustomCaptionStyleCustomer.CustomNumber5];
                        isCaptionVisible = !string.IsNullOrEmpty(CustomCaptionHelper.CustomerCustomCaptions[CustomCaptionStyleCustomer.CustomNumber5]);
                        col.ExcludeFromColumnChooser = isCaptionVisible ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
                        col.Hidden = true;
                        break;

                    case "CustomDate1":
                        col.Header.Caption = CustomCaptionHelper.CustomerCustomCaptions[CustomCaptionStyleCustomer.CustomDate1];
                        isCaptionVisible = !string.IsNullOrEmpty(CustomCaptionHelper.CustomerCustomCaptions[CustomCaptionStyleCustomer.CustomDate1]);
                        col.ExcludeFromColumnChooser = isCaptionVisible ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
                        col.Hidden = true;
                        break;
                    case "CustomDate2":
                        col.Header.Caption = CustomCaptionHelper.CustomerCustomCaptions[CustomCaptionStyleCustomer.CustomDate2];
                        isCaptionVisible = !string.IsNullOrEmpty(CustomCaptionHelper.CustomerCustomCaptions[CustomCaptionStyleCustomer.CustomDate2]);
                        col.ExcludeFromColumnChooser = isCaptionVisible ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
                        col.Hidden = true;
                        break;
                    case "CustomDate3":
                        col.Header.Caption = CustomCaptionHelper.CustomerCustomCaptions[CustomCaptionStyleCustomer.CustomDate3];
                        isCaptionVisible = !string.IsNullOrEmpty(CustomCaptionHelper.CustomerCustomCaptions[CustomCaptionStyleCustomer.CustomDate3]);
                        col.ExcludeFromColumnChooser = isCaptionVisible ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
                        col.Hidden = true;
                        break;
                    case "CustomDate4":
                        col.Header.Caption = CustomCaptionHelper.CustomerCustomCaptions[CustomCaptionStyleCustomer.CustomDate4];
                        isCaptionVisible = !string.IsNullOrEmpty(CustomCaptionHelper.CustomerCustomCaptions[CustomCaptionStyleCustomer.CustomDate4]);
                        col.ExcludeFromColumnChooser = isCaptionVisible ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
                        col.Hidden = true;
                        break;
                    case "CustomDate5":
                        col.Header.Caption = CustomCaptionHelper.CustomerCustomCaptions[CustomCaptionStyleCustomer.CustomDate5];
                        isCaptionVisible = !string.IsNullOrEmpty(CustomCaptionHelper.CustomerCustomCaptions[CustomCaptionStyleCustomer.CustomDate5]);
                        col.ExcludeFromColumnChooser = isCaptionVisible ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
                        col.Hidden = true;
                        break;
                    // Any column not listed above, including ID, AccountTypeID, GlobalCustomer and
                    // the optional Alias, is hidden and cannot be chosen.
                    default:
                        col.Hidden = true;
                        col.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }

            // Runs after visibility is set, so only the visible columns are sized.
            GridAutoResize(e.Layout);
        }

        /// <summary>
        /// ID and Code come from ID and AccountNumber, and the row view itself is stored as
        /// ObjectType. A recCustomerLookup gets the last name, first name and company. Any other
        /// lookup gets only the last name as Name. Convert.ToString turns DBNull into an empty
        /// string, while a DBNull ID would throw.
        /// </summary>
        protected override void RowToObject(RMSPOP.Common.ILookupable lookup, DataRowView drv)
        {
            lookup.ID = Convert.ToInt32(drv["ID"]);
            lookup.Code = Convert.ToString(drv["AccountNumber"]);
            var lc2 = lookup as recCustomerLookup;
            lookup.ObjectType = drv; 
            if (lc2 != null)
            {
                lc2.LastName = Convert.ToString(drv["LastName"]);
                lc2.FirstName = Convert.ToString(drv["FirstName"]);
                lc2.Company = Convert.ToString(drv["Company"]);

            }
            else
                lookup.Name = Convert.ToString(drv["LastName"]);
        }
        #endregion

        /// <summary>
        /// Creates a new card each time and links its account and cashier callbacks. If a callback
        /// is null, the handler list stays as it was. The list is passed as both the record owner
        /// and the navigator.
        /// </summary>
        private void InitCardForm()
        {
            _frmCustomerCard = new frmCustomerCard();
            _frmCustomerCard.onOpenAccountInfo += _showRecord;
            _frmCustomerCard.OpenCashier += _cashierList;
            _frmCustomerCard.RecordOwner = this;
            _frmCustomerCard.Navigator = this;
        }

        /// <summary>
        /// Runs after the base unload so that the last card, if any, is disposed and cannot be
        /// reused.
        /// </summary>
        protected override void FormUnloaded()
        {
            base.FormUnloaded();

            if (_frmCustomerCard != null)
            {
                _frmCustomerCard.Dispose();
                _frmCustomerCard = null;
            }
        }

        /// <summary>
        /// Opens an empty card in Add mode. The list is reloaded whatever the dialog result is. The
        /// method returns true only when the dialog closes with OK.
        /// </summary>
        protected override bool AddRow()
        {
            InitCardForm();
            var retVal = false;

            if (_frmCustomerCard.OpenRecord(CardFormAction.Add, 0))
                if (_frmCustomerCard.ShowDialog(this) == DialogResult.OK)
                {
                    retVal = true;
                }

            // ponowne naniesienie zmian
            Open();
            return retVal;
        }

        /// <summary>
        /// The key column is cast directly to int, so it must hold an Int32. retVal is set to true
        /// again after the dialog, so the caller gets true whatever the result, and this method
        /// does not reload the list.
        /// </summary>
        protected override bool EditRow(DataRow dr)
        {
            var retVal = false;
            var id = (int)dr[_listView.Table.Key];
            InitCardForm();
            if (_frmCustomerCard.OpenRecord(CardFormAction.Edit, id))
                if (_frmCustomerCard.ShowDialog(this) == DialogResult.OK) retVal = true;
            retVal = true;
            return retVal;
        }

        /// <summary>
        /// Opens the card in Add mode, seeded with the source row's ID. If the dialog closes with
        /// OK, the method returns true without calling Open. Otherwise it reloads the list and also
        /// returns true.
        /// </summary>
        protected override bool CopyRow(DataRow dr)
        {
            InitCardForm();
            var id = (int)dr[_listView.Table.Key];

            if (_frmCustomerCard.OpenRecord(CardFormAction.Add, id))
                if (_frmCustomerCard.ShowDialog(this) == DialogResult.OK)
                {
                    return true;
                }

            Open();
            return true;
        }

        /// <summary>
        /// Delete is handled here and does not go through the base class. Every other tool goes to
        /// the base class and then sets Delete's enabled state again.
        /// </summary>
        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "RecDel":
                    // With no active row the ID is 0, and nothing is deleted.
                    var nID = ultraGrid.ActiveRow == null ? 0 : Convert.ToInt32(ultraGrid.ActiveRow.Cells["ID"].Value);
                    if (nID != 0)
                        if (MessageBox.Show(AppResource.MSG_DELETE_CUSTOMRE, AppResource.STORE_OPR_MANAGER,
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                            CBO.Delete(nID);

                    // Reloads even when nothing was deleted or the user answered No.
                    Open();
                    break;
                default:
                    base.ToolbarClicked(e);
                    // This check uses the store type (disabled on Central) instead of the SQL
                    // Server CE test used when the form is shown. Unlike that check, it does not
                    // test AccessManager for null.
                    _toolBar.Tools["RecDel"].SharedProps.Enabled = ApplicationSession.Configuration.StoreType != StoreDatabaseType.Central && !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey);
                    break;
            }
        }
    }
}

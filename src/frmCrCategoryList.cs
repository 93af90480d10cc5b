/*
 * Lists categories with their department name in a grid that the frmBaseList base drives,
 * optionally with a checkbox column for picking several rows. InitForm fills the %1 slot of
 * SQL_QUERY according to multiSelect, and LayOutGrid then captions the visible columns, hides the
 * rest and makes only the Select column editable. Add, edit, copy and delete each go through one
 * frmCategory card, which InitCardForm creates on first use and FormUnloaded disposes.
 * ChangesForFilter limits the rows to one department through system filters and hides the user
 * filter tools while that limit is in force.
 */
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms.Base;

using MELDADEX.APP.Resources;


namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Category list form class.
    /// </summary>
    public partial class frmCrCategoryList : frmBaseList
    {
        /// <summary>
        /// Null until InitCardForm first runs, then reused for every later card action;
        /// FormUnloaded disposes it and sets it back to null, so the next action builds a new card.
        /// </summary>
        frmCategory _formCard;
        /// <summary>
        /// The %1 slot must be replaced before use; InitForm puts either "0 AS [Select]," or
        /// nothing there. Because of the inner join, a category whose DepartmentID has no matching
        /// Department row is not listed.
        /// </summary>
        private const string SQL_QUERY =
            " %1 A.ID , A.HQID , A.DepartmentID ," +
            "   A.Code , A.Name ,D.Name As 'Department Name' " +
            " From Category A   " +
            "   Inner Join Department D On D.ID = A.DepartmentID ";
        protected override string GetManagerRightKey { get { return APP.Common.ManagerRights.Merchandising.MERCH_CATEGORY; } }

        /// <summary>
        /// False unless the bool constructor sets it; it decides the query shape in InitForm and
        /// whether cells can be edited in LayOutGrid.
        /// </summary>
        private bool multiSelect = false;


        /// <summary>
        /// A call with no arguments binds to this constructor rather than the one with the optional
        /// parameter, so new frmCrCategoryList() leaves multiSelect false and also sets the caption
        /// through AssignLabel.
        /// </summary>
        public frmCrCategoryList()
            : base()
        {
            //-----------------------------------------------------------------
            // Required for Windows Form Designer support
            //-----------------------------------------------------------------
            InitializeComponent();
            // Name is set by InitializeComponent, so this must follow it; with the designer's Name
            // it gives "<assembly name>.frmCrCategoryList".
            FormName = GetType().Assembly.GetName().Name + "." + Name;
            AssignLabel();
        }

        private void AssignLabel()
        {
            // Replaces the designer's fixed "Categories" caption with the resource text.
            Text = AppResource.MERCH_CATEGORY;
        }

        /// <summary>
        /// Reached only when an argument is passed, such as new frmCrCategoryList(true);
        /// AssignLabel is not called here, so the caption stays the designer's text.
        /// </summary>
        public frmCrCategoryList(bool multiCats = true)
            : base()
        {
            multiSelect = multiCats;
            //-----------------------------------------------------------------
            // Required for Windows Form Designer support
            //-----------------------------------------------------------------
            InitializeComponent();
            FormName = GetType().Assembly.GetName().Name + "." + Name;
        }

        //*********************************************************************
        // InitForm
        //*********************************************************************
        protected override void InitForm()
        {
            if (multiSelect) // Multiselect option required, therefore a select column is added to the query
            {
                // Gives every row a Select value of 0, for example " 0 AS [Select], A.ID , A.HQID
                // ...", which LayOutGrid turns into an unchecked checkbox.
                rrQuery qry = new rrQuery(SQL_QUERY.Replace("%1", "0 AS [Select],"));
                _listView.Query = qry;
                qry.Related = "A;D";
            }
            else // No multiselect option required
            {
                rrQuery qry = new rrQuery(SQL_QUERY.Replace("%1", ""));
                _listView.Query = qry;
                qry.Related = "A;D";
            }
            // The alias prefix is needed because both joined tables have an ID column.
            _listView.SortColumn = "A.ID";
            _listView.FilterColumn = "A.ID";
        }

        //*********************************************************************
        // InitSortOrder
        //*********************************************************************
        protected override bool InitSortOrder()
        {
            // False means ascending, so rows start ordered by Code.
            ultraGrid.DisplayLayout.Bands[0].SortedColumns.Add("Code", false);
            lblSearch.Text = string.Format(APP.Resources.ResAppText.Text("FRM_LIST_SEARCH1"), AppResource.REC_USER_CODE);
            return true;
        }

        //*********************************************************************
        // RowToObject
        //*********************************************************************
        protected override void RowToObject(ILookupable lookup, System.Data.DataRowView drv)
        {
            // Copies the category's own Name, not the "Department Name" column, into the lookup
            // object.
            lookup.ID = System.Convert.ToInt32(drv["ID"]);
            lookup.Code = System.Convert.ToString(drv["Code"]);
            lookup.Name = System.Convert.ToString(drv["Name"]);
        }

        //*********************************************************************
        // LayoutForm
        //*********************************************************************
        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
            // Add and delete are offered only outside lookup mode; edit, copy and the filter tools
            // are shown in both modes.
            if (lookup == false)
            {
                _toolBar.Tools["RecAdd"].SharedProps.Visible = true;
                _toolBar.Tools["RecDel"].SharedProps.Visible = true;
            }
            _toolBar.Tools["RecEdit"].SharedProps.Visible = true;
            _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
            _toolBar.Tools["FltDel"].SharedProps.Visible = true;
            _toolBar.Tools["RecCopy"].SharedProps.Visible = true;
        }

        //*********************************************************************
        // LayOutGrid
        //*********************************************************************
        protected override void LayOutGrid(Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // ExternalSortSingle keeps a header click from sorting the grid's rows itself, so the
            // sort is left to code outside the grid.
            e.Layout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.ExternalSortSingle;
            e.Layout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            // Updates are allowed only in multiselect mode, and even then the loop below leaves
            // Select as the only column that accepts edits.
            e.Layout.Override.AllowUpdate = multiSelect == true ? Infragistics.Win.DefaultableBoolean.True : Infragistics.Win.DefaultableBoolean.False;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = multiSelect == true ? Infragistics.Win.UltraWinGrid.CellClickAction.Edit : Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            e.Layout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;

            foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                // Every column is made read-only first; only the "Select" case turns editing back
                // on.
                column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                switch (column.Key)
                {
                    case "Select":
                        column.Header.Caption = "";
                        // Shows a checkbox in the Select header as well as in the cells.
                        e.Layout.Bands[0].Columns["Select"].Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.Always;
                        column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                        column.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                        column.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
                        column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                        break;
                    case "Code":
                        column.Header.Caption = AppResource.FRM_SELECT_CODE;
                        break;
                    case "Name":
                        column.Header.Caption = AppResource.FRM_SELECT_NAME;
                        break;
                    case "Department Name":
                        column.Header.Caption = AppResource.MASK_DEPARTMENT + " " + AppResource.FRM_SELECT_NAME;
                        break;
                    // Hides every other column, such as ID, HQID and DepartmentID, and keeps it
                    // out of the column chooser so it cannot be shown again.
                    default:
                        column.Hidden = true;
                        column.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                        break;
                }
                // Runs once for each column, inside the loop.
                GridAutoResize(e.Layout);
            }

        }

        //*********************************************************************
        // FormUnloaded
        //*********************************************************************
        protected override void FormUnloaded()
        {
            base.FormUnloaded();
            // The card is disposed together with the list so that it does not outlive the form.
            if (_formCard != null)
            {
                _formCard.Dispose();
                _formCard = null;
            }
        }

        //*********************************************************************
        // Event: frmCrCategoryList_Load
        //*********************************************************************
        private void frmCrCategoryList_Load(object sender, System.EventArgs e)
        {
            GlobalRMS.DbRms.Session.Translate.TranslateForm(this); // To call the translation method
        }

        //*********************************************************************
        // AddRow
        //*********************************************************************
        protected override bool AddRow()
        {
            InitCardForm();
            // OpenRecord receives id 0 in Add mode; the method returns true only if the record
            // opens and the dialog closes with OK.
            if (_formCard.OpenRecord(CardFormAction.Add, 0))
                if (_formCard.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    return true;
            return false;
        }

        //*********************************************************************
        // EditRow
        //*********************************************************************
        protected override bool EditRow(System.Data.DataRow dr)
        {
            // The unboxing cast needs the key column to hold an Int32; any other stored type
            // throws InvalidCastException.
            int id = (int)dr[_listView.Table.Key];
            InitCardForm();
            // In lookup mode the card opens read-only in View mode rather than Edit mode.
            if (_formCard.OpenRecord(_lookupMode == true ? CardFormAction.View : CardFormAction.Edit, id))
                if (_formCard.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    return true;
            return false;
        }

        //*********************************************************************
        // CopyRow
        //*********************************************************************
        protected override bool CopyRow(System.Data.DataRow dr)
        {
            int id = (int)dr[_listView.Table.Key];
            InitCardForm();
            // Opens the card in Copy mode, seeded from the record with this id.
            if (_formCard.OpenRecord(_lookupMode == true ? CardFormAction.Copy : CardFormAction.Copy, id))
                if (_formCard.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    return true;
            return false;
        }

        //*********************************************************************
        // DelRow
        //*********************************************************************
        protected override bool DelRow(System.Data.DataRow dr)
        {
            // Deletion goes through the card's CBO without showing the card; a failed Load returns
            // false and nothing is deleted.
            int id = (int)dr[_listView.Table.Key];
            InitCardForm();
            if (_formCard.CBO.Load(id))
            {
                if (_listGrid.Rows.Count == 1)
                {
                    borCategory cat = new borCategory();
                }
                return _formCard.CBO.Delete(id);
            }
            return false;
        }

        //*********************************************************************
        // InitCardForm
        //*********************************************************************
        private void InitCardForm()
        {
            // The card's RecordOwner and Navigator are set to this list once, when it is created.
            if (_formCard == null)
            {
                _formCard = new frmCategory();
                _formCard.RecordOwner = this;
                _formCard.Navigator = this;
            }
        }

        //*********************************************************************
        // ChangesForFilter
        //*********************************************************************
        public void ChangesForFilter(int intDeptId)
        {
            // A zero means no department limit: it restores the filter tools and clears an
            // earlier department's SystFilters.
            if (intDeptId == 0)
            {
                _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
                _toolBar.Tools["FltDel"].SharedProps.Visible = true;
                _toolBar.Ribbon.Tabs["HOME"].Groups["FILTER"].Visible = true;
                _listView.SystFilters = new rrFilterConditions();
            }
            else
            {
                // A nonzero id hides the filter tools and the ribbon's FILTER group and replaces
                // the system filters with one condition; for intDeptId 5 only rows whose
                // DepartmentID is 5 remain.
                _toolBar.Tools["FltAdd"].SharedProps.Visible = false;
                _toolBar.Tools["FltDel"].SharedProps.Visible = false;
                _toolBar.Ribbon.Tabs["HOME"].Groups["FILTER"].Visible = false;
                rrFilterConditions list = new rrFilterConditions();
                // The column is given without an alias, unlike A.ID in InitForm.
                rrTableColumn col = new rrTableColumn("DepartmentID", "DepartmentID", rrTableColumnType.Int);
                list.Add(new rrFilterCondition(col, rrFilterComparisionOperator.Equal, intDeptId));
                _listView.SystFilters = list;
            }

        }
    }
}

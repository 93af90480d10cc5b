/*
 * Lists items in a grid for browsing and for picking one as a lookup, on top of frmBaseList. The
 * constructors record which kind of item list to show, and InitForm turns that into a query, sort
 * column, filter column and row limit on the shared _listView. LayOutGrid reduces the result to a
 * few visible columns, and RowToObject copies the chosen row into the lookup object.
 * SearchExtended adds an alias search when the find column is the item lookup code, narrowing the
 * grid's DataView. ChangesForFilter lets a caller impose a department filter that replaces the
 * user's filter tools.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Common;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using System.Linq;

namespace MELDADEX.RMSPOP.Forms
{
    public class frmItemList : frmBaseList
    {
        #region Local consts

        private const string SQL_QUERY =
           "  A.ID ,A.ItemLookupCode , A.ItemLookupCode  As Code, A.Description, A.ExtendedDescription ,  A.Price , A.Cost, A.ItemType, " +
               " Case A.ItemType " +
               " When 0 Then '' " +
               " When 1 Then 'S/N' " +
               " When 2 Then 'M' " +
               " When 3 Then 'K' " +
               " When 4 Then 'LM'" +
               " When 5 Then 'G' " +
               " When 6 Then 'W' " +
               " When 7 Then 'NI' " +
               " When 8 Then 'A' " +
               " When 9 Then 'V' Else '' End  As 'Item Type',  A.SubDescription1 ,A.SubDescription2,A.SubDescription3 , A.MSRP , A.Cost ,A.PriceA, A.PriceB, A.PriceC , " +
               " A.Inactive , A.LastSold , A.LastCost ,   A.Quantity , A.QuantityCommitted,A.Notes " +
               " From Item A ";

        /// <summary>
        /// Wraps the joined select in a derived table aliased A, so sort, filter and search
        /// expressions such as "A.ItemLookupCode" or "DepartmentID" see one flat set of columns.
        /// The left joins keep items with no department, category or supplier; IsNull turns those
        /// names into empty strings. The text has no leading SELECT keyword.
        /// </summary>
        private const string SQL_QUERY1 =
           " A.* FROM("
            + "SELECT A.ID ,A.ItemLookupCode, A.ItemLookupCode  As Code, A.Description, A.ExtendedDescription , A.Price , A.Cost , A.ItemType, " +
               " Case A.ItemType " +
               " When 0 Then '' " +
               " When 1 Then 'S/N' " +
               " When 2 Then 'M' " +
               " When 3 Then 'K' " +
               " When 4 Then 'LM'" +
               " When 5 Then 'G' " +
               " When 6 Then 'W' " +
               " When 7 Then 'NI' " +
               " When 8 Then 'A' " +
               " When 9 Then 'V' Else '' End  As 'Item Type',  A.SubDescription1 ,A.SubDescription2,A.SubDescription3 , A.MSRP ,A.PriceA, A.PriceB, A.PriceC , " +
               " A.Inactive , A.LastSold , A.LastCost ,   IsNull(D.Name ,'') As Department ," +
               " ISNull(CG.Name ,'') As Category , IsNull(S.SupplierName ,'')  As SupplierName ,S.Code AS SupplierCode, " +
               " A.Quantity , A.QuantityCommitted,A.DepartmentID,A.CategoryID" +
               " From Item A" +
               " Left Join Department D On D.ID =A.DepartmentID  Left Join Category CG on CG.ID = A.CategoryID " +
               " Left Join Supplier S On S.ID = A.SupplierID "
            + ") A";

        #endregion

        #region local vars

        /// <summary>
        /// Chooses which query and server filter InitForm applies.
        /// </summary>
        private enumListType _ListType;

        private string[] strCustomID;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Comma-joined form of strCustomID, built in the constructor; {"3","7"} gives "3,7".
        /// </summary>
        private string idString = "";

        #endregion

        #region constructor/destructor

        public frmItemList()
            : base()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which sets Name; with an assembly named X this
            // yields "X.frmItemList".
            FormName = this.GetType().Assembly.GetName().Name + "." + this.Name;
        }

        public frmItemList(enumListType ListType, string[] strID)
            : this()
        {
            _ListType = ListType;
            strCustomID = strID;
            // A null strID makes String.Join throw, so this constructor needs a non-null array.
            idString = String.Join(",", strCustomID);
            _dataloaded = false;
            _listData = null;
            _listView = null;
        }

        public frmItemList(enumListType ListType)
            : this()
        {
            _ListType = ListType;
            _dataloaded = false;
            _listData = null;
            _listView = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // Call the base class
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required by the Windows Form Designer.
        /// Do not make changes to the contents of this method.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlGrid
            // 
            this.pnlGrid.Size = new System.Drawing.Size(734, 255);
            // 
            // pnlCommand
            // 
            this.pnlCommand.Location = new System.Drawing.Point(8, 448);
            this.pnlCommand.Size = new System.Drawing.Size(734, 32);
            // 
            // pnlEditCard
            // 
            this.pnlEditCard.Location = new System.Drawing.Point(8, 436);
            this.pnlEditCard.Size = new System.Drawing.Size(734, 12);
            // 
            // pnlSearch
            // 
            this.pnlSearch.Size = new System.Drawing.Size(734, 30);
            // 
            // ultraGrid
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGrid.DisplayLayout.Appearance = appearance1;
            this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance2;
            appearance3.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance3;
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.CopyWithHeaders;
            this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance4;
            appearance6.BorderColor = System.Drawing.Color.Silver;
            appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid.DisplayLayout.Override.CellAppearance = appearance6;
            this.ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
            this.ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Row;
            this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combo;
            this.ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance7.BackColor = System.Drawing.SystemColors.Control;
            appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance7.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance7.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance7;
            appearance8.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance8;
            this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance9;
            this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance22.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance22;
            this.ultraGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ultraGrid.DisplayLayout.UseFixedHeaders = true;
            this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid.Size = new System.Drawing.Size(734, 255);
            // 
            // ultraSB
            // 
            this.ultraSB.Location = new System.Drawing.Point(0, 480);
            this.ultraSB.Size = new System.Drawing.Size(750, 20);
            // 
            // frmItemList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(750, 500);
            this.MinimumSize = new System.Drawing.Size(340, 300);
            this.Name = "frmItemList";
            this.Text = "Item(s)";
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Base List Methods

        /// <summary>
        /// Changes the find label only when the first sorted column is ItemLookupCode, adding the
        /// alias label because SearchExtended also searches aliases for that column. With no sorted
        /// column, or a different one, the label is left as it is.
        /// </summary>
        protected override void DisplayFindLabel()
        {
            if (ultraGrid.DisplayLayout.Bands[0].SortedColumns.Count == 0)
                return;
            UltraGridColumn uCol = ultraGrid.DisplayLayout.Bands[0].SortedColumns[0];
            if (uCol.Key == "ItemLookupCode")
                lblSearch.Text = string.Format(ResAppText.Text("FRM_LIST_SEARCH1"),uCol.Header.Caption+"/"+AppResource.LBL_ALIAS);
        }

        /// <summary>
        /// Searches item aliases and narrows the grid to the items they point to. Aliases are tried
        /// as an exact match, then as a prefix, then as a substring; a looser step is tried only
        /// when the stricter one found nothing. The matching item codes then drive the grid's
        /// RowFilter in the same strict-to-loose order, and the first remaining row is activated.
        /// </summary>
        protected override void SearchExtended(string searchColumn, string searchCriteria)
        {
            // Undoes doubled single quotes before the alias query; the text used in the Select and
            // RowFilter expressions comes from SearchHelper.VerifySearchText.
            searchCriteria = searchCriteria.Replace("''", "'");
            // The check is case-insensitive and matches any column name containing the text, such
            // as "A.ItemLookupCode".
            if (!searchColumn.ToLower().Contains("itemlookupcode"))
                return;
            var cnn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            var ds = GlobalRMS.DbRms.DO.CommandItem.SelectItemAliasSearch(cnn,searchCriteria);

            DataTable dt = new DataTable();
            dt = ds.Tables[0];
            bool exactMatch = false;
            var searchString = SearchHelper.VerifySearchText(searchCriteria);

            DataRow[] selectedRows = dt.Select(string.Format("Alias ='{0}'", searchString));
            if (selectedRows.Length == 0)
                selectedRows = dt.Select(string.Format("Alias Like '{0}%'", searchString));
            else
                exactMatch = true;

            if (selectedRows.Length == 0)//matches like things
                selectedRows = dt.Select(string.Format("Alias like '%{0}%'",searchString));

            if (selectedRows.Length != 0)
            {
                // Builds a quoted list of item codes for an IN clause: aliases pointing to A1 and
                // B2 give "'A1','B2'".
                var strSupplierIDs =
                        (from fld in selectedRows.AsEnumerable()
                         select fld.Field<string>("ItemLookupCode")).Select(fld => "'" + fld + "'").ToArray();

                DataView sourceView = (DataView)_listMng.List;
                // Aggregate needs a non-empty array; the Length check above guarantees at least
                // one code.
                string al = strSupplierIDs.Aggregate((a, b) => a + "," + b);
                if (exactMatch)
                    sourceView.RowFilter = string.Format("{0} in ({1})",
                                             searchColumn, al);
                if(sourceView.Count == 0)
                    sourceView.RowFilter = string.Format("{0} like '{1}%' AND {0} in ({2})",
                                             searchColumn, searchString, al);
                // The last attempt uses OR, so it keeps rows whose code contains the text as well
                // as rows reached only through an alias.
                if (sourceView.Count == 0)
                    sourceView.RowFilter = string.Format("{0} like '%{1}%' OR {0} in ({2})",
                                             searchColumn, searchString, al);
                    

                if (sourceView.Count > 0)
                    GridHelper.ActivateGridRow(ultraGrid, 0, true);
            }

        }

        /// <summary>
        /// Sets the default sort to ascending item lookup code; false is the descending flag. The
        /// label names the alias too, since SearchExtended searches aliases for this column.
        /// </summary>
        protected override bool InitSortOrder()
        {
            ultraGrid.DisplayLayout.Bands[0].SortedColumns.Add("ItemLookupCode", false);
            lblSearch.Text = string.Format(ResAppText.Text("FRM_LIST_SEARCH1"), AppResource.ITEMLOOKUPCODE + "/" + AppResource.LBL_ALIAS);
            return (true);
        }

        /// <summary>
        /// Shows the filter add and delete tools that ChangesForFilter can hide again, and uses a
        /// session option to decide whether the filter is shown first.
        /// </summary>
        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
            _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
            _toolBar.Tools["FltDel"].SharedProps.Visible = true;

            ((rrTableQueryBase)_listView).ShowFilterFirst = GlobalRMS.DbRms.Session.PosOptions.AlwaysDisplayFindItem;
        }

        protected override void InitForm()
        {
            // The permission check runs before any query is set up, so a user without the item
            // right gets a PermissionException and no data is loaded.
            if (!GlobalRMS.Lookup.AccessManager.Probe(ManagerRights.Merchandising.ITEM))
                throw new MELDADEX.APP.Core.PermissionException(ResAppText.ErrorAccessDenied("Item"));
            rrQuery Query = null;

            // All three cases share SQL_QUERY1, sort and filter on the item lookup code, and take
            // their row limit from the session setting for Item. Any other list type leaves the
            // query unset.
            switch (_ListType)
            {
                case enumListType.RMS://All
                    Query = new rrQuery(SQL_QUERY1);
                    _listView.Query = Query;
                    _listView.SortColumn = "A.ItemLookupCode";
                    _listView.FilterColumn = "A.ItemLookupCode";
                    _listView.MaxRecords = GlobalRMS.DbRms.Session.TableMaxRecords("Item");
                    _listView.WithLimit = true;
                    break;
                case enumListType.NIItems://None Inventory
                    Query = new rrQuery(SQL_QUERY1);
                    _listView.Query = Query;
                    // Keeps only items whose ItemType equals the integer value of
                    // ItemType.NoInventory.
                    _listView.Query.Filters = " A.ItemType = " + System.Convert.ToInt32(MELDADEX.APP.Core.Shared.Contracts.ItemType.NoInventory);
                    _listView.SortColumn = "A.ItemLookupCode";
                    _listView.FilterColumn = "A.ItemLookupCode";
                    _listView.MaxRecords = GlobalRMS.DbRms.Session.TableMaxRecords("Item");
                    _listView.WithLimit = true;
                    break;
                case enumListType.StdItmes:
                    Query = new rrQuery(SQL_QUERY1);
                    _listView.Query = Query;
                    //Exclude all Mattress/Grill combo/None inventory items
                    _listView.Query.Filters = " L.ItemID Is Null And C.ItemID Is Null And F.ItemID Is Null And A.ItemType <> " + System.Convert.ToInt32(MELDADEX.APP.Core.Shared.Contracts.ItemType.NoInventory);
                    _listView.SortColumn = "A.ItemLookupCode";
                    _listView.FilterColumn = "A.ItemLookupCode";
                    _listView.MaxRecords = GlobalRMS.DbRms.Session.TableMaxRecords("Item");
                    _listView.WithLimit = true;
                    break;
            }
        }

        /// <summary>
        /// Hides every column except item lookup code, description, item type, price and quantity.
        /// The case labels must match the column names produced by SQL_QUERY1, including the "Item
        /// Type" alias with its space; a renamed column would fall through to the default branch
        /// and be hidden. Price is shown in currency format.
        /// </summary>
        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMultiSynchronized;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            _listGrid.DisplayLayout.Bands[0].Columns["Price"].Format = "c";

            foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
            {
                switch (col.Key)
                {
                    case "ItemLookupCode":
                        col.Header.Caption = ResAppText.Text("ITEM_COLCAP_ITEMLC");
                        col.CellActivation = Activation.NoEdit; ;
                        break;
                    case "Description":
                        col.CellActivation = Activation.NoEdit;
                        break;
                    case "Item Type":
                        col.Header.Caption = ResAppText.Text("ITEM_COLCAP_ITEMTY1");
                        // Keeps the item type column out of the column chooser.
                        col.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                    case "Price":
                        col.CellActivation = Activation.NoEdit;
                        break;
                    case "Quantity":
                        col.CellActivation = Activation.NoEdit;
                        break;
                    default:
                        col.Hidden = true;
                        break;
                }

            }
            GridAutoResize(e.Layout);
        }

        /// <summary>
        /// Code holds the ItemLookupCode value through its alias in the query. The whole
        /// DataRowView is stored as ObjectType, so callers can read columns that are hidden in the
        /// grid.
        /// </summary>
        protected override void RowToObject(MELDADEX.RMSPOP.Common.ILookupable lookup, DataRowView drv)
        {
            lookup.ID = System.Convert.ToInt32(drv["ID"]);
            lookup.Code = System.Convert.ToString(drv["Code"]);
            lookup.Name = System.Convert.ToString(drv["Description"]);
            lookup.ObjectType = drv;
        }
        #endregion

        #region Public Methods
        public void ChangesForFilter(int intDeptId)
        {
            // Zero shows the user filter tools again and clears an earlier department filter. Any
            // nonzero value hides them and makes the list filter on column DepartmentID equal to
            // that value.
            if (intDeptId == 0)
            {
                _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
                _toolBar.Tools["FltDel"].SharedProps.Visible = true;
                _listView.SystFilters = new rrFilterConditions();

            }
            else
            {
                _toolBar.Tools["FltAdd"].SharedProps.Visible = false;
                _toolBar.Tools["FltDel"].SharedProps.Visible = false;

                rrFilterConditions systFilters = new rrFilterConditions();

                // Refers to the DepartmentID column that SQL_QUERY1 keeps in its derived table, so
                // removing that column from the query would break this filter.
                rrTableColumn fKey = new rrTableColumn("DepartmentID", "DepartmentID", rrTableColumnType.Integer);
                systFilters.Add(new rrFilterCondition(fKey, rrFilterComparisionOperator.Eq, intDeptId));

                _listView.SystFilters = systFilters;
            }
        }
        #endregion
    }
}

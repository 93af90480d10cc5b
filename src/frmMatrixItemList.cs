/*
 * Lists item classes for lookup, optionally narrowed to a given set of class IDs. The two-argument
 * constructor chains to the one-argument one, which sets the list type and builds the form, and
 * then stores the IDs. InitForm builds the query and, for MatrixForFrame with a non-empty ID list,
 * adds one equality filter condition per ID. The grid shows only the lookup code and description.
 * RowToObject hands back the ID, lookup code, description and the row itself.
 */
using System;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Matrix item lookup over the matrix classes; for a frame list only the classes whose IDs the
    /// constructor names.
    /// </summary>
    public class frmMatrixItemList : frmBaseList
    {
        /// <summary>
        /// Column list and FROM clause, without SELECT. RowToObject reads ID, ItemLookupCode and
        /// Description.
        /// </summary>
        private const string SQL_QUERY =
            " A.ID, A.ItemLookupCode, A.Description, A.ClassType" +
            " FROM ItemClass A ";

        /// <summary>
        /// Fixed at construction; only MatrixForFrame makes InitForm filter by ID.
        /// </summary>
        private readonly enumListType _listType;
        /// <summary>
        /// Null when the one-argument constructor is used, which leaves the list unfiltered.
        /// </summary>
        private readonly string[] _customID;

        private System.ComponentModel.IContainer components = null;

        /// <param name="CustomID">For MatrixForFrame: the IDs of the classes offered; none offers every class.</param>
        public frmMatrixItemList(enumListType ListType, string[] CustomID)
            : this(ListType)
        {
            // This is set only after the chained constructor returns, so the filter needs InitForm
            // to run after construction.
            _customID = CustomID;
        }

        public frmMatrixItemList(enumListType ListType)
        {
            _listType = ListType;
            InitializeComponent();

            // Name is set by InitializeComponent, so FormName must follow it.
            FormName = GetType().Assembly.GetName().Name + "." + Name;
        }

        protected override void InitForm()
        {
            _listView.Query = new rrQuery(SQL_QUERY);
            _listView.SortColumn = "A.ItemLookupCode";
            _listView.FilterColumn = "A.ItemLookupCode";
            // A null or empty ID array, or any other list type, leaves SystFilters as it is.
            if (_listType == enumListType.MatrixForFrame && _customID != null && _customID.Length > 0)
            {
                // One condition per ID, joined with OR; an ID that is not a number matches nothing.
                rrFilterConditions filters = new rrFilterConditions();
                rrTableColumn column = new rrTableColumn("A.ID", "ID", rrTableColumnType.Integer);
                foreach (string id in _customID)
                {
                    // IDs {"12", "x"} give A.ID = 12 OR A.ID = 0.
                    int value;
                    if (!int.TryParse(id, out value))
                        value = 0;
                    // The first condition has LogicalOr false and each later one true, so {"3",
                    // "7", "9"} becomes ID = 3 OR ID = 7 OR ID = 9.
                    filters.Add(new rrFilterCondition(column, rrFilterComparisionOperator.Equal, value) { LogicalOr = filters.Count > 0 });
                }
                _listView.SystFilters = filters;
            }
        }

        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
            _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
            _toolBar.Tools["FltDel"].SharedProps.Visible = true;
            // No card to open: the data tools stay hidden.
            _toolBar.Tools["RecAdd"].SharedProps.Visible = false;
            _toolBar.Tools["RecEdit"].SharedProps.Visible = false;
            _toolBar.Tools["RecCopy"].SharedProps.Visible = false;
            _toolBar.Tools["RecDel"].SharedProps.Visible = false;
        }

        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            // Only band 0 is laid out. ID and ClassType fall to default, so they are hidden and
            // kept out of the column chooser.
            foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                switch (column.Key)
                {
                    case "ItemLookupCode":
                        column.Header.Caption = AppResource.ITEM_COLCAP_ITEMLC;
                        break;
                    case "Description":
                        column.Header.Caption = AppResource.LBL_GENERAL_DESCRIPTION;
                        break;
                    default:
                        column.Hidden = true;
                        column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }
            // Resizing runs after captions and hiding, so widths fit the visible headers.
            GridAutoResize(e.Layout);
        }

        protected override void RowToObject(ILookupable lookup, DataRowView drv)
        {
            lookup.ID = Convert.ToInt32(drv["ID"]);
            lookup.Code = Convert.ToString(drv["ItemLookupCode"]);
            lookup.Name = Convert.ToString(drv["Description"]);
            // The whole row is passed on, so a caller can read ClassType even though the grid
            // hides it.
            lookup.ObjectType = drv;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(593, 377);
            this.Name = "frmMatrixItemList";
            this.Text = "Matrix Items";
            this.ResumeLayout(false);
        }
    }
}

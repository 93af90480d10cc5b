/*
 * Lookup list over ItemClassComponent rows joined to their component items, narrowed to one class
 * when ChangesForFilter is given its ID. Unlike the class lookup, this query never changes; only
 * the system filter is replaced. Its C.ItemClassID column is always present because the join is
 * part of the base query. The record tools are hidden, so the form only picks. RowToObject maps
 * the component row's ID with the item's code and description and passes the full row view,
 * including dimension details and quantity.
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
    /// Lookup of the components of a matrix class (ChangesForFilter gives the class): one row per
    /// component item with its dimension details.
    /// </summary>
    public class frmItemClassDetails : frmBaseList
    {
        /// <summary>
        /// Column list and FROM clause, without SELECT. The component item is aliased A, so the
        /// item filter columns apply; ID is the component row's.
        /// </summary>
        private const string SQL_QUERY =
            " C.ID, C.ItemClassID, C.ItemID, A.ItemLookupCode, A.Description, C.Detail1, C.Detail2, C.Detail3, C.Quantity" +
            " FROM ItemClassComponent C" +
            " INNER JOIN Item A ON A.ID = C.ItemID ";

        /// <summary>
        /// Designer component container, released by Dispose when set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmItemClassDetails()
        {
            InitializeComponent();

            // Name is set by InitializeComponent, so FormName must follow it.
            FormName = GetType().Assembly.GetName().Name + "." + Name;
        }

        protected override void InitForm()
        {
            _listView.Query = new rrQuery(SQL_QUERY);
            _listView.SortColumn = "A.ItemLookupCode";
            _listView.FilterColumn = "A.ItemLookupCode";
        }

        /// <summary>
        /// With a class ID, only that class's components; 0 lists the components of every class.
        /// </summary>
        public void ChangesForFilter(int intItemId)
        {
            // Built anew on each call, so passing 0 after a class ID drops the earlier condition.
            rrFilterConditions filters = new rrFilterConditions();
            if (intItemId != 0)
            {
                // The parameter is compared with C.ItemClassID, not with an item. Example: 7
                // yields one row per component of class 7, so a class with three components shows
                // three rows.
                rrTableColumn column = new rrTableColumn("C.ItemClassID", "ItemClassID", rrTableColumnType.Integer);
                filters.Add(new rrFilterCondition(column, rrFilterComparisionOperator.Equal, intItemId));
            }
            _listView.SystFilters = filters;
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
            // Header clicks mark one sort column at a time, and the grid does not reorder rows
            // itself.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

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
                    // The three detail columns stay visible under their key names, since no
                    // caption is set for them.
                    case "Detail1":
                    case "Detail2":
                    case "Detail3":
                        break;
                    case "Quantity":
                        column.Header.Caption = AppResource.LBL_QUANTITY;
                        break;
                    default:
                        column.Hidden = true;
                        column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }
            GridAutoResize(e.Layout);
        }

        protected override void RowToObject(ILookupable lookup, DataRowView drv)
        {
            // ID here is the component row's ID, not the item's; a caller that needs the item
            // reads ItemID from the row view passed in ObjectType.
            lookup.ID = Convert.ToInt32(drv["ID"]);
            lookup.Code = Convert.ToString(drv["ItemLookupCode"]);
            lookup.Name = Convert.ToString(drv["Description"]);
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
            this.Name = "frmItemClassDetails";
            this.Text = "Item Class Components";
            this.ResumeLayout(false);
        }
    }
}

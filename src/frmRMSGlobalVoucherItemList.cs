/*
 * Lists voucher items from Item, left-joined to ItemExt for the global voucher flag, for picking
 * one in lookup mode. InitForm always filters on the voucher item type and adds the global flag
 * condition when the constructor's flag is set. There is no card, so the toolbar offers only the
 * filter tools. RowToObject returns ID, lookup code and description, and passes the whole row on
 * in ObjectType.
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
    /// Voucher item lookup; with the constructor's flag set, only the items marked as global
    /// vouchers.
    /// </summary>
    public class frmRMSGlobalVoucherItemList : frmBaseList
    {
        /// <summary>
        /// Column list and FROM clause, without SELECT. RowToObject reads ID, ItemLookupCode and
        /// Description.
        /// </summary>
        private const string SQL_QUERY =
            " A.ID, A.ItemLookupCode, A.Description, A.Price" +
            " FROM Item A" +
            " LEFT JOIN ItemExt E ON E.ItemID = A.ID ";

        /// <summary>Item type of a voucher item (shown as "V" in the item list).</summary>
        private const int ITEMTYPE_VOUCHER = 9;

        /// <summary>
        /// Fixed at construction and read only by InitForm, so changing it after the list is built
        /// has no effect.
        /// </summary>
        private readonly bool _globalOnly;

        private System.ComponentModel.IContainer components = null;

        /// <param name="GVFlag">True lists only the vouchers marked global (ItemExt.IsGlobalvoucher).</param>
        public frmRMSGlobalVoucherItemList(bool GVFlag)
        {
            _globalOnly = GVFlag;
            InitializeComponent();

            // Name is set by InitializeComponent, so FormName must follow it.
            FormName = GetType().Assembly.GetName().Name + "." + Name;
            // Replaces the designer caption with the localized voucher label.
            Text = AppResource.CUST_LBL_VOUCHER;
        }

        /// <summary>
        /// With GVFlag false, the set holds a single condition, item type 9; with it true, it also
        /// holds ISNULL(E.IsGlobalvoucher, 0) = true.
        /// </summary>
        protected override void InitForm()
        {
            _listView.Query = new rrQuery(SQL_QUERY);
            _listView.SortColumn = "A.ItemLookupCode";
            _listView.FilterColumn = "A.ItemLookupCode";
            rrFilterConditions filters = new rrFilterConditions();
            filters.Add(new rrFilterCondition(new rrTableColumn("A.ItemType", "ItemType", rrTableColumnType.Integer),
                rrFilterComparisionOperator.Equal, ITEMTYPE_VOUCHER));
            // An item without an ItemExt row is not a global voucher.
            if (_globalOnly)
                filters.Add(new rrFilterCondition(new rrTableColumn("ISNULL(E.IsGlobalvoucher, 0)", "IsGlobalvoucher", rrTableColumnType.Logical),
                    rrFilterComparisionOperator.Equal, true));
            // These are system filters, set in code rather than by the user through FltAdd.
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

        /// <summary>
        /// Only the lookup code, description and price are visible; ID stays hidden but remains
        /// readable in RowToObject.
        /// </summary>
        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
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
                    case "Price":
                        column.Header.Caption = AppResource.LBL_PRICE;
                        // The "c" format shows Price as currency, using the current culture's
                        // symbol and decimals.
                        column.Format = "c";
                        break;
                    default:
                        column.Hidden = true;
                        column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }
            GridAutoResize(e.Layout);
        }

        /// <summary>
        /// Setting ObjectType to the DataRowView lets the caller read columns the lookup has no
        /// field for, such as Price.
        /// </summary>
        protected override void RowToObject(ILookupable lookup, DataRowView drv)
        {
            // ID comes from the Item key and is never null, so Convert.ToInt32 does not meet
            // DBNull here.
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

        /// <summary>
        /// The Name set here feeds FormName; the Text set here is overwritten in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(593, 377);
            this.Name = "frmRMSGlobalVoucherItemList";
            this.Text = "Vouchers";
            this.ResumeLayout(false);
        }
    }
}

using System;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Lookup of the member items of one assembly, matrix or lot matrix, given to the constructor.
    /// </summary>
    public class frmComponentItemList : frmBaseList
    {
        /// <summary>
        /// The members of an assembly: its kit components. Column list and FROM clause, without
        /// SELECT; the member item is aliased A so the item filter columns apply.
        /// </summary>
        private const string SQL_QUERY_ASSEMBLY =
            " A.ID, A.ItemLookupCode, A.Description, A.Price, K.Quantity FROM Item A " +
            " INNER JOIN KitComponent K ON K.ComponentItemID = A.ID ";

        /// <summary>The members of a matrix or lot matrix class: its component items.</summary>
        private const string SQL_QUERY_CLASS =
            " A.ID, A.ItemLookupCode, A.Description, A.Price, C.Quantity FROM Item A " +
            " INNER JOIN ItemClassComponent C ON C.ItemID = A.ID ";

        /// <summary>Item type codes of a matrix and a lot matrix (M and LM in the item
        /// list).</summary>
        private const int ITEMTYPE_MATRIX = 2;
        private const int ITEMTYPE_LOTMATRIX = 4;

        private readonly ItemType _itemType;
        private readonly int _itemID;

        private System.ComponentModel.IContainer components = null;

        /// <param name="ItemType">The type of the item whose members are listed.</param>
        /// <param name="ItemID">The matrix class ID for a matrix or lot matrix, else the assembly's item ID.</param>
        public frmComponentItemList(ItemType ItemType, int ItemID)
        {
            _itemType = ItemType;
            _itemID = ItemID;
            InitializeComponent();

            // Name is set by InitializeComponent, so FormName must follow it.
            FormName = GetType().Assembly.GetName().Name + "." + Name;
        }

        protected override void InitForm()
        {
            int type = (int)_itemType;
            bool isClass = type == ITEMTYPE_MATRIX || type == ITEMTYPE_LOTMATRIX;
            _listView.Query = new rrQuery(isClass ? SQL_QUERY_CLASS : SQL_QUERY_ASSEMBLY);
            _listView.SortColumn = "A.ItemLookupCode";
            _listView.FilterColumn = "A.ItemLookupCode";

            rrFilterConditions filters = new rrFilterConditions();
            rrTableColumn column = isClass
                ? new rrTableColumn("C.ItemClassID", "ItemClassID", rrTableColumnType.Integer)
                : new rrTableColumn("K.KitItemID", "KitItemID", rrTableColumnType.Integer);
            filters.Add(new rrFilterCondition(column, rrFilterComparisionOperator.Equal, _itemID));
            _listView.SystFilters = filters;
        }

        /// <summary>
        /// False when the item has no members to offer, which the caller reports instead of showing
        /// an empty list. Otherwise the row with the ID, if any, becomes the current one.
        /// </summary>
        public new bool FindByID(int ID)
        {
            if (_listMng == null || _listMng.Count == 0)
                return false;
            base.FindByID(ID);
            return true;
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
                        column.Format = "c";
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
            this.Name = "frmComponentItemList";
            this.Text = "Component Items";
            this.ResumeLayout(false);
        }
    }
}

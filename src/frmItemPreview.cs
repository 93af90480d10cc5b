/*
 * Dialog that lists candidate items or matrix components in a grid with a tick column and returns
 * the ticked ones. Which constructor ran decides the mode: the other list field stays null, and
 * cmdOK_Click tests _components for null to choose the matrix or the standard path. FillGrid
 * copies the list into a DataTable in list order. OK relies on that order, reading row i's tick
 * back onto element i before raising the matching event.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Shows the items the item wizard is about to create, each with a tick (all ticked at
    /// first). OK hands the ticked items to the wizard: standard items through Ok_Clicked, matrix
    /// components through MatrixOk_Clicked; Cancel creates nothing.
    /// </summary>
    public class frmItemPreview : Form
    {
        public delegate void OkClickedHandler(List<borRmsItem> selectedItems);
        public delegate void MatrixOkClickedHandler(List<borClassComponent> selectedComponents);

        /// <summary>Raised on OK with the ticked standard items.</summary>
        public event OkClickedHandler Ok_Clicked;

        /// <summary>Raised on OK with the ticked matrix components.</summary>
        public event MatrixOkClickedHandler MatrixOk_Clicked;

        private readonly List<borRmsItem> _items;
        private readonly List<borClassComponent> _components;
        private readonly borItemBatch _itemBatch;
        private DataTable _table;

        private DataGridView grdItems;
        private Panel pnlButtons;
        private Infragistics.Win.Misc.UltraButton cmdSelectAll;
        private Infragistics.Win.Misc.UltraButton cmdOK;
        private Infragistics.Win.Misc.UltraButton cmdCancel;

        public frmItemPreview(List<borRmsItem> items, enumWizardItemType wizardType, borItemBatch itemBatch)
        {
            _items = items ?? new List<borRmsItem>();
            _itemBatch = itemBatch;
            InitializeComponent();
            FillGrid(false);
        }

        public frmItemPreview(List<borClassComponent> components, enumWizardItemType wizardType, borItemBatch itemBatch)
        {
            _components = components ?? new List<borClassComponent>();
            _itemBatch = itemBatch;
            InitializeComponent();
            FillGrid(true);
        }

        private void FillGrid(bool matrix)
        {
            // The title gains the matrix item's lookup code only in matrix mode, and only when the
            // batch, its matrix and that item are all present.
            this.Text = AppResource.LBL_PREVIEW + (_itemBatch != null && _itemBatch.borMatrix != null && matrix && _itemBatch.borMatrix.Item != null
                ? " : " + _itemBatch.borMatrix.Item.ItemLookupCode : string.Empty);
            cmdOK.Text = AppResource.CMD_OK;
            cmdCancel.Text = AppResource.CMD_CANCEL;

            _table = new DataTable("Preview");
            _table.Columns.Add("Select", typeof(bool));
            // Matrix mode adds three dimension columns ahead of the item columns, so the row
            // values below must follow the same column order.
            if (matrix)
            {
                _table.Columns.Add("Dimension1", typeof(string));
                _table.Columns.Add("Dimension2", typeof(string));
                _table.Columns.Add("Dimension3", typeof(string));
            }
            _table.Columns.Add("ItemLookupCode", typeof(string));
            _table.Columns.Add("Description", typeof(string));
            _table.Columns.Add("Price", typeof(decimal));
            _table.Columns.Add("Cost", typeof(decimal));
            if (matrix)
            {
                foreach (borClassComponent c in _components)
                    _table.Rows.Add(true, c.Dimension1, c.Dimension2, c.Dimension3, c.ItemLookupCode, c.Description, c.Price, c.Cost);
            }
            else
            {
                foreach (borRmsItem item in _items)
                    _table.Rows.Add(true, item.ItemLookupCode, item.Description, item.Price, item.Cost);
            }
            grdItems.DataSource = _table;
            foreach (DataGridViewColumn column in grdItems.Columns)
                column.ReadOnly = column.Name != "Select";
        }

        private void cmdSelectAll_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited so a tick just clicked counts. If every row is ticked,
            // all are cleared; otherwise all are ticked. For example, with three rows and one
            // clear, all ends false and every row becomes ticked. An empty table changes nothing.
            grdItems.EndEdit();
            bool all = true;
            foreach (DataRow row in _table.Rows) all &= (bool)row["Select"];
            foreach (DataRow row in _table.Rows) row["Select"] = !all;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            grdItems.EndEdit();
            // Pushes any pending row edit into _table before the ticks are read.
            BindingContext[_table].EndCurrentEdit();
            if (_components != null)
            {
                List<borClassComponent> selected = new List<borClassComponent>();
                for (int i = 0; i < _components.Count; i++)
                {
                    // Each element's Select flag is overwritten with its tick, so unticked
                    // elements are marked false as well as being left out of the list.
                    _components[i].Select = (bool)_table.Rows[i]["Select"];
                    if (_components[i].Select) selected.Add(_components[i]);
                }
                // DialogResult is set before the event so the handler runs with the form already
                // reporting OK.
                DialogResult = DialogResult.OK;
                if (MatrixOk_Clicked != null) MatrixOk_Clicked(selected);
            }
            else
            {
                List<borRmsItem> selected = new List<borRmsItem>();
                for (int i = 0; i < _items.Count; i++)
                {
                    _items[i].Select = (bool)_table.Rows[i]["Select"];
                    if (_items[i].Select) selected.Add(_items[i]);
                }
                DialogResult = DialogResult.OK;
                if (Ok_Clicked != null) Ok_Clicked(selected);
            }
            Close();
        }

        private void InitializeComponent()
        {
            this.grdItems = new DataGridView();
            this.pnlButtons = new Panel();
            this.cmdSelectAll = new Infragistics.Win.Misc.UltraButton();
            this.cmdOK = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdItems)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // grdItems
            this.grdItems.AllowUserToAddRows = false;
            this.grdItems.AllowUserToDeleteRows = false;
            this.grdItems.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.grdItems.Dock = DockStyle.Fill;
            this.grdItems.Name = "grdItems";
            this.grdItems.RowHeadersVisible = false;
            this.grdItems.TabIndex = 0;
            // cmdSelectAll
            this.cmdSelectAll.Location = new Point(8, 6);
            this.cmdSelectAll.Name = "cmdSelectAll";
            this.cmdSelectAll.Size = new Size(100, 24);
            this.cmdSelectAll.TabIndex = 0;
            this.cmdSelectAll.Text = "Select all";
            this.cmdSelectAll.Click += new EventHandler(this.cmdSelectAll_Click);
            // cmdOK
            this.cmdOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmdOK.Location = new Point(512, 6);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(80, 24);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            // cmdCancel
            this.cmdCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(598, 6);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(80, 24);
            this.cmdCancel.TabIndex = 2;
            // pnlButtons (sized to the form's width before the right-anchored buttons go in)
            this.pnlButtons.Size = new Size(686, 36);
            this.pnlButtons.Controls.Add(this.cmdSelectAll);
            this.pnlButtons.Controls.Add(this.cmdOK);
            this.pnlButtons.Controls.Add(this.cmdCancel);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            // frmItemPreview
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(686, 420);
            this.Controls.Add(this.grdItems);
            this.Controls.Add(this.pnlButtons);
            this.MinimizeBox = false;
            this.Name = "frmItemPreview";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.grdItems)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

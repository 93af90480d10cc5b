/*
 * Lets the user reorder, show or hide, and fix the columns of each grid band, working on per-band
 * copies of the layout's column lists. The constructor copies each band's list into _order, and
 * picking a band in the combo calls ShowBand. ShowBand first saves the band being left through
 * KeepBand and then refills the checked list from the copy. Up and Down move list items only;
 * ticks and positions reach the column objects when KeepBand runs, on the next band switch or on
 * OK. OK then writes the copies back into the layout's lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Edits a list's column layout: which columns are shown, their order and which are fixed at
    /// the left, for each band of the grid. The dialog changes the layout object it was given
    /// (positions follow the order shown); the caller applies it to the grid on OK.
    /// </summary>
    public class frmListLayout : Form
    {
        private readonly rrListLayoutExt _layout;
        /// <summary>
        /// One working list per band, holding the columns in the order shown; KeepBand rebuilds it
        /// from the list box.
        /// </summary>
        private readonly List<rrGridColumnExt>[] _order;
        /// <summary>
        /// -1 means no band is shown yet, so the first KeepBand has nothing to save.
        /// </summary>
        private int _band = -1;

        private ComboBox cmbBand;
        private CheckedListBox lstColumns;
        private CheckBox chkFixed;
        private Infragistics.Win.Misc.UltraButton cmdUp;
        private Infragistics.Win.Misc.UltraButton cmdDown;
        private Infragistics.Win.Misc.UltraButton cmdOK;
        private Infragistics.Win.Misc.UltraButton cmdCancel;

        public frmListLayout(rrListLayoutExt layout)
        {
            if (layout == null) throw new ArgumentNullException("layout");
            _layout = layout;
            InitializeComponent();
            cmdOK.Text = AppResource.CMD_OK;
            cmdCancel.Text = AppResource.CMD_CANCEL;
            // Each band gets its own copy, so reordering does not touch the layout's lists until
            // OK. A null band gets an empty list, and OK later skips it.
            _order = new List<rrGridColumnExt>[_layout.Bands];
            for (int b = 0; b < _layout.Bands; b++)
            {
                _order[b] = _layout[b] == null ? new List<rrGridColumnExt>() : new List<rrGridColumnExt>(_layout[b]);
                cmbBand.Items.Add("Band " + (b + 1));
            }
            // With a single band the combo is hidden but still holds that band.
            cmbBand.Visible = _layout.Bands > 1;
            // Setting SelectedIndex from -1 to 0 raises SelectedIndexChanged, which calls ShowBand
            // and fills the list. With zero bands the list stays empty.
            if (_layout.Bands > 0) cmbBand.SelectedIndex = 0;
        }

        private void ShowBand(int band)
        {
            // The band being left must be saved before the list is cleared, or its moves and ticks
            // would be lost.
            KeepBand();
            _band = band;
            lstColumns.Items.Clear();
            foreach (rrGridColumnExt col in _order[band])
                lstColumns.Items.Add(new ColumnItem(col), col.Visible);
            // Selecting the first item makes chkFixed show that column's state.
            if (lstColumns.Items.Count > 0) lstColumns.SelectedIndex = 0;
        }

        /// <summary>Writes the shown band's order and ticks back into its columns.</summary>
        private void KeepBand()
        {
            if (_band < 0) return;
            // The order is rebuilt from the list. After moving the third item up in [A, B, C], the
            // list reads [A, C, B], which gives A.Position 0, C 1 and B 2.
            _order[_band].Clear();
            for (int i = 0; i < lstColumns.Items.Count; i++)
            {
                rrGridColumnExt col = ((ColumnItem)lstColumns.Items[i]).Column;
                col.Visible = lstColumns.GetItemChecked(i);
                col.Position = i;
                _order[_band].Add(col);
            }
        }

        private void Move(int step)
        {
            // Move(-1) on index 0 gives j = -1, and Move(1) on the last item gives j = Count; both
            // return unchanged, as does having no selection.
            int i = lstColumns.SelectedIndex;
            int j = i + step;
            if (i < 0 || j < 0 || j >= lstColumns.Items.Count) return;
            object item = lstColumns.Items[i];
            // The tick is read before removal and set again after insertion, because Insert adds
            // the item unchecked.
            bool check = lstColumns.GetItemChecked(i);
            lstColumns.Items.RemoveAt(i);
            lstColumns.Items.Insert(j, item);
            lstColumns.SetItemChecked(j, check);
            // The moved item stays selected, so repeated clicks keep moving it.
            lstColumns.SelectedIndex = j;
        }

        private void cmbBand_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbBand.SelectedIndex >= 0) ShowBand(cmbBand.SelectedIndex);
        }

        private void lstColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            ColumnItem item = lstColumns.SelectedItem as ColumnItem;
            chkFixed.Enabled = item != null;
            // Setting Checked here raises CheckedChanged, which writes the same value back to the
            // column.
            chkFixed.Checked = item != null && item.Column.Fixed;
        }

        private void chkFixed_CheckedChanged(object sender, EventArgs e)
        {
            ColumnItem item = lstColumns.SelectedItem as ColumnItem;
            // Fixed is written to the column object at once, not at KeepBand.
            if (item != null) item.Column.Fixed = chkFixed.Checked;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // The shown band's edits live only in the list box until it is saved.
            KeepBand();
            for (int b = 0; b < _order.Length; b++)
            {
                // Bands that were null in the layout stay null.
                if (_layout[b] == null) continue;
                _layout[b].Clear();
                _layout[b].AddRange(_order[b]);
            }
            // Setting DialogResult closes the modal dialog with OK; the caller applies the layout
            // to the grid.
            DialogResult = DialogResult.OK;
        }

        /// <summary>A column as the list shows it: by caption, or by name when it has none.</summary>
        private sealed class ColumnItem
        {
            public readonly rrGridColumnExt Column;

            public ColumnItem(rrGridColumnExt column)
            {
                Column = column;
            }

            public override string ToString()
            {
                return string.IsNullOrEmpty(Column.Caption) ? Column.Name : Column.Caption;
            }
        }

        private void InitializeComponent()
        {
            this.cmbBand = new ComboBox();
            this.lstColumns = new CheckedListBox();
            this.chkFixed = new CheckBox();
            this.cmdUp = new Infragistics.Win.Misc.UltraButton();
            this.cmdDown = new Infragistics.Win.Misc.UltraButton();
            this.cmdOK = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // cmbBand
            this.cmbBand.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBand.Location = new Point(12, 10);
            this.cmbBand.Name = "cmbBand";
            this.cmbBand.Size = new Size(200, 21);
            this.cmbBand.TabIndex = 0;
            this.cmbBand.SelectedIndexChanged += new EventHandler(this.cmbBand_SelectedIndexChanged);
            // lstColumns
            this.lstColumns.CheckOnClick = true;
            this.lstColumns.Location = new Point(12, 38);
            this.lstColumns.Name = "lstColumns";
            this.lstColumns.Size = new Size(200, 244);
            this.lstColumns.TabIndex = 1;
            this.lstColumns.SelectedIndexChanged += new EventHandler(this.lstColumns_SelectedIndexChanged);
            // cmdUp
            this.cmdUp.Location = new Point(222, 38);
            this.cmdUp.Name = "cmdUp";
            this.cmdUp.Size = new Size(80, 24);
            this.cmdUp.TabIndex = 2;
            this.cmdUp.Text = "Up";
            this.cmdUp.Click += delegate { Move(-1); };
            // cmdDown
            this.cmdDown.Location = new Point(222, 68);
            this.cmdDown.Name = "cmdDown";
            this.cmdDown.Size = new Size(80, 24);
            this.cmdDown.TabIndex = 3;
            this.cmdDown.Text = "Down";
            this.cmdDown.Click += delegate { Move(1); };
            // chkFixed
            this.chkFixed.Location = new Point(222, 104);
            this.chkFixed.Name = "chkFixed";
            this.chkFixed.Size = new Size(90, 20);
            this.chkFixed.TabIndex = 4;
            this.chkFixed.Text = "Fixed";
            this.chkFixed.CheckedChanged += new EventHandler(this.chkFixed_CheckedChanged);
            // cmdOK
            this.cmdOK.Location = new Point(136, 294);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(80, 24);
            this.cmdOK.TabIndex = 5;
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            // cmdCancel
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(222, 294);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(80, 24);
            this.cmdCancel.TabIndex = 6;
            // frmListLayout
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(316, 330);
            this.Controls.AddRange(new Control[] { cmbBand, lstColumns, cmdUp, cmdDown, chkFixed, cmdOK, cmdCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmListLayout";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Columns";
            this.ResumeLayout(false);
        }
    }
}

/*
 * Shows a list's settings and record limit in controls and writes them back on OK. ShowData fills
 * each control from the list's settings, or from the defaults when the list has none. It enables a
 * settings control only when the list has settings and offers that feature. cmdOK_Click copies
 * back only from enabled controls, so a disabled control never changes the data. The record limit
 * and the filter checkbox are handled apart from the settings, under RecLimitEnabled and
 * RecLimitType.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Edits a list's settings (column auto-fit, search box, filter row, group-by box, summaries,
    /// fixed headers and rows) and its record limit. Only the features the list offers can be
    /// changed. OK writes the choices into the list data; the caller then applies them to the grid
    /// (and Memorize stores them).
    /// </summary>
    public class frmListSettings : Form
    {
        private readonly rrListDataExt _data;

        private Infragistics.Win.Misc.UltraLabel lblAutoFit;
        private ComboBox cmbAutoFit;
        private CheckBox chkSearchBox;
        private CheckBox chkFiltering;
        private CheckBox chkGroupBy;
        private CheckBox chkSummaries;
        private CheckBox chkFixHeaders;
        private CheckBox chkFixRows;
        private Infragistics.Win.Misc.UltraLabel lblMaxRecords;
        private NumericUpDown numMaxRecords;
        private CheckBox chkForceFilters;
        private Infragistics.Win.Misc.UltraButton cmdOK;
        private Infragistics.Win.Misc.UltraButton cmdCancel;

        public frmListSettings(rrListDataExt data)
        {
            if (data == null) throw new ArgumentNullException("data");
            _data = data;
            InitializeComponent();
            cmdOK.Text = AppResource.CMD_OK;
            cmdCancel.Text = AppResource.CMD_CANCEL;
            ShowData();
        }

        private void ShowData()
        {
            // The defaults are only displayed: when Settings is null, settingsOK is false, so
            // every settings control is disabled and OK writes none of them back.
            rrListSettings s = _data.Settings ?? _data.DefaultSettings;
            bool settingsOK = _data.SettingsEnabled && _data.Settings != null;
            // The combo items None, Last column, All columns must follow the numeric order of
            // rrGridAutoFit, since the index is cast both here and in OK.
            cmbAutoFit.SelectedIndex = (int)s.AutoFit;
            chkSearchBox.Checked = s.SearchBox;
            chkFiltering.Checked = s.Filtering;
            chkGroupBy.Checked = s.GroupBy;
            chkSummaries.Checked = s.Summaries;
            chkFixHeaders.Checked = s.FixHeaders;
            chkFixRows.Checked = s.FixRows;
            cmbAutoFit.Enabled = settingsOK && _data.IsSettingsFeatureOK(rrListSettingsFeature.AutoFit);
            chkSearchBox.Enabled = settingsOK && _data.IsSettingsFeatureOK(rrListSettingsFeature.SearchBox);
            chkFiltering.Enabled = settingsOK && _data.IsSettingsFeatureOK(rrListSettingsFeature.Filtering);
            chkGroupBy.Enabled = settingsOK && _data.IsSettingsFeatureOK(rrListSettingsFeature.GroupBy);
            chkSummaries.Enabled = settingsOK && _data.IsSettingsFeatureOK(rrListSettingsFeature.Summaries);
            chkFixHeaders.Enabled = settingsOK && _data.IsSettingsFeatureOK(rrListSettingsFeature.FixHeaders);
            chkFixRows.Enabled = settingsOK && _data.IsSettingsFeatureOK(rrListSettingsFeature.FixRows);

            // The limit is clamped to the spinner's range of 0 to 1,000,000, because setting Value
            // outside that range throws. A limit of 2,000,000 shows as 1,000,000 and -5 shows as
            // 0, and OK then stores the clamped value.
            numMaxRecords.Value = Math.Max(0, Math.Min((int)numMaxRecords.Maximum, _data.iMaxRecords));
            chkForceFilters.Checked = _data.iForceFilters;
            numMaxRecords.Enabled = _data.RecLimitEnabled;
            // This depends only on the limit type, but OK writes it back only when RecLimitEnabled
            // is also true.
            chkForceFilters.Enabled = _data.RecLimitType == rrListRecLimitType.Full;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            rrListSettings s = _data.Settings;
            // This repeats ShowData's settingsOK test, so defaults are never written into a list
            // that has no settings.
            if (_data.SettingsEnabled && s != null)
            {
                if (cmbAutoFit.Enabled) s.AutoFit = (rrGridAutoFit)cmbAutoFit.SelectedIndex;
                if (chkSearchBox.Enabled) s.SearchBox = chkSearchBox.Checked;
                if (chkFiltering.Enabled) s.Filtering = chkFiltering.Checked;
                if (chkGroupBy.Enabled) s.GroupBy = chkGroupBy.Checked;
                if (chkSummaries.Enabled) s.Summaries = chkSummaries.Checked;
                if (chkFixHeaders.Enabled) s.FixHeaders = chkFixHeaders.Checked;
                if (chkFixRows.Enabled) s.FixRows = chkFixRows.Checked;
            }
            if (_data.RecLimitEnabled)
            {
                // The limit is written whenever it is enabled, even if it is unchanged.
                _data.iMaxRecords = (int)numMaxRecords.Value;
                if (chkForceFilters.Enabled) _data.iForceFilters = chkForceFilters.Checked;
            }
            // Closes the dialog with OK; the caller applies the values to the grid.
            DialogResult = DialogResult.OK;
        }

        private CheckBox NewCheck(string name, string text, int top, int tab)
        {
            CheckBox c = new CheckBox();
            c.Location = new Point(16, top);
            c.Name = name;
            c.Size = new Size(260, 20);
            c.TabIndex = tab;
            c.Text = text;
            return c;
        }

        private void InitializeComponent()
        {
            this.lblAutoFit = new Infragistics.Win.Misc.UltraLabel();
            this.cmbAutoFit = new ComboBox();
            this.chkSearchBox = NewCheck("chkSearchBox", "Search box", 44, 1);
            this.chkFiltering = NewCheck("chkFiltering", "Filter row", 66, 2);
            this.chkGroupBy = NewCheck("chkGroupBy", "Group-by box", 88, 3);
            this.chkSummaries = NewCheck("chkSummaries", "Summaries", 110, 4);
            this.chkFixHeaders = NewCheck("chkFixHeaders", "Fixed headers", 132, 5);
            this.chkFixRows = NewCheck("chkFixRows", "Fixed rows", 154, 6);
            this.lblMaxRecords = new Infragistics.Win.Misc.UltraLabel();
            this.numMaxRecords = new NumericUpDown();
            this.chkForceFilters = NewCheck("chkForceFilters", "Ask for a filter first", 214, 8);
            this.cmdOK = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // lblAutoFit
            this.lblAutoFit.Location = new Point(16, 17);
            this.lblAutoFit.Name = "lblAutoFit";
            this.lblAutoFit.Size = new Size(110, 16);
            this.lblAutoFit.Text = "Fit columns:";
            // cmbAutoFit
            this.cmbAutoFit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAutoFit.Items.AddRange(new object[] { "None", "Last column", "All columns" });
            this.cmbAutoFit.Location = new Point(130, 14);
            this.cmbAutoFit.Name = "cmbAutoFit";
            this.cmbAutoFit.Size = new Size(146, 21);
            this.cmbAutoFit.TabIndex = 0;
            // lblMaxRecords
            this.lblMaxRecords.Location = new Point(16, 189);
            this.lblMaxRecords.Name = "lblMaxRecords";
            this.lblMaxRecords.Size = new Size(110, 16);
            this.lblMaxRecords.Text = "Maximum rows:";
            // numMaxRecords
            this.numMaxRecords.Location = new Point(130, 186);
            this.numMaxRecords.Maximum = 1000000;
            this.numMaxRecords.Name = "numMaxRecords";
            this.numMaxRecords.Size = new Size(100, 21);
            this.numMaxRecords.TabIndex = 7;
            // cmdOK
            this.cmdOK.Location = new Point(110, 246);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(80, 24);
            this.cmdOK.TabIndex = 9;
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            // cmdCancel
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(196, 246);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(80, 24);
            this.cmdCancel.TabIndex = 10;
            // frmListSettings
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(292, 282);
            this.Controls.AddRange(new Control[] { lblAutoFit, cmbAutoFit, chkSearchBox, chkFiltering, chkGroupBy, chkSummaries,
                chkFixHeaders, chkFixRows, lblMaxRecords, numMaxRecords, chkForceFilters, cmdOK, cmdCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmListSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = AppResource.LBL_PORFILE_SETTING;
            this.ResumeLayout(false);
        }
    }
}

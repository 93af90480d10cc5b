using System;
using System.Drawing;
using System.Windows.Forms;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Asks what of a list's view to keep and how: What is 0 for the column layout, 1 for the
    /// settings, 2 for the record limit (only what the list offers can be picked). Save returns OK
    /// (the caller stores the current state), Restore returns Abort (the caller goes back to the
    /// stored state), Cancel does nothing.
    /// </summary>
    public class frmListMemorize : Form
    {
        private readonly rrListDataExt _data;

        private RadioButton optLayout;
        private RadioButton optSettings;
        private RadioButton optRecLimit;
        private Infragistics.Win.Misc.UltraButton cmdSave;
        private Infragistics.Win.Misc.UltraButton cmdRestore;
        private Infragistics.Win.Misc.UltraButton cmdCancel;

        public frmListMemorize(rrListDataExt data)
        {
            if (data == null) throw new ArgumentNullException("data");
            _data = data;
            InitializeComponent();
            cmdCancel.Text = AppResource.CMD_CANCEL;
            optLayout.Enabled = _data.LayoutsEnabled;
            optSettings.Enabled = _data.SettingsEnabled;
            optRecLimit.Enabled = _data.RecLimitEnabled;
            if (optLayout.Enabled) optLayout.Checked = true;
            else if (optSettings.Enabled) optSettings.Checked = true;
            else optRecLimit.Checked = true;
            UpdateButtons();
        }

        /// <summary>0 the column layout, 1 the settings, 2 the record limit.</summary>
        public int What
        {
            get { return optSettings.Checked ? 1 : optRecLimit.Checked ? 2 : 0; }
        }

        private void UpdateButtons()
        {
            // The record limit is stored only; it has nothing to go back to.
            cmdRestore.Enabled = What != 2;
        }

        private void opt_CheckedChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        private RadioButton NewOption(string name, string text, int top, int tab)
        {
            RadioButton o = new RadioButton();
            o.Location = new Point(16, top);
            o.Name = name;
            o.Size = new Size(250, 20);
            o.TabIndex = tab;
            o.Text = text;
            o.CheckedChanged += new EventHandler(this.opt_CheckedChanged);
            return o;
        }

        private Infragistics.Win.Misc.UltraButton NewButton(string name, string text, int left, DialogResult result, int tab)
        {
            Infragistics.Win.Misc.UltraButton b = new Infragistics.Win.Misc.UltraButton();
            b.DialogResult = result;
            b.Location = new Point(left, 92);
            b.Name = name;
            b.Size = new Size(80, 24);
            b.TabIndex = tab;
            b.Text = text;
            return b;
        }

        private void InitializeComponent()
        {
            this.optLayout = NewOption("optLayout", "Column layout", 12, 0);
            this.optSettings = NewOption("optSettings", "Settings", 36, 1);
            this.optRecLimit = NewOption("optRecLimit", "Record limit", 60, 2);
            this.cmdSave = NewButton("cmdSave", AppResource.LBL_MEMORIZE, 16, DialogResult.OK, 3);
            this.cmdRestore = NewButton("cmdRestore", "Restore", 102, DialogResult.Abort, 4);
            this.cmdCancel = NewButton("cmdCancel", "Cancel", 188, DialogResult.Cancel, 5);
            this.SuspendLayout();
            this.AcceptButton = this.cmdSave;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(284, 128);
            this.Controls.AddRange(new Control[] { optLayout, optSettings, optRecLimit, cmdSave, cmdRestore, cmdCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmListMemorize";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = AppResource.LBL_MEMORIZE;
            this.ResumeLayout(false);
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// The filter dialog of lists and cards: the advanced filter editor (RrAdvFilter) over a copy
    /// of the caller's conditions. OK hands the edited conditions back through Filters; Cancel
    /// leaves the caller's conditions as they were.
    /// </summary>
    public class frmFilter : Form
    {
        private RrAdvFilter rrAdvFilter;
        private Panel pnlButtons;
        private Infragistics.Win.Misc.UltraButton cmdOK;
        private Infragistics.Win.Misc.UltraButton cmdCancel;

        public frmFilter()
        {
            InitializeComponent();
            cmdOK.Text = AppResource.CMD_OK;
            cmdCancel.Text = AppResource.CMD_CANCEL;
        }

        /// <summary>
        /// Loads a copy of filters over table's searchable columns and selects the condition on key
        /// (or key as the field of a new condition). False when the table has nothing to filter on.
        /// </summary>
        public bool Init(rrFilterConditions filters, rrTable table, string key)
        {
            if (table == null) return false;
            return rrAdvFilter.SetFilter(filters ?? new rrFilterConditions(), table, key);
        }

        /// <summary>The conditions as edited in the dialog.</summary>
        public rrFilterConditions Filters
        {
            get { return rrAdvFilter.Filters; }
        }

        private void InitializeComponent()
        {
            this.rrAdvFilter = new RrAdvFilter();
            this.pnlButtons = new Panel();
            this.cmdOK = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // rrAdvFilter
            this.rrAdvFilter.Dock = DockStyle.Fill;
            this.rrAdvFilter.Name = "rrAdvFilter";
            this.rrAdvFilter.TabIndex = 0;
            // cmdOK
            this.cmdOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmdOK.DialogResult = DialogResult.OK;
            this.cmdOK.Location = new Point(204, 6);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(80, 24);
            this.cmdOK.TabIndex = 0;
            // cmdCancel
            this.cmdCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(290, 6);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(80, 24);
            this.cmdCancel.TabIndex = 1;
            // pnlButtons (sized to the dialog's width before the right-anchored buttons go in)
            this.pnlButtons.Size = new Size(376, 36);
            this.pnlButtons.Controls.Add(this.cmdOK);
            this.pnlButtons.Controls.Add(this.cmdCancel);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            // frmFilter
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(376, 324);
            this.Controls.Add(this.rrAdvFilter);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFilter";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Filter";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Dialog that collects a trimmed, non-blank name and passes it to the OkClicked subscriber.
 * DialogResult is set to OK before the event is raised, so the handler runs while the form already
 * reports OK; Close then ends the dialog after the handler returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Asks for the name under which a dimension set is saved. OK hands the name to the caller
    /// through OkClicked and closes; a blank name is not accepted.
    /// </summary>
    public class frmDimensionSetName : Form
    {
        public delegate void OkClikedHandler(string setName);

        /// <summary>Raised with the entered name when the user confirms it.</summary>
        public event OkClikedHandler OkClicked;

        private Infragistics.Win.Misc.UltraLabel lblName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;
        private Infragistics.Win.Misc.UltraButton cmdOK;
        private Infragistics.Win.Misc.UltraButton cmdCancel;

        public frmDimensionSetName()
        {
            InitializeComponent();
            lblName.Text = AppResource.LBL_NAME + ":";
            cmdOK.Text = AppResource.CMD_OK;
            cmdCancel.Text = AppResource.CMD_CANCEL;
        }

        /// <summary>
        /// Subscribes the handler at construction, so it is ready for the first OK.
        /// </summary>
        public frmDimensionSetName(OkClikedHandler okClicked)
            : this()
        {
            OkClicked += okClicked;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            // A blank or all-space name keeps the dialog open and raises nothing; MaxLength caps
            // entries at 50 characters.
            if (name.Length == 0)
            {
                txtName.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
            if (OkClicked != null) OkClicked(name);
            Close();
        }

        private void InitializeComponent()
        {
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmdOK = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // lblName
            this.lblName.Location = new Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(70, 16);
            // txtName
            this.txtName.Location = new Point(90, 12);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(220, 21);
            this.txtName.TabIndex = 0;
            // cmdOK
            this.cmdOK.Location = new Point(144, 48);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(80, 24);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            // cmdCancel
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(230, 48);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(80, 24);
            this.cmdCancel.TabIndex = 2;
            // frmDimensionSetName
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(324, 84);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDimensionSetName";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Dimension set";
            this.ResumeLayout(false);
        }
    }
}

/*
 * Dialog that collects one alias and lets its subscriber reject it before closing. OK trims the
 * text, wraps it in a borCustomerAlias and raises AddCustAlias. The handler runs synchronously and
 * may set invalidAlias, which is read right after the raise. That flag decides whether the dialog
 * closes with OK or keeps the text selected for correction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Asks for a new alias of a customer. OK hands the alias to the card through AddCustAlias;
    /// the card checks it and sets invalidAlias when it is taken, which keeps the dialog open.
    /// </summary>
    public class frmCustomerAlias : Form
    {
        public delegate void AddCustAliasHandler(borCustomerAlias borCustomerAlias);

        /// <summary>Raised with the new alias when the user confirms it.</summary>
        public event AddCustAliasHandler AddCustAlias;

        /// <summary>Set by the AddCustAlias handler when the alias may not be used.</summary>
        public bool invalidAlias;

        private Infragistics.Win.Misc.UltraLabel lblAlias;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAlias;
        private Infragistics.Win.Misc.UltraButton cmdOK;
        private Infragistics.Win.Misc.UltraButton cmdCancel;

        public frmCustomerAlias()
        {
            InitializeComponent();
            this.Text = AppResource.LBL_CUSTOMER_ALIASES;
            lblAlias.Text = AppResource.LBL_ALIAS + ":";
            cmdOK.Text = AppResource.CMD_OK;
            cmdCancel.Text = AppResource.CMD_CANCEL;
        }

        /// <summary>
        /// Clears the box on every showing, so a reused instance starts blank.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            txtAlias.Text = string.Empty;
            txtAlias.Focus();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            string alias = txtAlias.Text.Trim();
            // A blank or all-space entry keeps the dialog open and raises nothing.
            if (alias.Length == 0)
            {
                txtAlias.Focus();
                return;
            }
            // Reset before raising so a rejection from an earlier attempt does not block this one;
            // with no subscriber the flag stays false and the dialog closes with OK.
            invalidAlias = false;
            borCustomerAlias custAlias = new borCustomerAlias();
            custAlias.AccountAlias = alias;
            if (AddCustAlias != null) AddCustAlias(custAlias);
            if (invalidAlias)
            {
                txtAlias.Focus();
                txtAlias.SelectAll();
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblAlias = new Infragistics.Win.Misc.UltraLabel();
            this.txtAlias = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmdOK = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // lblAlias
            this.lblAlias.Location = new Point(12, 15);
            this.lblAlias.Name = "lblAlias";
            this.lblAlias.Size = new Size(70, 16);
            // txtAlias
            this.txtAlias.Location = new Point(90, 12);
            this.txtAlias.MaxLength = 30;
            this.txtAlias.Name = "txtAlias";
            this.txtAlias.Size = new Size(220, 21);
            this.txtAlias.TabIndex = 0;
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
            // frmCustomerAlias
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(324, 84);
            this.Controls.Add(this.lblAlias);
            this.Controls.Add(this.txtAlias);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCustomerAlias";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}

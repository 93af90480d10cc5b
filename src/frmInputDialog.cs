/*
 * Keeps the starting number and the customer ID passed to the constructor. cmdOK_Click first
 * rejects a blank entry. Only when the trimmed entry differs from the start does it query for
 * duplicates on its own connection, and it sets DialogResult.OK only when both checks pass.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Asks for a customer's new account number. OK is accepted only for a number that is not
    /// blank and not used by another customer; HasAccountNumberChannged tells whether it differs
    /// from the number the dialog was opened with.
    /// </summary>
    public class frmInputDialog : Form
    {
        private readonly string _originalText;
        private readonly int _recordID;

        private Infragistics.Win.Misc.UltraLabel lblPrompt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtInput;
        private Infragistics.Win.Misc.UltraButton cmdOK;
        private Infragistics.Win.Misc.UltraButton cmdCancel;

        /// <param name="caption">The window title.</param>
        /// <param name="prompt">The text before the input box.</param>
        /// <param name="text">The current account number.</param>
        /// <param name="recordID">The customer whose number it is (its own number is not a duplicate).</param>
        public frmInputDialog(string caption, string prompt, string text, int recordID)
        {
            InitializeComponent();
            // A null starting number becomes "", so any entry that is not blank counts as changed.
            _originalText = text ?? string.Empty;
            _recordID = recordID;
            this.Text = caption;
            lblPrompt.Text = prompt;
            txtInput.Text = _originalText;
            cmdOK.Text = AppResource.CMD_OK;
            cmdCancel.Text = AppResource.CMD_CANCEL;
        }

        /// <summary>The account number as entered (trimmed).</summary>
        public string InputText
        {
            get { return txtInput.Text.Trim(); }
        }

        /// <summary>True when the entered number differs from the one the dialog was opened with.</summary>
        public bool HasAccountNumberChannged
        {
            // Both sides are trimmed and compared by ordinal. For example, " A12 " against "A12"
            // is unchanged, while "a12" against "A12" is changed.
            get { return !string.Equals(InputText, _originalText.Trim(), StringComparison.Ordinal); }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (InputText.Length == 0)
            {
                MessageBox.Show(this, AppResource.CHECK_ACCNUM_BLANK, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtInput.Focus();
                return;
            }
            // An unchanged number skips the database check, so a customer's own number is never
            // reported as a duplicate.
            if (HasAccountNumberChannged)
            {
                using (SqlConnection cn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
                {
                    cn.Open();
                    DataTable dt = GlobalRMS.DbRms.DO.CommandCustomer.AccountNumDuplication(cn, _recordID, InputText);
                    // Any returned row means the number is taken. A null table counts as no
                    // duplicate.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        MessageBox.Show(this, AppResource.VAL_DUPLICATE_ACC_NUM, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtInput.Focus();
                        txtInput.SelectAll();
                        return;
                    }
                }
            }
            // Only this line closes the dialog with OK. Each rejection returns early and keeps the
            // dialog open.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// cmdOK has no DialogResult of its own, unlike cmdCancel, so OK never closes the dialog
        /// without cmdOK_Click. The input accepts at most 20 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPrompt = new Infragistics.Win.Misc.UltraLabel();
            this.txtInput = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmdOK = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // lblPrompt
            this.lblPrompt.Location = new Point(12, 12);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new Size(300, 16);
            // txtInput
            this.txtInput.Location = new Point(12, 32);
            this.txtInput.MaxLength = 20;
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new Size(300, 21);
            this.txtInput.TabIndex = 0;
            // cmdOK
            this.cmdOK.Location = new Point(146, 66);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(80, 24);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            // cmdCancel
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(232, 66);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(80, 24);
            this.cmdCancel.TabIndex = 2;
            // frmInputDialog
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(326, 102);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInputDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}

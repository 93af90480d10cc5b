/*
 * Shows one line of an item tax group: a caption label, a drop-down of sales taxes read from the
 * Tax table with a leading entry of value 0 for none, and a receipt check box. SetDetails loads
 * the drop-down on first use and then selects the tax. GetTaxID and GetOnReceipt read the choice
 * back as an ID, or 0, and as 1 or 0.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// One line of an item tax group: a caption, the sales tax applied at that position (from
    /// the Tax table; none is 0) and whether the tax is shown on the receipt.
    /// </summary>
    public class ctlTax : UserControl
    {
        private Infragistics.Win.Misc.UltraLabel lblCaption;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTax;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkOnReceipt;
        /// <summary>
        /// Set once the drop-down has been filled, so each control reads the Tax table at most
        /// once.
        /// </summary>
        private bool _filled;

        public ctlTax()
        {
            InitializeComponent();
        }

        public string Caption
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }

        /// <summary>Shows the sales tax taxID (0: none) and its show-on-receipt flag (non-zero: shown).</summary>
        public void SetDetails(int taxID, short onReceipt)
        {
            FillTaxes();
            cmbTax.Value = taxID;
            // An ID that is not among the loaded entries leaves no selection, so the line falls
            // back to the 0 entry and GetTaxID then returns 0.
            if (cmbTax.SelectedIndex < 0) cmbTax.Value = 0;
            chkOnReceipt.Checked = onReceipt != 0;
        }

        /// <summary>The chosen sales tax (0: none).</summary>
        public int GetTaxID()
        {
            // Null or DBNull means nothing is chosen and reads as 0, the same value as the none
            // entry.
            return cmbTax.Value == null || cmbTax.Value == DBNull.Value ? 0 : Convert.ToInt32(cmbTax.Value);
        }

        /// <summary>1 when the tax is shown on the receipt, else 0.</summary>
        public short GetOnReceipt()
        {
            return (short)(chkOnReceipt.Checked ? 1 : 0);
        }

        private void FillTaxes()
        {
            if (_filled) return;
            cmbTax.Items.Clear();
            cmbTax.Items.Add(0, AppResource.LBL_NONE);
            using (SqlConnection cn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                cn.Open();
                using (SqlCommand cmd = new SqlCommand("SELECT ID, Code, Description FROM Tax ORDER BY Code", cn))
                using (SqlDataReader rd = cmd.ExecuteReader())
                {
                    while (rd.Read())
                        cmbTax.Items.Add(Convert.ToInt32(rd["ID"]), Convert.ToString(rd["Description"]));
                }
            }
            // Set only after the read succeeds. If the query fails, the next call clears the list
            // and tries again.
            _filled = true;
        }

        private void InitializeComponent()
        {
            this.lblCaption = new Infragistics.Win.Misc.UltraLabel();
            this.cmbTax = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.chkOnReceipt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.SuspendLayout();
            // lblCaption
            this.lblCaption.Location = new Point(0, 4);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new Size(60, 16);
            // cmbTax
            this.cmbTax.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbTax.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbTax.Location = new Point(64, 1);
            this.cmbTax.Name = "cmbTax";
            this.cmbTax.Size = new Size(230, 21);
            this.cmbTax.TabIndex = 0;
            // chkOnReceipt
            this.chkOnReceipt.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkOnReceipt.Location = new Point(310, 3);
            this.chkOnReceipt.Name = "chkOnReceipt";
            this.chkOnReceipt.Size = new Size(20, 18);
            this.chkOnReceipt.TabIndex = 1;
            // ctlTax
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.cmbTax);
            this.Controls.Add(this.chkOnReceipt);
            this.Name = "ctlTax";
            this.Size = new Size(346, 24);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Modal choice of how committed items are filed, read through CommitMode once the dialog closes;
 * both buttons close it through their DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Asked before the item wizard commits new items of a store controlled by headquarters: how
    /// the items' worksheet (style 250) is filed there. ADDITION files it as created, waiting for
    /// approval; UPDATION files it as already approved.
    /// </summary>
    public class frmCommitItems : Form
    {
        private RadioButton optAddition;
        private RadioButton optUpdation;
        private Infragistics.Win.Misc.UltraButton cmdOK;
        private Infragistics.Win.Misc.UltraButton cmdCancel;

        public frmCommitItems()
        {
            InitializeComponent();
            cmdOK.Text = AppResource.CMD_OK;
            cmdCancel.Text = AppResource.CMD_CANCEL;
        }

        /// <summary>The chosen way of filing the worksheet.</summary>
        public enumCommitMode CommitMode
        {
            // With only the two radio buttons, anything but UPDATION being checked reads as
            // ADDITION, the option checked at start.
            get { return optUpdation.Checked ? enumCommitMode.UPDATION : enumCommitMode.ADDITION; }
        }

        private void InitializeComponent()
        {
            this.optAddition = new RadioButton();
            this.optUpdation = new RadioButton();
            this.cmdOK = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // optAddition
            this.optAddition.Checked = true;
            this.optAddition.Location = new Point(16, 14);
            this.optAddition.Name = "optAddition";
            this.optAddition.Size = new Size(300, 20);
            this.optAddition.TabIndex = 0;
            this.optAddition.Text = "Send the new items to headquarters for approval";
            // optUpdation
            this.optUpdation.Location = new Point(16, 40);
            this.optUpdation.Name = "optUpdation";
            this.optUpdation.Size = new Size(300, 20);
            this.optUpdation.TabIndex = 1;
            this.optUpdation.Text = "Send the new items to headquarters as approved";
            // cmdOK
            this.cmdOK.DialogResult = DialogResult.OK;
            this.cmdOK.Location = new Point(150, 74);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(80, 24);
            this.cmdOK.TabIndex = 2;
            // cmdCancel
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(236, 74);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(80, 24);
            this.cmdCancel.TabIndex = 3;
            // frmCommitItems
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(330, 110);
            this.Controls.Add(this.optAddition);
            this.Controls.Add(this.optUpdation);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCommitItems";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Commit items";
            this.ResumeLayout(false);
        }
    }
}

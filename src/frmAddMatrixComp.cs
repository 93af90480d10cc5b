/*
 * Dialog that asks the user to pick one of two item choices, "existing item" or "create item to
 * add", shown in a single-column list. Initialize must be called to add the two entries, which are
 * keyed "0" and "1". The caller reads the choice through ItemType, which casts the active item's
 * key to RMSAddMatrixComponent. On load, the form is passed to the session's translator.
 */
namespace MELDADEX.RMSPOP.Forms
{
    using Infragistics.Win.Misc;
    using MELDADEX.APP.Resources;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmAddMatrixComp : Form
    {
        private IContainer components = null;
        private UltraButton btnCancel;
        private UltraButton btnOk;
        private Infragistics.Win.UltraWinListView.UltraListView lstItemType;

        public frmAddMatrixComp()
        {
            this.InitializeComponent();
            this.Text = AppResource.FRM_ITEM_TYPE;
            this.btnOk.Text = AppResource.CMD_OK;
            this.btnCancel.Text = AppResource.CMD_CANCEL;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// With no active item, DialogResult is reset to None so a modal dialog stays open instead
        /// of closing with OK.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (this.lstItemType.ActiveItem == null)
            {
                base.DialogResult = DialogResult.None;
            }
            else
            {
                int num = Convert.ToInt32(this.lstItemType.ActiveItem.Key);
                base.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hands the whole form to the session translator once it is loaded.
        /// </summary>
        private void frmItemType_Load(object sender, EventArgs e)
        {
            GlobalRMS.DbRms.Session.Translate.TranslateForm(this);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmAddMatrixComp));
            this.lstItemType = new Infragistics.Win.UltraWinListView.UltraListView();
            this.btnCancel = new UltraButton();
            this.btnOk = new UltraButton();
            this.lstItemType.BeginInit();
            base.SuspendLayout();
            this.lstItemType.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Extended;
            this.lstItemType.Location = new Point(8, 8);
            this.lstItemType.Name = "lstItemType";
            this.lstItemType.Size = new Size(0x191, 0xb3);
            this.lstItemType.TabIndex = 0;
            this.lstItemType.Text = "ultraListView1";
            this.lstItemType.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lstItemType.ViewSettingsList.ImageSize = new Size(0, 0);
            this.lstItemType.ViewSettingsList.MultiColumn = false;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(0x150, 0xc1);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x49, 0x1b);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(0x101, 0xc1);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(0x49, 0x1b);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            base.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new Size(0x1a1, 0xe1);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.lstItemType);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmAddMatrixComp";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Select the type of item to create";
            base.Load += new EventHandler(this.frmItemType_Load);
            this.lstItemType.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The key strings are what ItemType converts, so choosing the entry keyed "1" yields
        /// (RMSAddMatrixComponent)1. Calling this twice adds both entries again.
        /// </summary>
        public void Initialize()
        {
            Infragistics.Win.UltraWinListView.UltraListViewItem item = new Infragistics.Win.UltraWinListView.UltraListViewItem("0");
            item.Value = Convert.ToString(AppResource.LBL_EXISTING_ITEM);
            this.lstItemType.Items.Add(item);
            Infragistics.Win.UltraWinListView.UltraListViewItem item2 = new Infragistics.Win.UltraWinListView.UltraListViewItem("1");
            item2.Value = Convert.ToString(AppResource.LBL_CREATE_ITEM_TO_ADD);
            this.lstItemType.Items.Add(item2);
        }

        /// <summary>
        /// Reads ActiveItem.Key directly, so it can only be read while an item is active, as it is
        /// after a successful OK.
        /// </summary>
        public RMSAddMatrixComponent ItemType
        {
            get
            {
                return (RMSAddMatrixComponent) Convert.ToInt32(this.lstItemType.ActiveItem.Key);
            }
        }

        public delegate void OkClickedHandler(RMSAddMatrixComponent addMatrixComp);
    }
}

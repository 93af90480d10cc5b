/*
 * Shows a fixed-size dialog where the user picks one entry from a single-selection list, and
 * returns that choice as the integer key of the active list item. A caller constructs the form,
 * calls Initialize to fill the list, shows it, and after an OK result reads ItemType or
 * ItemStatus, which both cast that same key. Labels come from resources at construction and pass
 * through the session translator on load.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListView;
using MELDADEX.APP.Resources;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.Forms {
  public class frmItemType:System.Windows.Forms.Form {
    private UltraListView lstItemType;
    private UltraButton btnCancel;
    private UltraButton btnOk;
    private IContainer components = null;

    public frmItemType() {
      InitializeComponent();
      AssignLabel();
    }
    //Assign Value in Label for Language Translation
    private void AssignLabel() {
      this.Text = AppResource.FRM_ITEM_TYPE;
      this.btnCancel.Text = AppResource.CMD_CANCEL;
      this.btnOk.Text = AppResource.CMD_OK;
    }
    private void frmItemType_Load(object sender, EventArgs e) {
      GlobalRMS.DbRms.Session.Translate.TranslateForm(this);
    }

    /// <summary>
    /// OpenForItem lists keys 0, 2, 4 and 8, and any other value lists keys 0 and 1. Items are
    /// appended, so calling this twice duplicates the entries.
    /// </summary>
    public void Initialize(enumItem_Component Item_Component) {
      if (Item_Component == enumItem_Component.OpenForItem) {
        UltraListViewItem s1 = new UltraListViewItem("0");
        s1.Value = AppResource.LST_STAND_ITEM;
        lstItemType.Items.Add(s1);

        UltraListViewItem s2 = new UltraListViewItem("2");
        s2.Value = AppResource.LST_MATRIX_ITEM;
        lstItemType.Items.Add(s2);

        UltraListViewItem s4 = new UltraListViewItem("4");
        s4.Value = AppResource.LST_LOT_MAT_ITEM;
        lstItemType.Items.Add(s4);

        UltraListViewItem s8 = new UltraListViewItem("8");
        s8.Value = AppResource.LST_ASSEBLY_ITEM;
        lstItemType.Items.Add(s8);

      }
      else {
        UltraListViewItem s0 = new UltraListViewItem("0");
        s0.Value = AppResource.LBL_EXISTING_ITEM;
        lstItemType.Items.Add(s0);

        UltraListViewItem s1 = new UltraListViewItem("1");
        s1.Value = AppResource.LBL_CREATE_ITEM_TO_ADD;
        lstItemType.Items.Add(s1);
      }
    }
    /// <summary>
    /// btnOk already carries DialogResult.OK, so without setting None here an empty selection would
    /// still close the dialog as OK.
    /// </summary>
    void btnOk_Click(object sender, EventArgs e) {
      if (lstItemType.ActiveItem == null) {
        // Nothing chosen yet, so keep the dialog open.
        DialogResult = DialogResult.None;
        return;
      }
      int type = Convert.ToInt32(lstItemType.ActiveItem.Key);
      DialogResult = DialogResult.OK;
    }
    /// <summary>
    /// Reads ActiveItem without a null check, so call it only after an OK result; a selected key of
    /// "2" becomes (ItemType)2.
    /// </summary>
    public ItemType ItemType {
      get { return (ItemType)(Convert.ToInt32(lstItemType.ActiveItem.Key)); }
    }
    /// <summary>
    /// Casts the same key as ItemType does; with the two-entry list, key "1" gives
    /// (NewExistingItems)1.
    /// </summary>
    public NewExistingItems ItemStatus {
      get { return (NewExistingItems)(Convert.ToInt32(lstItemType.ActiveItem.Key)); }
    }
    void btnCancel_Click(object sender, EventArgs e) {
      DialogResult = DialogResult.Cancel;
      this.Close();
    }

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(frmItemType));
      this.lstItemType = new UltraListView();
      this.btnCancel = new UltraButton();
      this.btnOk = new UltraButton();
      ((ISupportInitialize)(this.lstItemType)).BeginInit();
      this.SuspendLayout();
      //
      // lstItemType
      //
      this.lstItemType.ItemSettings.SelectionType = SelectionType.Single;
      this.lstItemType.Location = new Point(8, 8);
      this.lstItemType.Name = "lstItemType";
      this.lstItemType.Size = new Size(401, 179);
      this.lstItemType.TabIndex = 0;
      this.lstItemType.Text = "ultraListView1";
      this.lstItemType.View = UltraListViewStyle.List;
      this.lstItemType.ViewSettingsList.ImageSize = new Size(0, 0);
      this.lstItemType.ViewSettingsList.MultiColumn = false;
      //
      // btnCancel
      //
      this.btnCancel.DialogResult = DialogResult.Cancel;
      this.btnCancel.Location = new Point(336, 193);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new Size(73, 27);
      this.btnCancel.TabIndex = 2;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
      //
      // btnOk
      //
      this.btnOk.DialogResult = DialogResult.OK;
      this.btnOk.Location = new Point(257, 193);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new Size(73, 27);
      this.btnOk.TabIndex = 1;
      this.btnOk.Text = "OK";
      this.btnOk.Click += new EventHandler(this.btnOk_Click);
      //
      // frmItemType
      //
      this.AcceptButton = this.btnOk;
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new Size(417, 225);
      this.Controls.Add(this.btnOk);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.lstItemType);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmItemType";
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "Select the type of item to create";
      this.Load += new EventHandler(this.frmItemType_Load);
      ((ISupportInitialize)(this.lstItemType)).EndInit();
      this.ResumeLayout(false);
    }
  }
}

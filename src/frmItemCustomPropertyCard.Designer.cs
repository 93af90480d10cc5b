namespace MELDADEX.RMSPOP.Forms
{
  partial class frmItemCustomPropertyCard
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItemCustomPropertyCard));
      this.lblName = new Infragistics.Win.Misc.UltraLabel();
      this.lblType = new Infragistics.Win.Misc.UltraLabel();
      this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.cmbType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.chkInactive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.lblListValue = new Infragistics.Win.Misc.UltraLabel();
      this.txtListValue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.lblListValueExample = new Infragistics.Win.Misc.UltraLabel();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbType)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkInactive)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtListValue)).BeginInit();
      this.SuspendLayout();
      // 
      // ultraTB
      // 
      this.ultraTB.MenuSettings.ForceSerialization = true;
      appearance1.Image = "SelneRia_Large 32.ico";
      this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance1;
      appearance2.Image = "SelneRia_Large 32.ico";
      this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance2;
      this.ultraTB.Ribbon.Visible = true;
      this.ultraTB.ToolbarSettings.ForceSerialization = true;
      // 
      // lblName
      // 
      this.lblName.Location = new System.Drawing.Point(40, 193);
      this.lblName.Name = "lblName";
      this.lblName.Size = new System.Drawing.Size(100, 23);
      this.lblName.TabIndex = 9;
      this.lblName.Text = "Name";
      // 
      // lblType
      // 
      this.lblType.Location = new System.Drawing.Point(40, 249);
      this.lblType.Name = "lblType";
      this.lblType.Size = new System.Drawing.Size(100, 23);
      this.lblType.TabIndex = 10;
      this.lblType.Text = "Type";
      // 
      // txtName
      // 
      this.txtName.Location = new System.Drawing.Point(146, 189);
      this.txtName.Name = "txtName";
      this.txtName.Size = new System.Drawing.Size(328, 21);
      this.txtName.TabIndex = 11;
      // 
      // cmbType
      // 
      this.cmbType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
      this.cmbType.Location = new System.Drawing.Point(146, 245);
      this.cmbType.Name = "cmbType";
      this.cmbType.Size = new System.Drawing.Size(328, 21);
      this.cmbType.TabIndex = 12;
      this.cmbType.ValueChanged += new System.EventHandler(this.cmbType_ValueChanged);
      // 
      // chkInactive
      // 
      this.chkInactive.Location = new System.Drawing.Point(40, 367);
      this.chkInactive.Name = "chkInactive";
      this.chkInactive.Size = new System.Drawing.Size(120, 20);
      this.chkInactive.TabIndex = 13;
      this.chkInactive.Text = "Inactive";
      // 
      // lblListValue
      // 
      this.lblListValue.Location = new System.Drawing.Point(40, 300);
      this.lblListValue.Name = "lblListValue";
      this.lblListValue.Size = new System.Drawing.Size(100, 23);
      this.lblListValue.TabIndex = 14;
      this.lblListValue.Text = "List Value";
      // 
      // txtListValue
      // 
      this.txtListValue.AccessibleDescription = "";
      this.txtListValue.Location = new System.Drawing.Point(146, 296);
      this.txtListValue.Name = "txtListValue";
      this.txtListValue.Size = new System.Drawing.Size(328, 21);
      this.txtListValue.TabIndex = 15;
      // 
      // lblListValueExample
      // 
      this.lblListValueExample.Location = new System.Drawing.Point(146, 324);
      this.lblListValueExample.Name = "lblListValueExample";
      this.lblListValueExample.Size = new System.Drawing.Size(162, 23);
      this.lblListValueExample.TabIndex = 16;
      this.lblListValueExample.Text = "e.g. Pet Type: Dog|Cat|Bird...";
      // 
      // frmItemCustomPropertyCard
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(800, 450);
      this.Controls.Add(this.lblListValueExample);
      this.Controls.Add(this.txtListValue);
      this.Controls.Add(this.lblListValue);
      this.Controls.Add(this.chkInactive);
      this.Controls.Add(this.cmbType);
      this.Controls.Add(this.txtName);
      this.Controls.Add(this.lblType);
      this.Controls.Add(this.lblName);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "frmItemCustomPropertyCard";
      this.Text = "frmItemCustomPropertyCard";
      this.Controls.SetChildIndex(this.lblName, 0);
      this.Controls.SetChildIndex(this.lblType, 0);
      this.Controls.SetChildIndex(this.txtName, 0);
      this.Controls.SetChildIndex(this.cmbType, 0);
      this.Controls.SetChildIndex(this.chkInactive, 0);
      this.Controls.SetChildIndex(this.lblListValue, 0);
      this.Controls.SetChildIndex(this.txtListValue, 0);
      this.Controls.SetChildIndex(this.lblListValueExample, 0);
      ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkInactive)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtListValue)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

    private Infragistics.Win.Misc.UltraLabel lblName;
    private Infragistics.Win.Misc.UltraLabel lblType;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbType;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkInactive;
    private Infragistics.Win.Misc.UltraLabel lblListValue;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor txtListValue;
    private Infragistics.Win.Misc.UltraLabel lblListValueExample;
  }
}

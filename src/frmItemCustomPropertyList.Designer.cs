namespace MELDADEX.RMSPOP.Forms
{
  partial class frmItemCustomPropertyList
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItemCustomPropertyList));
      // 
      // frmItemCustomPropertyList
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(800, 450);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "frmItemCustomPropertyList";
      this.Text = "frmItemPropertyList";
      this.pnlGrid.ResumeLayout(false);
      this.pnlSearch.ResumeLayout(false);
      this.pnlSearch.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion
  }
}

namespace MELDADEX.RMSPOP.Forms
{
    partial class frmCreateComponents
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

        private void InitializeComponent()
        {
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtSep = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.chkSep = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lookupPreview = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbLookup3 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbLookup2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbLookup1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.btnOk = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.descPreview = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbDesc3 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbDesc2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbDesc1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.chkWholeNumber = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLookup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLookup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLookup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDesc3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDesc2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDesc1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWholeNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(12, 10);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(345, 35);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Specify the information you want to include in the item lookup codes and item descriptions for the component items.";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.txtSep);
            this.ultraGroupBox1.Controls.Add(this.chkSep);
            this.ultraGroupBox1.Controls.Add(this.lookupPreview);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.cmbLookup3);
            this.ultraGroupBox1.Controls.Add(this.cmbLookup2);
            this.ultraGroupBox1.Controls.Add(this.cmbLookup1);
            this.ultraGroupBox1.Location = new System.Drawing.Point(12, 42);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(345, 82);
            this.ultraGroupBox1.TabIndex = 1;
            this.ultraGroupBox1.Text = "Item lookup codes";
            // 
            // txtSep
            // 
            this.txtSep.Location = new System.Drawing.Point(313, 52);
            this.txtSep.MaxLength = 1;
            this.txtSep.Name = "txtSep";
            this.txtSep.Size = new System.Drawing.Size(26, 21);
            this.txtSep.TabIndex = 5;
            this.txtSep.ValueChanged += new System.EventHandler(this.txtSep_ValueChanged);
            // 
            // chkSep
            // 
            this.chkSep.Location = new System.Drawing.Point(219, 54);
            this.chkSep.Name = "chkSep";
            this.chkSep.Size = new System.Drawing.Size(93, 19);
            this.chkSep.TabIndex = 4;
            this.chkSep.Text = "Use separator";
            this.chkSep.CheckedChanged += new System.EventHandler(this.chkSep_CheckedChanged);
            // 
            // lookupPreview
            // 
            this.lookupPreview.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lookupPreview.Location = new System.Drawing.Point(60, 53);
            this.lookupPreview.Name = "lookupPreview";
            this.lookupPreview.Size = new System.Drawing.Size(153, 21);
            this.lookupPreview.TabIndex = 3;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(9, 54);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(55, 21);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Preview";
            // 
            // cmbLookup3
            // 
            this.cmbLookup3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbLookup3.Location = new System.Drawing.Point(232, 26);
            this.cmbLookup3.Name = "cmbLookup3";
            this.cmbLookup3.Size = new System.Drawing.Size(108, 21);
            this.cmbLookup3.TabIndex = 2;
            this.cmbLookup3.ValueChanged += new System.EventHandler(this.cmbLookup3_ValueChanged);
            // 
            // cmbLookup2
            // 
            this.cmbLookup2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbLookup2.Location = new System.Drawing.Point(121, 26);
            this.cmbLookup2.Name = "cmbLookup2";
            this.cmbLookup2.Size = new System.Drawing.Size(107, 21);
            this.cmbLookup2.TabIndex = 1;
            this.cmbLookup2.ValueChanged += new System.EventHandler(this.cmbLookup2_ValueChanged);
            // 
            // cmbLookup1
            // 
            this.cmbLookup1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbLookup1.Location = new System.Drawing.Point(9, 26);
            this.cmbLookup1.Name = "cmbLookup1";
            this.cmbLookup1.Size = new System.Drawing.Size(109, 21);
            this.cmbLookup1.TabIndex = 0;
            this.cmbLookup1.ValueChanged += new System.EventHandler(this.cmbLookup1_ValueChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(275, 244);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(82, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(187, 244);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(82, 28);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.descPreview);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox2.Controls.Add(this.cmbDesc3);
            this.ultraGroupBox2.Controls.Add(this.cmbDesc2);
            this.ultraGroupBox2.Controls.Add(this.cmbDesc1);
            this.ultraGroupBox2.Location = new System.Drawing.Point(12, 130);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(345, 87);
            this.ultraGroupBox2.TabIndex = 1;
            this.ultraGroupBox2.Text = "Item descriptions";
            // 
            // descPreview
            // 
            this.descPreview.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.descPreview.Location = new System.Drawing.Point(61, 54);
            this.descPreview.Name = "descPreview";
            this.descPreview.Size = new System.Drawing.Size(276, 21);
            this.descPreview.TabIndex = 3;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(9, 54);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(55, 21);
            this.ultraLabel3.TabIndex = 1;
            this.ultraLabel3.Text = "Preview";
            // 
            // cmbDesc3
            // 
            this.cmbDesc3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbDesc3.Location = new System.Drawing.Point(232, 26);
            this.cmbDesc3.Name = "cmbDesc3";
            this.cmbDesc3.Size = new System.Drawing.Size(108, 21);
            this.cmbDesc3.TabIndex = 2;
            this.cmbDesc3.ValueChanged += new System.EventHandler(this.cmbDesc3_ValueChanged);
            // 
            // cmbDesc2
            // 
            this.cmbDesc2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbDesc2.Location = new System.Drawing.Point(121, 26);
            this.cmbDesc2.Name = "cmbDesc2";
            this.cmbDesc2.Size = new System.Drawing.Size(107, 21);
            this.cmbDesc2.TabIndex = 1;
            this.cmbDesc2.ValueChanged += new System.EventHandler(this.cmbDesc2_ValueChanged);
            // 
            // cmbDesc1
            // 
            this.cmbDesc1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbDesc1.Location = new System.Drawing.Point(9, 26);
            this.cmbDesc1.Name = "cmbDesc1";
            this.cmbDesc1.Size = new System.Drawing.Size(109, 21);
            this.cmbDesc1.TabIndex = 0;
            this.cmbDesc1.ValueChanged += new System.EventHandler(this.cmbDesc1_ValueChanged);
            // 
            // chkWholeNumber
            // 
            this.chkWholeNumber.Location = new System.Drawing.Point(12, 223);
            this.chkWholeNumber.Name = "chkWholeNumber";
            this.chkWholeNumber.Size = new System.Drawing.Size(153, 20);
            this.chkWholeNumber.TabIndex = 6;
            this.chkWholeNumber.Text = "Whole Number";
            // 
            // frmCreateComponents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(366, 278);
            this.Controls.Add(this.chkWholeNumber);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.ultraLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCreateComponents";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create Components";
            this.Load += new System.EventHandler(this.frmCreateComponents_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLookup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLookup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLookup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDesc3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDesc2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDesc1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWholeNumber)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        private Infragistics.Win.Misc.UltraButton btnOk;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSep;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSep;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbLookup3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbLookup2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbLookup1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbDesc3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbDesc2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbDesc1;
        private Infragistics.Win.Misc.UltraLabel lookupPreview;
        private Infragistics.Win.Misc.UltraLabel descPreview;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkWholeNumber;
    }
}

namespace MELDADEX.RMSPOP.Forms
{
    partial class frmSerialNumber
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSerialNumber));
            this.lbl1 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl2 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtPrefix1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtPrefix2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtPrefix3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtStart3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtStart1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtStart2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.chkStart3 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkStart2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkStart1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.txtNoToCreate = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblNo = new Infragistics.Win.Misc.UltraLabel();
            this.chkAutoSrNo = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkSold = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.btnOk = new Infragistics.Win.Misc.UltraButton();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrefix1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrefix2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrefix3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStart3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStart3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoToCreate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoSrNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSold)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl1
            // 
            this.lbl1.Location = new System.Drawing.Point(10, 11);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(97, 20);
            this.lbl1.TabIndex = 0;
            this.lbl1.Text = "Serial  number &1:";
            // 
            // lbl2
            // 
            this.lbl2.Location = new System.Drawing.Point(10, 38);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(97, 20);
            this.lbl2.TabIndex = 0;
            this.lbl2.Text = "Serial number &2:";
            // 
            // lbl3
            // 
            this.lbl3.Location = new System.Drawing.Point(10, 66);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(97, 20);
            this.lbl3.TabIndex = 0;
            this.lbl3.Text = "Serial number &3:";
            // 
            // txtPrefix1
            // 
            this.txtPrefix1.Location = new System.Drawing.Point(113, 9);
            this.txtPrefix1.MaxLength = 50;
            this.txtPrefix1.Name = "txtPrefix1";
            this.txtPrefix1.Size = new System.Drawing.Size(179, 21);
            this.txtPrefix1.TabIndex = 0;
            // 
            // txtPrefix2
            // 
            this.txtPrefix2.Location = new System.Drawing.Point(113, 36);
            this.txtPrefix2.MaxLength = 50;
            this.txtPrefix2.Name = "txtPrefix2";
            this.txtPrefix2.Size = new System.Drawing.Size(179, 21);
            this.txtPrefix2.TabIndex = 1;
            // 
            // txtPrefix3
            // 
            this.txtPrefix3.Location = new System.Drawing.Point(113, 63);
            this.txtPrefix3.MaxLength = 50;
            this.txtPrefix3.Name = "txtPrefix3";
            this.txtPrefix3.Size = new System.Drawing.Size(179, 21);
            this.txtPrefix3.TabIndex = 2;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.txtStart3);
            this.ultraGroupBox1.Controls.Add(this.txtStart1);
            this.ultraGroupBox1.Controls.Add(this.txtStart2);
            this.ultraGroupBox1.Controls.Add(this.chkStart3);
            this.ultraGroupBox1.Controls.Add(this.chkStart2);
            this.ultraGroupBox1.Controls.Add(this.chkStart1);
            this.ultraGroupBox1.Controls.Add(this.txtNoToCreate);
            this.ultraGroupBox1.Controls.Add(this.lblNo);
            this.ultraGroupBox1.Controls.Add(this.chkAutoSrNo);
            this.ultraGroupBox1.Controls.Add(this.chkSold);
            this.ultraGroupBox1.Location = new System.Drawing.Point(10, 92);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(281, 190);
            this.ultraGroupBox1.TabIndex = 3;
            this.ultraGroupBox1.Text = "Options";
            // 
            // txtStart3
            // 
            this.txtStart3.Location = new System.Drawing.Point(159, 158);
            this.txtStart3.Name = "txtStart3";
            this.txtStart3.PromptChar = ' ';
            this.txtStart3.Size = new System.Drawing.Size(100, 21);
            this.txtStart3.TabIndex = 10;
            // 
            // txtStart1
            // 
            this.txtStart1.Location = new System.Drawing.Point(159, 105);
            this.txtStart1.Name = "txtStart1";
            this.txtStart1.PromptChar = ' ';
            this.txtStart1.Size = new System.Drawing.Size(100, 21);
            this.txtStart1.TabIndex = 9;
            // 
            // txtStart2
            // 
            this.txtStart2.Location = new System.Drawing.Point(159, 132);
            this.txtStart2.Name = "txtStart2";
            this.txtStart2.PromptChar = ' ';
            this.txtStart2.Size = new System.Drawing.Size(100, 21);
            this.txtStart2.TabIndex = 8;
            // 
            // chkStart3
            // 
            this.chkStart3.Location = new System.Drawing.Point(12, 157);
            this.chkStart3.Name = "chkStart3";
            this.chkStart3.Size = new System.Drawing.Size(141, 20);
            this.chkStart3.TabIndex = 7;
            this.chkStart3.Text = "Start S/N 3 with:";
            this.chkStart3.CheckedChanged += new System.EventHandler(this.chkStart3_CheckedChanged);
            // 
            // chkStart2
            // 
            this.chkStart2.Location = new System.Drawing.Point(12, 132);
            this.chkStart2.Name = "chkStart2";
            this.chkStart2.Size = new System.Drawing.Size(141, 20);
            this.chkStart2.TabIndex = 5;
            this.chkStart2.Text = "Start S/N 2 with:";
            this.chkStart2.CheckedChanged += new System.EventHandler(this.chkStart2_CheckedChanged);
            // 
            // chkStart1
            // 
            this.chkStart1.Location = new System.Drawing.Point(12, 105);
            this.chkStart1.Name = "chkStart1";
            this.chkStart1.Size = new System.Drawing.Size(141, 20);
            this.chkStart1.TabIndex = 3;
            this.chkStart1.Text = "Start S/N 1 with:";
            this.chkStart1.CheckedChanged += new System.EventHandler(this.chkStart1_CheckedChanged);
            // 
            // txtNoToCreate
            // 
            this.txtNoToCreate.Location = new System.Drawing.Point(159, 74);
            this.txtNoToCreate.Name = "txtNoToCreate";
            this.txtNoToCreate.PromptChar = ' ';
            this.txtNoToCreate.Size = new System.Drawing.Size(107, 21);
            this.txtNoToCreate.TabIndex = 2;
            // 
            // lblNo
            // 
            this.lblNo.Location = new System.Drawing.Point(12, 74);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(112, 18);
            this.lblNo.TabIndex = 1;
            this.lblNo.Text = "Number to create";
            // 
            // chkAutoSrNo
            // 
            this.chkAutoSrNo.Location = new System.Drawing.Point(12, 49);
            this.chkAutoSrNo.Name = "chkAutoSrNo";
            this.chkAutoSrNo.Size = new System.Drawing.Size(218, 13);
            this.chkAutoSrNo.TabIndex = 1;
            this.chkAutoSrNo.Text = "Automatically generate serial numbers:";
            this.chkAutoSrNo.CheckedChanged += new System.EventHandler(this.chkAutoSrNo_CheckedChanged);
            // 
            // chkSold
            // 
            this.chkSold.Location = new System.Drawing.Point(12, 25);
            this.chkSold.Name = "chkSold";
            this.chkSold.Size = new System.Drawing.Size(218, 13);
            this.chkSold.TabIndex = 0;
            this.chkSold.Text = "Mark as sold";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(123, 288);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(81, 27);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(210, 288);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(81, 27);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSerialNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(303, 322);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.txtPrefix3);
            this.Controls.Add(this.txtPrefix2);
            this.Controls.Add(this.txtPrefix1);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lbl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSerialNumber";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Serial Number Properties";
            this.Load += new System.EventHandler(this.frmSerialNumber_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtPrefix1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrefix2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrefix3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStart3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStart3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoToCreate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoSrNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSold)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel lbl1;
        private Infragistics.Win.Misc.UltraLabel lbl2;
        private Infragistics.Win.Misc.UltraLabel lbl3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPrefix1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPrefix2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPrefix3;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAutoSrNo;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSold;
        private Infragistics.Win.Misc.UltraLabel lblNo;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtNoToCreate;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkStart3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkStart2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkStart1;
        private Infragistics.Win.Misc.UltraButton btnOk;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtStart3;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtStart1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtStart2;
    }
}

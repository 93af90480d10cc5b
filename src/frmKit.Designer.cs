namespace MELDADEX.RMSPOP.Forms
{
    partial class frmKit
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
            this.lbl1 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtCompExist = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNumberToBuild = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.btnOK = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompExist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumberToBuild)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl1
            // 
            this.lbl1.Location = new System.Drawing.Point(12, 12);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(142, 21);
            this.lbl1.TabIndex = 0;
            this.lbl1.Text = "Components exist to build:";
            // 
            // lbl2
            // 
            this.lbl2.Location = new System.Drawing.Point(12, 39);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(142, 21);
            this.lbl2.TabIndex = 0;
            this.lbl2.Text = "Enter number to build:";
            // 
            // txtCompExist
            // 
            this.txtCompExist.Location = new System.Drawing.Point(190, 12);
            this.txtCompExist.MaskInput = "{LOC}-nnnnnnnnnn.nn";
            this.txtCompExist.Name = "txtCompExist";
            this.txtCompExist.Nullable = true;
            this.txtCompExist.NullText = "0";
            this.txtCompExist.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtCompExist.PromptChar = ' ';
            this.txtCompExist.ReadOnly = true;
            this.txtCompExist.Size = new System.Drawing.Size(84, 21);
            this.txtCompExist.TabIndex = 0;
            this.txtCompExist.TabStop = false;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(277, 17);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(31, 20);
            this.ultraLabel3.TabIndex = 2;
            this.ultraLabel3.Text = "Kits";
            // 
            // txtNumberToBuild
            // 
            this.txtNumberToBuild.Location = new System.Drawing.Point(190, 35);
            this.txtNumberToBuild.Name = "txtNumberToBuild";
            this.txtNumberToBuild.Nullable = true;
            this.txtNumberToBuild.NullText = "0";
            this.txtNumberToBuild.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtNumberToBuild.PromptChar = ' ';
            this.txtNumberToBuild.Size = new System.Drawing.Size(84, 21);
            this.txtNumberToBuild.TabIndex = 1;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(277, 38);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(31, 20);
            this.ultraLabel4.TabIndex = 2;
            this.ultraLabel4.Text = "Kits";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(221, 67);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(81, 27);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(137, 67);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(81, 27);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Ok";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmKit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(311, 100);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.txtNumberToBuild);
            this.Controls.Add(this.txtCompExist);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lbl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kit";
            this.Load += new System.EventHandler(this.frmKit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtCompExist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumberToBuild)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel lbl1;
        private Infragistics.Win.Misc.UltraLabel lbl2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtCompExist;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtNumberToBuild;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        private Infragistics.Win.Misc.UltraButton btnOK;
    }
}

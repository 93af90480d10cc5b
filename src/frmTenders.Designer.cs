namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmTenders
    {
        private global::Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private global::Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private global::Infragistics.Win.Misc.UltraLabel lblTran;
        private global::Infragistics.Win.Misc.UltraLabel lblTransaction;
        private global::Infragistics.Win.Misc.UltraLabel lblBirthdate;
        private global::Infragistics.Win.Misc.UltraLabel lblState;
        private global::Infragistics.Win.Misc.UltraLabel lblLic;
        private global::Infragistics.Win.Misc.UltraLabel lblAccHolder;
        private global::Infragistics.Win.Misc.UltraLabel lblSerialNum;
        private global::Infragistics.Win.Misc.UltraLabel lblTransitNum;
        private global::Infragistics.Win.Misc.UltraLabel lblBankNum;
        private global::Infragistics.Win.Misc.UltraLabel lblApprovalCode;
        private global::Infragistics.Win.Misc.UltraLabel lblAccNum;
        private global::Infragistics.Win.Misc.UltraLabel lblAmt;
        private global::Infragistics.Win.Misc.UltraLabel lblDesc;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private global::Infragistics.Win.Misc.UltraButton btnTenderPrint;
        private global::Infragistics.Win.Misc.UltraButton btnTenderOk;
        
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
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblBirthdate = new Infragistics.Win.Misc.UltraLabel();
            this.lblState = new Infragistics.Win.Misc.UltraLabel();
            this.lblLic = new Infragistics.Win.Misc.UltraLabel();
            this.lblAccHolder = new Infragistics.Win.Misc.UltraLabel();
            this.lblSerialNum = new Infragistics.Win.Misc.UltraLabel();
            this.lblTransitNum = new Infragistics.Win.Misc.UltraLabel();
            this.lblBankNum = new Infragistics.Win.Misc.UltraLabel();
            this.lblApprovalCode = new Infragistics.Win.Misc.UltraLabel();
            this.lblAccNum = new Infragistics.Win.Misc.UltraLabel();
            this.lblAmt = new Infragistics.Win.Misc.UltraLabel();
            this.lblDesc = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblTran = new Infragistics.Win.Misc.UltraLabel();
            this.lblTransaction = new Infragistics.Win.Misc.UltraLabel();
            this.btnTenderPrint = new Infragistics.Win.Misc.UltraButton();
            this.btnTenderOk = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.Location = new System.Drawing.Point(320, 6);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(617, 300);
            this.ultraPanel2.TabIndex = 0;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.lblBirthdate);
            this.ultraGroupBox1.Controls.Add(this.lblState);
            this.ultraGroupBox1.Controls.Add(this.lblLic);
            this.ultraGroupBox1.Controls.Add(this.lblAccHolder);
            this.ultraGroupBox1.Controls.Add(this.lblSerialNum);
            this.ultraGroupBox1.Controls.Add(this.lblTransitNum);
            this.ultraGroupBox1.Controls.Add(this.lblBankNum);
            this.ultraGroupBox1.Controls.Add(this.lblApprovalCode);
            this.ultraGroupBox1.Controls.Add(this.lblAccNum);
            this.ultraGroupBox1.Controls.Add(this.lblAmt);
            this.ultraGroupBox1.Controls.Add(this.lblDesc);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel10);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel9);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.lblTran);
            this.ultraGroupBox1.Controls.Add(this.lblTransaction);
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(314, 306);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Tender Information";
            // 
            // lblBirthdate
            // 
            this.lblBirthdate.Location = new System.Drawing.Point(128, 276);
            this.lblBirthdate.Name = "lblBirthdate";
            this.lblBirthdate.Size = new System.Drawing.Size(100, 21);
            this.lblBirthdate.TabIndex = 23;
            // 
            // lblState
            // 
            this.lblState.Location = new System.Drawing.Point(128, 255);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(100, 21);
            this.lblState.TabIndex = 22;
            // 
            // lblLic
            // 
            this.lblLic.Location = new System.Drawing.Point(128, 236);
            this.lblLic.Name = "lblLic";
            this.lblLic.Size = new System.Drawing.Size(100, 21);
            this.lblLic.TabIndex = 21;
            // 
            // lblAccHolder
            // 
            this.lblAccHolder.Location = new System.Drawing.Point(128, 217);
            this.lblAccHolder.Name = "lblAccHolder";
            this.lblAccHolder.Size = new System.Drawing.Size(100, 21);
            this.lblAccHolder.TabIndex = 20;
            // 
            // lblSerialNum
            // 
            this.lblSerialNum.Location = new System.Drawing.Point(128, 190);
            this.lblSerialNum.Name = "lblSerialNum";
            this.lblSerialNum.Size = new System.Drawing.Size(100, 21);
            this.lblSerialNum.TabIndex = 19;
            // 
            // lblTransitNum
            // 
            this.lblTransitNum.Location = new System.Drawing.Point(128, 170);
            this.lblTransitNum.Name = "lblTransitNum";
            this.lblTransitNum.Size = new System.Drawing.Size(100, 21);
            this.lblTransitNum.TabIndex = 18;
            // 
            // lblBankNum
            // 
            this.lblBankNum.Location = new System.Drawing.Point(128, 150);
            this.lblBankNum.Name = "lblBankNum";
            this.lblBankNum.Size = new System.Drawing.Size(100, 21);
            this.lblBankNum.TabIndex = 17;
            // 
            // lblApprovalCode
            // 
            this.lblApprovalCode.Location = new System.Drawing.Point(128, 117);
            this.lblApprovalCode.Name = "lblApprovalCode";
            this.lblApprovalCode.Size = new System.Drawing.Size(100, 21);
            this.lblApprovalCode.TabIndex = 16;
            // 
            // lblAccNum
            // 
            this.lblAccNum.Location = new System.Drawing.Point(128, 97);
            this.lblAccNum.Name = "lblAccNum";
            this.lblAccNum.Size = new System.Drawing.Size(100, 21);
            this.lblAccNum.TabIndex = 15;
            // 
            // lblAmt
            // 
            this.lblAmt.Location = new System.Drawing.Point(128, 64);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new System.Drawing.Size(100, 21);
            this.lblAmt.TabIndex = 14;
            // 
            // lblDesc
            // 
            this.lblDesc.Location = new System.Drawing.Point(128, 45);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(100, 21);
            this.lblDesc.TabIndex = 13;
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.Location = new System.Drawing.Point(12, 256);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(100, 16);
            this.ultraLabel11.TabIndex = 12;
            this.ultraLabel11.Text = "State:";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Location = new System.Drawing.Point(12, 237);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(100, 16);
            this.ultraLabel10.TabIndex = 11;
            this.ultraLabel10.Text = "License:";
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Location = new System.Drawing.Point(12, 219);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(100, 15);
            this.ultraLabel9.TabIndex = 10;
            this.ultraLabel9.Text = "Account Holder:";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Location = new System.Drawing.Point(12, 275);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(100, 23);
            this.ultraLabel8.TabIndex = 9;
            this.ultraLabel8.Text = "Birthdate:";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(12, 192);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(100, 21);
            this.ultraLabel7.TabIndex = 8;
            this.ultraLabel7.Text = "Serial Number:";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(12, 171);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(100, 15);
            this.ultraLabel6.TabIndex = 7;
            this.ultraLabel6.Text = "Transit Number:";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(12, 151);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(100, 14);
            this.ultraLabel5.TabIndex = 6;
            this.ultraLabel5.Text = "Bank Number:";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(12, 116);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(100, 23);
            this.ultraLabel4.TabIndex = 5;
            this.ultraLabel4.Text = "Approval Code:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(12, 97);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(100, 23);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "Account Number:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(12, 63);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(100, 19);
            this.ultraLabel2.TabIndex = 3;
            this.ultraLabel2.Text = "Amount:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(12, 44);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(100, 15);
            this.ultraLabel1.TabIndex = 2;
            this.ultraLabel1.Text = "Description:";
            // 
            // lblTran
            // 
            this.lblTran.Location = new System.Drawing.Point(128, 24);
            this.lblTran.Name = "lblTran";
            this.lblTran.Size = new System.Drawing.Size(100, 21);
            this.lblTran.TabIndex = 1;
            // 
            // lblTransaction
            // 
            this.lblTransaction.Location = new System.Drawing.Point(12, 25);
            this.lblTransaction.Name = "lblTransaction";
            this.lblTransaction.Size = new System.Drawing.Size(100, 15);
            this.lblTransaction.TabIndex = 0;
            this.lblTransaction.Text = "Transaction:";
            // 
            // btnTenderPrint
            // 
            this.btnTenderPrint.Location = new System.Drawing.Point(12, 318);
            this.btnTenderPrint.Name = "btnTenderPrint";
            this.btnTenderPrint.Size = new System.Drawing.Size(75, 23);
            this.btnTenderPrint.TabIndex = 0;
            this.btnTenderPrint.Text = "Print";
            // 
            // btnTenderOk
            // 
            this.btnTenderOk.Location = new System.Drawing.Point(862, 318);
            this.btnTenderOk.Name = "btnTenderOk";
            this.btnTenderOk.Size = new System.Drawing.Size(75, 23);
            this.btnTenderOk.TabIndex = 1;
            this.btnTenderOk.Text = "Ok";
            this.btnTenderOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // frmTenders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(949, 353);
            this.Controls.Add(this.btnTenderPrint);
            this.Controls.Add(this.btnTenderOk);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.ultraPanel2);
            this.Name = "frmTenders";
            this.Text = "frmTenders";
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

namespace MELDADEX.RMSPOP.Forms
{
    partial class frmItemTax
    {
    

        #region Windows Form Designer generated code
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkPrice;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private ctlTax ctlTax2;
        private ctlTax ctlTax1;
        private ctlTax ctlTax3;
        private ctlTax ctlTax4;
        private ctlTax ctlTax5;
        private ctlTax ctlTax6;
        private ctlTax ctlTax7;
        private ctlTax ctlTax8;
        private ctlTax ctlTax9;
        private ctlTax ctlTax10;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkWeight;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkCost;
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItemTax));
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.chkPrice = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.txtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ctlTax2 = new MELDADEX.RMSPOP.Forms.ctlTax();
            this.ctlTax1 = new MELDADEX.RMSPOP.Forms.ctlTax();
            this.ctlTax3 = new MELDADEX.RMSPOP.Forms.ctlTax();
            this.ctlTax4 = new MELDADEX.RMSPOP.Forms.ctlTax();
            this.ctlTax5 = new MELDADEX.RMSPOP.Forms.ctlTax();
            this.ctlTax6 = new MELDADEX.RMSPOP.Forms.ctlTax();
            this.ctlTax7 = new MELDADEX.RMSPOP.Forms.ctlTax();
            this.ctlTax8 = new MELDADEX.RMSPOP.Forms.ctlTax();
            this.ctlTax9 = new MELDADEX.RMSPOP.Forms.ctlTax();
            this.ctlTax10 = new MELDADEX.RMSPOP.Forms.ctlTax();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkWeight = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkCost = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCost)).BeginInit();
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
            this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(15, 15);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(108, 19);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "&Description:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(53, 23);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(184, 19);
            this.ultraLabel2.TabIndex = 14;
            this.ultraLabel2.Text = "Sales tax selection:";
            // 
            // chkPrice
            // 
            this.chkPrice.Location = new System.Drawing.Point(14, 68);
            this.chkPrice.Name = "chkPrice";
            this.chkPrice.Size = new System.Drawing.Size(374, 20);
            this.chkPrice.TabIndex = 3;
            this.chkPrice.Text = "Compute tax on (Price-Cost) instead of Price";
            this.chkPrice.CheckedChanged += new System.EventHandler(this.Checkbox_CheckedChanged);
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(129, 39);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(247, 21);
            this.txtCode.TabIndex = 2;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(129, 14);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(248, 21);
            this.txtDescription.TabIndex = 1;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(12, 22);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(44, 19);
            this.ultraLabel3.TabIndex = 14;
            this.ultraLabel3.Text = "Order:";
            // 
            // ultraLabel4
            // 
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Middle";
            this.ultraLabel4.Appearance = appearance3;
            this.ultraLabel4.Location = new System.Drawing.Point(300, 22);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(68, 21);
            this.ultraLabel4.TabIndex = 14;
            this.ultraLabel4.Text = "On Receipt:";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ctlTax2);
            this.ultraGroupBox1.Controls.Add(this.ctlTax1);
            this.ultraGroupBox1.Controls.Add(this.ctlTax3);
            this.ultraGroupBox1.Controls.Add(this.ctlTax4);
            this.ultraGroupBox1.Controls.Add(this.ctlTax5);
            this.ultraGroupBox1.Controls.Add(this.ctlTax6);
            this.ultraGroupBox1.Controls.Add(this.ctlTax7);
            this.ultraGroupBox1.Controls.Add(this.ctlTax8);
            this.ultraGroupBox1.Controls.Add(this.ctlTax9);
            this.ultraGroupBox1.Controls.Add(this.ctlTax10);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Location = new System.Drawing.Point(5, 150);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(374, 314);
            this.ultraGroupBox1.TabIndex = 1;
            this.ultraGroupBox1.Text = "Apply individual taxes in the following order";
            // 
            // ctlTax2
            // 
            this.ctlTax2.Caption = "2nd";
            this.ctlTax2.Location = new System.Drawing.Point(12, 72);
            this.ctlTax2.Name = "ctlTax2";
            this.ctlTax2.Size = new System.Drawing.Size(346, 24);
            this.ctlTax2.TabIndex = 5;
            // 
            // ctlTax1
            // 
            this.ctlTax1.Caption = "&1st";
            this.ctlTax1.Location = new System.Drawing.Point(12, 47);
            this.ctlTax1.Name = "ctlTax1";
            this.ctlTax1.Size = new System.Drawing.Size(346, 24);
            this.ctlTax1.TabIndex = 4;
            // 
            // ctlTax3
            // 
            this.ctlTax3.Caption = "3rd";
            this.ctlTax3.Location = new System.Drawing.Point(12, 97);
            this.ctlTax3.Name = "ctlTax3";
            this.ctlTax3.Size = new System.Drawing.Size(346, 24);
            this.ctlTax3.TabIndex = 6;
            // 
            // ctlTax4
            // 
            this.ctlTax4.Caption = "4th";
            this.ctlTax4.Location = new System.Drawing.Point(12, 122);
            this.ctlTax4.Name = "ctlTax4";
            this.ctlTax4.Size = new System.Drawing.Size(346, 24);
            this.ctlTax4.TabIndex = 7;
            // 
            // ctlTax5
            // 
            this.ctlTax5.Caption = "5th";
            this.ctlTax5.Location = new System.Drawing.Point(12, 147);
            this.ctlTax5.Name = "ctlTax5";
            this.ctlTax5.Size = new System.Drawing.Size(346, 24);
            this.ctlTax5.TabIndex = 8;
            // 
            // ctlTax6
            // 
            this.ctlTax6.Caption = "6th";
            this.ctlTax6.Location = new System.Drawing.Point(12, 172);
            this.ctlTax6.Name = "ctlTax6";
            this.ctlTax6.Size = new System.Drawing.Size(346, 24);
            this.ctlTax6.TabIndex = 9;
            // 
            // ctlTax7
            // 
            this.ctlTax7.Caption = "7th";
            this.ctlTax7.Location = new System.Drawing.Point(12, 197);
            this.ctlTax7.Name = "ctlTax7";
            this.ctlTax7.Size = new System.Drawing.Size(346, 24);
            this.ctlTax7.TabIndex = 10;
            // 
            // ctlTax8
            // 
            this.ctlTax8.Caption = "8th";
            this.ctlTax8.Location = new System.Drawing.Point(12, 222);
            this.ctlTax8.Name = "ctlTax8";
            this.ctlTax8.Size = new System.Drawing.Size(346, 24);
            this.ctlTax8.TabIndex = 11;
            // 
            // ctlTax9
            // 
            this.ctlTax9.Caption = "9th";
            this.ctlTax9.Location = new System.Drawing.Point(12, 246);
            this.ctlTax9.Name = "ctlTax9";
            this.ctlTax9.Size = new System.Drawing.Size(346, 24);
            this.ctlTax9.TabIndex = 12;
            // 
            // ctlTax10
            // 
            this.ctlTax10.Caption = "10th";
            this.ctlTax10.Location = new System.Drawing.Point(12, 271);
            this.ctlTax10.Name = "ctlTax10";
            this.ctlTax10.Size = new System.Drawing.Size(346, 24);
            this.ctlTax10.TabIndex = 13;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(13, 39);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(110, 19);
            this.ultraLabel5.TabIndex = 2;
            this.ultraLabel5.Text = "&Code:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkWeight);
            this.panel1.Controls.Add(this.chkCost);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Controls.Add(this.ultraGroupBox1);
            this.panel1.Controls.Add(this.chkPrice);
            this.panel1.Controls.Add(this.txtDescription);
            this.panel1.Controls.Add(this.txtCode);
            this.panel1.Controls.Add(this.ultraLabel5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(8, 151);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(402, 474);
            this.panel1.TabIndex = 9;
            // 
            // chkWeight
            // 
            this.chkWeight.Location = new System.Drawing.Point(14, 120);
            this.chkWeight.Name = "chkWeight";
            this.chkWeight.Size = new System.Drawing.Size(374, 20);
            this.chkWeight.TabIndex = 5;
            this.chkWeight.Text = "Compute tax on Item Weight instead of Price";
            this.chkWeight.CheckedChanged += new System.EventHandler(this.Checkbox_CheckedChanged);
            // 
            // chkCost
            // 
            this.chkCost.Location = new System.Drawing.Point(14, 94);
            this.chkCost.Name = "chkCost";
            this.chkCost.Size = new System.Drawing.Size(374, 20);
            this.chkCost.TabIndex = 4;
            this.chkCost.Text = "Compute tax on Cost instead of Price";
            this.chkCost.CheckedChanged += new System.EventHandler(this.Checkbox_CheckedChanged);
            // 
            // frmItemTax
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(418, 633);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmItemTax";
            this.Text = "Item Tax";
            this.Load += new System.EventHandler(this.frmItemTax_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCost)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
        #endregion
}

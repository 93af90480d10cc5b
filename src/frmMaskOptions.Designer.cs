namespace MELDADEX.RMSPOP.Forms
{
   partial class frmMaskOptions
   {
      /// <summary>
      ///  Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      ///  Clean up any resources being used.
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

      private void InitializeComponent()
      {
         Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
         Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
         this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
         this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
         this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
         this.chkBinLoc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
         this.chkWeight = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
         this.chkSubDesc3 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
         this.chkSubDesc2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
         this.chkSubDesc1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
         this.chkCategory = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
         this.chkDept = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
         this.chkExtDesc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
         this.chkDesc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
         this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
         this.txtCalcOrder = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.txtPriceC = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.txtPriceB = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.txtPriceA = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.txtPrice = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.txtRCost = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.txtCost = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
         this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
         this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
         this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
         this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
         this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
         this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
         this.cmdOK = new Infragistics.Win.Misc.UltraButton();
         this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
         ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
         this.ultraTabControl1.SuspendLayout();
         this.ultraTabPageControl1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.chkBinLoc)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkWeight)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkSubDesc3)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkSubDesc2)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkSubDesc1)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkCategory)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkDept)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkExtDesc)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkDesc)).BeginInit();
         this.ultraTabPageControl2.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.txtCalcOrder)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtPriceC)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtPriceB)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtPriceA)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtPrice)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtRCost)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtCost)).BeginInit();
         this.SuspendLayout();
         // 
         // ultraTabControl1
         // 
         this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
         this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
         this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
         this.ultraTabControl1.Location = new System.Drawing.Point(6, 4);
         this.ultraTabControl1.Name = "ultraTabControl1";
         this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
         this.ultraTabControl1.Size = new System.Drawing.Size(331, 286);
         this.ultraTabControl1.TabIndex = 0;
         ultraTab2.TabPage = this.ultraTabPageControl1;
         ultraTab2.Text = "Mandatory Fields";
         ultraTab3.TabPage = this.ultraTabPageControl2;
         ultraTab3.Text = "Calculations";
         this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab2,
            ultraTab3});
         // 
         // ultraTabSharedControlsPage1
         // 
         this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
         this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
         this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(327, 260);
         // 
         // ultraTabPageControl1
         // 
         this.ultraTabPageControl1.Controls.Add(this.chkBinLoc);
         this.ultraTabPageControl1.Controls.Add(this.chkWeight);
         this.ultraTabPageControl1.Controls.Add(this.chkSubDesc3);
         this.ultraTabPageControl1.Controls.Add(this.chkSubDesc2);
         this.ultraTabPageControl1.Controls.Add(this.chkSubDesc1);
         this.ultraTabPageControl1.Controls.Add(this.chkCategory);
         this.ultraTabPageControl1.Controls.Add(this.chkDept);
         this.ultraTabPageControl1.Controls.Add(this.chkExtDesc);
         this.ultraTabPageControl1.Controls.Add(this.chkDesc);
         this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
         this.ultraTabPageControl1.Name = "ultraTabPageControl1";
         this.ultraTabPageControl1.Size = new System.Drawing.Size(327, 260);
         // 
         // chkBinLoc
         // 
         this.chkBinLoc.BackColor = System.Drawing.Color.Transparent;
         this.chkBinLoc.BackColorInternal = System.Drawing.Color.Transparent;
         this.chkBinLoc.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.chkBinLoc.Location = new System.Drawing.Point(23, 225);
         this.chkBinLoc.Name = "chkBinLoc";
         this.chkBinLoc.Size = new System.Drawing.Size(179, 19);
         this.chkBinLoc.TabIndex = 8;
         this.chkBinLoc.Text = "Bin Location";
         // 
         // chkWeight
         // 
         this.chkWeight.BackColor = System.Drawing.Color.Transparent;
         this.chkWeight.BackColorInternal = System.Drawing.Color.Transparent;
         this.chkWeight.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.chkWeight.Location = new System.Drawing.Point(23, 200);
         this.chkWeight.Name = "chkWeight";
         this.chkWeight.Size = new System.Drawing.Size(179, 19);
         this.chkWeight.TabIndex = 7;
         this.chkWeight.Text = "Weight";
         // 
         // chkSubDesc3
         // 
         this.chkSubDesc3.BackColor = System.Drawing.Color.Transparent;
         this.chkSubDesc3.BackColorInternal = System.Drawing.Color.Transparent;
         this.chkSubDesc3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.chkSubDesc3.Location = new System.Drawing.Point(23, 175);
         this.chkSubDesc3.Name = "chkSubDesc3";
         this.chkSubDesc3.Size = new System.Drawing.Size(179, 19);
         this.chkSubDesc3.TabIndex = 6;
         this.chkSubDesc3.Text = "Sub Description 3";
         // 
         // chkSubDesc2
         // 
         this.chkSubDesc2.BackColor = System.Drawing.Color.Transparent;
         this.chkSubDesc2.BackColorInternal = System.Drawing.Color.Transparent;
         this.chkSubDesc2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.chkSubDesc2.Location = new System.Drawing.Point(23, 150);
         this.chkSubDesc2.Name = "chkSubDesc2";
         this.chkSubDesc2.Size = new System.Drawing.Size(179, 19);
         this.chkSubDesc2.TabIndex = 5;
         this.chkSubDesc2.Text = "Sub Description 2";
         // 
         // chkSubDesc1
         // 
         this.chkSubDesc1.BackColor = System.Drawing.Color.Transparent;
         this.chkSubDesc1.BackColorInternal = System.Drawing.Color.Transparent;
         this.chkSubDesc1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.chkSubDesc1.Location = new System.Drawing.Point(23, 125);
         this.chkSubDesc1.Name = "chkSubDesc1";
         this.chkSubDesc1.Size = new System.Drawing.Size(179, 19);
         this.chkSubDesc1.TabIndex = 4;
         this.chkSubDesc1.Text = "Sub Description 1";
         // 
         // chkCategory
         // 
         this.chkCategory.BackColor = System.Drawing.Color.Transparent;
         this.chkCategory.BackColorInternal = System.Drawing.Color.Transparent;
         this.chkCategory.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.chkCategory.Location = new System.Drawing.Point(23, 100);
         this.chkCategory.Name = "chkCategory";
         this.chkCategory.Size = new System.Drawing.Size(179, 19);
         this.chkCategory.TabIndex = 3;
         this.chkCategory.Text = "Category";
         // 
         // chkDept
         // 
         this.chkDept.BackColor = System.Drawing.Color.Transparent;
         this.chkDept.BackColorInternal = System.Drawing.Color.Transparent;
         this.chkDept.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.chkDept.Location = new System.Drawing.Point(23, 75);
         this.chkDept.Name = "chkDept";
         this.chkDept.Size = new System.Drawing.Size(179, 19);
         this.chkDept.TabIndex = 2;
         this.chkDept.Text = "Department";
         // 
         // chkExtDesc
         // 
         this.chkExtDesc.BackColor = System.Drawing.Color.Transparent;
         this.chkExtDesc.BackColorInternal = System.Drawing.Color.Transparent;
         this.chkExtDesc.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.chkExtDesc.Location = new System.Drawing.Point(23, 50);
         this.chkExtDesc.Name = "chkExtDesc";
         this.chkExtDesc.Size = new System.Drawing.Size(179, 19);
         this.chkExtDesc.TabIndex = 1;
         this.chkExtDesc.Text = "Extended Description";
         // 
         // chkDesc
         // 
         this.chkDesc.BackColor = System.Drawing.Color.Transparent;
         this.chkDesc.BackColorInternal = System.Drawing.Color.Transparent;
         this.chkDesc.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.chkDesc.Location = new System.Drawing.Point(23, 25);
         this.chkDesc.Name = "chkDesc";
         this.chkDesc.Size = new System.Drawing.Size(179, 19);
         this.chkDesc.TabIndex = 0;
         this.chkDesc.Text = "Description";
         // 
         // ultraTabPageControl2
         // 
         this.ultraTabPageControl2.Controls.Add(this.txtCalcOrder);
         this.ultraTabPageControl2.Controls.Add(this.txtPriceC);
         this.ultraTabPageControl2.Controls.Add(this.txtPriceB);
         this.ultraTabPageControl2.Controls.Add(this.txtPriceA);
         this.ultraTabPageControl2.Controls.Add(this.txtPrice);
         this.ultraTabPageControl2.Controls.Add(this.txtRCost);
         this.ultraTabPageControl2.Controls.Add(this.txtCost);
         this.ultraTabPageControl2.Controls.Add(this.ultraLabel7);
         this.ultraTabPageControl2.Controls.Add(this.ultraLabel6);
         this.ultraTabPageControl2.Controls.Add(this.ultraLabel5);
         this.ultraTabPageControl2.Controls.Add(this.ultraLabel4);
         this.ultraTabPageControl2.Controls.Add(this.ultraLabel3);
         this.ultraTabPageControl2.Controls.Add(this.ultraLabel2);
         this.ultraTabPageControl2.Controls.Add(this.ultraLabel1);
         this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
         this.ultraTabPageControl2.Name = "ultraTabPageControl2";
         this.ultraTabPageControl2.Size = new System.Drawing.Size(327, 260);
         // 
         // txtCalcOrder
         // 
         this.txtCalcOrder.Location = new System.Drawing.Point(161, 191);
         this.txtCalcOrder.Name = "txtCalcOrder";
         this.txtCalcOrder.Size = new System.Drawing.Size(153, 21);
         this.txtCalcOrder.TabIndex = 6;
         // 
         // txtPriceC
         // 
         this.txtPriceC.Location = new System.Drawing.Point(161, 160);
         this.txtPriceC.Name = "txtPriceC";
         this.txtPriceC.Size = new System.Drawing.Size(153, 21);
         this.txtPriceC.TabIndex = 5;
         // 
         // txtPriceB
         // 
         this.txtPriceB.Location = new System.Drawing.Point(161, 132);
         this.txtPriceB.Name = "txtPriceB";
         this.txtPriceB.Size = new System.Drawing.Size(153, 21);
         this.txtPriceB.TabIndex = 4;
         // 
         // txtPriceA
         // 
         this.txtPriceA.Location = new System.Drawing.Point(161, 102);
         this.txtPriceA.Name = "txtPriceA";
         this.txtPriceA.Size = new System.Drawing.Size(153, 21);
         this.txtPriceA.TabIndex = 3;
         // 
         // txtPrice
         // 
         this.txtPrice.Location = new System.Drawing.Point(161, 74);
         this.txtPrice.Name = "txtPrice";
         this.txtPrice.Size = new System.Drawing.Size(153, 21);
         this.txtPrice.TabIndex = 2;
         // 
         // txtRCost
         // 
         this.txtRCost.Location = new System.Drawing.Point(161, 47);
         this.txtRCost.Name = "txtRCost";
         this.txtRCost.Size = new System.Drawing.Size(153, 21);
         this.txtRCost.TabIndex = 1;
         // 
         // txtCost
         // 
         this.txtCost.Location = new System.Drawing.Point(161, 18);
         this.txtCost.Name = "txtCost";
         this.txtCost.Size = new System.Drawing.Size(153, 21);
         this.txtCost.TabIndex = 0;
         // 
         // ultraLabel7
         // 
         appearance1.BackColor = System.Drawing.Color.Transparent;
         this.ultraLabel7.Appearance = appearance1;
         this.ultraLabel7.Location = new System.Drawing.Point(20, 194);
         this.ultraLabel7.Name = "ultraLabel7";
         this.ultraLabel7.Size = new System.Drawing.Size(135, 23);
         this.ultraLabel7.TabIndex = 0;
         this.ultraLabel7.Text = "Calc. Order";
         // 
         // ultraLabel6
         // 
         appearance2.BackColor = System.Drawing.Color.Transparent;
         this.ultraLabel6.Appearance = appearance2;
         this.ultraLabel6.Location = new System.Drawing.Point(20, 164);
         this.ultraLabel6.Name = "ultraLabel6";
         this.ultraLabel6.Size = new System.Drawing.Size(135, 23);
         this.ultraLabel6.TabIndex = 0;
         this.ultraLabel6.Text = "Price C (PC)";
         // 
         // ultraLabel5
         // 
         appearance3.BackColor = System.Drawing.Color.Transparent;
         this.ultraLabel5.Appearance = appearance3;
         this.ultraLabel5.Location = new System.Drawing.Point(20, 135);
         this.ultraLabel5.Name = "ultraLabel5";
         this.ultraLabel5.Size = new System.Drawing.Size(135, 23);
         this.ultraLabel5.TabIndex = 0;
         this.ultraLabel5.Text = "Price B (PB)";
         // 
         // ultraLabel4
         // 
         appearance4.BackColor = System.Drawing.Color.Transparent;
         this.ultraLabel4.Appearance = appearance4;
         this.ultraLabel4.Location = new System.Drawing.Point(20, 106);
         this.ultraLabel4.Name = "ultraLabel4";
         this.ultraLabel4.Size = new System.Drawing.Size(135, 23);
         this.ultraLabel4.TabIndex = 0;
         this.ultraLabel4.Text = "Price A (PA)";
         // 
         // ultraLabel3
         // 
         appearance5.BackColor = System.Drawing.Color.Transparent;
         this.ultraLabel3.Appearance = appearance5;
         this.ultraLabel3.Location = new System.Drawing.Point(20, 76);
         this.ultraLabel3.Name = "ultraLabel3";
         this.ultraLabel3.Size = new System.Drawing.Size(135, 23);
         this.ultraLabel3.TabIndex = 0;
         this.ultraLabel3.Text = "Price (P)";
         // 
         // ultraLabel2
         // 
         appearance6.BackColor = System.Drawing.Color.Transparent;
         this.ultraLabel2.Appearance = appearance6;
         this.ultraLabel2.Location = new System.Drawing.Point(20, 46);
         this.ultraLabel2.Name = "ultraLabel2";
         this.ultraLabel2.Size = new System.Drawing.Size(135, 23);
         this.ultraLabel2.TabIndex = 0;
         this.ultraLabel2.Text = "Replacement Cost (RC)";
         // 
         // ultraLabel1
         // 
         appearance7.BackColor = System.Drawing.Color.Transparent;
         this.ultraLabel1.Appearance = appearance7;
         this.ultraLabel1.Location = new System.Drawing.Point(20, 16);
         this.ultraLabel1.Name = "ultraLabel1";
         this.ultraLabel1.Size = new System.Drawing.Size(135, 23);
         this.ultraLabel1.TabIndex = 0;
         this.ultraLabel1.Text = "Cost (C)";
         // 
         // cmdOK
         // 
         this.cmdOK.Location = new System.Drawing.Point(175, 293);
         this.cmdOK.Name = "cmdOK";
         this.cmdOK.Size = new System.Drawing.Size(77, 25);
         this.cmdOK.TabIndex = 0;
         this.cmdOK.Text = "OK";
         this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
         // 
         // cmdCancel
         // 
         this.cmdCancel.Location = new System.Drawing.Point(256, 293);
         this.cmdCancel.Name = "cmdCancel";
         this.cmdCancel.Size = new System.Drawing.Size(77, 25);
         this.cmdCancel.TabIndex = 1;
         this.cmdCancel.Text = "Cancel";
         this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
         // 
         // frmMaskOptions
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(344, 324);
         this.Controls.Add(this.cmdCancel);
         this.Controls.Add(this.cmdOK);
         this.Controls.Add(this.ultraTabControl1);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "frmMaskOptions";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "Mask Options";
         this.Load += new System.EventHandler(this.frmMaskOptions_Load);
         ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
         this.ultraTabControl1.ResumeLayout(false);
         this.ultraTabPageControl1.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.chkBinLoc)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkWeight)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkSubDesc3)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkSubDesc2)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkSubDesc1)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkCategory)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkDept)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkExtDesc)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkDesc)).EndInit();
         this.ultraTabPageControl2.ResumeLayout(false);
         this.ultraTabPageControl2.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.txtCalcOrder)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtPriceC)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtPriceB)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtPriceA)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtPrice)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtRCost)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtCost)).EndInit();
         this.ResumeLayout(false);
      }

      #endregion

      private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
      private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
      private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
      private Infragistics.Win.Misc.UltraButton cmdOK;
      private Infragistics.Win.Misc.UltraButton cmdCancel;
      private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
      private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkBinLoc;
      private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkWeight;
      private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSubDesc3;
      private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSubDesc2;
      private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSubDesc1;
      private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkCategory;
      private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDept;
      private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkExtDesc;
      private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDesc;
      private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCalcOrder;
      private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPriceC;
      private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPriceB;
      private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPriceA;
      private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPrice;
      private Infragistics.Win.UltraWinEditors.UltraTextEditor txtRCost;
      private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCost;
      private Infragistics.Win.Misc.UltraLabel ultraLabel7;
      private Infragistics.Win.Misc.UltraLabel ultraLabel6;
      private Infragistics.Win.Misc.UltraLabel ultraLabel5;
      private Infragistics.Win.Misc.UltraLabel ultraLabel4;
      private Infragistics.Win.Misc.UltraLabel ultraLabel3;
      private Infragistics.Win.Misc.UltraLabel ultraLabel2;
      private Infragistics.Win.Misc.UltraLabel ultraLabel1;
   }
}

namespace MELDADEX.RMSPOP.Forms
{
    using System;
    
    
    public partial class frmPaymentFunctionalityProfile : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
    {
        private void InitializeComponentPart3()
        {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton9 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton10 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton11 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton12 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton65 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton66 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton67 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton68 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton69 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton70 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton71 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton72 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton73 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton74 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton25 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton27 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            ultraLabel5.Location = new System.Drawing.Point(10, 22);
            ultraLabel5.Name = "ultraLabel5";
            ultraLabel5.Size = new System.Drawing.Size(210, 19);
            ultraLabel5.TabIndex = 89;
            ultraLabel5.Text = "Ocius auto Login On/Off at start POS";
            // 
            // chkAutoLogin
            // 
            this.chkAutoLogin.Location = new System.Drawing.Point(253, 19);
            this.chkAutoLogin.Name = "chkAutoLogin";
            this.chkAutoLogin.Size = new System.Drawing.Size(83, 20);
            this.chkAutoLogin.TabIndex = 99;
            // 
            // gbAddressVerification_Varifone
            // 
            this.gbAddressVerification_Varifone.Controls.Add(this.cmbAVSRTAT_Verifone);
            this.gbAddressVerification_Varifone.Controls.Add(this.lblAddressVerification_Varifone);
            this.gbAddressVerification_Varifone.Controls.Add(this.lblAVSRTAT_Varifone);
            this.gbAddressVerification_Varifone.Controls.Add(this.chkAddressVerification_Verifone);
            this.gbAddressVerification_Varifone.Location = new System.Drawing.Point(29, 251);
            this.gbAddressVerification_Varifone.Name = "gbAddressVerification_Varifone";
            this.gbAddressVerification_Varifone.Size = new System.Drawing.Size(610, 105);
            this.gbAddressVerification_Varifone.TabIndex = 106;
            this.gbAddressVerification_Varifone.Text = "Address Verification";
            this.gbAddressVerification_Varifone.Visible = false;
            // 
            // cmbAVSRTAT_Verifone
            // 
            this.cmbAVSRTAT_Verifone.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbAVSRTAT_Verifone.Enabled = false;
            this.cmbAVSRTAT_Verifone.Location = new System.Drawing.Point(253, 56);
            this.cmbAVSRTAT_Verifone.Name = "cmbAVSRTAT_Verifone";
            this.cmbAVSRTAT_Verifone.Size = new System.Drawing.Size(275, 21);
            this.cmbAVSRTAT_Verifone.TabIndex = 100;
            // 
            // lblAddressVerification_Varifone
            // 
            this.lblAddressVerification_Varifone.Location = new System.Drawing.Point(10, 22);
            this.lblAddressVerification_Varifone.Name = "lblAddressVerification_Varifone";
            this.lblAddressVerification_Varifone.Size = new System.Drawing.Size(210, 19);
            this.lblAddressVerification_Varifone.TabIndex = 89;
            this.lblAddressVerification_Varifone.Text = "Address Verification:";
            // 
            // lblAVSRTAT_Varifone
            // 
            this.lblAVSRTAT_Varifone.Location = new System.Drawing.Point(10, 60);
            this.lblAVSRTAT_Varifone.Name = "lblAVSRTAT_Varifone";
            this.lblAVSRTAT_Varifone.Size = new System.Drawing.Size(237, 33);
            this.lblAVSRTAT_Varifone.TabIndex = 91;
            this.lblAVSRTAT_Varifone.Text = "Address Verification Status Required To Accept Transaction:";
            // 
            // chkAddressVerification_Verifone
            // 
            this.chkAddressVerification_Verifone.Location = new System.Drawing.Point(253, 19);
            this.chkAddressVerification_Verifone.Name = "chkAddressVerification_Verifone";
            this.chkAddressVerification_Verifone.Size = new System.Drawing.Size(83, 20);
            this.chkAddressVerification_Verifone.TabIndex = 99;
            this.chkAddressVerification_Verifone.CheckedChanged += new System.EventHandler(this.chkAddressVerification_Varifone_CheckedChanged);
            // 
            // gbCustomer_Varifone
            // 
            this.gbCustomer_Varifone.Controls.Add(this.txtCharityItem_Verifone);
            this.gbCustomer_Varifone.Controls.Add(this.lblSCTT_Varifone);
            this.gbCustomer_Varifone.Controls.Add(this.lblCharityItem_Varifone);
            this.gbCustomer_Varifone.Controls.Add(this.chkSCTT_Verifone);
            this.gbCustomer_Varifone.Location = new System.Drawing.Point(19, 14);
            this.gbCustomer_Varifone.Name = "gbCustomer_Varifone";
            this.gbCustomer_Varifone.Size = new System.Drawing.Size(610, 105);
            this.gbCustomer_Varifone.TabIndex = 105;
            this.gbCustomer_Varifone.Text = "Customer";
            // 
            // txtCharityItem_Verifone
            // 
            this.txtCharityItem_Verifone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance61.Image = "Delete.BMP";
            editorButton5.Appearance = appearance61;
            editorButton5.Key = "delete";
            editorButton5.Text = "";
            appearance63.Image = "lookup.ico";
            editorButton6.Appearance = appearance63;
            editorButton6.Key = "lookup";
            editorButton6.Text = "";
            this.txtCharityItem_Verifone.ButtonsRight.Add(editorButton5);
            this.txtCharityItem_Verifone.ButtonsRight.Add(editorButton6);
            this.txtCharityItem_Verifone.ImageList = this.imageList1;
            this.txtCharityItem_Verifone.Location = new System.Drawing.Point(253, 63);
            this.txtCharityItem_Verifone.Name = "txtCharityItem_Verifone";
            this.txtCharityItem_Verifone.ReadOnly = true;
            this.txtCharityItem_Verifone.Size = new System.Drawing.Size(280, 21);
            this.txtCharityItem_Verifone.TabIndex = 95;
            this.txtCharityItem_Verifone.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtCharityItem_Verifone_EditorButtonClick);
            // 
            // lblSCTT_Varifone
            // 
            this.lblSCTT_Varifone.Location = new System.Drawing.Point(7, 23);
            this.lblSCTT_Varifone.Name = "lblSCTT_Varifone";
            this.lblSCTT_Varifone.Size = new System.Drawing.Size(240, 34);
            this.lblSCTT_Varifone.TabIndex = 94;
            this.lblSCTT_Varifone.Text = "Support Customer Tokenization Transactions (Customer Not Present)";
            // 
            // lblCharityItem_Varifone
            // 
            this.lblCharityItem_Varifone.Location = new System.Drawing.Point(7, 63);
            this.lblCharityItem_Varifone.Name = "lblCharityItem_Varifone";
            this.lblCharityItem_Varifone.Size = new System.Drawing.Size(231, 33);
            this.lblCharityItem_Varifone.TabIndex = 96;
            this.lblCharityItem_Varifone.Text = "Gratuity \\ Tip Item (Non-Inventory / Non-Taxable)";
            // 
            // chkSCTT_Verifone
            // 
            this.chkSCTT_Verifone.Location = new System.Drawing.Point(253, 23);
            this.chkSCTT_Verifone.Name = "chkSCTT_Verifone";
            this.chkSCTT_Verifone.Size = new System.Drawing.Size(83, 20);
            this.chkSCTT_Verifone.TabIndex = 98;
            // 
            // ultraTabPageControl30
            // 
            this.ultraTabPageControl30.Controls.Add(this.upGiftCardItem);
            this.ultraTabPageControl30.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl30.Name = "ultraTabPageControl30";
            this.ultraTabPageControl30.Size = new System.Drawing.Size(652, 369);
            // 
            // upGiftCardItem.ClientArea
            // 
            this.upGiftCardItem.ClientArea.Controls.Add(this.txtCashBackItem_WorldPay);
            this.upGiftCardItem.ClientArea.Controls.Add(this.lblCashBackItem_WorldPay);
            this.upGiftCardItem.ClientArea.Controls.Add(this.txtGiftCardItem_WorldPay);
            this.upGiftCardItem.ClientArea.Controls.Add(this.btnFirstMileConfiguration_WorldPay);
            this.upGiftCardItem.ClientArea.Controls.Add(this.lblGiftCardItem_WorldPay);
            this.upGiftCardItem.Location = new System.Drawing.Point(19, 15);
            this.upGiftCardItem.Name = "upGiftCardItem";
            this.upGiftCardItem.Size = new System.Drawing.Size(610, 121);
            this.upGiftCardItem.TabIndex = 8;
            // 
            // txtCashBackItem_WorldPay
            // 
            this.txtCashBackItem_WorldPay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance69.Image = "Delete.BMP";
            editorButton9.Appearance = appearance69;
            editorButton9.Key = "delete";
            editorButton9.Text = "";
            appearance71.Image = "lookup.ico";
            editorButton10.Appearance = appearance71;
            editorButton10.Key = "lookup";
            editorButton10.Text = "";
            this.txtCashBackItem_WorldPay.ButtonsRight.Add(editorButton9);
            this.txtCashBackItem_WorldPay.ButtonsRight.Add(editorButton10);
            this.txtCashBackItem_WorldPay.ImageList = this.imageList1;
            this.txtCashBackItem_WorldPay.Location = new System.Drawing.Point(255, 81);
            this.txtCashBackItem_WorldPay.Name = "txtCashBackItem_WorldPay";
            this.txtCashBackItem_WorldPay.ReadOnly = true;
            this.txtCashBackItem_WorldPay.Size = new System.Drawing.Size(273, 21);
            this.txtCashBackItem_WorldPay.TabIndex = 89;
            this.txtCashBackItem_WorldPay.Visible = false;
            this.txtCashBackItem_WorldPay.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtCashBackItem_WorldPay_EditorButtonClick);
            // 
            // lblCashBackItem_WorldPay
            // 
            this.lblCashBackItem_WorldPay.Location = new System.Drawing.Point(7, 81);
            this.lblCashBackItem_WorldPay.Name = "lblCashBackItem_WorldPay";
            this.lblCashBackItem_WorldPay.Size = new System.Drawing.Size(226, 19);
            this.lblCashBackItem_WorldPay.TabIndex = 90;
            this.lblCashBackItem_WorldPay.Text = "CashBack Item:";
            this.lblCashBackItem_WorldPay.Visible = false;
            // 
            // txtGiftCardItem_WorldPay
            // 
            this.txtGiftCardItem_WorldPay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance72.Image = "Delete.BMP";
            editorButton11.Appearance = appearance72;
            editorButton11.Key = "delete";
            editorButton11.Text = "";
            appearance73.Image = "lookup.ico";
            editorButton12.Appearance = appearance73;
            editorButton12.Key = "lookup";
            editorButton12.Text = "";
            this.txtGiftCardItem_WorldPay.ButtonsRight.Add(editorButton11);
            this.txtGiftCardItem_WorldPay.ButtonsRight.Add(editorButton12);
            this.txtGiftCardItem_WorldPay.ImageList = this.imageList1;
            this.txtGiftCardItem_WorldPay.Location = new System.Drawing.Point(255, 43);
            this.txtGiftCardItem_WorldPay.Name = "txtGiftCardItem_WorldPay";
            this.txtGiftCardItem_WorldPay.ReadOnly = true;
            this.txtGiftCardItem_WorldPay.Size = new System.Drawing.Size(273, 21);
            this.txtGiftCardItem_WorldPay.TabIndex = 79;
            this.txtGiftCardItem_WorldPay.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtGiftCardItem_WorldPay_EditorButtonClick);
            // 
            // btnFirstMileConfiguration_WorldPay
            // 
            this.btnFirstMileConfiguration_WorldPay.Location = new System.Drawing.Point(7, 6);
            this.btnFirstMileConfiguration_WorldPay.Name = "btnFirstMileConfiguration_WorldPay";
            this.btnFirstMileConfiguration_WorldPay.Size = new System.Drawing.Size(153, 29);
            this.btnFirstMileConfiguration_WorldPay.TabIndex = 0;
            this.btnFirstMileConfiguration_WorldPay.Text = "First Mile configuration";
            this.btnFirstMileConfiguration_WorldPay.Click += new System.EventHandler(this.btnFirstMileConfiguration_WorldPay_Click);
            // 
            // lblGiftCardItem_WorldPay
            // 
            this.lblGiftCardItem_WorldPay.Location = new System.Drawing.Point(7, 45);
            this.lblGiftCardItem_WorldPay.Name = "lblGiftCardItem_WorldPay";
            this.lblGiftCardItem_WorldPay.Size = new System.Drawing.Size(210, 19);
            this.lblGiftCardItem_WorldPay.TabIndex = 80;
            this.lblGiftCardItem_WorldPay.Text = "GiftCard Item:";
            // 
            // ultraTabPageControl33
            // 
            this.ultraTabPageControl33.Controls.Add(this.txtSurchargesItem_Tyro);
            this.ultraTabPageControl33.Controls.Add(this.ultraLabel16);
            this.ultraTabPageControl33.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl33.Name = "ultraTabPageControl33";
            this.ultraTabPageControl33.Size = new System.Drawing.Size(652, 369);
            // 
            // txtSurchargesItem_Tyro
            // 
            this.txtSurchargesItem_Tyro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance40.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.txtSurchargesItem_Tyro.Appearance = appearance40;
            this.txtSurchargesItem_Tyro.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            appearance4.Image = "Delete.BMP";
            editorButton1.Appearance = appearance4;
            editorButton1.Key = "delete";
            editorButton1.Text = "";
            appearance5.Image = "lookup.ico";
            editorButton2.Appearance = appearance5;
            editorButton2.Key = "lookup";
            editorButton2.Text = "";
            this.txtSurchargesItem_Tyro.ButtonsRight.Add(editorButton1);
            this.txtSurchargesItem_Tyro.ButtonsRight.Add(editorButton2);
            this.txtSurchargesItem_Tyro.ImageList = this.imageList1;
            this.txtSurchargesItem_Tyro.Location = new System.Drawing.Point(265, 17);
            this.txtSurchargesItem_Tyro.Name = "txtSurchargesItem_Tyro";
            this.txtSurchargesItem_Tyro.ReadOnly = true;
            this.txtSurchargesItem_Tyro.Size = new System.Drawing.Size(280, 21);
            this.txtSurchargesItem_Tyro.TabIndex = 99;
            this.txtSurchargesItem_Tyro.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtSurchargesItem_Tyro_EditorButtonClick_1);
            // 
            // ultraLabel16
            // 
            appearance12.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ultraLabel16.Appearance = appearance12;
            this.ultraLabel16.Location = new System.Drawing.Point(4, 17);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(255, 33);
            this.ultraLabel16.TabIndex = 100;
            this.ultraLabel16.Text = "Surcharges Item (Non-Inventory / Non-Taxable)";
            // 
            // ultraTabPageControl16
            // 
            this.ultraTabPageControl16.Controls.Add(this.txtDiscountItem_Index);
            this.ultraTabPageControl16.Controls.Add(this.lblDiscountIndex);
            this.ultraTabPageControl16.Controls.Add(this.txtGiftCardItem_Index);
            this.ultraTabPageControl16.Controls.Add(this.ultraLabel2);
            this.ultraTabPageControl16.Controls.Add(this.txtCashBack_Index);
            this.ultraTabPageControl16.Controls.Add(this.ultraLabel1);
            this.ultraTabPageControl16.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl16.Name = "ultraTabPageControl16";
            this.ultraTabPageControl16.Size = new System.Drawing.Size(652, 369);
            // 
            // txtDiscountItem_Index
            // 
            this.txtDiscountItem_Index.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            editorButton65.Appearance = appearance72;
            editorButton65.Key = "delete";
            editorButton65.Text = "";
            editorButton66.Appearance = appearance73;
            editorButton66.Key = "lookup";
            editorButton66.Text = "";
            this.txtDiscountItem_Index.ButtonsRight.Add(editorButton65);
            this.txtDiscountItem_Index.ButtonsRight.Add(editorButton66);
            this.txtDiscountItem_Index.ImageList = this.imageList1;
            this.txtDiscountItem_Index.Location = new System.Drawing.Point(271, 72);
            this.txtDiscountItem_Index.Name = "txtDiscountItem_Index";
            this.txtDiscountItem_Index.ReadOnly = true;
            this.txtDiscountItem_Index.Size = new System.Drawing.Size(275, 21);
            this.txtDiscountItem_Index.TabIndex = 87;
            this.txtDiscountItem_Index.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtDiscountItem_Index_EditorButtonClick);
            // 
            // lblDiscountIndex
            // 
            this.lblDiscountIndex.Location = new System.Drawing.Point(16, 73);
            this.lblDiscountIndex.Name = "lblDiscountIndex";
            this.lblDiscountIndex.Size = new System.Drawing.Size(249, 19);
            this.lblDiscountIndex.TabIndex = 88;
            this.lblDiscountIndex.Text = "Discount Item:";
            // 
            // txtGiftCardItem_Index
            // 
            this.txtGiftCardItem_Index.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance74.Image = "Delete.BMP";
            editorButton67.Appearance = appearance74;
            editorButton67.Key = "delete";
            editorButton67.Text = "";
            appearance75.Image = "lookup.ico";
            editorButton68.Appearance = appearance75;
            editorButton68.Key = "lookup";
            editorButton68.Text = "";
            this.txtGiftCardItem_Index.ButtonsRight.Add(editorButton67);
            this.txtGiftCardItem_Index.ButtonsRight.Add(editorButton68);
            this.txtGiftCardItem_Index.ImageList = this.imageList1;
            this.txtGiftCardItem_Index.Location = new System.Drawing.Point(271, 41);
            this.txtGiftCardItem_Index.Name = "txtGiftCardItem_Index";
            this.txtGiftCardItem_Index.ReadOnly = true;
            this.txtGiftCardItem_Index.Size = new System.Drawing.Size(275, 21);
            this.txtGiftCardItem_Index.TabIndex = 85;
            this.txtGiftCardItem_Index.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtGiftCardItem_Index_EditorButtonClick);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(16, 42);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(210, 19);
            this.ultraLabel2.TabIndex = 86;
            this.ultraLabel2.Text = "GiftCard Item:";
            // 
            // txtCashBack_Index
            // 
            this.txtCashBack_Index.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance76.Image = "Delete.BMP";
            editorButton69.Appearance = appearance76;
            editorButton69.Key = "delete";
            editorButton69.Text = "";
            appearance77.Image = "lookup.ico";
            editorButton70.Appearance = appearance77;
            editorButton70.Key = "lookup";
            editorButton70.Text = "";
            this.txtCashBack_Index.ButtonsRight.Add(editorButton69);
            this.txtCashBack_Index.ButtonsRight.Add(editorButton70);
            this.txtCashBack_Index.ImageList = this.imageList1;
            this.txtCashBack_Index.Location = new System.Drawing.Point(271, 10);
            this.txtCashBack_Index.Name = "txtCashBack_Index";
            this.txtCashBack_Index.ReadOnly = true;
            this.txtCashBack_Index.Size = new System.Drawing.Size(276, 21);
            this.txtCashBack_Index.TabIndex = 83;
            this.txtCashBack_Index.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtCashBack_Index_EditorButtonClick);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(16, 11);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(210, 19);
            this.ultraLabel1.TabIndex = 84;
            this.ultraLabel1.Text = "CashBack Item:";
            // 
            // ultraTabPageControl22
            // 
            this.ultraTabPageControl22.Controls.Add(this.txtGift_SoundPayment);
            this.ultraTabPageControl22.Controls.Add(this.lblGift_SoundPayment);
            this.ultraTabPageControl22.Controls.Add(this.txtCashBack_SoundPayment);
            this.ultraTabPageControl22.Controls.Add(this.ultraLabel4);
            this.ultraTabPageControl22.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl22.Name = "ultraTabPageControl22";
            this.ultraTabPageControl22.Size = new System.Drawing.Size(652, 369);
            // 
            // txtGift_SoundPayment
            // 
            this.txtGift_SoundPayment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance18.Image = "Delete.BMP";
            editorButton3.Appearance = appearance18;
            editorButton3.Key = "delete";
            editorButton3.Text = "";
            appearance41.Image = "lookup.ico";
            editorButton7.Appearance = appearance41;
            editorButton7.Key = "lookup";
            editorButton7.Text = "";
            this.txtGift_SoundPayment.ButtonsRight.Add(editorButton3);
            this.txtGift_SoundPayment.ButtonsRight.Add(editorButton7);
            this.txtGift_SoundPayment.ImageList = this.imageList1;
            this.txtGift_SoundPayment.Location = new System.Drawing.Point(273, 51);
            this.txtGift_SoundPayment.Name = "txtGift_SoundPayment";
            this.txtGift_SoundPayment.ReadOnly = true;
            this.txtGift_SoundPayment.Size = new System.Drawing.Size(275, 21);
            this.txtGift_SoundPayment.TabIndex = 87;
            this.txtGift_SoundPayment.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtGift_SoundPayment_EditorButtonClick);
            // 
            // lblGift_SoundPayment
            // 
            this.lblGift_SoundPayment.Location = new System.Drawing.Point(18, 52);
            this.lblGift_SoundPayment.Name = "lblGift_SoundPayment";
            this.lblGift_SoundPayment.Size = new System.Drawing.Size(210, 19);
            this.lblGift_SoundPayment.TabIndex = 88;
            this.lblGift_SoundPayment.Text = "Gift Card (Non-Inventory) :";
            // 
            // txtCashBack_SoundPayment
            // 
            this.txtCashBack_SoundPayment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance78.Image = "Delete.BMP";
            editorButton71.Appearance = appearance78;
            editorButton71.Key = "delete";
            editorButton71.Text = "";
            appearance79.Image = "lookup.ico";
            editorButton72.Appearance = appearance79;
            editorButton72.Key = "lookup";
            editorButton72.Text = "";
            this.txtCashBack_SoundPayment.ButtonsRight.Add(editorButton71);
            this.txtCashBack_SoundPayment.ButtonsRight.Add(editorButton72);
            this.txtCashBack_SoundPayment.ImageList = this.imageList1;
            this.txtCashBack_SoundPayment.Location = new System.Drawing.Point(273, 17);
            this.txtCashBack_SoundPayment.Name = "txtCashBack_SoundPayment";
            this.txtCashBack_SoundPayment.ReadOnly = true;
            this.txtCashBack_SoundPayment.Size = new System.Drawing.Size(276, 21);
            this.txtCashBack_SoundPayment.TabIndex = 85;
            this.txtCashBack_SoundPayment.Visible = false;
            this.txtCashBack_SoundPayment.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtCashBack_SoundPayment_EditorButtonClick);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(18, 18);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(210, 19);
            this.ultraLabel4.TabIndex = 86;
            this.ultraLabel4.Text = "CashBack Item:";
            this.ultraLabel4.Visible = false;
            // 
            // ultraTabPageControl18
            // 
            this.ultraTabPageControl18.Controls.Add(this.txtGiftCardItem_Streling);
            this.ultraTabPageControl18.Controls.Add(this.lblGiftCardItem_Streling);
            this.ultraTabPageControl18.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl18.Name = "ultraTabPageControl18";
            this.ultraTabPageControl18.Size = new System.Drawing.Size(652, 369);
            // 
            // txtGiftCardItem_Streling
            // 
            this.txtGiftCardItem_Streling.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance80.Image = "Delete.BMP";
            editorButton73.Appearance = appearance80;
            editorButton73.Key = "delete";
            editorButton73.Text = "";
            appearance81.Image = "lookup.ico";
            editorButton74.Appearance = appearance81;
            editorButton74.Key = "lookup";
            editorButton74.Text = "";
            this.txtGiftCardItem_Streling.ButtonsRight.Add(editorButton73);
            this.txtGiftCardItem_Streling.ButtonsRight.Add(editorButton74);
            this.txtGiftCardItem_Streling.ImageList = this.imageList1;
            this.txtGiftCardItem_Streling.Location = new System.Drawing.Point(271, 10);
            this.txtGiftCardItem_Streling.Name = "txtGiftCardItem_Streling";
            this.txtGiftCardItem_Streling.ReadOnly = true;
            this.txtGiftCardItem_Streling.Size = new System.Drawing.Size(265, 21);
            this.txtGiftCardItem_Streling.TabIndex = 87;
            this.txtGiftCardItem_Streling.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtGiftCardItem_Streling_EditorButtonClick);
            // 
            // lblGiftCardItem_Streling
            // 
            this.lblGiftCardItem_Streling.Location = new System.Drawing.Point(16, 11);
            this.lblGiftCardItem_Streling.Name = "lblGiftCardItem_Streling";
            this.lblGiftCardItem_Streling.Size = new System.Drawing.Size(210, 19);
            this.lblGiftCardItem_Streling.TabIndex = 88;
            this.lblGiftCardItem_Streling.Text = "Gift Card (Non-Inventory):";
            // 
            // ultraTabPageControl25_TDMS
            // 
            this.ultraTabPageControl25_TDMS.Controls.Add(this.txtGiftCardItem_TDMS);
            this.ultraTabPageControl25_TDMS.Controls.Add(this.ultraLabel5_TDMS);
            this.ultraTabPageControl25_TDMS.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl25_TDMS.Name = "ultraTabPageControl25_TDMS";
            this.ultraTabPageControl25_TDMS.Size = new System.Drawing.Size(652, 369);
            // 
            // txtGiftCardItem_TDMS
            // 
            this.txtGiftCardItem_TDMS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance62.Image = "Delete.BMP";
            editorButton25.Appearance = appearance62;
            editorButton25.Key = "delete";
            editorButton25.Text = "";
            appearance66.Image = "lookup.ico";
            editorButton27.Appearance = appearance66;
            editorButton27.Key = "lookup";
            editorButton27.Text = "";
            this.txtGiftCardItem_TDMS.ButtonsRight.Add(editorButton25);
            this.txtGiftCardItem_TDMS.ButtonsRight.Add(editorButton27);
            this.txtGiftCardItem_TDMS.ImageList = this.imageList1;
            this.txtGiftCardItem_TDMS.Location = new System.Drawing.Point(271, 10);
            this.txtGiftCardItem_TDMS.Name = "txtGiftCardItem_TDMS";
            this.txtGiftCardItem_TDMS.ReadOnly = true;
            this.txtGiftCardItem_TDMS.Size = new System.Drawing.Size(265, 21);
            this.txtGiftCardItem_TDMS.TabIndex = 87;
            this.txtGiftCardItem_TDMS.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtGiftCardItem_TDMS_EditorButtonClick);
            // 
            // ultraLabel5_TDMS
            // 
            this.ultraLabel5_TDMS.Location = new System.Drawing.Point(16, 11);
            this.ultraLabel5_TDMS.Name = "ultraLabel5_TDMS";
            this.ultraLabel5_TDMS.Size = new System.Drawing.Size(210, 19);
            this.ultraLabel5_TDMS.TabIndex = 88;
            this.ultraLabel5_TDMS.Text = "Gift Card (Non- Inventory):";
            // 
            // ultraTabPageControl31_ELAVON
            // 
            this.ultraTabPageControl31_ELAVON.Controls.Add(this.ultgbElavon);
            this.ultraTabPageControl31_ELAVON.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl31_ELAVON.Name = "ultraTabPageControl31_ELAVON";
            this.ultraTabPageControl31_ELAVON.Size = new System.Drawing.Size(652, 369);
            // 
            // ultgbElavon
            // 
            appearance29.BackColor = System.Drawing.Color.White;
            this.ultgbElavon.Appearance = appearance29;
            this.ultgbElavon.Controls.Add(this.ultraLabel7);
            this.ultgbElavon.Controls.Add(this.chkToken_Elavon);
            this.ultgbElavon.Location = new System.Drawing.Point(18, 31);
            this.ultgbElavon.Name = "ultgbElavon";
            this.ultgbElavon.Size = new System.Drawing.Size(610, 68);
            this.ultgbElavon.TabIndex = 106;
            this.ultgbElavon.Text = "Customer";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(7, 23);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(240, 34);
            this.ultraLabel7.TabIndex = 94;
            this.ultraLabel7.Text = "Support Customer Tokenization Transactions (Customer Not Present)";
            // 
            // chkToken_Elavon
            // 
            this.chkToken_Elavon.Location = new System.Drawing.Point(253, 23);
            this.chkToken_Elavon.Name = "chkToken_Elavon";
            this.chkToken_Elavon.Size = new System.Drawing.Size(83, 20);
            this.chkToken_Elavon.TabIndex = 98;
            // 
            // ultraTabPageControl34
            // 
            this.ultraTabPageControl34.Controls.Add(this.utgPinPad);
            this.ultraTabPageControl34.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl34.Name = "ultraTabPageControl34";
            this.ultraTabPageControl34.Size = new System.Drawing.Size(652, 369);
            // 
            // utgPinPad
            // 
            appearance21.BackColor = System.Drawing.Color.White;
            this.utgPinPad.Appearance = appearance21;
            this.utgPinPad.Controls.Add(this.ultraLabel11);
            this.utgPinPad.Controls.Add(this.ultraLabel15);
            this.utgPinPad.Controls.Add(this.uceDisableZipCodePrompt);
            this.utgPinPad.Controls.Add(this.ultraLabel12);
            this.utgPinPad.Controls.Add(this.uceBypassPINForDebit);
            this.utgPinPad.Controls.Add(this.ultraLabel13);
            this.utgPinPad.Controls.Add(this.uceDisableEMVSign);
            this.utgPinPad.Controls.Add(this.ultraLabel14);
            this.utgPinPad.Controls.Add(this.uceAmountConfirmationPromt);
            this.utgPinPad.Controls.Add(this.ultraLabel10);
            this.utgPinPad.Controls.Add(this.uceDebitSupport);
            this.utgPinPad.Controls.Add(this.uceSupportSign);
            this.utgPinPad.Location = new System.Drawing.Point(3, 18);
            this.utgPinPad.Name = "utgPinPad";
            this.utgPinPad.Size = new System.Drawing.Size(610, 226);
            this.utgPinPad.TabIndex = 108;
            this.utgPinPad.Text = "PinPad";
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.Location = new System.Drawing.Point(6, 23);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(240, 20);
            this.ultraLabel11.TabIndex = 111;
            this.ultraLabel11.Text = "PinPad Support Signature";
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.Location = new System.Drawing.Point(6, 149);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(240, 20);
            this.ultraLabel15.TabIndex = 109;
            this.ultraLabel15.Text = "Disable Zip Code Prompt";
            // 
            // uceDisableZipCodePrompt
            // 
            this.uceDisableZipCodePrompt.Location = new System.Drawing.Point(253, 149);
            this.uceDisableZipCodePrompt.Name = "uceDisableZipCodePrompt";
            this.uceDisableZipCodePrompt.Size = new System.Drawing.Size(83, 20);
            this.uceDisableZipCodePrompt.TabIndex = 110;
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.Location = new System.Drawing.Point(6, 123);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(240, 20);
            this.ultraLabel12.TabIndex = 107;
            this.ultraLabel12.Text = "ByPass PIN For Debit";
            // 
            // uceBypassPINForDebit
            // 
            this.uceBypassPINForDebit.Location = new System.Drawing.Point(253, 123);
            this.uceBypassPINForDebit.Name = "uceBypassPINForDebit";
            this.uceBypassPINForDebit.Size = new System.Drawing.Size(83, 20);
            this.uceBypassPINForDebit.TabIndex = 108;
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.Location = new System.Drawing.Point(6, 97);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(240, 20);
            this.ultraLabel13.TabIndex = 105;
            this.ultraLabel13.Text = "Disable Signature for EMV";
            // 
            // uceDisableEMVSign
            // 
            this.uceDisableEMVSign.Location = new System.Drawing.Point(253, 97);
            this.uceDisableEMVSign.Name = "uceDisableEMVSign";
            this.uceDisableEMVSign.Size = new System.Drawing.Size(83, 20);
            this.uceDisableEMVSign.TabIndex = 106;
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.Location = new System.Drawing.Point(6, 71);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(240, 20);
            this.ultraLabel14.TabIndex = 103;
            this.ultraLabel14.Text = "Enable Amount Confirmation Prompt";
            // 
            // uceAmountConfirmationPromt
            // 
            this.uceAmountConfirmationPromt.Location = new System.Drawing.Point(253, 71);
            this.uceAmountConfirmationPromt.Name = "uceAmountConfirmationPromt";
            this.uceAmountConfirmationPromt.Size = new System.Drawing.Size(83, 20);
            this.uceAmountConfirmationPromt.TabIndex = 104;
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Location = new System.Drawing.Point(6, 49);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(240, 20);
            this.ultraLabel10.TabIndex = 99;
            this.ultraLabel10.Text = "PinPad Support Debit Transaction";
            // 
            // uceDebitSupport
            // 
            this.uceDebitSupport.Location = new System.Drawing.Point(253, 49);
            this.uceDebitSupport.Name = "uceDebitSupport";
            this.uceDebitSupport.Size = new System.Drawing.Size(83, 20);
            this.uceDebitSupport.TabIndex = 100;
            // 
            // uceSupportSign
            // 
            this.uceSupportSign.Location = new System.Drawing.Point(253, 23);
            this.uceSupportSign.Name = "uceSupportSign";
            this.uceSupportSign.Size = new System.Drawing.Size(83, 20);
            this.uceSupportSign.TabIndex = 98;
            // 
            // uTabPageControl_WPUK
            // 
            this.uTabPageControl_WPUK.Location = new System.Drawing.Point(1, 23);
            this.uTabPageControl_WPUK.Name = "uTabPageControl_WPUK";
            this.uTabPageControl_WPUK.Size = new System.Drawing.Size(652, 369);
            // 
            // ultraTabPageControl36
            // 
            this.ultraTabPageControl36.Controls.Add(this.ultraGroupBox4);
            this.ultraTabPageControl36.Controls.Add(this.ultraGroupBox6);
            this.ultraTabPageControl36.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl36.Name = "ultraTabPageControl36";
            this.ultraTabPageControl36.Size = new System.Drawing.Size(652, 369);
            // 
            // ultraGroupBox4
            // 
            appearance13.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ultraGroupBox4.Appearance = appearance13;
            this.ultraGroupBox4.Controls.Add(this.cmb_AVSSmartPayCA);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel17);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel18);
            this.ultraGroupBox4.Controls.Add(this.Chk_AVSSmartPayCA);
            this.ultraGroupBox4.Location = new System.Drawing.Point(7, 11);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(610, 105);
            this.ultraGroupBox4.TabIndex = 104;
            this.ultraGroupBox4.Text = "Address Verification";
            // 
            // cmb_AVSSmartPayCA
            // 
            this.cmb_AVSSmartPayCA.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmb_AVSSmartPayCA.Enabled = false;
            this.cmb_AVSSmartPayCA.Location = new System.Drawing.Point(253, 60);
            this.cmb_AVSSmartPayCA.Name = "cmb_AVSSmartPayCA";
            this.cmb_AVSSmartPayCA.Size = new System.Drawing.Size(275, 21);
            this.cmb_AVSSmartPayCA.TabIndex = 100;
            // 
            // ultraLabel17
            // 
            this.ultraLabel17.Location = new System.Drawing.Point(10, 22);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(210, 19);
            this.ultraLabel17.TabIndex = 89;
            this.ultraLabel17.Text = "Address Verification:";
            // 
            // ultraLabel18
            // 
            this.ultraLabel18.Location = new System.Drawing.Point(10, 60);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(210, 33);
            this.ultraLabel18.TabIndex = 91;
            this.ultraLabel18.Text = "Address Verification Status Required To Accept Transaction:";
            // 
            // Chk_AVSSmartPayCA
            // 
            this.Chk_AVSSmartPayCA.Location = new System.Drawing.Point(253, 19);
            this.Chk_AVSSmartPayCA.Name = "Chk_AVSSmartPayCA";
            this.Chk_AVSSmartPayCA.Size = new System.Drawing.Size(83, 20);
            this.Chk_AVSSmartPayCA.TabIndex = 99;
            this.Chk_AVSSmartPayCA.CheckedChanged += new System.EventHandler(this.Chk_AVSSmartPayCA_CheckedChanged);
            // 
            // ultraGroupBox6
            // 
            appearance14.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ultraGroupBox6.Appearance = appearance14;
            this.ultraGroupBox6.Controls.Add(this.txtGiftItem_SmartPayCA);
            this.ultraGroupBox6.Controls.Add(this.ultraLabel19);
            this.ultraGroupBox6.Controls.Add(this.ultraLabel20);
            this.ultraGroupBox6.Controls.Add(this.Chk_TokenSmartPayCA);
            this.ultraGroupBox6.Location = new System.Drawing.Point(7, 116);
            this.ultraGroupBox6.Name = "ultraGroupBox6";
            this.ultraGroupBox6.Size = new System.Drawing.Size(610, 105);
            this.ultraGroupBox6.TabIndex = 103;
            this.ultraGroupBox6.Text = "Customer";
            // 
            // txtGiftItem_SmartPayCA
            // 
            this.txtGiftItem_SmartPayCA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance15.BackColor = System.Drawing.Color.Transparent;
            this.txtGiftItem_SmartPayCA.Appearance = appearance15;
            this.txtGiftItem_SmartPayCA.BackColor = System.Drawing.Color.Transparent;
        }
    }
}

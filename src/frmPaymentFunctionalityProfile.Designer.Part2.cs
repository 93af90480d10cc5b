/*
 * Lays out several tab pages of a settings card with group boxes, checkboxes, combos and read-only
 * item pickers.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.RMSPOP.Forms.Base;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MELDADEX.RMSPOP.Forms
{

    public partial class frmPaymentFunctionalityProfile : frmBaseCard
	{
		/// <summary>
		/// Creates no controls; it only configures existing ones, so they and imageList1 must be
		/// built before it runs.
		/// </summary>
		private void InitializeComponentPart2()
		{
            Infragistics.Win.UltraWinEditors.EditorButton editorButton143 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance221 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton144 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance222 = new Infragistics.Win.Appearance();

            Infragistics.Win.UltraWinEditors.EditorButton editorButton145 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance223 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton146 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance224 = new Infragistics.Win.Appearance();

            Infragistics.Win.UltraWinEditors.EditorButton editorButton147 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance225 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton148 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance226 = new Infragistics.Win.Appearance();

            Infragistics.Win.UltraWinEditors.EditorButton editorButton153 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance231 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton154 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance232 = new Infragistics.Win.Appearance();

            Infragistics.Win.UltraWinEditors.EditorButton editorButton155 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance233 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton156 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance234 = new Infragistics.Win.Appearance();

            Infragistics.Win.UltraWinEditors.EditorButton editorButton183 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance239 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton184 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance240 = new Infragistics.Win.Appearance();

            Infragistics.Win.UltraWinEditors.EditorButton editorButton185 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance241 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton186 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance242 = new Infragistics.Win.Appearance();

            Infragistics.Win.UltraWinEditors.EditorButton editorButton187 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance243 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton188 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance244 = new Infragistics.Win.Appearance();

            Infragistics.Win.UltraWinEditors.EditorButton editorButton195 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance247 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton196 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance248 = new Infragistics.Win.Appearance();

            Infragistics.Win.UltraWinEditors.EditorButton editorButton197 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance249 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton198 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance250 = new Infragistics.Win.Appearance();

            Infragistics.Win.UltraWinEditors.EditorButton editorButton199 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance251 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton200 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance252 = new Infragistics.Win.Appearance();

            gbCustomer_Heartland.Size = new System.Drawing.Size(610, 105);
            this.gbCustomer_Heartland.TabIndex = 101;
            this.gbCustomer_Heartland.Text = "Customer";
            this.txtGiftCard_Heartland.Anchor = (AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Top;
            appearance221.Image = "Delete.BMP";
            editorButton143.Appearance = appearance221;
            editorButton143.Key = "delete";
            editorButton143.Text = "";

            appearance222.Image = "lookup.ico";
            editorButton144.Appearance = appearance222;
            editorButton144.Key = "lookup";
            editorButton144.Text = "";
            this.txtGiftCard_Heartland.ButtonsRight.Add(editorButton143);
            this.txtGiftCard_Heartland.ButtonsRight.Add(editorButton144);
            this.txtGiftCard_Heartland.ImageList = this.imageList1;
            this.txtGiftCard_Heartland.Location = new System.Drawing.Point(253, 59);
            this.txtGiftCard_Heartland.Name = "txtGiftCard_Heartland";
            this.txtGiftCard_Heartland.ReadOnly = true;
            this.txtGiftCard_Heartland.Size = new System.Drawing.Size(275, 21);
            this.txtGiftCard_Heartland.TabIndex = 95;
            this.txtGiftCard_Heartland.EditorButtonClick += new EditorButtonEventHandler(txtGiftCard_Heartland_EditorButtonClick);
            this.lblSCTT_Heartland.Location = new System.Drawing.Point(7, 19);
            this.lblSCTT_Heartland.Name = "lblSCTT_Heartland";
            this.lblSCTT_Heartland.Size = new System.Drawing.Size(210, 34);
            this.lblSCTT_Heartland.TabIndex = 94;
            this.lblSCTT_Heartland.Text = "Support Customer Tokenization Transactions (Customer Not Present)";
            this.lblGiftCard_Heartland.Location = new System.Drawing.Point(7, 59);
            this.lblGiftCard_Heartland.Name = "lblGiftCard_Heartland";
            this.lblGiftCard_Heartland.Size = new System.Drawing.Size(210, 33);
            this.lblGiftCard_Heartland.TabIndex = 96;
            this.lblGiftCard_Heartland.Text = "Gift Card (Non-Inventory)";
            this.chkSCTT_Heartland.Location = new System.Drawing.Point(253, 19);
            this.chkSCTT_Heartland.Name = "chkSCTT_Heartland";
            this.chkSCTT_Heartland.Size = new System.Drawing.Size(83, 20);
            this.chkSCTT_Heartland.TabIndex = 98;

            ultraTabPageControl17.Controls.Add(this.txtCharityItem_Optomany);
            ultraTabPageControl17.Controls.Add(this.lblCharityItem_Optomany);
            ultraTabPageControl17.Controls.Add(this.txtGratuityItem_Optomany);
            ultraTabPageControl17.Controls.Add(this.lblGratuityItem_Optomany);
            ultraTabPageControl17.Location = new System.Drawing.Point(2, 24);
            ultraTabPageControl17.Name = "ultraTabPageControl17";
            ultraTabPageControl17.Size = new System.Drawing.Size(652, 369);

            this.txtCharityItem_Optomany.Anchor = (AnchorStyles.Right | AnchorStyles.Left)
                        | AnchorStyles.Top;
            appearance223.Image = "Delete.BMP";
            editorButton145.Appearance = appearance223;
            editorButton145.Key = "delete";
            editorButton145.Text = "";

            appearance224.Image = "lookup.ico";
            editorButton146.Appearance = appearance224;
            editorButton146.Key = "lookup";
            editorButton146.Text = "";
            this.txtCharityItem_Optomany.ButtonsRight.Add(editorButton145);
            this.txtCharityItem_Optomany.ButtonsRight.Add(editorButton146);
            this.txtCharityItem_Optomany.ImageList = this.imageList1;
            this.txtCharityItem_Optomany.Location = new System.Drawing.Point(272, 57);
            this.txtCharityItem_Optomany.Name = "txtCharityItem_Optomany";
            this.txtCharityItem_Optomany.ReadOnly = true;
            this.txtCharityItem_Optomany.Size = new System.Drawing.Size(275, 21);
            this.txtCharityItem_Optomany.TabIndex = 81;
            this.txtCharityItem_Optomany.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtCharityItem_Optomany_EditorButtonClick);

            this.lblCharityItem_Optomany.Location = new System.Drawing.Point(26, 59);
            this.lblCharityItem_Optomany.Name = "lblCharityItem_Optomany";
            this.lblCharityItem_Optomany.Size = new System.Drawing.Size(226, 19);
            this.lblCharityItem_Optomany.TabIndex = 83;
            this.lblCharityItem_Optomany.Text = "Charity Item (Non-Inventory / Non-Taxable)";

            this.txtGratuityItem_Optomany.Anchor = (AnchorStyles.Right | AnchorStyles.Left)
                        | AnchorStyles.Top;
            appearance225.Image = "Delete.BMP";
            editorButton147.Appearance = appearance225;
            editorButton147.Key = "delete";
            editorButton147.Text = "";

            appearance226.Image = "lookup.ico";
            editorButton148.Appearance = appearance226;
            editorButton148.Key = "lookup";
            editorButton148.Text = "";
            this.txtGratuityItem_Optomany.ButtonsRight.Add(editorButton147);
            this.txtGratuityItem_Optomany.ButtonsRight.Add(editorButton148);
            this.txtGratuityItem_Optomany.ImageList = this.imageList1;
            this.txtGratuityItem_Optomany.Location = new System.Drawing.Point(272, 18);
            this.txtGratuityItem_Optomany.Name = "txtGratuityItem_Optomany";
            this.txtGratuityItem_Optomany.ReadOnly = true;
            this.txtGratuityItem_Optomany.Size = new System.Drawing.Size(275, 21);
            this.txtGratuityItem_Optomany.TabIndex = 82;
            this.txtGratuityItem_Optomany.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtGratuityItem_Optomany_EditorButtonClick);

            this.lblGratuityItem_Optomany.Location = new System.Drawing.Point(25, 22);
            this.lblGratuityItem_Optomany.Name = "lblGratuityItem_Optomany";
            this.lblGratuityItem_Optomany.Size = new System.Drawing.Size(232, 19);
            this.lblGratuityItem_Optomany.TabIndex = 84;
            this.lblGratuityItem_Optomany.Text = "Gratuity Item (Non-Inventory / Non-Taxable)";

            this.ultraTabPageControl21.Controls.Add(this.gbShift4PartialAuthorizationItemSettings_Shift4);
            this.ultraTabPageControl21.Controls.Add(this.gbShift4ItemSetting_Shift4);
            this.ultraTabPageControl21.Controls.Add(this.gbAddressVerification_Shift4);
            this.ultraTabPageControl21.Controls.Add(this.gbCustomer_Shift4);
            this.ultraTabPageControl21.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl21.Name = "ultraTabPageControl21";
            this.ultraTabPageControl21.Size = new System.Drawing.Size(652, 369);

            gbShift4PartialAuthorizationItemSettings_Shift4.Controls.Add(this.txtCashBackItem_Shift4);
            gbShift4PartialAuthorizationItemSettings_Shift4.Controls.Add(this.lblCashBackItem_Shift4);
            gbShift4PartialAuthorizationItemSettings_Shift4.Location = new System.Drawing.Point(18, 226);
            gbShift4PartialAuthorizationItemSettings_Shift4.Name = "gbShift4PartialAuthorizationItemSettings_Shift4";
            gbShift4PartialAuthorizationItemSettings_Shift4.Size = new System.Drawing.Size(610, 60);
            gbShift4PartialAuthorizationItemSettings_Shift4.TabIndex = 106;
            gbShift4PartialAuthorizationItemSettings_Shift4.Text = "Shift4 Partial Authorization Item Settings";
            gbShift4PartialAuthorizationItemSettings_Shift4.Visible = false;

            this.txtCashBackItem_Shift4.Anchor = (AnchorStyles.Right | AnchorStyles.Left)
                        | AnchorStyles.Top;
            appearance231.Image = "Delete.BMP";
            editorButton153.Appearance = appearance231;
            editorButton153.Key = "delete";
            editorButton153.Text = "";

            appearance232.Image = "lookup.ico";
            editorButton154.Appearance = appearance232;
            editorButton154.Key = "lookup";
            editorButton154.Text = "";
            this.txtCashBackItem_Shift4.ButtonsRight.Add(editorButton153);
            this.txtCashBackItem_Shift4.ButtonsRight.Add(editorButton154);
            this.txtCashBackItem_Shift4.ImageList = this.imageList1;
            this.txtCashBackItem_Shift4.Location = new System.Drawing.Point(254, 19);
            this.txtCashBackItem_Shift4.Name = "txtCashBackItem_Shift4";
            this.txtCashBackItem_Shift4.ReadOnly = true;
            this.txtCashBackItem_Shift4.Size = new System.Drawing.Size(275, 21);
            this.txtCashBackItem_Shift4.TabIndex = 81;
            this.txtCashBackItem_Shift4.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtCashBackItem_Shift4_EditorButtonClick);

            this.lblCashBackItem_Shift4.Location = new System.Drawing.Point(11, 24);
            this.lblCashBackItem_Shift4.Name = "lblCashBackItem_Shift4";
            this.lblCashBackItem_Shift4.Size = new System.Drawing.Size(237, 19);
            this.lblCashBackItem_Shift4.TabIndex = 82;
            this.lblCashBackItem_Shift4.Text = "CashBack Item:";

            gbShift4ItemSetting_Shift4.Controls.Add(this.txtGiftCardItem_Shift4);
            gbShift4ItemSetting_Shift4.Controls.Add(this.lblGiftCardItem_Shift4);
            gbShift4ItemSetting_Shift4.Location = new System.Drawing.Point(19, 166);
            gbShift4ItemSetting_Shift4.Name = "gbShift4ItemSetting_Shift4";
            gbShift4ItemSetting_Shift4.Size = new System.Drawing.Size(610, 60);
            gbShift4ItemSetting_Shift4.TabIndex = 105;
            gbShift4ItemSetting_Shift4.Text = "Shift4 Item Settings";

            this.txtGiftCardItem_Shift4.Anchor = (AnchorStyles.Right | AnchorStyles.Left)
                        | AnchorStyles.Top;
            appearance233.Image = "Delete.BMP";
            editorButton155.Appearance = appearance233;
            editorButton155.Key = "delete";
            editorButton155.Text = "";

            appearance234.Image = "lookup.ico";
            editorButton156.Appearance = appearance234;
            editorButton156.Key = "lookup";
            editorButton156.Text = "";
            this.txtGiftCardItem_Shift4.ButtonsRight.Add(editorButton155);
            this.txtGiftCardItem_Shift4.ButtonsRight.Add(editorButton156);
            this.txtGiftCardItem_Shift4.ImageList = this.imageList1;
            this.txtGiftCardItem_Shift4.Location = new System.Drawing.Point(253, 19);
            this.txtGiftCardItem_Shift4.Name = "txtGiftCardItem_Shift4";
            this.txtGiftCardItem_Shift4.ReadOnly = true;
            this.txtGiftCardItem_Shift4.Size = new System.Drawing.Size(275, 21);
            this.txtGiftCardItem_Shift4.TabIndex = 81;
            this.txtGiftCardItem_Shift4.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtGiftCardItem_Shift4_EditorButtonClick);

            this.lblGiftCardItem_Shift4.Location = new System.Drawing.Point(9, 24);
            this.lblGiftCardItem_Shift4.Name = "lblGiftCardItem_Shift4";
            this.lblGiftCardItem_Shift4.Size = new System.Drawing.Size(238, 19);
            this.lblGiftCardItem_Shift4.TabIndex = 82;
            this.lblGiftCardItem_Shift4.Text = "GiftCard Item:";

            gbAddressVerification_Shift4.Controls.Add(this.cmbAVSRTAT_Shift4);
            gbAddressVerification_Shift4.Controls.Add(this.lblAddressVerification_Shift4);
            gbAddressVerification_Shift4.Controls.Add(this.lblAVSRTAT_Shift4);
            gbAddressVerification_Shift4.Controls.Add(this.chkAddressVerification_Shift4);
            gbAddressVerification_Shift4.Location = new System.Drawing.Point(19, 1);
            gbAddressVerification_Shift4.Name = "gbAddressVerification_Shift4";
            gbAddressVerification_Shift4.Size = new System.Drawing.Size(610, 105);
            gbAddressVerification_Shift4.TabIndex = 104;
            gbAddressVerification_Shift4.Text = "Address Verification";

            this.cmbAVSRTAT_Shift4.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbAVSRTAT_Shift4.Enabled = false;
            this.cmbAVSRTAT_Shift4.Location = new System.Drawing.Point(253, 60);
            this.cmbAVSRTAT_Shift4.Name = "cmbAVSRTAT_Shift4";
            this.cmbAVSRTAT_Shift4.Size = new System.Drawing.Size(275, 21);
            this.cmbAVSRTAT_Shift4.TabIndex = 100;

            this.lblAddressVerification_Shift4.Location = new System.Drawing.Point(10, 22);
            this.lblAddressVerification_Shift4.Name = "lblAddressVerification_Shift4";
            this.lblAddressVerification_Shift4.Size = new System.Drawing.Size(237, 19);
            this.lblAddressVerification_Shift4.TabIndex = 89;
            this.lblAddressVerification_Shift4.Text = "Address Verification:";

            this.lblAVSRTAT_Shift4.Location = new System.Drawing.Point(10, 60);
            this.lblAVSRTAT_Shift4.Name = "lblAVSRTAT_Shift4";
            this.lblAVSRTAT_Shift4.Size = new System.Drawing.Size(237, 33);
            this.lblAVSRTAT_Shift4.TabIndex = 91;
            this.lblAVSRTAT_Shift4.Text = "Address Verification Status Required To Accept Transaction:";

            this.chkAddressVerification_Shift4.Location = new System.Drawing.Point(253, 21);
            this.chkAddressVerification_Shift4.Name = "chkAddressVerification_Shift4";
            this.chkAddressVerification_Shift4.Size = new System.Drawing.Size(83, 20);
            this.chkAddressVerification_Shift4.TabIndex = 99;
            this.chkAddressVerification_Shift4.CheckedChanged += new System.EventHandler(this.chkAddressVerification_Shift4_CheckedChanged);

            gbCustomer_Shift4.Controls.Add(this.lblSCTT_Shift4);
            gbCustomer_Shift4.Controls.Add(this.chkSCTT_Shift4);
            gbCustomer_Shift4.Location = new System.Drawing.Point(19, 106);
            gbCustomer_Shift4.Name = "gbCustomer_Shift4";
            gbCustomer_Shift4.Size = new System.Drawing.Size(610, 60);
            gbCustomer_Shift4.TabIndex = 103;
            gbCustomer_Shift4.Text = "Customer";

            this.lblSCTT_Shift4.Location = new System.Drawing.Point(7, 19);
            this.lblSCTT_Shift4.Name = "lblSCTT_Shift4";
            this.lblSCTT_Shift4.Size = new System.Drawing.Size(240, 34);
            this.lblSCTT_Shift4.TabIndex = 94;
            this.lblSCTT_Shift4.Text = "Support Customer Tokenization Transactions (Customer Not Present)";


            this.chkSCTT_Shift4.Location = new System.Drawing.Point(253, 19);
            this.chkSCTT_Shift4.Name = "chkSCTT_Shift4";
            this.chkSCTT_Shift4.Size = new System.Drawing.Size(83, 20);
            this.chkSCTT_Shift4.TabIndex = 98;

            this.ultraTabPageControl23.Controls.Add(this.txtCahsback_SmartMerchants);
            this.ultraTabPageControl23.Controls.Add(this.lblCashBack_SmartMerchants);
            this.ultraTabPageControl23.Controls.Add(this.txtCharityItem_SmartMerchants);
            this.ultraTabPageControl23.Controls.Add(this.lblCharityItem_SmartMerchants);
            this.ultraTabPageControl23.Controls.Add(this.txtGratuityItem_SmartMerchants);
            this.ultraTabPageControl23.Controls.Add(this.lblGratuityItem_SmartMerchants);
            this.ultraTabPageControl23.Controls.Add(this.gbCustomer_SmartMerchants);
            this.ultraTabPageControl23.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl23.Name = "ultraTabPageControl23";
            this.ultraTabPageControl23.Size = new System.Drawing.Size(652, 369);

            this.txtCahsback_SmartMerchants.Anchor = (AnchorStyles.Right | AnchorStyles.Left)| AnchorStyles.Top;
            appearance239.Image = "Delete.BMP";
            editorButton183.Appearance = appearance239;
            editorButton183.Key = "delete";
            editorButton183.Text = "";

            appearance240.Image = "lookup.ico";
            editorButton184.Appearance = appearance240;
            editorButton184.Key = "lookup";
            editorButton184.Text = "";
            this.txtCahsback_SmartMerchants.ButtonsRight.Add(editorButton183);
            this.txtCahsback_SmartMerchants.ButtonsRight.Add(editorButton184);
            this.txtCahsback_SmartMerchants.ImageList = this.imageList1;
            this.txtCahsback_SmartMerchants.Location = new System.Drawing.Point(271, 172);
            this.txtCahsback_SmartMerchants.Name = "txtCahsback_SmartMerchants";
            this.txtCahsback_SmartMerchants.ReadOnly = true;
            this.txtCahsback_SmartMerchants.Size = new System.Drawing.Size(275, 21);
            this.txtCahsback_SmartMerchants.TabIndex = 109;
            this.txtCahsback_SmartMerchants.Visible = false;
            this.txtCahsback_SmartMerchants.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtCahsback_SmartMerchants_EditorButtonClick);

            this.lblCashBack_SmartMerchants.Location = new System.Drawing.Point(25, 174);
            this.lblCashBack_SmartMerchants.Name = "lblCashBack_SmartMerchants";
            this.lblCashBack_SmartMerchants.Size = new System.Drawing.Size(240, 19);
            this.lblCashBack_SmartMerchants.TabIndex = 110;
            this.lblCashBack_SmartMerchants.Text = "CashBack Item (Non-Inventory / Non-Taxable)";
            this.lblCashBack_SmartMerchants.Visible = false;

            this.txtCharityItem_SmartMerchants.Anchor = (AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Top;
            appearance241.Image = "Delete.BMP";
            editorButton185.Appearance = appearance241;
            editorButton185.Key = "delete";
            editorButton185.Text = "";

            appearance242.Image = "lookup.ico";
            editorButton186.Appearance = appearance242;
            editorButton186.Key = "lookup";
            editorButton186.Text = "";
            this.txtCharityItem_SmartMerchants.ButtonsRight.Add(editorButton185);
            this.txtCharityItem_SmartMerchants.ButtonsRight.Add(editorButton186);
            this.txtCharityItem_SmartMerchants.ImageList = this.imageList1;
            this.txtCharityItem_SmartMerchants.Location = new System.Drawing.Point(272, 135);
            this.txtCharityItem_SmartMerchants.Name = "txtCharityItem_SmartMerchants";
            this.txtCharityItem_SmartMerchants.ReadOnly = true;
            this.txtCharityItem_SmartMerchants.Size = new System.Drawing.Size(275, 21);
            this.txtCharityItem_SmartMerchants.TabIndex = 105;
            this.txtCharityItem_SmartMerchants.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtCharityItem_SmartMerchants_EditorButtonClick);

            this.lblCharityItem_SmartMerchants.Location = new System.Drawing.Point(26, 137);
            this.lblCharityItem_SmartMerchants.Name = "lblCharityItem_SmartMerchants";
            this.lblCharityItem_SmartMerchants.Size = new System.Drawing.Size(240, 19);
            this.lblCharityItem_SmartMerchants.TabIndex = 107;
            this.lblCharityItem_SmartMerchants.Text = "Charity Item (Non-Inventory / Non-Taxable)";

            this.txtGratuityItem_SmartMerchants.Anchor = (AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Top;
            appearance243.Image = "Delete.BMP";
            editorButton187.Appearance = appearance243;
            editorButton187.Key = "delete";
            editorButton187.Text = "";

            appearance244.Image = "lookup.ico";
            editorButton188.Appearance = appearance244;
            editorButton188.Key = "lookup";
            editorButton188.Text = "";
            this.txtGratuityItem_SmartMerchants.ButtonsRight.Add(editorButton187);
            this.txtGratuityItem_SmartMerchants.ButtonsRight.Add(editorButton188);
            this.txtGratuityItem_SmartMerchants.ImageList = this.imageList1;
            this.txtGratuityItem_SmartMerchants.Location = new System.Drawing.Point(272, 96);
            this.txtGratuityItem_SmartMerchants.Name = "txtGratuityItem_SmartMerchants";
            this.txtGratuityItem_SmartMerchants.ReadOnly = true;
            this.txtGratuityItem_SmartMerchants.Size = new System.Drawing.Size(275, 21);
            this.txtGratuityItem_SmartMerchants.TabIndex = 106;
            this.txtGratuityItem_SmartMerchants.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtGratuityItem_SmartMerchants_EditorButtonClick);

            this.lblGratuityItem_SmartMerchants.Location = new System.Drawing.Point(25, 100);
            this.lblGratuityItem_SmartMerchants.Name = "lblGratuityItem_SmartMerchants";
            this.lblGratuityItem_SmartMerchants.Size = new System.Drawing.Size(241, 19);
            this.lblGratuityItem_SmartMerchants.TabIndex = 108;
            this.lblGratuityItem_SmartMerchants.Text = "Gratuity Item (Non-Inventory / Non-Taxable)";

            gbCustomer_SmartMerchants.Controls.Add(this.lblTip_SmartMerchants);
            gbCustomer_SmartMerchants.Controls.Add(this.chkAllowTip_SmartMerchants);
            gbCustomer_SmartMerchants.Controls.Add(this.lblSCTT_SmartMerchants);
            gbCustomer_SmartMerchants.Controls.Add(this.chkSCTT_SmartMerchants);
            gbCustomer_SmartMerchants.Location = new System.Drawing.Point(19, 1);
            gbCustomer_SmartMerchants.Name = "gbCustomer_SmartMerchants";
            gbCustomer_SmartMerchants.Size = new System.Drawing.Size(616, 87);
            gbCustomer_SmartMerchants.TabIndex = 104;
            gbCustomer_SmartMerchants.Text = "Customer";

            this.lblTip_SmartMerchants.AutoSize = true;
            this.lblTip_SmartMerchants.Location = new System.Drawing.Point(7, 61);
            this.lblTip_SmartMerchants.Name = "lblTip_SmartMerchants";
            this.lblTip_SmartMerchants.Size = new System.Drawing.Size(50, 14);
            this.lblTip_SmartMerchants.TabIndex = 99;
            this.lblTip_SmartMerchants.Text = "Allow Tip";
         
            this.chkAllowTip_SmartMerchants.Location = new System.Drawing.Point(253, 61);
            this.chkAllowTip_SmartMerchants.Name = "chkAllowTip_SmartMerchants";
            this.chkAllowTip_SmartMerchants.Size = new System.Drawing.Size(88, 20);
            this.chkAllowTip_SmartMerchants.TabIndex = 100;

            this.lblSCTT_SmartMerchants.Location = new System.Drawing.Point(7, 19);
            this.lblSCTT_SmartMerchants.Name = "lblSCTT_SmartMerchants";
            this.lblSCTT_SmartMerchants.Size = new System.Drawing.Size(210, 34);
            this.lblSCTT_SmartMerchants.TabIndex = 94;
            this.lblSCTT_SmartMerchants.Text = "Support Customer Tokenization Transactions (Customer Not Present)";

            this.chkSCTT_SmartMerchants.Location = new System.Drawing.Point(253, 19);
            this.chkSCTT_SmartMerchants.Name = "chkSCTT_SmartMerchants";
            this.chkSCTT_SmartMerchants.Size = new System.Drawing.Size(88, 20);
            this.chkSCTT_SmartMerchants.TabIndex = 98;

            this.ultraTabPageControl26.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl26.Controls.Add(this.gbDeviceSetting_Vantiv);
            this.ultraTabPageControl26.Controls.Add(this.txtGiftCard_Vantiv);
            this.ultraTabPageControl26.Controls.Add(this.lblGiftCard_Vantiv);
            this.ultraTabPageControl26.Controls.Add(this.gbForceEntryType_Vantiv);
            this.ultraTabPageControl26.Controls.Add(this.gbAddressVerification_Vantiv);
            this.ultraTabPageControl26.Controls.Add(this.gbCustomer_Vantiv);
            this.ultraTabPageControl26.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl26.Name = "ultraTabPageControl26";
            this.ultraTabPageControl26.Size = new System.Drawing.Size(652, 369);

            this.ultraGroupBox1.Controls.Add(this.ChkGCCardReciepts_Vantiv);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Location = new System.Drawing.Point(19, 318);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(610, 44);
            this.ultraGroupBox1.TabIndex = 111;
            this.ultraGroupBox1.Text = "Receipt Settings";

            this.ChkGCCardReciepts_Vantiv.Location = new System.Drawing.Point(268, 18);
            this.ChkGCCardReciepts_Vantiv.Name = "ChkGCCardReciepts_Vantiv";
            this.ChkGCCardReciepts_Vantiv.Size = new System.Drawing.Size(83, 20);
            this.ChkGCCardReciepts_Vantiv.TabIndex = 99;

            this.ultraLabel3.Location = new System.Drawing.Point(10, 18);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(254, 18);
            this.ultraLabel3.TabIndex = 91;
            this.ultraLabel3.Text = "Enable Activate/Reload gift card receipts printing";
            this.ultraLabel3.Click += new System.EventHandler(this.ultraLabel3_Click);

            this.gbDeviceSetting_Vantiv.Controls.Add(this.chkAmtConformation_Vantiv);
            this.gbDeviceSetting_Vantiv.Controls.Add(this.lblAmtConformation_Vantiv);
            this.gbDeviceSetting_Vantiv.Location = new System.Drawing.Point(19, 272);
            this.gbDeviceSetting_Vantiv.Name = "gbDeviceSetting_Vantiv";
            this.gbDeviceSetting_Vantiv.Size = new System.Drawing.Size(610, 44);
            this.gbDeviceSetting_Vantiv.TabIndex = 110;
            this.gbDeviceSetting_Vantiv.Text = "Device Settings";

            this.chkAmtConformation_Vantiv.Location = new System.Drawing.Point(268, 18);
            this.chkAmtConformation_Vantiv.Name = "chkAmtConformation_Vantiv";
            this.chkAmtConformation_Vantiv.Size = new System.Drawing.Size(83, 20);
            this.chkAmtConformation_Vantiv.TabIndex = 99;

            this.lblAmtConformation_Vantiv.Location = new System.Drawing.Point(10, 18);
            this.lblAmtConformation_Vantiv.Name = "lblAmtConformation_Vantiv";
            this.lblAmtConformation_Vantiv.Size = new System.Drawing.Size(237, 18);
            this.lblAmtConformation_Vantiv.TabIndex = 91;
            this.lblAmtConformation_Vantiv.Text = "Amount Confirmation";

            this.txtGiftCard_Vantiv.Anchor = (AnchorStyles.Right | AnchorStyles.Left)| AnchorStyles.Top;
            appearance247.Image = "Delete.BMP";
            editorButton195.Appearance = appearance247;
            editorButton195.Key = "delete";
            editorButton195.Text = "";

            appearance248.Image = "lookup.ico";
            editorButton196.Appearance = appearance248;
            editorButton196.Key = "lookup";
            editorButton196.Text = "";
            this.txtGiftCard_Vantiv.ButtonsRight.Add(editorButton195);
            this.txtGiftCard_Vantiv.ButtonsRight.Add(editorButton196);
            this.txtGiftCard_Vantiv.ImageList = this.imageList1;
            this.txtGiftCard_Vantiv.Location = new System.Drawing.Point(287, 200);
            this.txtGiftCard_Vantiv.Name = "txtGiftCard_Vantiv";
            this.txtGiftCard_Vantiv.ReadOnly = true;
            this.txtGiftCard_Vantiv.Size = new System.Drawing.Size(275, 21);
            this.txtGiftCard_Vantiv.TabIndex = 106;
            this.txtGiftCard_Vantiv.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtGiftCard_Vantiv_EditorButtonClick);

            this.lblGiftCard_Vantiv.Location = new System.Drawing.Point(26, 201);
            this.lblGiftCard_Vantiv.Name = "lblGiftCard_Vantiv";
            this.lblGiftCard_Vantiv.Size = new System.Drawing.Size(240, 20);
            this.lblGiftCard_Vantiv.TabIndex = 107;
            this.lblGiftCard_Vantiv.Text = "Gift Card (Non-Inventory)";

            this.gbForceEntryType_Vantiv.Controls.Add(this.cmbForceEntryType_Vantiv);
            this.gbForceEntryType_Vantiv.Controls.Add(this.lblForceEntryType_Vantiv);
            this.gbForceEntryType_Vantiv.Location = new System.Drawing.Point(19, 222);
            this.gbForceEntryType_Vantiv.Name = "gbForceEntryType_Vantiv";
            this.gbForceEntryType_Vantiv.Size = new System.Drawing.Size(610, 48);
            this.gbForceEntryType_Vantiv.TabIndex = 105;
            this.gbForceEntryType_Vantiv.Text = "Entry Type";

            this.cmbForceEntryType_Vantiv.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbForceEntryType_Vantiv.Location = new System.Drawing.Point(268, 18);
            this.cmbForceEntryType_Vantiv.Name = "cmbForceEntryType_Vantiv";
            this.cmbForceEntryType_Vantiv.Size = new System.Drawing.Size(275, 21);
            this.cmbForceEntryType_Vantiv.TabIndex = 100;
            this.lblForceEntryType_Vantiv.Location = new System.Drawing.Point(10, 19);
            this.lblForceEntryType_Vantiv.Name = "lblForceEntryType_Vantiv";
            this.lblForceEntryType_Vantiv.Size = new System.Drawing.Size(237, 18);
            this.lblForceEntryType_Vantiv.TabIndex = 91;
            this.lblForceEntryType_Vantiv.Text = "Force Entry Type";

            this.gbAddressVerification_Vantiv.Controls.Add(this.cmbAVSRTAT_Vantiv);
            this.gbAddressVerification_Vantiv.Controls.Add(this.lblAddressVerification_Vantiv);
            this.gbAddressVerification_Vantiv.Controls.Add(this.lblAVSRTAT_Vantiv);
            this.gbAddressVerification_Vantiv.Controls.Add(this.chkAddressVerification_Vantiv);
            this.gbAddressVerification_Vantiv.Location = new System.Drawing.Point(19, 1);
            this.gbAddressVerification_Vantiv.Name = "gbAddressVerification_Vantiv";
            this.gbAddressVerification_Vantiv.Size = new System.Drawing.Size(610, 105);
            this.gbAddressVerification_Vantiv.TabIndex = 104;
            this.gbAddressVerification_Vantiv.Text = "Address Verification";

            this.cmbAVSRTAT_Vantiv.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbAVSRTAT_Vantiv.Enabled = false;
            this.cmbAVSRTAT_Vantiv.Location = new System.Drawing.Point(268, 59);
            this.cmbAVSRTAT_Vantiv.Name = "cmbAVSRTAT_Vantiv";
            this.cmbAVSRTAT_Vantiv.Size = new System.Drawing.Size(275, 21);
            this.cmbAVSRTAT_Vantiv.TabIndex = 100;

            this.lblAddressVerification_Vantiv.Location = new System.Drawing.Point(10, 22);
            this.lblAddressVerification_Vantiv.Name = "lblAddressVerification_Vantiv";
            this.lblAddressVerification_Vantiv.Size = new System.Drawing.Size(210, 19);
            this.lblAddressVerification_Vantiv.TabIndex = 89;
            this.lblAddressVerification_Vantiv.Text = "Address Verification:";

            this.lblAVSRTAT_Vantiv.Location = new System.Drawing.Point(10, 60);
            this.lblAVSRTAT_Vantiv.Name = "lblAVSRTAT_Vantiv";
            this.lblAVSRTAT_Vantiv.Size = new System.Drawing.Size(237, 33);
            this.lblAVSRTAT_Vantiv.TabIndex = 91;
            this.lblAVSRTAT_Vantiv.Text = "Address Verification Status Required To Accept Transaction:";

            this.chkAddressVerification_Vantiv.Location = new System.Drawing.Point(268, 19);
            this.chkAddressVerification_Vantiv.Name = "chkAddressVerification_Vantiv";
            this.chkAddressVerification_Vantiv.Size = new System.Drawing.Size(83, 20);
            this.chkAddressVerification_Vantiv.TabIndex = 99;
            this.chkAddressVerification_Vantiv.CheckedChanged += new System.EventHandler(this.chkAddressVerification_Vantiv_CheckedChanged);

            gbCustomer_Vantiv.Controls.Add(this.lblVantivCustToken);
            gbCustomer_Vantiv.Controls.Add(this.chkEnableCustToken_Vantiv);
            gbCustomer_Vantiv.Controls.Add(this.txtCashBackItem_Vantiv);
            gbCustomer_Vantiv.Controls.Add(this.lblSCTT_Vantiv);
            gbCustomer_Vantiv.Controls.Add(this.lblCashBackItem_Vantiv);
            gbCustomer_Vantiv.Controls.Add(this.chkSCTT_Vantiv);
            gbCustomer_Vantiv.Location = new System.Drawing.Point(19, 106);
            gbCustomer_Vantiv.Name = "gbCustomer_Vantiv";
            gbCustomer_Vantiv.Size = new System.Drawing.Size(610, 90);
            gbCustomer_Vantiv.TabIndex = 103;
            gbCustomer_Vantiv.Text = "Customer";

            this.lblVantivCustToken.Location = new System.Drawing.Point(7, 55);
            this.lblVantivCustToken.Name = "lblVantivCustToken";
            this.lblVantivCustToken.Size = new System.Drawing.Size(240, 39);
            this.lblVantivCustToken.TabIndex = 99;
            this.lblVantivCustToken.Text = "Enable Customer tokens stored for all credit card transactions where a customer is set.";         
          
            this.chkEnableCustToken_Vantiv.Location = new System.Drawing.Point(268, 64);
            this.chkEnableCustToken_Vantiv.Name = "chkEnableCustToken_Vantiv";
            this.chkEnableCustToken_Vantiv.Size = new System.Drawing.Size(83, 20);
            this.chkEnableCustToken_Vantiv.TabIndex = 100;

            this.txtCashBackItem_Vantiv.Anchor = (AnchorStyles.Right | AnchorStyles.Left)| AnchorStyles.Top;
            appearance249.Image = "Delete.BMP";
            editorButton197.Appearance = appearance249;
            editorButton197.Key = "delete";
            editorButton197.Text = "";

            appearance250.Image = "lookup.ico";
            editorButton198.Appearance = appearance250;
            editorButton198.Key = "lookup";
            editorButton198.Text = "";
            this.txtCashBackItem_Vantiv.ButtonsRight.Add(editorButton197);
            this.txtCashBackItem_Vantiv.ButtonsRight.Add(editorButton198);
            this.txtCashBackItem_Vantiv.ImageList = this.imageList1;
            this.txtCashBackItem_Vantiv.Location = new System.Drawing.Point(512, 39);
            this.txtCashBackItem_Vantiv.Name = "txtCashBackItem_Vantiv";
            this.txtCashBackItem_Vantiv.ReadOnly = true;
            this.txtCashBackItem_Vantiv.Size = new System.Drawing.Size(116, 21);
            this.txtCashBackItem_Vantiv.TabIndex = 108;
            this.txtCashBackItem_Vantiv.Visible = false;
            this.txtCashBackItem_Vantiv.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtCashBackItem_Vantiv_EditorButtonClick);

            this.lblSCTT_Vantiv.Location = new System.Drawing.Point(7, 19);
            this.lblSCTT_Vantiv.Name = "lblSCTT_Vantiv";
            this.lblSCTT_Vantiv.Size = new System.Drawing.Size(240, 34);
            this.lblSCTT_Vantiv.TabIndex = 94;
            this.lblSCTT_Vantiv.Text = "Support Customer Tokenization Transactions (Customer Not Present)";

            this.lblCashBackItem_Vantiv.Location = new System.Drawing.Point(264, 39);
            this.lblCashBackItem_Vantiv.Name = "lblCashBackItem_Vantiv";
            this.lblCashBackItem_Vantiv.Size = new System.Drawing.Size(81, 19);
            this.lblCashBackItem_Vantiv.TabIndex = 109;
            this.lblCashBackItem_Vantiv.Text = "CashBack Item:";
            this.lblCashBackItem_Vantiv.Visible = false;

            this.chkSCTT_Vantiv.Location = new System.Drawing.Point(268, 19);
            this.chkSCTT_Vantiv.Name = "chkSCTT_Vantiv";
            this.chkSCTT_Vantiv.Size = new System.Drawing.Size(83, 20);
            this.chkSCTT_Vantiv.TabIndex = 98;

            this.ultraTabPageControl28.Controls.Add(this.ultraGroupBox2);
            this.ultraTabPageControl28.Controls.Add(this.gbAddressVerification_Varifone);
            this.ultraTabPageControl28.Controls.Add(this.gbCustomer_Varifone);
            this.ultraTabPageControl28.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl28.Name = "ultraTabPageControl28";
            this.ultraTabPageControl28.Size = new System.Drawing.Size(652, 369);

            this.ultraGroupBox2.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox2.Controls.Add(this.chkEnableCNPOpt);
            this.ultraGroupBox2.Controls.Add(this.txtAutoLoginDelay);
            this.ultraGroupBox2.Controls.Add(this.lblAPIKey_Index);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox2.Controls.Add(this.chkAutoLogin);
            this.ultraGroupBox2.Location = new System.Drawing.Point(19, 125);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(610, 120);
            this.ultraGroupBox2.TabIndex = 107;
            this.ultraGroupBox2.Text = "Other";

            this.ultraLabel6.Location = new System.Drawing.Point(10, 54);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(228, 19);
            this.ultraLabel6.TabIndex = 103;
            this.ultraLabel6.Text = "Enable customer not present option at POS";

            this.chkEnableCNPOpt.Location = new System.Drawing.Point(253, 53);
            this.chkEnableCNPOpt.Name = "chkEnableCNPOpt";
            this.chkEnableCNPOpt.Size = new System.Drawing.Size(83, 20);
            this.chkEnableCNPOpt.TabIndex = 104;

            this.txtAutoLoginDelay.Location = new System.Drawing.Point(436, 53);
            this.txtAutoLoginDelay.MaxValue = 5000;
            this.txtAutoLoginDelay.MinValue = 10;
            this.txtAutoLoginDelay.Name = "txtAutoLoginDelay";
            this.txtAutoLoginDelay.Size = new System.Drawing.Size(157, 21);
            this.txtAutoLoginDelay.TabIndex = 102;
            this.txtAutoLoginDelay.Visible = false;

            this.lblAPIKey_Index.Location = new System.Drawing.Point(359, 57);
            this.lblAPIKey_Index.Name = "lblAPIKey_Index";
            this.lblAPIKey_Index.Size = new System.Drawing.Size(110, 18);
            this.lblAPIKey_Index.TabIndex = 101;
            this.lblAPIKey_Index.Text = "Auto login delay";
            this.lblAPIKey_Index.Visible = false;
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace MELDADEX.RMSPOP.Forms
{
	public partial class frmCustomerCard : Base.frmBaseCard
	{
        /// <summary>
        /// Init and layout stay suspended until all properties are set, then resume once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.StateEditorButton stateEditorButton1 = new Infragistics.Win.UltraWinEditors.StateEditorButton();
            Infragistics.Win.UltraWinEditors.StateEditorButton stateEditorButton2 = new Infragistics.Win.UltraWinEditors.StateEditorButton();
            Infragistics.Win.UltraWinEditors.StateEditorButton stateEditorButton3 = new Infragistics.Win.UltraWinEditors.StateEditorButton();
            Infragistics.Win.UltraWinEditors.StateEditorButton stateEditorButton4 = new Infragistics.Win.UltraWinEditors.StateEditorButton();
            Infragistics.Win.UltraWinEditors.StateEditorButton stateEditorButton5 = new Infragistics.Win.UltraWinEditors.StateEditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomerCard));
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("pic");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grbAddressInf = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtEmailAdd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtFaxNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtTelephone = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.cmbCountry = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtZipCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbState = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtCity = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtAddress2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtAddress1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtCompany = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblEmailAdd = new Infragistics.Win.Misc.UltraLabel();
            this.lblFaxNumber = new Infragistics.Win.Misc.UltraLabel();
            this.lblTelephone = new Infragistics.Win.Misc.UltraLabel();
            this.lblCountry = new Infragistics.Win.Misc.UltraLabel();
            this.lblZipCode = new Infragistics.Win.Misc.UltraLabel();
            this.lblState = new Infragistics.Win.Misc.UltraLabel();
            this.lblCity = new Infragistics.Win.Misc.UltraLabel();
            this.lblAddress = new Infragistics.Win.Misc.UltraLabel();
            this.lblCompany = new Infragistics.Win.Misc.UltraLabel();
            this.grbCustomerInf = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnChangeAccNo = new Infragistics.Win.Misc.UltraButton();
            this.txtCustomerTax = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblCustomerTax = new Infragistics.Win.Misc.UltraLabel();
            this.chkCreateARAccount = new System.Windows.Forms.CheckBox();
            this.txtLastName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtFirstName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtTitle = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtAccountNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblLastName = new Infragistics.Win.Misc.UltraLabel();
            this.lblFirstName = new Infragistics.Win.Misc.UltraLabel();
            this.lblTitle = new Infragistics.Win.Misc.UltraLabel();
            this.lblAccountNum = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grdPurchaseHis = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grbPurchaseInf = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtVouchers = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtSavings = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtTotalSales = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtTotalVisit = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtLastVisit = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblVouchers = new Infragistics.Win.Misc.UltraLabel();
            this.lblSavings = new Infragistics.Win.Misc.UltraLabel();
            this.lblTotalSales = new Infragistics.Win.Misc.UltraLabel();
            this.lblTotalVisit = new Infragistics.Win.Misc.UltraLabel();
            this.lblLastVisit = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grdShippingAdd = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.frmAddInf = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtNumKid1 = new System.Windows.Forms.NumericUpDown();
            this.lblCustomText5 = new Infragistics.Win.Misc.UltraLabel();
            this.lblCustomNumber5 = new Infragistics.Win.Misc.UltraLabel();
            this.lblCustomNumber4 = new Infragistics.Win.Misc.UltraLabel();
            this.lblCustomNumber3 = new Infragistics.Win.Misc.UltraLabel();
            this.lblCustomNumber2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblCustomDate5 = new Infragistics.Win.Misc.UltraLabel();
            this.lblCustomDate4 = new Infragistics.Win.Misc.UltraLabel();
            this.lblCustomDate3 = new Infragistics.Win.Misc.UltraLabel();
            this.lblCustomDate2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblCustomDate1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNumKid5 = new System.Windows.Forms.NumericUpDown();
            this.txtNumKid4 = new System.Windows.Forms.NumericUpDown();
            this.txtNumKid3 = new System.Windows.Forms.NumericUpDown();
            this.txtNumKid2 = new System.Windows.Forms.NumericUpDown();
            this.txtNotes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.dteDate5 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dteDate4 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dteDate3 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dteDate2 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dteDate1 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.txtChild5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtChild4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtChild3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtChild2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtChild1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblNotes = new Infragistics.Win.Misc.UltraLabel();
            this.lblCustomNumber1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblCustomText4 = new Infragistics.Win.Misc.UltraLabel();
            this.lblCustomText3 = new Infragistics.Win.Misc.UltraLabel();
            this.lblCustomText2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblCustomText1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.picPicture = new System.Windows.Forms.PictureBox();
            this.txtDiscount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtShippingSer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtShippingCar = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtPriCashier = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.txtPriSalesRep = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtTaxIDNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbPriceLevel = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtPicture = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblPicture = new Infragistics.Win.Misc.UltraLabel();
            this.lblShippingSer = new Infragistics.Win.Misc.UltraLabel();
            this.lblShippingCar = new Infragistics.Win.Misc.UltraLabel();
            this.lblPriCashier = new Infragistics.Win.Misc.UltraLabel();
            this.lblPriSalesRep = new Infragistics.Win.Misc.UltraLabel();
            this.lblTaxIDNum = new Infragistics.Win.Misc.UltraLabel();
            this.lblDiscount = new Infragistics.Win.Misc.UltraLabel();
            this.lblPriceLevel = new Infragistics.Win.Misc.UltraLabel();
            this.chkGlobalEntCust = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkEnforcePurchaseLimit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkEmployee = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkExempt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grdCustomerAliase = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tabCustomer = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grbAddressInf)).BeginInit();
            this.grbAddressInf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFaxNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZipCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbCustomerInf)).BeginInit();
            this.grbCustomerInf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountNum)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPurchaseHis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbPurchaseInf)).BeginInit();
            this.grbPurchaseInf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVouchers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSavings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVisit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastVisit)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdShippingAdd)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frmAddInf)).BeginInit();
            this.frmAddInf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumKid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumKid5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumKid4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumKid3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumKid2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDate5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDate4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDate3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDate2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChild5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChild4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChild3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChild2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChild1)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShippingSer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShippingCar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPriCashier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPriSalesRep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxIDNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPriceLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGlobalEntCust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnforcePurchaseLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmployee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExempt)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCustomerAliase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCustomer)).BeginInit();
            this.tabCustomer.SuspendLayout();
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
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.grbAddressInf);
            this.ultraTabPageControl2.Controls.Add(this.grbCustomerInf);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 43);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(707, 394);
            // 
            // grbAddressInf
            // 
            this.grbAddressInf.Controls.Add(this.txtEmailAdd);
            this.grbAddressInf.Controls.Add(this.txtFaxNumber);
            this.grbAddressInf.Controls.Add(this.txtTelephone);
            this.grbAddressInf.Controls.Add(this.cmbCountry);
            this.grbAddressInf.Controls.Add(this.txtZipCode);
            this.grbAddressInf.Controls.Add(this.cmbState);
            this.grbAddressInf.Controls.Add(this.txtCity);
            this.grbAddressInf.Controls.Add(this.txtAddress2);
            this.grbAddressInf.Controls.Add(this.txtAddress1);
            this.grbAddressInf.Controls.Add(this.txtCompany);
            this.grbAddressInf.Controls.Add(this.lblEmailAdd);
            this.grbAddressInf.Controls.Add(this.lblFaxNumber);
            this.grbAddressInf.Controls.Add(this.lblTelephone);
            this.grbAddressInf.Controls.Add(this.lblCountry);
            this.grbAddressInf.Controls.Add(this.lblZipCode);
            this.grbAddressInf.Controls.Add(this.lblState);
            this.grbAddressInf.Controls.Add(this.lblCity);
            this.grbAddressInf.Controls.Add(this.lblAddress);
            this.grbAddressInf.Controls.Add(this.lblCompany);
            this.grbAddressInf.Location = new System.Drawing.Point(2, 113);
            this.grbAddressInf.Name = "grbAddressInf";
            this.grbAddressInf.Size = new System.Drawing.Size(705, 282);
            this.grbAddressInf.TabIndex = 1;
            this.grbAddressInf.Text = "Address Information";
            // 
            // txtEmailAdd
            // 
            this.txtEmailAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEmailAdd.ButtonsRight.Add(editorButton1);
            this.txtEmailAdd.Location = new System.Drawing.Point(459, 77);
            this.txtEmailAdd.MaxLength = 255;
            this.txtEmailAdd.Name = "txtEmailAdd";
            this.txtEmailAdd.Size = new System.Drawing.Size(180, 21);
            this.txtEmailAdd.TabIndex = 9;
            this.txtEmailAdd.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtEmailAdd_EditorButtonClick);
            // 
            // txtFaxNumber
            // 
            this.txtFaxNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFaxNumber.Location = new System.Drawing.Point(459, 51);
            this.txtFaxNumber.MaxLength = 30;
            this.txtFaxNumber.Name = "txtFaxNumber";
            this.txtFaxNumber.Size = new System.Drawing.Size(180, 21);
            this.txtFaxNumber.TabIndex = 8;
            // 
            // txtTelephone
            // 
            this.txtTelephone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTelephone.Location = new System.Drawing.Point(459, 25);
            this.txtTelephone.Name = "txtTelephone";
            this.txtTelephone.NonAutoSizeHeight = 20;
            this.txtTelephone.Size = new System.Drawing.Size(180, 20);
            this.txtTelephone.TabIndex = 7;
            this.txtTelephone.MaskValidationError += this.TxtTelephone_MaskValidationError;
            this.txtTelephone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTelephone_KeyPress);
            // 
            // cmbCountry
            // 
            this.cmbCountry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCountry.Location = new System.Drawing.Point(126, 201);
            this.cmbCountry.MaxLength = 20;
            this.cmbCountry.Name = "txtCountry";
            this.cmbCountry.Size = new System.Drawing.Size(180, 21);
            this.cmbCountry.TabIndex = 6;
            this.cmbCountry.ValueChanged += new System.EventHandler(this.CmbCountry_ValueChanged);
            this.cmbCountry.ItemNotInList += this.CmbCountry_ItemNotInList;
            this.cmbCountry.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            // 
            // txtZipCode
            // 
            this.txtZipCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtZipCode.Location = new System.Drawing.Point(126, 176);
            this.txtZipCode.MaxLength = 15;
            this.txtZipCode.Name = "txtZipCode";
            this.txtZipCode.Size = new System.Drawing.Size(180, 21);
            this.txtZipCode.TabIndex = 5;
            this.txtZipCode.ValueChanged += new System.EventHandler(this.txtZipCode_ValueChanged);
            // 
            // cmbState
            // 
            this.cmbState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbState.Location = new System.Drawing.Point(126, 151);
            this.cmbState.MaxLength = 20;
            this.cmbState.Name = "txtState";
            this.cmbState.Size = new System.Drawing.Size(180, 21);
            this.cmbState.TabIndex = 4;
            this.cmbState.ItemNotInList += this.CmbState_ItemNotInList;
            this.cmbState.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            // 
            // txtCity
            // 
            this.txtCity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCity.Location = new System.Drawing.Point(126, 126);
            this.txtCity.MaxLength = 50;
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(180, 21);
            this.txtCity.TabIndex = 3;
            this.txtCity.ValueChanged += new System.EventHandler(this.txtCity_ValueChanged);
            // 
            // txtAddress2
            // 
            this.txtAddress2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAddress2.Location = new System.Drawing.Point(126, 101);
            this.txtAddress2.MaxLength = 50;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(180, 21);
            this.txtAddress2.TabIndex = 2;
            // 
            // txtAddress1
            // 
            this.txtAddress1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAddress1.Location = new System.Drawing.Point(126, 76);
            this.txtAddress1.MaxLength = 50;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(180, 21);
            this.txtAddress1.TabIndex = 1;
            // 
            // txtCompany
            // 
            this.txtCompany.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCompany.Location = new System.Drawing.Point(126, 25);
            this.txtCompany.MaxLength = 50;
            this.txtCompany.Multiline = true;
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(180, 49);
            this.txtCompany.TabIndex = 0;
            // 
            // lblEmailAdd
            // 
            this.lblEmailAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEmailAdd.Location = new System.Drawing.Point(337, 77);
            this.lblEmailAdd.Name = "lblEmailAdd";
            this.lblEmailAdd.Size = new System.Drawing.Size(118, 36);
            this.lblEmailAdd.TabIndex = 8;
            this.lblEmailAdd.Text = "E-mail Address";
            // 
            // lblFaxNumber
            // 
            this.lblFaxNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFaxNumber.Location = new System.Drawing.Point(337, 51);
            this.lblFaxNumber.Name = "lblFaxNumber";
            this.lblFaxNumber.Size = new System.Drawing.Size(118, 23);
            this.lblFaxNumber.TabIndex = 7;
            this.lblFaxNumber.Text = "Fax Number";
            // 
            // lblTelephone
            // 
            this.lblTelephone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTelephone.Location = new System.Drawing.Point(337, 25);
            this.lblTelephone.Name = "lblTelephone";
            this.lblTelephone.Size = new System.Drawing.Size(118, 23);
            this.lblTelephone.TabIndex = 6;
            this.lblTelephone.Text = "Telephone";
            // 
            // lblCountry
            // 
            this.lblCountry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCountry.Location = new System.Drawing.Point(14, 206);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(118, 23);
            this.lblCountry.TabIndex = 5;
            this.lblCountry.Text = "Country";
            // 
            // lblZipCode
            // 
            this.lblZipCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZipCode.Location = new System.Drawing.Point(14, 181);
            this.lblZipCode.Name = "lblZipCode";
            this.lblZipCode.Size = new System.Drawing.Size(118, 23);
            this.lblZipCode.TabIndex = 4;
            this.lblZipCode.Text = "Zip Code";
            // 
            // lblState
            // 
            this.lblState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblState.Location = new System.Drawing.Point(14, 154);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(118, 23);
            this.lblState.TabIndex = 3;
            this.lblState.Text = "State";
            // 
            // lblCity
            // 
            this.lblCity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCity.Location = new System.Drawing.Point(14, 128);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(118, 23);
            this.lblCity.TabIndex = 2;
            this.lblCity.Text = "City";
            // 
            // lblAddress
            // 
            this.lblAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAddress.Location = new System.Drawing.Point(14, 75);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(118, 23);
            this.lblAddress.TabIndex = 1;
            this.lblAddress.Text = "Address";
            // 
            // lblCompany
            // 
            this.lblCompany.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCompany.Location = new System.Drawing.Point(14, 25);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(118, 23);
            this.lblCompany.TabIndex = 0;
            this.lblCompany.Text = "Company";
            // 
            // grbCustomerInf
            // 
            this.grbCustomerInf.Controls.Add(this.btnChangeAccNo);
            this.grbCustomerInf.Controls.Add(this.txtCustomerTax);
            this.grbCustomerInf.Controls.Add(this.lblCustomerTax);
            this.grbCustomerInf.Controls.Add(this.chkCreateARAccount);
            this.grbCustomerInf.Controls.Add(this.txtLastName);
            this.grbCustomerInf.Controls.Add(this.txtFirstName);
            this.grbCustomerInf.Controls.Add(this.txtTitle);
            this.grbCustomerInf.Controls.Add(this.txtAccountNum);
            this.grbCustomerInf.Controls.Add(this.lblLastName);
            this.grbCustomerInf.Controls.Add(this.lblFirstName);
            this.grbCustomerInf.Controls.Add(this.lblTitle);
            this.grbCustomerInf.Controls.Add(this.lblAccountNum);
            this.grbCustomerInf.Location = new System.Drawing.Point(1, 1);
            this.grbCustomerInf.Name = "grbCustomerInf";
            this.grbCustomerInf.Size = new System.Drawing.Size(706, 106);
            this.grbCustomerInf.TabIndex = 0;
            this.grbCustomerInf.Text = "Customer Information";
            // 
            // btnChangeAccNo
            // 
            this.btnChangeAccNo.Location = new System.Drawing.Point(148, 71);
            this.btnChangeAccNo.Name = "btnChangeAccNo";
            this.btnChangeAccNo.Size = new System.Drawing.Size(160, 29);
            this.btnChangeAccNo.TabIndex = 7;
            this.btnChangeAccNo.Text = "Change Acc. Number... ";
            // 
            // txtCustomerTax
            // 
            this.txtCustomerTax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCustomerTax.Enabled = false;
            this.txtCustomerTax.Location = new System.Drawing.Point(128, 47);
            this.txtCustomerTax.Name = "txtCustomerTax";
            this.txtCustomerTax.Size = new System.Drawing.Size(180, 21);
            this.txtCustomerTax.TabIndex = 6;
            // 
            // lblCustomerTax
            // 
            this.lblCustomerTax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCustomerTax.Location = new System.Drawing.Point(14, 47);
            this.lblCustomerTax.Name = "lblCustomerTax";
            this.lblCustomerTax.Size = new System.Drawing.Size(98, 23);
            this.lblCustomerTax.TabIndex = 5;
            this.lblCustomerTax.Text = "Customer Tax:";
            // 
            // chkCreateARAccount
            // 
            this.chkCreateARAccount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkCreateARAccount.AutoSize = true;
            this.chkCreateARAccount.Location = new System.Drawing.Point(14, 71);
            this.chkCreateARAccount.Name = "chkCreateARAccount";
            this.chkCreateARAccount.Size = new System.Drawing.Size(118, 17);
            this.chkCreateARAccount.TabIndex = 1;
            this.chkCreateARAccount.Text = "Create AR Account";
            this.chkCreateARAccount.UseVisualStyleBackColor = true;
            // 
            // txtLastName
            // 
            this.txtLastName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLastName.Location = new System.Drawing.Point(462, 67);
            this.txtLastName.MaxLength = 50;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(180, 21);
            this.txtLastName.TabIndex = 4;
            // 
            // txtFirstName
            // 
            this.txtFirstName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFirstName.Location = new System.Drawing.Point(462, 43);
            this.txtFirstName.MaxLength = 30;
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(180, 21);
            this.txtFirstName.TabIndex = 3;
            // 
            // txtTitle
            // 
            this.txtTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTitle.Location = new System.Drawing.Point(462, 19);
            this.txtTitle.MaxLength = 20;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(180, 21);
            this.txtTitle.TabIndex = 2;
            // 
            // txtAccountNum
            // 
            this.txtAccountNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAccountNum.Location = new System.Drawing.Point(128, 23);
            this.txtAccountNum.MaxLength = 20;
            this.txtAccountNum.Name = "txtAccountNum";
            this.txtAccountNum.Size = new System.Drawing.Size(180, 21);
            this.txtAccountNum.TabIndex = 0;
            // 
            // lblLastName
            // 
            this.lblLastName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLastName.Location = new System.Drawing.Point(337, 71);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(98, 23);
            this.lblLastName.TabIndex = 3;
            this.lblLastName.Text = "Last Name";
            // 
            // lblFirstName
            // 
            this.lblFirstName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFirstName.Location = new System.Drawing.Point(337, 47);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(98, 23);
            this.lblFirstName.TabIndex = 2;
            this.lblFirstName.Text = "First Name";
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.Location = new System.Drawing.Point(337, 23);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(98, 23);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Title";
            // 
            // lblAccountNum
            // 
            this.lblAccountNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAccountNum.Location = new System.Drawing.Point(14, 23);
            this.lblAccountNum.Name = "lblAccountNum";
            this.lblAccountNum.Size = new System.Drawing.Size(98, 23);
            this.lblAccountNum.TabIndex = 0;
            this.lblAccountNum.Text = "Account Number";
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.grdPurchaseHis);
            this.ultraTabPageControl1.Controls.Add(this.grbPurchaseInf);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(707, 394);
            // 
            // grdPurchaseHis
            // 
            this.grdPurchaseHis.Location = new System.Drawing.Point(3, 100);
            this.grdPurchaseHis.Name = "grdPurchaseHis";
            this.grdPurchaseHis.Size = new System.Drawing.Size(698, 294);
            this.grdPurchaseHis.TabIndex = 1;
            this.grdPurchaseHis.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.grdPurchaseHis_DoubleClickCell);
            // 
            // grbPurchaseInf
            // 
            this.grbPurchaseInf.Controls.Add(this.txtVouchers);
            this.grbPurchaseInf.Controls.Add(this.txtSavings);
            this.grbPurchaseInf.Controls.Add(this.txtTotalSales);
            this.grbPurchaseInf.Controls.Add(this.txtTotalVisit);
            this.grbPurchaseInf.Controls.Add(this.txtLastVisit);
            this.grbPurchaseInf.Controls.Add(this.lblVouchers);
            this.grbPurchaseInf.Controls.Add(this.lblSavings);
            this.grbPurchaseInf.Controls.Add(this.lblTotalSales);
            this.grbPurchaseInf.Controls.Add(this.lblTotalVisit);
            this.grbPurchaseInf.Controls.Add(this.lblLastVisit);
            this.grbPurchaseInf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbPurchaseInf.Location = new System.Drawing.Point(0, 0);
            this.grbPurchaseInf.Name = "grbPurchaseInf";
            this.grbPurchaseInf.Size = new System.Drawing.Size(707, 394);
            this.grbPurchaseInf.TabIndex = 0;
            this.grbPurchaseInf.Text = "Purchase Information";
            // 
            // txtVouchers
            // 
            this.txtVouchers.Location = new System.Drawing.Point(430, 73);
            this.txtVouchers.Name = "txtVouchers";
            this.txtVouchers.Size = new System.Drawing.Size(180, 21);
            this.txtVouchers.TabIndex = 4;
            // 
            // txtSavings
            // 
            this.txtSavings.Location = new System.Drawing.Point(430, 48);
            this.txtSavings.Name = "txtSavings";
            this.txtSavings.Size = new System.Drawing.Size(180, 21);
            this.txtSavings.TabIndex = 3;
            // 
            // txtTotalSales
            // 
            this.txtTotalSales.Location = new System.Drawing.Point(430, 23);
            this.txtTotalSales.Name = "txtTotalSales";
            this.txtTotalSales.Size = new System.Drawing.Size(180, 21);
            this.txtTotalSales.TabIndex = 2;
            // 
            // txtTotalVisit
            // 
            this.txtTotalVisit.Location = new System.Drawing.Point(126, 49);
            this.txtTotalVisit.Name = "txtTotalVisit";
            this.txtTotalVisit.Size = new System.Drawing.Size(180, 21);
            this.txtTotalVisit.TabIndex = 1;
            // 
            // txtLastVisit
            // 
            this.txtLastVisit.Location = new System.Drawing.Point(126, 23);
            this.txtLastVisit.Name = "txtLastVisit";
            this.txtLastVisit.Size = new System.Drawing.Size(180, 21);
            this.txtLastVisit.TabIndex = 0;
            // 
            // lblVouchers
            // 
            this.lblVouchers.Location = new System.Drawing.Point(337, 73);
            this.lblVouchers.Name = "lblVouchers";
            this.lblVouchers.Size = new System.Drawing.Size(100, 23);
            this.lblVouchers.TabIndex = 4;
            this.lblVouchers.Text = "Vouchers";
            // 
            // lblSavings
            // 
            this.lblSavings.Location = new System.Drawing.Point(337, 48);
            this.lblSavings.Name = "lblSavings";
            this.lblSavings.Size = new System.Drawing.Size(100, 23);
            this.lblSavings.TabIndex = 3;
            this.lblSavings.Text = "Savings";
            // 
            // lblTotalSales
            // 
            this.lblTotalSales.Location = new System.Drawing.Point(337, 23);
            this.lblTotalSales.Name = "lblTotalSales";
            this.lblTotalSales.Size = new System.Drawing.Size(100, 23);
            this.lblTotalSales.TabIndex = 2;
            this.lblTotalSales.Text = "Total Sales";
            // 
            // lblTotalVisit
            // 
            this.lblTotalVisit.Location = new System.Drawing.Point(10, 49);
            this.lblTotalVisit.Name = "lblTotalVisit";
            this.lblTotalVisit.Size = new System.Drawing.Size(100, 23);
            this.lblTotalVisit.TabIndex = 1;
            this.lblTotalVisit.Text = "Total Visit";
            // 
            // lblLastVisit
            // 
            this.lblLastVisit.Location = new System.Drawing.Point(10, 23);
            this.lblLastVisit.Name = "lblLastVisit";
            this.lblLastVisit.Size = new System.Drawing.Size(100, 23);
            this.lblLastVisit.TabIndex = 0;
            this.lblLastVisit.Text = "Last Visit";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.grdShippingAdd);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(707, 394);
            // 
            // grdShippingAdd
            // 
            this.grdShippingAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdShippingAdd.Location = new System.Drawing.Point(0, 0);
            this.grdShippingAdd.Name = "grdShippingAdd";
            this.grdShippingAdd.Size = new System.Drawing.Size(707, 394);
            this.grdShippingAdd.TabIndex = 0;
            this.grdShippingAdd.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grdShippingAdd_DoubleClickRow);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.frmAddInf);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(707, 394);
            // 
            // frmAddInf
            // 
            this.frmAddInf.Controls.Add(this.txtNumKid1);
            this.frmAddInf.Controls.Add(this.lblCustomText5);
            this.frmAddInf.Controls.Add(this.lblCustomNumber5);
            this.frmAddInf.Controls.Add(this.lblCustomNumber4);
            this.frmAddInf.Controls.Add(this.lblCustomNumber3);
            this.frmAddInf.Controls.Add(this.lblCustomNumber2);
            this.frmAddInf.Controls.Add(this.lblCustomDate5);
            this.frmAddInf.Controls.Add(this.lblCustomDate4);
            this.frmAddInf.Controls.Add(this.lblCustomDate3);
            this.frmAddInf.Controls.Add(this.lblCustomDate2);
            this.frmAddInf.Controls.Add(this.lblCustomDate1);
            this.frmAddInf.Controls.Add(this.txtNumKid5);
            this.frmAddInf.Controls.Add(this.txtNumKid4);
            this.frmAddInf.Controls.Add(this.txtNumKid3);
            this.frmAddInf.Controls.Add(this.txtNumKid2);
            this.frmAddInf.Controls.Add(this.txtNotes);
            this.frmAddInf.Controls.Add(this.dteDate5);
            this.frmAddInf.Controls.Add(this.dteDate4);
            this.frmAddInf.Controls.Add(this.dteDate3);
            this.frmAddInf.Controls.Add(this.dteDate2);
            this.frmAddInf.Controls.Add(this.dteDate1);
            this.frmAddInf.Controls.Add(this.txtChild5);
            this.frmAddInf.Controls.Add(this.txtChild4);
            this.frmAddInf.Controls.Add(this.txtChild3);
            this.frmAddInf.Controls.Add(this.txtChild2);
            this.frmAddInf.Controls.Add(this.txtChild1);
            this.frmAddInf.Controls.Add(this.lblNotes);
            this.frmAddInf.Controls.Add(this.lblCustomNumber1);
            this.frmAddInf.Controls.Add(this.lblCustomText4);
            this.frmAddInf.Controls.Add(this.lblCustomText3);
            this.frmAddInf.Controls.Add(this.lblCustomText2);
            this.frmAddInf.Controls.Add(this.lblCustomText1);
            this.frmAddInf.Location = new System.Drawing.Point(1, 1);
            this.frmAddInf.Name = "frmAddInf";
            this.frmAddInf.Size = new System.Drawing.Size(705, 394);
            this.frmAddInf.TabIndex = 0;
            this.frmAddInf.Text = "Additional Information";
            // 
            // txtNumKid1
            // 
            this.txtNumKid1.Location = new System.Drawing.Point(458, 23);
            this.txtNumKid1.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtNumKid1.Minimum = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtNumKid1.Name = "txtNumKid1";
            this.txtNumKid1.Size = new System.Drawing.Size(180, 20);
            this.txtNumKid1.TabIndex = 10;
            // 
            // lblCustomText5
            // 
            this.lblCustomText5.Location = new System.Drawing.Point(15, 127);
            this.lblCustomText5.Name = "lblCustomText5";
            this.lblCustomText5.Size = new System.Drawing.Size(100, 23);
            this.lblCustomText5.TabIndex = 36;
            // 
            // lblCustomNumber5
            // 
            this.lblCustomNumber5.Location = new System.Drawing.Point(334, 127);
            this.lblCustomNumber5.Name = "lblCustomNumber5";
            this.lblCustomNumber5.Size = new System.Drawing.Size(100, 23);
            this.lblCustomNumber5.TabIndex = 35;
            // 
            // lblCustomNumber4
            // 
            this.lblCustomNumber4.Location = new System.Drawing.Point(334, 103);
            this.lblCustomNumber4.Name = "lblCustomNumber4";
            this.lblCustomNumber4.Size = new System.Drawing.Size(100, 23);
            this.lblCustomNumber4.TabIndex = 34;
            // 
            // lblCustomNumber3
            // 
            this.lblCustomNumber3.Location = new System.Drawing.Point(334, 75);
            this.lblCustomNumber3.Name = "lblCustomNumber3";
            this.lblCustomNumber3.Size = new System.Drawing.Size(100, 23);
            this.lblCustomNumber3.TabIndex = 33;
            // 
            // lblCustomNumber2
            // 
            this.lblCustomNumber2.Location = new System.Drawing.Point(334, 50);
            this.lblCustomNumber2.Name = "lblCustomNumber2";
            this.lblCustomNumber2.Size = new System.Drawing.Size(100, 23);
            this.lblCustomNumber2.TabIndex = 32;
            // 
            // lblCustomDate5
            // 
            this.lblCustomDate5.Location = new System.Drawing.Point(15, 302);
            this.lblCustomDate5.Name = "lblCustomDate5";
            this.lblCustomDate5.Size = new System.Drawing.Size(100, 23);
            this.lblCustomDate5.TabIndex = 31;
            // 
            // lblCustomDate4
            // 
            this.lblCustomDate4.Location = new System.Drawing.Point(15, 274);
            this.lblCustomDate4.Name = "lblCustomDate4";
            this.lblCustomDate4.Size = new System.Drawing.Size(100, 23);
            this.lblCustomDate4.TabIndex = 30;
            // 
            // lblCustomDate3
            // 
            this.lblCustomDate3.Location = new System.Drawing.Point(15, 246);
            this.lblCustomDate3.Name = "lblCustomDate3";
            this.lblCustomDate3.Size = new System.Drawing.Size(100, 23);
            this.lblCustomDate3.TabIndex = 29;
            // 
            // lblCustomDate2
            // 
            this.lblCustomDate2.Location = new System.Drawing.Point(15, 218);
            this.lblCustomDate2.Name = "lblCustomDate2";
            this.lblCustomDate2.Size = new System.Drawing.Size(100, 23);
            this.lblCustomDate2.TabIndex = 28;
            // 
            // lblCustomDate1
            // 
            this.lblCustomDate1.Location = new System.Drawing.Point(15, 190);
            this.lblCustomDate1.Name = "lblCustomDate1";
            this.lblCustomDate1.Size = new System.Drawing.Size(100, 23);
            this.lblCustomDate1.TabIndex = 27;
            // 
            // txtNumKid5
            // 
            this.txtNumKid5.Location = new System.Drawing.Point(458, 127);
            this.txtNumKid5.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtNumKid5.Minimum = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtNumKid5.Name = "txtNumKid5";
            this.txtNumKid5.Size = new System.Drawing.Size(180, 20);
            this.txtNumKid5.TabIndex = 14;
            // 
            // txtNumKid4
            // 
            this.txtNumKid4.Location = new System.Drawing.Point(458, 103);
            this.txtNumKid4.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtNumKid4.Minimum = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtNumKid4.Name = "txtNumKid4";
            this.txtNumKid4.Size = new System.Drawing.Size(180, 20);
            this.txtNumKid4.TabIndex = 13;
            // 
            // txtNumKid3
            // 
            this.txtNumKid3.Location = new System.Drawing.Point(458, 75);
            this.txtNumKid3.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtNumKid3.Minimum = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtNumKid3.Name = "txtNumKid3";
            this.txtNumKid3.Size = new System.Drawing.Size(180, 20);
            this.txtNumKid3.TabIndex = 12;
            // 
            // txtNumKid2
            // 
            this.txtNumKid2.Location = new System.Drawing.Point(458, 50);
            this.txtNumKid2.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtNumKid2.Minimum = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtNumKid2.Name = "txtNumKid2";
            this.txtNumKid2.Size = new System.Drawing.Size(180, 20);
            this.txtNumKid2.TabIndex = 11;
            // 
            // txtNotes
            // 
            this.txtNotes.Location = new System.Drawing.Point(334, 190);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(304, 133);
            this.txtNotes.TabIndex = 15;
            // 
            // dteDate5
            // 
            this.dteDate5.ButtonsLeft.Add(stateEditorButton1);
            this.dteDate5.Location = new System.Drawing.Point(116, 302);
            this.dteDate5.Name = "dteDate5";
            this.dteDate5.Size = new System.Drawing.Size(180, 21);
            this.dteDate5.TabIndex = 9;
            // 
            // dteDate4
            // 
            this.dteDate4.ButtonsLeft.Add(stateEditorButton2);
            this.dteDate4.Location = new System.Drawing.Point(116, 274);
            this.dteDate4.Name = "dteDate4";
            this.dteDate4.Size = new System.Drawing.Size(180, 21);
            this.dteDate4.TabIndex = 8;
            // 
            // dteDate3
            // 
            this.dteDate3.ButtonsLeft.Add(stateEditorButton3);
            this.dteDate3.Location = new System.Drawing.Point(116, 246);
            this.dteDate3.Name = "dteDate3";
            this.dteDate3.Size = new System.Drawing.Size(180, 21);
            this.dteDate3.TabIndex = 7;
            // 
            // dteDate2
            // 
            this.dteDate2.ButtonsLeft.Add(stateEditorButton4);
            this.dteDate2.Location = new System.Drawing.Point(116, 218);
            this.dteDate2.Name = "dteDate2";
            this.dteDate2.Size = new System.Drawing.Size(180, 21);
            this.dteDate2.TabIndex = 6;
            // 
            // dteDate1
            // 
            this.dteDate1.ButtonsLeft.Add(stateEditorButton5);
            this.dteDate1.Location = new System.Drawing.Point(116, 190);
            this.dteDate1.Name = "dteDate1";
            this.dteDate1.Size = new System.Drawing.Size(180, 21);
            this.dteDate1.TabIndex = 5;
            this.dteDate1.Leave += new System.EventHandler(this.dteDate1_Leave);
            // 
            // txtChild5
            // 
            this.txtChild5.Location = new System.Drawing.Point(116, 127);
            this.txtChild5.MaxLength = 30;
            this.txtChild5.Name = "txtChild5";
            this.txtChild5.Size = new System.Drawing.Size(180, 21);
            this.txtChild5.TabIndex = 4;
            // 
            // txtChild4
            // 
            this.txtChild4.Location = new System.Drawing.Point(116, 103);
            this.txtChild4.MaxLength = 30;
            this.txtChild4.Name = "txtChild4";
            this.txtChild4.Size = new System.Drawing.Size(180, 21);
            this.txtChild4.TabIndex = 3;
            // 
            // txtChild3
            // 
            this.txtChild3.Location = new System.Drawing.Point(116, 75);
            this.txtChild3.MaxLength = 30;
            this.txtChild3.Name = "txtChild3";
            this.txtChild3.Size = new System.Drawing.Size(180, 21);
            this.txtChild3.TabIndex = 2;
            // 
            // txtChild2
            // 
            this.txtChild2.Location = new System.Drawing.Point(116, 50);
            this.txtChild2.MaxLength = 30;
            this.txtChild2.Name = "txtChild2";
            this.txtChild2.Size = new System.Drawing.Size(180, 21);
            this.txtChild2.TabIndex = 1;
            // 
            // txtChild1
            // 
            this.txtChild1.Location = new System.Drawing.Point(116, 23);
            this.txtChild1.MaxLength = 30;
            this.txtChild1.Name = "txtChild1";
            this.txtChild1.Size = new System.Drawing.Size(180, 21);
            this.txtChild1.TabIndex = 0;
            // 
            // lblNotes
            // 
            this.lblNotes.Location = new System.Drawing.Point(334, 169);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(100, 17);
            this.lblNotes.TabIndex = 5;
            this.lblNotes.Text = "Notes";
            // 
            // lblCustomNumber1
            // 
            this.lblCustomNumber1.Location = new System.Drawing.Point(334, 23);
            this.lblCustomNumber1.Name = "lblCustomNumber1";
            this.lblCustomNumber1.Size = new System.Drawing.Size(100, 23);
            this.lblCustomNumber1.TabIndex = 4;
            // 
            // lblCustomText4
            // 
            this.lblCustomText4.Location = new System.Drawing.Point(15, 103);
            this.lblCustomText4.Name = "lblCustomText4";
            this.lblCustomText4.Size = new System.Drawing.Size(95, 23);
            this.lblCustomText4.TabIndex = 3;
            // 
            // lblCustomText3
            // 
            this.lblCustomText3.Location = new System.Drawing.Point(15, 75);
            this.lblCustomText3.Name = "lblCustomText3";
            this.lblCustomText3.Size = new System.Drawing.Size(95, 23);
            this.lblCustomText3.TabIndex = 2;
            // 
            // lblCustomText2
            // 
            this.lblCustomText2.Location = new System.Drawing.Point(15, 50);
            this.lblCustomText2.Name = "lblCustomText2";
            this.lblCustomText2.Size = new System.Drawing.Size(95, 23);
            this.lblCustomText2.TabIndex = 1;
            // 
            // lblCustomText1
            // 
            this.lblCustomText1.Location = new System.Drawing.Point(15, 23);
            this.lblCustomText1.Name = "lblCustomText1";
            this.lblCustomText1.Size = new System.Drawing.Size(95, 23);
            this.lblCustomText1.TabIndex = 0;
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(707, 394);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.picPicture);
            this.ultraGroupBox1.Controls.Add(this.txtDiscount);
            this.ultraGroupBox1.Controls.Add(this.txtShippingSer);
            this.ultraGroupBox1.Controls.Add(this.txtShippingCar);
            this.ultraGroupBox1.Controls.Add(this.txtPriCashier);
            this.ultraGroupBox1.Controls.Add(this.txtPriSalesRep);
            this.ultraGroupBox1.Controls.Add(this.txtTaxIDNum);
            this.ultraGroupBox1.Controls.Add(this.cmbPriceLevel);
            this.ultraGroupBox1.Controls.Add(this.txtPicture);
            this.ultraGroupBox1.Controls.Add(this.lblPicture);
            this.ultraGroupBox1.Controls.Add(this.lblShippingSer);
            this.ultraGroupBox1.Controls.Add(this.lblShippingCar);
            this.ultraGroupBox1.Controls.Add(this.lblPriCashier);
            this.ultraGroupBox1.Controls.Add(this.lblPriSalesRep);
            this.ultraGroupBox1.Controls.Add(this.lblTaxIDNum);
            this.ultraGroupBox1.Controls.Add(this.lblDiscount);
            this.ultraGroupBox1.Controls.Add(this.lblPriceLevel);
            this.ultraGroupBox1.Controls.Add(this.chkGlobalEntCust);
            this.ultraGroupBox1.Controls.Add(this.chkEnforcePurchaseLimit);
            this.ultraGroupBox1.Controls.Add(this.chkEmployee);
            this.ultraGroupBox1.Controls.Add(this.chkExempt);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(707, 394);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Customer Option";
            // 
            // picPicture
            // 
            this.picPicture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picPicture.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picPicture.Location = new System.Drawing.Point(389, 83);
            this.picPicture.Name = "picPicture";
            this.picPicture.Size = new System.Drawing.Size(273, 244);
            this.picPicture.TabIndex = 12;
            this.picPicture.TabStop = false;
            // 
            // txtDiscount
            // 
            this.txtDiscount.FormatString = "";
            this.txtDiscount.Location = new System.Drawing.Point(159, 171);
            this.txtDiscount.MaskInput = "{double:-9.4}";
            this.txtDiscount.MaxValue = 100D;
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtDiscount.PromptChar = ' ';
            this.txtDiscount.Size = new System.Drawing.Size(216, 21);
            this.txtDiscount.TabIndex = 5;
            // 
            // txtShippingSer
            // 
            this.txtShippingSer.Location = new System.Drawing.Point(160, 306);
            this.txtShippingSer.Name = "txtShippingSer";
            this.txtShippingSer.Size = new System.Drawing.Size(215, 21);
            this.txtShippingSer.TabIndex = 10;
            this.txtShippingSer.Text = "<none>";
            // 
            // txtShippingCar
            // 
            this.txtShippingCar.Location = new System.Drawing.Point(160, 279);
            this.txtShippingCar.Name = "txtShippingCar";
            this.txtShippingCar.Size = new System.Drawing.Size(215, 21);
            this.txtShippingCar.TabIndex = 9;
            this.txtShippingCar.Text = "<none>";
            // 
            // txtPriCashier
            // 
            appearance3.Image = "Delete.BMP";
            editorButton2.Appearance = appearance3;
            editorButton2.Key = "delete";
            appearance4.Image = "lookup.ico";
            editorButton3.Appearance = appearance4;
            editorButton3.Key = "lookup";
            this.txtPriCashier.ButtonsRight.Add(editorButton2);
            this.txtPriCashier.ButtonsRight.Add(editorButton3);
            this.txtPriCashier.ImageList = this.imageList1;
            this.txtPriCashier.Location = new System.Drawing.Point(160, 252);
            this.txtPriCashier.Name = "txtPriCashier";
            this.txtPriCashier.ReadOnly = true;
            this.txtPriCashier.Size = new System.Drawing.Size(215, 21);
            this.txtPriCashier.TabIndex = 8;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "lookup.ico");
            this.imageList1.Images.SetKeyName(1, "Delete.BMP");
            // 
            // txtPriSalesRep
            // 
            appearance5.Image = "Delete.BMP";
            editorButton4.Appearance = appearance5;
            editorButton4.Key = "delete";
            editorButton4.Text = "";
            appearance6.Image = "lookup.ico";
            editorButton5.Appearance = appearance6;
            editorButton5.Key = "lookup";
            this.txtPriSalesRep.ButtonsRight.Add(editorButton4);
            this.txtPriSalesRep.ButtonsRight.Add(editorButton5);
            this.txtPriSalesRep.ImageList = this.imageList1;
            this.txtPriSalesRep.Location = new System.Drawing.Point(159, 225);
            this.txtPriSalesRep.Name = "txtPriSalesRep";
            this.txtPriSalesRep.ReadOnly = true;
            this.txtPriSalesRep.Size = new System.Drawing.Size(216, 21);
            this.txtPriSalesRep.TabIndex = 7;
            // 
            // txtTaxIDNum
            // 
            this.txtTaxIDNum.Location = new System.Drawing.Point(159, 198);
            this.txtTaxIDNum.MaxLength = 20;
            this.txtTaxIDNum.Name = "txtTaxIDNum";
            this.txtTaxIDNum.Size = new System.Drawing.Size(216, 21);
            this.txtTaxIDNum.TabIndex = 6;
            // 
            // cmbPriceLevel
            // 
            this.cmbPriceLevel.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbPriceLevel.Location = new System.Drawing.Point(159, 145);
            this.cmbPriceLevel.Name = "cmbPriceLevel";
            this.cmbPriceLevel.Size = new System.Drawing.Size(216, 21);
            this.cmbPriceLevel.TabIndex = 4;
            // 
            // txtPicture
            // 
            appearance7.Image = "Delete.BMP";
            editorButton6.Appearance = appearance7;
            editorButton6.Key = "delete";
            appearance8.Image = "lookup.ico";
            editorButton7.Appearance = appearance8;
            editorButton7.Key = "pic";
            this.txtPicture.ButtonsRight.Add(editorButton6);
            this.txtPicture.ButtonsRight.Add(editorButton7);
            this.txtPicture.ImageList = this.imageList1;
            this.txtPicture.Location = new System.Drawing.Point(389, 56);
            this.txtPicture.Name = "txtPicture";
            this.txtPicture.ReadOnly = true;
            this.txtPicture.Size = new System.Drawing.Size(273, 21);
            this.txtPicture.TabIndex = 11;
            // 
            // lblPicture
            // 
            this.lblPicture.Location = new System.Drawing.Point(389, 30);
            this.lblPicture.Name = "lblPicture";
            this.lblPicture.Size = new System.Drawing.Size(54, 23);
            this.lblPicture.TabIndex = 11;
            this.lblPicture.Text = "Picture";
            // 
            // lblShippingSer
            // 
            this.lblShippingSer.Location = new System.Drawing.Point(21, 306);
            this.lblShippingSer.Name = "lblShippingSer";
            this.lblShippingSer.Size = new System.Drawing.Size(132, 23);
            this.lblShippingSer.TabIndex = 10;
            this.lblShippingSer.Text = "Shipping Service";
            // 
            // lblShippingCar
            // 
            this.lblShippingCar.Location = new System.Drawing.Point(21, 279);
            this.lblShippingCar.Name = "lblShippingCar";
            this.lblShippingCar.Size = new System.Drawing.Size(132, 23);
            this.lblShippingCar.TabIndex = 9;
            this.lblShippingCar.Text = "Shipping Carrier";
            // 
            // lblPriCashier
            // 
            this.lblPriCashier.Location = new System.Drawing.Point(21, 255);
            this.lblPriCashier.Name = "lblPriCashier";
            this.lblPriCashier.Size = new System.Drawing.Size(132, 23);
            this.lblPriCashier.TabIndex = 8;
            this.lblPriCashier.Text = "Primary Cashier";
            // 
            // lblPriSalesRep
            // 
            this.lblPriSalesRep.Location = new System.Drawing.Point(21, 225);
            this.lblPriSalesRep.Name = "lblPriSalesRep";
            this.lblPriSalesRep.Size = new System.Drawing.Size(132, 30);
            this.lblPriSalesRep.TabIndex = 7;
            this.lblPriSalesRep.Text = "Primary Sales Rep";
            // 
            // lblTaxIDNum
            // 
            this.lblTaxIDNum.Location = new System.Drawing.Point(21, 195);
            this.lblTaxIDNum.Name = "lblTaxIDNum";
            this.lblTaxIDNum.Size = new System.Drawing.Size(132, 32);
            this.lblTaxIDNum.TabIndex = 6;
            this.lblTaxIDNum.Text = "Tax ID Number";
            // 
            // lblDiscount
            // 
            this.lblDiscount.Location = new System.Drawing.Point(21, 171);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(132, 23);
            this.lblDiscount.TabIndex = 5;
            this.lblDiscount.Text = "Discount";
            // 
            // lblPriceLevel
            // 
            this.lblPriceLevel.Location = new System.Drawing.Point(21, 145);
            this.lblPriceLevel.Name = "lblPriceLevel";
            this.lblPriceLevel.Size = new System.Drawing.Size(132, 23);
            this.lblPriceLevel.TabIndex = 4;
            this.lblPriceLevel.Text = "Price Level";
            // 
            // chkGlobalEntCust
            // 
            this.chkGlobalEntCust.Checked = true;
            this.chkGlobalEntCust.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGlobalEntCust.Location = new System.Drawing.Point(21, 82);
            this.chkGlobalEntCust.Name = "chkGlobalEntCust";
            this.chkGlobalEntCust.Size = new System.Drawing.Size(265, 20);
            this.chkGlobalEntCust.TabIndex = 3;
            this.chkGlobalEntCust.Text = "Customer is a global/enterprise customer";
            // 
            // chkEnforcePurchaseLimit
            // 
            this.chkEnforcePurchaseLimit.Location = new System.Drawing.Point(21, 108);
            this.chkEnforcePurchaseLimit.Name = "chkEnforcePurchaseLimit";
            this.chkEnforcePurchaseLimit.Size = new System.Drawing.Size(265, 20);
            this.chkEnforcePurchaseLimit.TabIndex = 2;
            this.chkEnforcePurchaseLimit.Text = "Enforce purchase limits for this customer";
            this.chkEnforcePurchaseLimit.Visible = false;
            // 
            // chkEmployee
            // 
            this.chkEmployee.Location = new System.Drawing.Point(21, 56);
            this.chkEmployee.Name = "chkEmployee";
            this.chkEmployee.Size = new System.Drawing.Size(265, 20);
            this.chkEmployee.TabIndex = 1;
            this.chkEmployee.Text = "Customer is an employee";
            // 
            // chkExempt
            // 
            this.chkExempt.Location = new System.Drawing.Point(21, 30);
            this.chkExempt.Name = "chkExempt";
            this.chkExempt.Size = new System.Drawing.Size(265, 20);
            this.chkExempt.TabIndex = 0;
            this.chkExempt.Text = "Customer is exempt from taxes";
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.grdCustomerAliase);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(707, 394);
            // 
            // grdCustomerAliase
            // 
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdCustomerAliase.DisplayLayout.Appearance = appearance9;
            this.grdCustomerAliase.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdCustomerAliase.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance10.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.grdCustomerAliase.DisplayLayout.GroupByBox.Appearance = appearance10;
            appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdCustomerAliase.DisplayLayout.GroupByBox.BandLabelAppearance = appearance11;
            this.grdCustomerAliase.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance12.BackColor2 = System.Drawing.SystemColors.Control;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance12.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdCustomerAliase.DisplayLayout.GroupByBox.PromptAppearance = appearance12;
            this.grdCustomerAliase.DisplayLayout.MaxColScrollRegions = 1;
            this.grdCustomerAliase.DisplayLayout.MaxRowScrollRegions = 1;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdCustomerAliase.DisplayLayout.Override.ActiveCellAppearance = appearance13;
            appearance14.BackColor = System.Drawing.SystemColors.Highlight;
            appearance14.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdCustomerAliase.DisplayLayout.Override.ActiveRowAppearance = appearance14;
            this.grdCustomerAliase.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdCustomerAliase.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            this.grdCustomerAliase.DisplayLayout.Override.CardAreaAppearance = appearance15;
            appearance16.BorderColor = System.Drawing.Color.Silver;
            appearance16.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdCustomerAliase.DisplayLayout.Override.CellAppearance = appearance16;
            this.grdCustomerAliase.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdCustomerAliase.DisplayLayout.Override.CellPadding = 0;
            appearance17.BackColor = System.Drawing.SystemColors.Control;
            appearance17.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance17.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance17.BorderColor = System.Drawing.SystemColors.Window;
            this.grdCustomerAliase.DisplayLayout.Override.GroupByRowAppearance = appearance17;
            appearance18.TextHAlignAsString = "Left";
            this.grdCustomerAliase.DisplayLayout.Override.HeaderAppearance = appearance18;
            this.grdCustomerAliase.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdCustomerAliase.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.BorderColor = System.Drawing.Color.Silver;
            this.grdCustomerAliase.DisplayLayout.Override.RowAppearance = appearance19;
            this.grdCustomerAliase.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance20.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdCustomerAliase.DisplayLayout.Override.TemplateAddRowAppearance = appearance20;
            this.grdCustomerAliase.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdCustomerAliase.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdCustomerAliase.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdCustomerAliase.Location = new System.Drawing.Point(0, 1);
            this.grdCustomerAliase.Name = "grdCustomerAliase";
            this.grdCustomerAliase.Size = new System.Drawing.Size(707, 393);
            this.grdCustomerAliase.TabIndex = 1;
            // 
            // tabCustomer
            // 
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            this.tabCustomer.Appearance = appearance21;
            this.tabCustomer.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabCustomer.Controls.Add(this.ultraTabPageControl1);
            this.tabCustomer.Controls.Add(this.ultraTabPageControl2);
            this.tabCustomer.Controls.Add(this.ultraTabPageControl3);
            this.tabCustomer.Controls.Add(this.ultraTabPageControl4);
            this.tabCustomer.Controls.Add(this.ultraTabPageControl5);
            this.tabCustomer.Controls.Add(this.ultraTabPageControl6);
            this.tabCustomer.Location = new System.Drawing.Point(14, 157);
            this.tabCustomer.Name = "tabCustomer";
            this.tabCustomer.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabCustomer.Size = new System.Drawing.Size(711, 440);
            this.tabCustomer.TabIndex = 0;
            this.tabCustomer.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowTabsPerRow;
            ultraTab1.Key = "BILL_INF";
            ultraTab1.TabPage = this.ultraTabPageControl2;
            ultraTab1.Text = "Billing Information";
            ultraTab2.Key = "PURC_HIS";
            ultraTab2.TabPage = this.ultraTabPageControl1;
            ultraTab2.Text = "Purchase  History";
            ultraTab3.Key = "SHIPP_ADD";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Shipping Address";
            appearance22.BackColor = System.Drawing.SystemColors.Control;
            ultraTab4.Appearance = appearance22;
            ultraTab4.Key = "ADD";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "Additional";
            ultraTab5.Key = "CUST_OPT";
            ultraTab5.TabPage = this.ultraTabPageControl5;
            ultraTab5.Text = "Customer Options";
            ultraTab6.Key = "CUST_ALIASES";
            ultraTab6.TabPage = this.ultraTabPageControl6;
            ultraTab6.Text = "Aliases";
            this.tabCustomer.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6});
            this.tabCustomer.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.VisualStudio2005;
            this.tabCustomer.Click += new System.EventHandler(this.tabCustomer_Click);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(707, 394);
            // 
            // frmCustomerCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 610);
            this.Controls.Add(this.tabCustomer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = true;
            this.Name = "frmCustomerCard";
            this.ShowInTaskbar = false;
            this.Text = "Customer Properties";
            this.Controls.SetChildIndex(this.tabCustomer, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grbAddressInf)).EndInit();
            this.grbAddressInf.ResumeLayout(false);
            this.grbAddressInf.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFaxNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZipCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbCustomerInf)).EndInit();
            this.grbCustomerInf.ResumeLayout(false);
            this.grbCustomerInf.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountNum)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPurchaseHis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbPurchaseInf)).EndInit();
            this.grbPurchaseInf.ResumeLayout(false);
            this.grbPurchaseInf.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVouchers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSavings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVisit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastVisit)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdShippingAdd)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.frmAddInf)).EndInit();
            this.frmAddInf.ResumeLayout(false);
            this.frmAddInf.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumKid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumKid5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumKid4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumKid3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumKid2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDate5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDate4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDate3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDate2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChild5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChild4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChild3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChild2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChild1)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShippingSer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShippingCar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPriCashier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPriSalesRep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxIDNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPriceLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGlobalEntCust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnforcePurchaseLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmployee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExempt)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdCustomerAliase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCustomer)).EndInit();
            this.tabCustomer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

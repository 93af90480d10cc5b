namespace MELDADEX.RMSPOP.Forms {
    partial class frmItemWizard {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItemWizard));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton9 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton10 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab52 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab53 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab54 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab55 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab56 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab57 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.txtProfile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ultraLabel42 = new Infragistics.Win.Misc.UltraLabel();
            this.ctlExtDescription = new MELDADEX.RMSPOP.Forms.ctlMaskButton();
            this.ctlSubDesc3 = new MELDADEX.RMSPOP.Forms.ctlMaskButton();
            this.ctlSubDesc2 = new MELDADEX.RMSPOP.Forms.ctlMaskButton();
            this.ctlSubDesc1 = new MELDADEX.RMSPOP.Forms.ctlMaskButton();
            this.ctlBinLocation = new MELDADEX.RMSPOP.Forms.ctlMaskButton();
            this.ctlDescription = new MELDADEX.RMSPOP.Forms.ctlMaskButton();
            this.ctlItemLookupCode = new MELDADEX.RMSPOP.Forms.ctlMaskButton();
            this.cmbItemType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSuppPartNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbBarcode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.txtWeight = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtSupplier = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbTax = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.txtPriceC = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDept = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtPriceB = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.txtPriceA = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.txtCat = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtPrice = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.txtReplaceMe = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.txtCost = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSuppCost = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMPQ = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.picItem = new System.Windows.Forms.PictureBox();
            this.chkNoDiscount = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkInactive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.RestockLevel = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
            this.txtReorderPoint = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSuppTaxRate = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNotes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
            this.txtPicture = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ctlMatDescription = new MELDADEX.RMSPOP.Forms.ctlMaskButton();
            this.ctlMatLookupCode = new MELDADEX.RMSPOP.Forms.ctlMaskButton();
            this.txtDimension = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel34 = new Infragistics.Win.Misc.UltraLabel();
            this.ctlDimension3 = new MELDADEX.RMSPOP.Forms.ctlDimension();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.ctlDimension2 = new MELDADEX.RMSPOP.Forms.ctlDimension();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.ctlDimension1 = new MELDADEX.RMSPOP.Forms.ctlDimension();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grdUserField = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraCalcManager1 = new Infragistics.Win.UltraWinCalcManager.UltraCalcManager(this.components);
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel29 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel30 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel32 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel33 = new Infragistics.Win.Misc.UltraLabel();
            this.lblWelcome = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbWizardItemType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTitle1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblTitle2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tabItemAttrib = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.chkPrintLabels = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkEditItem = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkCreateNewItem = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel36 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel41 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel40 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel39 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel38 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel37 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.spcOptAttrib2 = new System.Windows.Forms.SplitContainer();
            this.tabWizard = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
            this.cmdNext = new Infragistics.Win.Misc.UltraButton();
            this.cmdBack = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppPartNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBarcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPriceC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPriceB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPriceA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplaceMe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMPQ)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNoDiscount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInactive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RestockLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReorderPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppTaxRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPicture)).BeginInit();
            this.ultraTabPageControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDimension)).BeginInit();
            this.ultraTabPageControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdUserField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalcManager1)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.ultraTabPageControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWizardItemType)).BeginInit();
            this.panel2.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabItemAttrib)).BeginInit();
            this.tabItemAttrib.SuspendLayout();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintLabels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEditItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCreateNewItem)).BeginInit();
            this.spcOptAttrib2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabWizard)).BeginInit();
            this.tabWizard.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.txtProfile);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel42);
            this.ultraTabPageControl1.Controls.Add(this.ctlExtDescription);
            this.ultraTabPageControl1.Controls.Add(this.ctlSubDesc3);
            this.ultraTabPageControl1.Controls.Add(this.ctlSubDesc2);
            this.ultraTabPageControl1.Controls.Add(this.ctlSubDesc1);
            this.ultraTabPageControl1.Controls.Add(this.ctlBinLocation);
            this.ultraTabPageControl1.Controls.Add(this.ctlDescription);
            this.ultraTabPageControl1.Controls.Add(this.ctlItemLookupCode);
            this.ultraTabPageControl1.Controls.Add(this.cmbItemType);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel2);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel3);
            this.ultraTabPageControl1.Controls.Add(this.txtSuppPartNo);
            this.ultraTabPageControl1.Controls.Add(this.cmbBarcode);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel5);
            this.ultraTabPageControl1.Controls.Add(this.txtWeight);
            this.ultraTabPageControl1.Controls.Add(this.txtSupplier);
            this.ultraTabPageControl1.Controls.Add(this.cmbTax);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel4);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel10);
            this.ultraTabPageControl1.Controls.Add(this.txtPriceC);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel22);
            this.ultraTabPageControl1.Controls.Add(this.txtDept);
            this.ultraTabPageControl1.Controls.Add(this.txtPriceB);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel21);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel18);
            this.ultraTabPageControl1.Controls.Add(this.txtPriceA);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel20);
            this.ultraTabPageControl1.Controls.Add(this.txtCat);
            this.ultraTabPageControl1.Controls.Add(this.txtPrice);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel11);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel12);
            this.ultraTabPageControl1.Controls.Add(this.txtReplaceMe);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel19);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel7);
            this.ultraTabPageControl1.Controls.Add(this.txtCost);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel6);
            this.ultraTabPageControl1.Controls.Add(this.txtSuppCost);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel9);
            this.ultraTabPageControl1.Controls.Add(this.txtMPQ);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel8);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 1);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(754, 386);
            // 
            // txtProfile
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.txtProfile.Appearance = appearance1;
            this.txtProfile.BackColor = System.Drawing.Color.White;
            appearance2.Image = "Delete.BMP";
            editorButton1.Appearance = appearance2;
            editorButton1.Key = "delete";
            appearance3.Image = "lookup.ico";
            editorButton2.Appearance = appearance3;
            editorButton2.Key = "lookup";
            this.txtProfile.ButtonsRight.Add(editorButton1);
            this.txtProfile.ButtonsRight.Add(editorButton2);
            this.txtProfile.ImageList = this.imageList1;
            this.txtProfile.Location = new System.Drawing.Point(147, 14);
            this.txtProfile.Name = "txtProfile";
            this.txtProfile.ReadOnly = true;
            this.txtProfile.Size = new System.Drawing.Size(205, 21);
            this.txtProfile.TabIndex = 47;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Delete.BMP");
            this.imageList1.Images.SetKeyName(1, "lookup.ico");
            this.imageList1.Images.SetKeyName(2, "ItemWizard.JPG");
            // 
            // ultraLabel42
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.BackColor2 = System.Drawing.Color.Transparent;
            this.ultraLabel42.Appearance = appearance4;
            this.ultraLabel42.Location = new System.Drawing.Point(6, 16);
            this.ultraLabel42.Name = "ultraLabel42";
            this.ultraLabel42.Size = new System.Drawing.Size(135, 18);
            this.ultraLabel42.TabIndex = 46;
            this.ultraLabel42.Text = "Select Profile";
            // 
            // ctlExtDescription
            // 
            this.ctlExtDescription.BackColor = System.Drawing.Color.Transparent;
            this.ctlExtDescription.ButtonRight = false;
            this.ctlExtDescription.Caption = "Extended Description";
            this.ctlExtDescription.Code = false;
            this.ctlExtDescription.Location = new System.Drawing.Point(3, 97);
            this.ctlExtDescription.Mask = null;
            this.ctlExtDescription.MinimumSize = new System.Drawing.Size(194, 33);
            this.ctlExtDescription.Name = "ctlExtDescription";
            this.ctlExtDescription.Size = new System.Drawing.Size(353, 57);
            this.ctlExtDescription.TabIndex = 10;
            this.ctlExtDescription.type = 1;
            // 
            // ctlSubDesc3
            // 
            this.ctlSubDesc3.BackColor = System.Drawing.Color.Transparent;
            this.ctlSubDesc3.ButtonRight = false;
            this.ctlSubDesc3.Caption = "Sub Description3:";
            this.ctlSubDesc3.Code = false;
            this.ctlSubDesc3.Location = new System.Drawing.Point(3, 235);
            this.ctlSubDesc3.Mask = null;
            this.ctlSubDesc3.MinimumSize = new System.Drawing.Size(194, 33);
            this.ctlSubDesc3.Name = "ctlSubDesc3";
            this.ctlSubDesc3.Size = new System.Drawing.Size(353, 33);
            this.ctlSubDesc3.TabIndex = 10;
            this.ctlSubDesc3.type = ((byte)(0));
            // 
            // ctlSubDesc2
            // 
            this.ctlSubDesc2.BackColor = System.Drawing.Color.Transparent;
            this.ctlSubDesc2.ButtonRight = false;
            this.ctlSubDesc2.Caption = "Sub Description2:";
            this.ctlSubDesc2.Code = false;
            this.ctlSubDesc2.Location = new System.Drawing.Point(3, 208);
            this.ctlSubDesc2.Mask = null;
            this.ctlSubDesc2.MinimumSize = new System.Drawing.Size(194, 33);
            this.ctlSubDesc2.Name = "ctlSubDesc2";
            this.ctlSubDesc2.Size = new System.Drawing.Size(353, 33);
            this.ctlSubDesc2.TabIndex = 10;
            this.ctlSubDesc2.type = ((byte)(0));
            // 
            // ctlSubDesc1
            // 
            this.ctlSubDesc1.BackColor = System.Drawing.Color.Transparent;
            this.ctlSubDesc1.ButtonRight = false;
            this.ctlSubDesc1.Caption = "Sub Description1:";
            this.ctlSubDesc1.Code = false;
            this.ctlSubDesc1.Location = new System.Drawing.Point(3, 181);
            this.ctlSubDesc1.Mask = null;
            this.ctlSubDesc1.MinimumSize = new System.Drawing.Size(194, 33);
            this.ctlSubDesc1.Name = "ctlSubDesc1";
            this.ctlSubDesc1.Size = new System.Drawing.Size(353, 33);
            this.ctlSubDesc1.TabIndex = 10;
            this.ctlSubDesc1.type = ((byte)(0));
            // 
            // ctlBinLocation
            // 
            this.ctlBinLocation.BackColor = System.Drawing.Color.Transparent;
            this.ctlBinLocation.ButtonRight = false;
            this.ctlBinLocation.Caption = "Bin Location:";
            this.ctlBinLocation.Code = true;
            this.ctlBinLocation.Location = new System.Drawing.Point(3, 153);
            this.ctlBinLocation.Mask = null;
            this.ctlBinLocation.MinimumSize = new System.Drawing.Size(194, 33);
            this.ctlBinLocation.Name = "ctlBinLocation";
            this.ctlBinLocation.Size = new System.Drawing.Size(353, 33);
            this.ctlBinLocation.TabIndex = 10;
            this.ctlBinLocation.type = 1;
            // 
            // ctlDescription
            // 
            this.ctlDescription.BackColor = System.Drawing.Color.Transparent;
            this.ctlDescription.ButtonRight = false;
            this.ctlDescription.Caption = "Description";
            this.ctlDescription.Code = false;
            this.ctlDescription.Location = new System.Drawing.Point(3, 68);
            this.ctlDescription.Mask = null;
            this.ctlDescription.MinimumSize = new System.Drawing.Size(194, 33);
            this.ctlDescription.Name = "ctlDescription";
            this.ctlDescription.Size = new System.Drawing.Size(353, 33);
            this.ctlDescription.TabIndex = 10;
            this.ctlDescription.type = 1;
            // 
            // ctlItemLookupCode
            // 
            this.ctlItemLookupCode.BackColor = System.Drawing.Color.Transparent;
            this.ctlItemLookupCode.ButtonRight = false;
            this.ctlItemLookupCode.Caption = "ItemLookupCode";
            this.ctlItemLookupCode.Code = true;
            this.ctlItemLookupCode.Location = new System.Drawing.Point(4, 41);
            this.ctlItemLookupCode.Mask = null;
            this.ctlItemLookupCode.MinimumSize = new System.Drawing.Size(194, 33);
            this.ctlItemLookupCode.Name = "ctlItemLookupCode";
            this.ctlItemLookupCode.Size = new System.Drawing.Size(352, 33);
            this.ctlItemLookupCode.TabIndex = 10;
            this.ctlItemLookupCode.type = ((byte)(0));
            this.ctlItemLookupCode.Load += new System.EventHandler(this.ctlItemLookupCode_Load);
            // 
            // cmbItemType
            // 
            this.cmbItemType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbItemType.Location = new System.Drawing.Point(508, 48);
            this.cmbItemType.Name = "cmbItemType";
            this.cmbItemType.Size = new System.Drawing.Size(208, 21);
            this.cmbItemType.TabIndex = 9;
            // 
            // ultraLabel2
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance5;
            this.ultraLabel2.Location = new System.Drawing.Point(374, 349);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(66, 15);
            this.ultraLabel2.TabIndex = 4;
            this.ultraLabel2.Text = "Weight:";
            // 
            // ultraLabel3
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel3.Appearance = appearance6;
            this.ultraLabel3.Location = new System.Drawing.Point(374, 52);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(66, 15);
            this.ultraLabel3.TabIndex = 6;
            this.ultraLabel3.Text = "Item Type:";
            // 
            // txtSuppPartNo
            // 
            this.txtSuppPartNo.Location = new System.Drawing.Point(508, 101);
            this.txtSuppPartNo.Name = "txtSuppPartNo";
            this.txtSuppPartNo.Size = new System.Drawing.Size(208, 21);
            this.txtSuppPartNo.TabIndex = 7;
            // 
            // cmbBarcode
            // 
            this.cmbBarcode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbBarcode.Location = new System.Drawing.Point(147, 348);
            this.cmbBarcode.Name = "cmbBarcode";
            this.cmbBarcode.Size = new System.Drawing.Size(205, 21);
            this.cmbBarcode.TabIndex = 9;
            // 
            // ultraLabel5
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel5.Appearance = appearance7;
            this.ultraLabel5.Location = new System.Drawing.Point(374, 104);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(116, 18);
            this.ultraLabel5.TabIndex = 6;
            this.ultraLabel5.Text = "Supplier Part No.:";
            // 
            // txtWeight
            // 
            this.txtWeight.Location = new System.Drawing.Point(508, 343);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtWeight.PromptChar = ' ';
            this.txtWeight.Size = new System.Drawing.Size(137, 21);
            this.txtWeight.TabIndex = 5;
            // 
            // txtSupplier
            // 
            this.txtSupplier.AcceptsReturn = true;
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.txtSupplier.Appearance = appearance8;
            this.txtSupplier.BackColor = System.Drawing.Color.Transparent;
            appearance9.Image = "Delete.BMP";
            editorButton3.Appearance = appearance9;
            editorButton3.Key = "delete";
            appearance10.Image = "lookup.ico";
            editorButton4.Appearance = appearance10;
            editorButton4.Key = "lookup";
            this.txtSupplier.ButtonsRight.Add(editorButton3);
            this.txtSupplier.ButtonsRight.Add(editorButton4);
            this.txtSupplier.ImageList = this.imageList1;
            this.txtSupplier.Location = new System.Drawing.Point(508, 76);
            this.txtSupplier.Name = "txtSupplier";
            this.txtSupplier.ReadOnly = true;
            this.txtSupplier.Size = new System.Drawing.Size(208, 21);
            this.txtSupplier.TabIndex = 7;
            this.txtSupplier.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtSupplier_EditorButtonClick);
            // 
            // cmbTax
            // 
            this.cmbTax.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbTax.Location = new System.Drawing.Point(147, 322);
            this.cmbTax.Name = "cmbTax";
            this.cmbTax.Size = new System.Drawing.Size(205, 21);
            this.cmbTax.TabIndex = 9;
            // 
            // ultraLabel4
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel4.Appearance = appearance11;
            this.ultraLabel4.Location = new System.Drawing.Point(374, 80);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(66, 15);
            this.ultraLabel4.TabIndex = 6;
            this.ultraLabel4.Text = "Supplier:";
            // 
            // ultraLabel10
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel10.Appearance = appearance12;
            this.ultraLabel10.Location = new System.Drawing.Point(6, 272);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(66, 15);
            this.ultraLabel10.TabIndex = 6;
            this.ultraLabel10.Text = "Department:";
            // 
            // txtPriceC
            // 
            this.txtPriceC.Location = new System.Drawing.Point(508, 317);
            this.txtPriceC.Name = "txtPriceC";
            this.txtPriceC.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtPriceC.PromptChar = ' ';
            this.txtPriceC.Size = new System.Drawing.Size(137, 21);
            this.txtPriceC.TabIndex = 5;
            this.txtPriceC.AfterExitEditMode += new System.EventHandler(this.txtPriceC_AfterExitEditMode);
            // 
            // ultraLabel22
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel22.Appearance = appearance13;
            this.ultraLabel22.Location = new System.Drawing.Point(374, 321);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(66, 15);
            this.ultraLabel22.TabIndex = 4;
            this.ultraLabel22.Text = "Price C:";
            // 
            // txtDept
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            this.txtDept.Appearance = appearance14;
            this.txtDept.BackColor = System.Drawing.Color.Transparent;
            appearance15.Image = "Delete.BMP";
            editorButton5.Appearance = appearance15;
            editorButton5.Key = "delete";
            appearance16.Image = "lookup.ico";
            editorButton6.Appearance = appearance16;
            editorButton6.Key = "lookup";
            this.txtDept.ButtonsRight.Add(editorButton5);
            this.txtDept.ButtonsRight.Add(editorButton6);
            this.txtDept.ImageList = this.imageList1;
            this.txtDept.Location = new System.Drawing.Point(147, 270);
            this.txtDept.Name = "txtDept";
            this.txtDept.ReadOnly = true;
            this.txtDept.Size = new System.Drawing.Size(205, 21);
            this.txtDept.TabIndex = 7;
            this.txtDept.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtDept_EditorButtonClick);
            // 
            // txtPriceB
            // 
            this.txtPriceB.Location = new System.Drawing.Point(508, 290);
            this.txtPriceB.Name = "txtPriceB";
            this.txtPriceB.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtPriceB.PromptChar = ' ';
            this.txtPriceB.Size = new System.Drawing.Size(137, 21);
            this.txtPriceB.TabIndex = 5;
            this.txtPriceB.AfterExitEditMode += new System.EventHandler(this.txtPriceB_AfterExitEditMode);
            // 
            // ultraLabel21
            // 
            appearance17.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel21.Appearance = appearance17;
            this.ultraLabel21.Location = new System.Drawing.Point(374, 294);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(66, 15);
            this.ultraLabel21.TabIndex = 4;
            this.ultraLabel21.Text = "Price B:";
            // 
            // ultraLabel18
            // 
            appearance18.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel18.Appearance = appearance18;
            this.ultraLabel18.Location = new System.Drawing.Point(6, 326);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(66, 15);
            this.ultraLabel18.TabIndex = 6;
            this.ultraLabel18.Text = "Tax:";
            // 
            // txtPriceA
            // 
            this.txtPriceA.Location = new System.Drawing.Point(508, 263);
            this.txtPriceA.Name = "txtPriceA";
            this.txtPriceA.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtPriceA.PromptChar = ' ';
            this.txtPriceA.Size = new System.Drawing.Size(137, 21);
            this.txtPriceA.TabIndex = 5;
            this.txtPriceA.AfterExitEditMode += new System.EventHandler(this.txtPriceA_AfterExitEditMode);
            // 
            // ultraLabel20
            // 
            appearance19.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel20.Appearance = appearance19;
            this.ultraLabel20.Location = new System.Drawing.Point(374, 267);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(66, 15);
            this.ultraLabel20.TabIndex = 4;
            this.ultraLabel20.Text = "Price A:";
            // 
            // txtCat
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            this.txtCat.Appearance = appearance20;
            this.txtCat.BackColor = System.Drawing.Color.Transparent;
            appearance21.Image = "Delete.BMP";
            editorButton7.Appearance = appearance21;
            editorButton7.Key = "delete";
            appearance22.Image = "lookup.ico";
            editorButton8.Appearance = appearance22;
            editorButton8.Key = "lookup";
            this.txtCat.ButtonsRight.Add(editorButton7);
            this.txtCat.ButtonsRight.Add(editorButton8);
            this.txtCat.ImageList = this.imageList1;
            this.txtCat.Location = new System.Drawing.Point(147, 297);
            this.txtCat.Name = "txtCat";
            this.txtCat.ReadOnly = true;
            this.txtCat.Size = new System.Drawing.Size(205, 21);
            this.txtCat.TabIndex = 7;
            this.txtCat.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtCat_EditorButtonClick);
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(508, 236);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtPrice.PromptChar = ' ';
            this.txtPrice.Size = new System.Drawing.Size(137, 21);
            this.txtPrice.TabIndex = 5;
            this.txtPrice.AfterExitEditMode += new System.EventHandler(this.txtPrice_AfterExitEditMode);
            // 
            // ultraLabel11
            // 
            appearance23.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel11.Appearance = appearance23;
            this.ultraLabel11.Location = new System.Drawing.Point(6, 299);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(66, 15);
            this.ultraLabel11.TabIndex = 6;
            this.ultraLabel11.Text = "Category:";
            // 
            // ultraLabel12
            // 
            appearance24.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel12.Appearance = appearance24;
            this.ultraLabel12.Location = new System.Drawing.Point(374, 240);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(66, 15);
            this.ultraLabel12.TabIndex = 4;
            this.ultraLabel12.Text = "Price:";
            // 
            // txtReplaceMe
            // 
            this.txtReplaceMe.Location = new System.Drawing.Point(508, 209);
            this.txtReplaceMe.Name = "txtReplaceMe";
            this.txtReplaceMe.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtReplaceMe.PromptChar = ' ';
            this.txtReplaceMe.Size = new System.Drawing.Size(137, 21);
            this.txtReplaceMe.TabIndex = 5;
            this.txtReplaceMe.AfterExitEditMode += new System.EventHandler(this.txtReplaceMe_AfterExitEditMode);
            // 
            // ultraLabel19
            // 
            appearance25.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel19.Appearance = appearance25;
            this.ultraLabel19.Location = new System.Drawing.Point(6, 352);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(66, 15);
            this.ultraLabel19.TabIndex = 6;
            this.ultraLabel19.Text = "Barcode:";
            // 
            // ultraLabel7
            // 
            appearance26.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel7.Appearance = appearance26;
            this.ultraLabel7.Location = new System.Drawing.Point(374, 213);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(66, 15);
            this.ultraLabel7.TabIndex = 4;
            this.ultraLabel7.Text = "Replacement Cost:";
            // 
            // txtCost
            // 
            this.txtCost.Location = new System.Drawing.Point(508, 182);
            this.txtCost.Name = "txtCost";
            this.txtCost.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtCost.PromptChar = ' ';
            this.txtCost.Size = new System.Drawing.Size(137, 21);
            this.txtCost.TabIndex = 5;
            this.txtCost.AfterExitEditMode += new System.EventHandler(this.txtCost_AfterExitEditMode);
            // 
            // ultraLabel6
            // 
            appearance27.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel6.Appearance = appearance27;
            this.ultraLabel6.Location = new System.Drawing.Point(374, 186);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(66, 15);
            this.ultraLabel6.TabIndex = 4;
            this.ultraLabel6.Text = "Cost:";
            // 
            // txtSuppCost
            // 
            this.txtSuppCost.Location = new System.Drawing.Point(508, 155);
            this.txtSuppCost.Name = "txtSuppCost";
            this.txtSuppCost.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtSuppCost.PromptChar = ' ';
            this.txtSuppCost.Size = new System.Drawing.Size(137, 21);
            this.txtSuppCost.TabIndex = 5;
            // 
            // ultraLabel9
            // 
            appearance28.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel9.Appearance = appearance28;
            this.ultraLabel9.Location = new System.Drawing.Point(374, 159);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(98, 21);
            this.ultraLabel9.TabIndex = 4;
            this.ultraLabel9.Text = "Supplier Cost:";
            // 
            // txtMPQ
            // 
            this.txtMPQ.Location = new System.Drawing.Point(508, 128);
            this.txtMPQ.Name = "txtMPQ";
            this.txtMPQ.PromptChar = ' ';
            this.txtMPQ.Size = new System.Drawing.Size(137, 21);
            this.txtMPQ.TabIndex = 5;
            // 
            // ultraLabel8
            // 
            appearance29.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel8.Appearance = appearance29;
            this.ultraLabel8.Location = new System.Drawing.Point(374, 128);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(66, 15);
            this.ultraLabel8.TabIndex = 4;
            this.ultraLabel8.Text = "MPQ:";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.picItem);
            this.ultraTabPageControl4.Controls.Add(this.chkNoDiscount);
            this.ultraTabPageControl4.Controls.Add(this.chkInactive);
            this.ultraTabPageControl4.Controls.Add(this.RestockLevel);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel27);
            this.ultraTabPageControl4.Controls.Add(this.txtReorderPoint);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel26);
            this.ultraTabPageControl4.Controls.Add(this.txtSuppTaxRate);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel25);
            this.ultraTabPageControl4.Controls.Add(this.txtNotes);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel24);
            this.ultraTabPageControl4.Controls.Add(this.txtPicture);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel23);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(754, 386);
            // 
            // picItem
            // 
            this.picItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picItem.BackColor = System.Drawing.Color.Transparent;
            this.picItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picItem.Location = new System.Drawing.Point(5, 44);
            this.picItem.Name = "picItem";
            this.picItem.Size = new System.Drawing.Size(314, 339);
            this.picItem.TabIndex = 15;
            this.picItem.TabStop = false;
            // 
            // chkNoDiscount
            // 
            appearance30.BackColor = System.Drawing.Color.Transparent;
            this.chkNoDiscount.Appearance = appearance30;
            this.chkNoDiscount.BackColor = System.Drawing.Color.Transparent;
            this.chkNoDiscount.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkNoDiscount.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkNoDiscount.Location = new System.Drawing.Point(339, 227);
            this.chkNoDiscount.Name = "chkNoDiscount";
            this.chkNoDiscount.Size = new System.Drawing.Size(122, 18);
            this.chkNoDiscount.TabIndex = 14;
            this.chkNoDiscount.Text = "Not Discountable:";
            // 
            // chkInactive
            // 
            appearance31.BackColor = System.Drawing.Color.Transparent;
            this.chkInactive.Appearance = appearance31;
            this.chkInactive.BackColor = System.Drawing.Color.Transparent;
            this.chkInactive.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkInactive.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkInactive.Location = new System.Drawing.Point(339, 203);
            this.chkInactive.Name = "chkInactive";
            this.chkInactive.Size = new System.Drawing.Size(122, 18);
            this.chkInactive.TabIndex = 14;
            this.chkInactive.Text = "Inactive";
            // 
            // RestockLevel
            // 
            this.RestockLevel.Location = new System.Drawing.Point(447, 169);
            this.RestockLevel.Name = "RestockLevel";
            this.RestockLevel.PromptChar = ' ';
            this.RestockLevel.Size = new System.Drawing.Size(137, 21);
            this.RestockLevel.TabIndex = 13;
            // 
            // ultraLabel27
            // 
            appearance32.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel27.Appearance = appearance32;
            this.ultraLabel27.Location = new System.Drawing.Point(339, 169);
            this.ultraLabel27.Name = "ultraLabel27";
            this.ultraLabel27.Size = new System.Drawing.Size(99, 23);
            this.ultraLabel27.TabIndex = 12;
            this.ultraLabel27.Text = "Restock Level:";
            // 
            // txtReorderPoint
            // 
            this.txtReorderPoint.Location = new System.Drawing.Point(447, 142);
            this.txtReorderPoint.Name = "txtReorderPoint";
            this.txtReorderPoint.PromptChar = ' ';
            this.txtReorderPoint.Size = new System.Drawing.Size(137, 21);
            this.txtReorderPoint.TabIndex = 13;
            // 
            // ultraLabel26
            // 
            appearance33.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel26.Appearance = appearance33;
            this.ultraLabel26.Location = new System.Drawing.Point(339, 142);
            this.ultraLabel26.Name = "ultraLabel26";
            this.ultraLabel26.Size = new System.Drawing.Size(99, 23);
            this.ultraLabel26.TabIndex = 12;
            this.ultraLabel26.Text = "Reorder Point:";
            // 
            // txtSuppTaxRate
            // 
            this.txtSuppTaxRate.Location = new System.Drawing.Point(447, 115);
            this.txtSuppTaxRate.Name = "txtSuppTaxRate";
            this.txtSuppTaxRate.PromptChar = ' ';
            this.txtSuppTaxRate.Size = new System.Drawing.Size(137, 21);
            this.txtSuppTaxRate.TabIndex = 13;
            // 
            // ultraLabel25
            // 
            appearance34.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel25.Appearance = appearance34;
            this.ultraLabel25.Location = new System.Drawing.Point(339, 115);
            this.ultraLabel25.Name = "ultraLabel25";
            this.ultraLabel25.Size = new System.Drawing.Size(99, 23);
            this.ultraLabel25.TabIndex = 12;
            this.ultraLabel25.Text = "Supplier Tax Rate:";
            // 
            // txtNotes
            // 
            this.txtNotes.Location = new System.Drawing.Point(447, 17);
            this.txtNotes.MaxLength = 0;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(294, 71);
            this.txtNotes.TabIndex = 10;
            // 
            // ultraLabel24
            // 
            appearance35.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel24.Appearance = appearance35;
            this.ultraLabel24.Location = new System.Drawing.Point(339, 20);
            this.ultraLabel24.Name = "ultraLabel24";
            this.ultraLabel24.Size = new System.Drawing.Size(66, 15);
            this.ultraLabel24.TabIndex = 11;
            this.ultraLabel24.Text = "Notes:";
            // 
            // txtPicture
            // 
            appearance36.Image = "Delete.BMP";
            editorButton9.Appearance = appearance36;
            editorButton9.Key = "delete";
            appearance37.Image = "lookup.ico";
            editorButton10.Appearance = appearance37;
            editorButton10.Key = "lookup";
            this.txtPicture.ButtonsRight.Add(editorButton9);
            this.txtPicture.ButtonsRight.Add(editorButton10);
            this.txtPicture.ImageList = this.imageList1;
            this.txtPicture.Location = new System.Drawing.Point(101, 17);
            this.txtPicture.MaxLength = 5;
            this.txtPicture.Name = "txtPicture";
            this.txtPicture.ReadOnly = true;
            this.txtPicture.Size = new System.Drawing.Size(218, 21);
            this.txtPicture.TabIndex = 10;
            this.txtPicture.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtPicture_EditorButtonClick);
            // 
            // ultraLabel23
            // 
            appearance38.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel23.Appearance = appearance38;
            this.ultraLabel23.Location = new System.Drawing.Point(5, 20);
            this.ultraLabel23.Name = "ultraLabel23";
            this.ultraLabel23.Size = new System.Drawing.Size(66, 15);
            this.ultraLabel23.TabIndex = 11;
            this.ultraLabel23.Text = "Picture:";
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.ctlMatDescription);
            this.ultraTabPageControl8.Controls.Add(this.ctlMatLookupCode);
            this.ultraTabPageControl8.Controls.Add(this.txtDimension);
            this.ultraTabPageControl8.Controls.Add(this.ultraLabel34);
            this.ultraTabPageControl8.Controls.Add(this.ctlDimension3);
            this.ultraTabPageControl8.Controls.Add(this.ultraLabel16);
            this.ultraTabPageControl8.Controls.Add(this.ctlDimension2);
            this.ultraTabPageControl8.Controls.Add(this.ultraLabel15);
            this.ultraTabPageControl8.Controls.Add(this.ctlDimension1);
            this.ultraTabPageControl8.Controls.Add(this.ultraLabel14);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(754, 386);
            // 
            // ctlMatDescription
            // 
            this.ctlMatDescription.BackColor = System.Drawing.Color.Transparent;
            this.ctlMatDescription.ButtonRight = false;
            this.ctlMatDescription.Caption = "Matrix Description:";
            this.ctlMatDescription.Code = false;
            this.ctlMatDescription.Location = new System.Drawing.Point(4, 32);
            this.ctlMatDescription.Mask = null;
            this.ctlMatDescription.MinimumSize = new System.Drawing.Size(194, 33);
            this.ctlMatDescription.Name = "ctlMatDescription";
            this.ctlMatDescription.Size = new System.Drawing.Size(350, 33);
            this.ctlMatDescription.TabIndex = 28;
            this.ctlMatDescription.type = ((byte)(2));
            // 
            // ctlMatLookupCode
            // 
            this.ctlMatLookupCode.BackColor = System.Drawing.Color.Transparent;
            this.ctlMatLookupCode.ButtonRight = false;
            this.ctlMatLookupCode.Caption = "Matrix LookupCode";
            this.ctlMatLookupCode.Code = false;
            this.ctlMatLookupCode.Location = new System.Drawing.Point(4, 5);
            this.ctlMatLookupCode.Mask = null;
            this.ctlMatLookupCode.MinimumSize = new System.Drawing.Size(194, 33);
            this.ctlMatLookupCode.Name = "ctlMatLookupCode";
            this.ctlMatLookupCode.Size = new System.Drawing.Size(350, 33);
            this.ctlMatLookupCode.TabIndex = 28;
            this.ctlMatLookupCode.type = ((byte)(2));
            this.ctlMatLookupCode.Load += new System.EventHandler(this.ctlMatLookupCode_Load);
            // 
            // txtDimension
            // 
            this.txtDimension.Location = new System.Drawing.Point(519, 11);
            this.txtDimension.MaxValue = 3;
            this.txtDimension.MinValue = 1;
            this.txtDimension.Name = "txtDimension";
            this.txtDimension.PromptChar = ' ';
            this.txtDimension.Size = new System.Drawing.Size(90, 21);
            this.txtDimension.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.txtDimension.SpinWrap = true;
            this.txtDimension.TabIndex = 27;
            this.txtDimension.Value = 1;
            this.txtDimension.ValueChanged += new System.EventHandler(this.txtDimension_ValueChanged);
            // 
            // ultraLabel34
            // 
            appearance39.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel34.Appearance = appearance39;
            this.ultraLabel34.Location = new System.Drawing.Point(434, 11);
            this.ultraLabel34.Name = "ultraLabel34";
            this.ultraLabel34.Size = new System.Drawing.Size(66, 15);
            this.ultraLabel34.TabIndex = 26;
            this.ultraLabel34.Text = "Dimensions:";
            this.ultraLabel34.Click += new System.EventHandler(this.ultraLabel34_Click);
            // 
            // ctlDimension3
            // 
            this.ctlDimension3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            this.ctlDimension3.DimensionChanged = false;
            this.ctlDimension3.Location = new System.Drawing.Point(414, 86);
            this.ctlDimension3.Name = "ctlDimension3";
            this.ctlDimension3.Size = new System.Drawing.Size(197, 236);
            this.ctlDimension3.TabIndex = 19;
            // 
            // ultraLabel16
            // 
            appearance40.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel16.Appearance = appearance40;
            this.ultraLabel16.Location = new System.Drawing.Point(414, 74);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(88, 21);
            this.ultraLabel16.TabIndex = 17;
            this.ultraLabel16.Text = "Dimension1:";
            // 
            // ctlDimension2
            // 
            this.ctlDimension2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            this.ctlDimension2.DimensionChanged = false;
            this.ctlDimension2.Location = new System.Drawing.Point(210, 86);
            this.ctlDimension2.Name = "ctlDimension2";
            this.ctlDimension2.Size = new System.Drawing.Size(197, 236);
            this.ctlDimension2.TabIndex = 21;
            // 
            // ultraLabel15
            // 
            appearance41.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel15.Appearance = appearance41;
            this.ultraLabel15.Location = new System.Drawing.Point(210, 74);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(88, 21);
            this.ultraLabel15.TabIndex = 16;
            this.ultraLabel15.Text = "Dimension1:";
            // 
            // ctlDimension1
            // 
            this.ctlDimension1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            this.ctlDimension1.DimensionChanged = false;
            this.ctlDimension1.Location = new System.Drawing.Point(6, 85);
            this.ctlDimension1.Name = "ctlDimension1";
            this.ctlDimension1.Size = new System.Drawing.Size(197, 236);
            this.ctlDimension1.TabIndex = 20;
            // 
            // ultraLabel14
            // 
            appearance42.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel14.Appearance = appearance42;
            this.ultraLabel14.Location = new System.Drawing.Point(9, 73);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(88, 21);
            this.ultraLabel14.TabIndex = 18;
            this.ultraLabel14.Text = "Dimension1:";
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.Controls.Add(this.grdUserField);
            this.ultraTabPageControl9.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabPageControl9.Size = new System.Drawing.Size(754, 386);
            // 
            // grdUserField
            // 
            this.grdUserField.CalcManager = this.ultraCalcManager1;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            appearance43.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdUserField.DisplayLayout.Appearance = appearance43;
            this.grdUserField.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grdUserField.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdUserField.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance44.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance44.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance44.BorderColor = System.Drawing.SystemColors.Window;
            this.grdUserField.DisplayLayout.GroupByBox.Appearance = appearance44;
            appearance45.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdUserField.DisplayLayout.GroupByBox.BandLabelAppearance = appearance45;
            this.grdUserField.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance46.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance46.BackColor2 = System.Drawing.SystemColors.Control;
            appearance46.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance46.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdUserField.DisplayLayout.GroupByBox.PromptAppearance = appearance46;
            this.grdUserField.DisplayLayout.MaxColScrollRegions = 1;
            this.grdUserField.DisplayLayout.MaxRowScrollRegions = 1;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            appearance47.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdUserField.DisplayLayout.Override.ActiveCellAppearance = appearance47;
            appearance48.BackColor = System.Drawing.SystemColors.Highlight;
            appearance48.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdUserField.DisplayLayout.Override.ActiveRowAppearance = appearance48;
            this.grdUserField.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdUserField.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            this.grdUserField.DisplayLayout.Override.CardAreaAppearance = appearance49;
            appearance50.BorderColor = System.Drawing.Color.Silver;
            appearance50.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdUserField.DisplayLayout.Override.CellAppearance = appearance50;
            this.grdUserField.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdUserField.DisplayLayout.Override.CellPadding = 0;
            appearance51.BackColor = System.Drawing.SystemColors.Control;
            appearance51.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance51.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance51.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance51.BorderColor = System.Drawing.SystemColors.Window;
            this.grdUserField.DisplayLayout.Override.GroupByRowAppearance = appearance51;
            appearance52.TextHAlignAsString = "Left";
            this.grdUserField.DisplayLayout.Override.HeaderAppearance = appearance52;
            this.grdUserField.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdUserField.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            appearance53.BorderColor = System.Drawing.Color.Silver;
            this.grdUserField.DisplayLayout.Override.RowAppearance = appearance53;
            this.grdUserField.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance54.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdUserField.DisplayLayout.Override.TemplateAddRowAppearance = appearance54;
            this.grdUserField.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdUserField.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdUserField.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdUserField.Location = new System.Drawing.Point(2, 3);
            this.grdUserField.Name = "grdUserField";
            this.grdUserField.Size = new System.Drawing.Size(749, 380);
            this.grdUserField.TabIndex = 0;
            this.grdUserField.Text = "ultraGrid1";
            this.grdUserField.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grdUserField_InitializeRow);
            // 
            // ultraCalcManager1
            // 
            this.ultraCalcManager1.ContainingControl = this;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.pictureBox1);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel13);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel29);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel30);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel32);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel33);
            this.ultraTabPageControl3.Controls.Add(this.lblWelcome);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(764, 504);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(187, 503);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.Location = new System.Drawing.Point(209, 330);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(133, 19);
            this.ultraLabel13.TabIndex = 9;
            this.ultraLabel13.Text = "To Continue, Click Next";
            // 
            // ultraLabel29
            // 
            this.ultraLabel29.Location = new System.Drawing.Point(230, 246);
            this.ultraLabel29.Name = "ultraLabel29";
            this.ultraLabel29.Size = new System.Drawing.Size(159, 19);
            this.ultraLabel29.TabIndex = 10;
            this.ultraLabel29.Text = "Set standard item properties";
            // 
            // ultraLabel30
            // 
            this.ultraLabel30.Location = new System.Drawing.Point(230, 271);
            this.ultraLabel30.Name = "ultraLabel30";
            this.ultraLabel30.Size = new System.Drawing.Size(159, 19);
            this.ultraLabel30.TabIndex = 11;
            this.ultraLabel30.Text = "Define matrix and components";
            // 
            // ultraLabel32
            // 
            this.ultraLabel32.Location = new System.Drawing.Point(209, 220);
            this.ultraLabel32.Name = "ultraLabel32";
            this.ultraLabel32.Size = new System.Drawing.Size(133, 19);
            this.ultraLabel32.TabIndex = 8;
            this.ultraLabel32.Text = "You will be able to: ";
            // 
            // ultraLabel33
            // 
            this.ultraLabel33.Location = new System.Drawing.Point(209, 170);
            this.ultraLabel33.Name = "ultraLabel33";
            this.ultraLabel33.Size = new System.Drawing.Size(369, 52);
            this.ultraLabel33.TabIndex = 6;
            this.ultraLabel33.Text = "This wizard will guide you through the steps to create a new item in your database" +
                "";
            // 
            // lblWelcome
            // 
            this.lblWelcome.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWelcome.Location = new System.Drawing.Point(209, 115);
            this.lblWelcome.Name = "lblWelcome";
            this.lblWelcome.Size = new System.Drawing.Size(346, 25);
            this.lblWelcome.TabIndex = 5;
            this.lblWelcome.Text = "Welcome to the New Item Wizard";
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.ultraLabel1);
            this.ultraTabPageControl7.Controls.Add(this.cmbWizardItemType);
            this.ultraTabPageControl7.Controls.Add(this.panel2);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(764, 504);
            // 
            // ultraLabel1
            // 
            appearance55.BackColor = System.Drawing.Color.Transparent;
            appearance55.BackColor2 = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance55;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 116);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(84, 18);
            this.ultraLabel1.TabIndex = 39;
            this.ultraLabel1.Text = "Create Mode:";
            // 
            // cmbWizardItemType
            // 
            this.cmbWizardItemType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbWizardItemType.Location = new System.Drawing.Point(141, 112);
            this.cmbWizardItemType.Name = "cmbWizardItemType";
            this.cmbWizardItemType.Size = new System.Drawing.Size(261, 21);
            this.cmbWizardItemType.TabIndex = 38;
            this.cmbWizardItemType.ValueChanged += new System.EventHandler(this.cmbWizardItemType_ValueChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblTitle1);
            this.panel2.Controls.Add(this.lblTitle2);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(761, 76);
            this.panel2.TabIndex = 0;
            this.panel2.Visible = false;
            // 
            // lblTitle1
            // 
            appearance56.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle1.Appearance = appearance56;
            this.lblTitle1.AutoSize = true;
            this.lblTitle1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblTitle1.Location = new System.Drawing.Point(6, 3);
            this.lblTitle1.Name = "lblTitle1";
            this.lblTitle1.Size = new System.Drawing.Size(185, 19);
            this.lblTitle1.TabIndex = 5;
            this.lblTitle1.Text = "Welcome to  item wizard";
            // 
            // lblTitle2
            // 
            this.lblTitle2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance57.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle2.Appearance = appearance57;
            this.lblTitle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle2.Location = new System.Drawing.Point(6, 28);
            this.lblTitle2.Name = "lblTitle2";
            this.lblTitle2.Size = new System.Drawing.Size(749, 37);
            this.lblTitle2.TabIndex = 6;
            this.lblTitle2.Text = "this wizard will help you to create standard or matrix item.";
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.tabItemAttrib);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(764, 504);
            // 
            // tabItemAttrib
            // 
            this.tabItemAttrib.Controls.Add(this.ultraTabSharedControlsPage2);
            this.tabItemAttrib.Controls.Add(this.ultraTabPageControl1);
            this.tabItemAttrib.Controls.Add(this.ultraTabPageControl4);
            this.tabItemAttrib.Controls.Add(this.ultraTabPageControl8);
            this.tabItemAttrib.Controls.Add(this.ultraTabPageControl9);
            this.tabItemAttrib.Location = new System.Drawing.Point(3, 85);
            this.tabItemAttrib.Name = "tabItemAttrib";
            this.tabItemAttrib.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.tabItemAttrib.Size = new System.Drawing.Size(758, 412);
            this.tabItemAttrib.TabIndex = 10;
            this.tabItemAttrib.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            ultraTab1.Key = "General";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "General";
            ultraTab2.TabPage = this.ultraTabPageControl4;
            ultraTab2.Text = "Special";
            ultraTab52.Key = "MATRIX";
            ultraTab52.TabPage = this.ultraTabPageControl8;
            ultraTab52.Text = "Matrix";
            ultraTab53.Key = "UF";
            ultraTab53.TabPage = this.ultraTabPageControl9;
            ultraTab53.Text = "User Fields";
            this.tabItemAttrib.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab52,
            ultraTab53});
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(754, 386);
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.chkPrintLabels);
            this.ultraTabPageControl6.Controls.Add(this.chkEditItem);
            this.ultraTabPageControl6.Controls.Add(this.chkCreateNewItem);
            this.ultraTabPageControl6.Controls.Add(this.ultraLabel36);
            this.ultraTabPageControl6.Controls.Add(this.ultraLabel41);
            this.ultraTabPageControl6.Controls.Add(this.ultraLabel40);
            this.ultraTabPageControl6.Controls.Add(this.ultraLabel39);
            this.ultraTabPageControl6.Controls.Add(this.ultraLabel38);
            this.ultraTabPageControl6.Controls.Add(this.ultraLabel37);
            this.ultraTabPageControl6.Controls.Add(this.ultraLabel17);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(764, 504);
            // 
            // chkPrintLabels
            // 
            this.chkPrintLabels.Location = new System.Drawing.Point(112, 271);
            this.chkPrintLabels.Name = "chkPrintLabels";
            this.chkPrintLabels.Size = new System.Drawing.Size(463, 20);
            this.chkPrintLabels.TabIndex = 7;
            this.chkPrintLabels.Text = "Print Labels";
            this.chkPrintLabels.Visible = false;
            this.chkPrintLabels.CheckedChanged += new System.EventHandler(this.checkedChanged);
            // 
            // chkEditItem
            // 
            this.chkEditItem.Location = new System.Drawing.Point(112, 218);
            this.chkEditItem.Name = "chkEditItem";
            this.chkEditItem.Size = new System.Drawing.Size(463, 20);
            this.chkEditItem.TabIndex = 7;
            this.chkEditItem.Text = "Edit item properties";
            this.chkEditItem.Visible = false;
            this.chkEditItem.CheckedChanged += new System.EventHandler(this.checkedChanged);
            // 
            // chkCreateNewItem
            // 
            this.chkCreateNewItem.Location = new System.Drawing.Point(112, 167);
            this.chkCreateNewItem.Name = "chkCreateNewItem";
            this.chkCreateNewItem.Size = new System.Drawing.Size(463, 20);
            this.chkCreateNewItem.TabIndex = 7;
            this.chkCreateNewItem.Text = "Create another new item";
            this.chkCreateNewItem.CheckedChanged += new System.EventHandler(this.checkedChanged);
            // 
            // ultraLabel36
            // 
            appearance58.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel36.Appearance = appearance58;
            this.ultraLabel36.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel36.Location = new System.Drawing.Point(20, 3);
            this.ultraLabel36.Name = "ultraLabel36";
            this.ultraLabel36.Size = new System.Drawing.Size(509, 34);
            this.ultraLabel36.TabIndex = 5;
            this.ultraLabel36.Text = "Completing the new item wizard";
            // 
            // ultraLabel41
            // 
            this.ultraLabel41.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance59.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel41.Appearance = appearance59;
            this.ultraLabel41.AutoSize = true;
            this.ultraLabel41.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel41.Location = new System.Drawing.Point(124, 297);
            this.ultraLabel41.Name = "ultraLabel41";
            this.ultraLabel41.Size = new System.Drawing.Size(277, 15);
            this.ultraLabel41.TabIndex = 6;
            this.ultraLabel41.Text = "Launch the Label wizard after this item is created.";
            this.ultraLabel41.Visible = false;
            // 
            // ultraLabel40
            // 
            this.ultraLabel40.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance60.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel40.Appearance = appearance60;
            this.ultraLabel40.AutoSize = true;
            this.ultraLabel40.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel40.Location = new System.Drawing.Point(124, 244);
            this.ultraLabel40.Name = "ultraLabel40";
            this.ultraLabel40.Size = new System.Drawing.Size(309, 15);
            this.ultraLabel40.TabIndex = 6;
            this.ultraLabel40.Text = "Show the Item Properties form after this item is created.";
            this.ultraLabel40.Visible = false;
            // 
            // ultraLabel39
            // 
            this.ultraLabel39.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance61.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel39.Appearance = appearance61;
            this.ultraLabel39.AutoSize = true;
            this.ultraLabel39.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel39.Location = new System.Drawing.Point(124, 193);
            this.ultraLabel39.Name = "ultraLabel39";
            this.ultraLabel39.Size = new System.Drawing.Size(295, 15);
            this.ultraLabel39.TabIndex = 6;
            this.ultraLabel39.Text = "Restart the new item wizard after this item is created.";
            // 
            // ultraLabel38
            // 
            this.ultraLabel38.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance62.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel38.Appearance = appearance62;
            this.ultraLabel38.AutoSize = true;
            this.ultraLabel38.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel38.Location = new System.Drawing.Point(20, 113);
            this.ultraLabel38.Name = "ultraLabel38";
            this.ultraLabel38.Size = new System.Drawing.Size(261, 15);
            this.ultraLabel38.TabIndex = 6;
            this.ultraLabel38.Text = "To create the new item and contine,click Finish";
            // 
            // ultraLabel37
            // 
            this.ultraLabel37.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance63.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel37.Appearance = appearance63;
            this.ultraLabel37.AutoSize = true;
            this.ultraLabel37.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel37.Location = new System.Drawing.Point(20, 78);
            this.ultraLabel37.Name = "ultraLabel37";
            this.ultraLabel37.Size = new System.Drawing.Size(211, 15);
            this.ultraLabel37.TabIndex = 6;
            this.ultraLabel37.Text = "You may select the option to continue";
            // 
            // ultraLabel17
            // 
            this.ultraLabel17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance64.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel17.Appearance = appearance64;
            this.ultraLabel17.AutoSize = true;
            this.ultraLabel17.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel17.Location = new System.Drawing.Point(20, 43);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(415, 15);
            this.ultraLabel17.TabIndex = 6;
            this.ultraLabel17.Text = "You have given the wizard all the necessary information to create the items";
            // 
            // spcOptAttrib2
            // 
            this.spcOptAttrib2.Location = new System.Drawing.Point(0, 0);
            this.spcOptAttrib2.Name = "spcOptAttrib2";
            this.spcOptAttrib2.Size = new System.Drawing.Size(150, 100);
            this.spcOptAttrib2.TabIndex = 0;
            // 
            // tabWizard
            // 
            this.tabWizard.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabWizard.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabWizard.Controls.Add(this.ultraTabPageControl5);
            this.tabWizard.Controls.Add(this.ultraTabPageControl6);
            this.tabWizard.Controls.Add(this.ultraTabPageControl7);
            this.tabWizard.Controls.Add(this.ultraTabPageControl3);
            this.tabWizard.Location = new System.Drawing.Point(3, 12);
            this.tabWizard.Name = "tabWizard";
            this.tabWizard.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabWizard.Size = new System.Drawing.Size(764, 504);
            this.tabWizard.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.tabWizard.TabIndex = 0;
            ultraTab54.Key = "WELCOME";
            ultraTab54.TabPage = this.ultraTabPageControl3;
            ultraTab54.Text = "Welcome";
            ultraTab55.Key = "OPTTYPE";
            ultraTab55.TabPage = this.ultraTabPageControl7;
            ultraTab55.Text = "OPTTYPE";
            ultraTab56.Key = "LOOKUPMASK";
            ultraTab56.TabPage = this.ultraTabPageControl5;
            ultraTab56.Text = "LOOKUPMASK";
            ultraTab57.Key = "FINISH";
            ultraTab57.TabPage = this.ultraTabPageControl6;
            ultraTab57.Text = "FINISH";
            this.tabWizard.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab54,
            ultraTab55,
            ultraTab56,
            ultraTab57});
            this.tabWizard.UseAppStyling = false;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(764, 504);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.cmdCancel);
            this.panel1.Controls.Add(this.cmdNext);
            this.panel1.Controls.Add(this.cmdBack);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 520);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(773, 45);
            this.panel1.TabIndex = 1;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013Button;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(692, 12);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 5;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdNext
            // 
            this.cmdNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdNext.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013Button;
            this.cmdNext.Location = new System.Drawing.Point(611, 12);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(75, 23);
            this.cmdNext.TabIndex = 7;
            this.cmdNext.Text = "&Next >";
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdBack
            // 
            this.cmdBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdBack.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013Button;
            this.cmdBack.Location = new System.Drawing.Point(533, 12);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(72, 23);
            this.cmdBack.TabIndex = 6;
            this.cmdBack.Text = "< &Back";
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // frmItemWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(773, 565);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabWizard);
            this.Name = "frmItemWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "New Item Wizard";
            this.Load += new System.EventHandler(this.frmItemWizard_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppPartNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBarcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPriceC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPriceB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPriceA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplaceMe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMPQ)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNoDiscount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInactive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RestockLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReorderPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppTaxRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPicture)).EndInit();
            this.ultraTabPageControl8.ResumeLayout(false);
            this.ultraTabPageControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDimension)).EndInit();
            this.ultraTabPageControl9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdUserField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalcManager1)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ultraTabPageControl7.ResumeLayout(false);
            this.ultraTabPageControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWizardItemType)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabItemAttrib)).EndInit();
            this.tabItemAttrib.ResumeLayout(false);
            this.ultraTabPageControl6.ResumeLayout(false);
            this.ultraTabPageControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintLabels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEditItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCreateNewItem)).EndInit();
            this.spcOptAttrib2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabWizard)).EndInit();
            this.tabWizard.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


    }
}

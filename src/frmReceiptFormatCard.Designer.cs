namespace MELDADEX.RMSPOP.Forms {
    partial class frmReceiptFormatCard {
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("Delete");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("Add");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReceiptFormatCard));
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("Delete");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("Add");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("Delete");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("Add");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("Delete");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton("Add");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton9 = new Infragistics.Win.UltraWinEditors.EditorButton("Delete");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton10 = new Infragistics.Win.UltraWinEditors.EditorButton("Add");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton11 = new Infragistics.Win.UltraWinEditors.EditorButton("Delete");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton12 = new Infragistics.Win.UltraWinEditors.EditorButton("Add");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton13 = new Infragistics.Win.UltraWinEditors.EditorButton("Delete");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton14 = new Infragistics.Win.UltraWinEditors.EditorButton("Add");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton15 = new Infragistics.Win.UltraWinEditors.EditorButton("Delete");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton16 = new Infragistics.Win.UltraWinEditors.EditorButton("Add");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton17 = new Infragistics.Win.UltraWinEditors.EditorButton("Delete");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton18 = new Infragistics.Win.UltraWinEditors.EditorButton("Add");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            this.lblTitle = new Infragistics.Win.Misc.UltraLabel();
            this.lblDescription = new Infragistics.Win.Misc.UltraLabel();
            this.txtTitle = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultReceiptTemplate = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtReport = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.txtWorkOrder = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtQuote = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtCashDrop = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtPayOut = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtPayment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtLayaway = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtCancelled = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtSales = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.blnReport = new Infragistics.Win.Misc.UltraButton();
            this.btnWorkOrder = new Infragistics.Win.Misc.UltraButton();
            this.btnQuote = new Infragistics.Win.Misc.UltraButton();
            this.btnCashDrop = new Infragistics.Win.Misc.UltraButton();
            this.btnPayOut = new Infragistics.Win.Misc.UltraButton();
            this.btnPayment = new Infragistics.Win.Misc.UltraButton();
            this.btnLayaway = new Infragistics.Win.Misc.UltraButton();
            this.btnCancelled = new Infragistics.Win.Misc.UltraButton();
            this.btnSales = new Infragistics.Win.Misc.UltraButton();
            this.lblReport = new Infragistics.Win.Misc.UltraLabel();
            this.lblWorkOrder = new Infragistics.Win.Misc.UltraLabel();
            this.lblQuote = new Infragistics.Win.Misc.UltraLabel();
            this.lblCashDrop = new Infragistics.Win.Misc.UltraLabel();
            this.lblPayOut = new Infragistics.Win.Misc.UltraLabel();
            this.lblPayment = new Infragistics.Win.Misc.UltraLabel();
            this.lblLayaway = new Infragistics.Win.Misc.UltraLabel();
            this.lblCancelled = new Infragistics.Win.Misc.UltraLabel();
            this.lblSales = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultReceiptTemplate)).BeginInit();
            this.ultReceiptTemplate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCashDrop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLayaway)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCancelled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSales)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance1.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance1;
            appearance2.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance2;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.True;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(11, 159);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(100, 23);
            this.lblTitle.TabIndex = 9;
            this.lblTitle.Text = "Title";
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(10, 187);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(100, 23);
            this.lblDescription.TabIndex = 10;
            this.lblDescription.Text = "Description";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(117, 159);
            this.txtTitle.MaxLength = 38;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(301, 21);
            this.txtTitle.TabIndex = 0;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(117, 187);
            this.txtDescription.MaxLength = 50;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(301, 21);
            this.txtDescription.TabIndex = 1;
            // 
            // ultReceiptTemplate
            // 
            this.ultReceiptTemplate.Controls.Add(this.txtReport);
            this.ultReceiptTemplate.Controls.Add(this.txtWorkOrder);
            this.ultReceiptTemplate.Controls.Add(this.txtQuote);
            this.ultReceiptTemplate.Controls.Add(this.txtCashDrop);
            this.ultReceiptTemplate.Controls.Add(this.txtPayOut);
            this.ultReceiptTemplate.Controls.Add(this.txtPayment);
            this.ultReceiptTemplate.Controls.Add(this.txtLayaway);
            this.ultReceiptTemplate.Controls.Add(this.txtCancelled);
            this.ultReceiptTemplate.Controls.Add(this.txtSales);
            this.ultReceiptTemplate.Controls.Add(this.blnReport);
            this.ultReceiptTemplate.Controls.Add(this.btnWorkOrder);
            this.ultReceiptTemplate.Controls.Add(this.btnQuote);
            this.ultReceiptTemplate.Controls.Add(this.btnCashDrop);
            this.ultReceiptTemplate.Controls.Add(this.btnPayOut);
            this.ultReceiptTemplate.Controls.Add(this.btnPayment);
            this.ultReceiptTemplate.Controls.Add(this.btnLayaway);
            this.ultReceiptTemplate.Controls.Add(this.btnCancelled);
            this.ultReceiptTemplate.Controls.Add(this.btnSales);
            this.ultReceiptTemplate.Controls.Add(this.lblReport);
            this.ultReceiptTemplate.Controls.Add(this.lblWorkOrder);
            this.ultReceiptTemplate.Controls.Add(this.lblQuote);
            this.ultReceiptTemplate.Controls.Add(this.lblCashDrop);
            this.ultReceiptTemplate.Controls.Add(this.lblPayOut);
            this.ultReceiptTemplate.Controls.Add(this.lblPayment);
            this.ultReceiptTemplate.Controls.Add(this.lblLayaway);
            this.ultReceiptTemplate.Controls.Add(this.lblCancelled);
            this.ultReceiptTemplate.Controls.Add(this.lblSales);
            this.ultReceiptTemplate.Location = new System.Drawing.Point(10, 213);
            this.ultReceiptTemplate.Name = "ultReceiptTemplate";
            this.ultReceiptTemplate.Size = new System.Drawing.Size(408, 302);
            this.ultReceiptTemplate.TabIndex = 13;
            this.ultReceiptTemplate.Text = "Receipt and report templates";
            // 
            // txtReport
            // 
            appearance3.Image = "Delete.BMP";
            editorButton1.Appearance = appearance3;
            editorButton1.Key = "Delete";
            appearance4.Image = "lookup.ico";
            editorButton2.Appearance = appearance4;
            editorButton2.Key = "Add";
            this.txtReport.ButtonsRight.Add(editorButton1);
            this.txtReport.ButtonsRight.Add(editorButton2);
            this.txtReport.ImageList = this.imageList1;
            this.txtReport.Location = new System.Drawing.Point(107, 258);
            this.txtReport.Name = "txtReport";
            this.txtReport.ReadOnly = true;
            this.txtReport.Size = new System.Drawing.Size(203, 21);
            this.txtReport.TabIndex = 104;
            this.txtReport.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtReport_EditorButtonClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "lookup.ico");
            this.imageList1.Images.SetKeyName(1, "Delete.BMP");
            // 
            // txtWorkOrder
            // 
            appearance5.Image = "Delete.BMP";
            editorButton3.Appearance = appearance5;
            editorButton3.Key = "Delete";
            appearance6.Image = "lookup.ico";
            editorButton4.Appearance = appearance6;
            editorButton4.Key = "Add";
            this.txtWorkOrder.ButtonsRight.Add(editorButton3);
            this.txtWorkOrder.ButtonsRight.Add(editorButton4);
            this.txtWorkOrder.ImageList = this.imageList1;
            this.txtWorkOrder.Location = new System.Drawing.Point(107, 228);
            this.txtWorkOrder.Name = "txtWorkOrder";
            this.txtWorkOrder.ReadOnly = true;
            this.txtWorkOrder.Size = new System.Drawing.Size(203, 21);
            this.txtWorkOrder.TabIndex = 103;
            this.txtWorkOrder.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtWorkOrder_EditorButtonClick);
            // 
            // txtQuote
            // 
            appearance7.Image = "Delete.BMP";
            editorButton5.Appearance = appearance7;
            editorButton5.Key = "Delete";
            appearance8.Image = "lookup.ico";
            editorButton6.Appearance = appearance8;
            editorButton6.Key = "Add";
            this.txtQuote.ButtonsRight.Add(editorButton5);
            this.txtQuote.ButtonsRight.Add(editorButton6);
            this.txtQuote.ImageList = this.imageList1;
            this.txtQuote.Location = new System.Drawing.Point(107, 200);
            this.txtQuote.Name = "txtQuote";
            this.txtQuote.ReadOnly = true;
            this.txtQuote.Size = new System.Drawing.Size(203, 21);
            this.txtQuote.TabIndex = 102;
            this.txtQuote.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtQuote_EditorButtonClick);
            // 
            // txtCashDrop
            // 
            appearance9.Image = "Delete.BMP";
            editorButton7.Appearance = appearance9;
            editorButton7.Key = "Delete";
            appearance10.Image = "lookup.ico";
            editorButton8.Appearance = appearance10;
            editorButton8.Key = "Add";
            this.txtCashDrop.ButtonsRight.Add(editorButton7);
            this.txtCashDrop.ButtonsRight.Add(editorButton8);
            this.txtCashDrop.ImageList = this.imageList1;
            this.txtCashDrop.Location = new System.Drawing.Point(107, 171);
            this.txtCashDrop.Name = "txtCashDrop";
            this.txtCashDrop.ReadOnly = true;
            this.txtCashDrop.Size = new System.Drawing.Size(203, 21);
            this.txtCashDrop.TabIndex = 101;
            this.txtCashDrop.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtCashDrop_EditorButtonClick);
            // 
            // txtPayOut
            // 
            appearance11.Image = "Delete.BMP";
            editorButton9.Appearance = appearance11;
            editorButton9.Key = "Delete";
            appearance12.Image = "lookup.ico";
            editorButton10.Appearance = appearance12;
            editorButton10.Key = "Add";
            this.txtPayOut.ButtonsRight.Add(editorButton9);
            this.txtPayOut.ButtonsRight.Add(editorButton10);
            this.txtPayOut.ImageList = this.imageList1;
            this.txtPayOut.Location = new System.Drawing.Point(107, 145);
            this.txtPayOut.Name = "txtPayOut";
            this.txtPayOut.ReadOnly = true;
            this.txtPayOut.Size = new System.Drawing.Size(203, 21);
            this.txtPayOut.TabIndex = 100;
            this.txtPayOut.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtPayOut_EditorButtonClick);
            // 
            // txtPayment
            // 
            appearance13.Image = "Delete.BMP";
            editorButton11.Appearance = appearance13;
            editorButton11.Key = "Delete";
            appearance14.Image = "lookup.ico";
            editorButton12.Appearance = appearance14;
            editorButton12.Key = "Add";
            this.txtPayment.ButtonsRight.Add(editorButton11);
            this.txtPayment.ButtonsRight.Add(editorButton12);
            this.txtPayment.ImageList = this.imageList1;
            this.txtPayment.Location = new System.Drawing.Point(107, 120);
            this.txtPayment.Name = "txtPayment";
            this.txtPayment.ReadOnly = true;
            this.txtPayment.Size = new System.Drawing.Size(203, 21);
            this.txtPayment.TabIndex = 99;
            this.txtPayment.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtPayment_EditorButtonClick);
            // 
            // txtLayaway
            // 
            appearance15.Image = "Delete.BMP";
            editorButton13.Appearance = appearance15;
            editorButton13.Key = "Delete";
            appearance16.Image = "lookup.ico";
            editorButton14.Appearance = appearance16;
            editorButton14.Key = "Add";
            this.txtLayaway.ButtonsRight.Add(editorButton13);
            this.txtLayaway.ButtonsRight.Add(editorButton14);
            this.txtLayaway.ImageList = this.imageList1;
            this.txtLayaway.Location = new System.Drawing.Point(107, 90);
            this.txtLayaway.Name = "txtLayaway";
            this.txtLayaway.ReadOnly = true;
            this.txtLayaway.Size = new System.Drawing.Size(203, 21);
            this.txtLayaway.TabIndex = 98;
            this.txtLayaway.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtLayaway_EditorButtonClick);
            // 
            // txtCancelled
            // 
            appearance17.Image = "Delete.BMP";
            editorButton15.Appearance = appearance17;
            editorButton15.Key = "Delete";
            appearance18.Image = "lookup.ico";
            editorButton16.Appearance = appearance18;
            editorButton16.Key = "Add";
            this.txtCancelled.ButtonsRight.Add(editorButton15);
            this.txtCancelled.ButtonsRight.Add(editorButton16);
            this.txtCancelled.ImageList = this.imageList1;
            this.txtCancelled.Location = new System.Drawing.Point(107, 60);
            this.txtCancelled.Name = "txtCancelled";
            this.txtCancelled.ReadOnly = true;
            this.txtCancelled.Size = new System.Drawing.Size(203, 21);
            this.txtCancelled.TabIndex = 97;
            this.txtCancelled.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtCancelled_EditorButtonClick);
            // 
            // txtSales
            // 
            this.txtSales.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance19.Image = "Delete.BMP";
            editorButton17.Appearance = appearance19;
            editorButton17.Key = "Delete";
            appearance20.Image = "lookup.ico";
            editorButton18.Appearance = appearance20;
            editorButton18.Key = "Add";
            this.txtSales.ButtonsRight.Add(editorButton17);
            this.txtSales.ButtonsRight.Add(editorButton18);
            this.txtSales.ImageList = this.imageList1;
            this.txtSales.Location = new System.Drawing.Point(107, 32);
            this.txtSales.Name = "txtSales";
            this.txtSales.ReadOnly = true;
            this.txtSales.Size = new System.Drawing.Size(203, 21);
            this.txtSales.TabIndex = 96;
            this.txtSales.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtSales_EditorButtonClick);
            // 
            // blnReport
            // 
            this.blnReport.Enabled = false;
            this.blnReport.Location = new System.Drawing.Point(317, 256);
            this.blnReport.Name = "blnReport";
            this.blnReport.Size = new System.Drawing.Size(85, 23);
            this.blnReport.TabIndex = 17;
            this.blnReport.Text = "Properties";
            this.blnReport.Click += new System.EventHandler(this.blnReport_Click);
            // 
            // btnWorkOrder
            // 
            this.btnWorkOrder.Enabled = false;
            this.btnWorkOrder.Location = new System.Drawing.Point(317, 228);
            this.btnWorkOrder.Name = "btnWorkOrder";
            this.btnWorkOrder.Size = new System.Drawing.Size(85, 23);
            this.btnWorkOrder.TabIndex = 15;
            this.btnWorkOrder.Text = "Properties";
            this.btnWorkOrder.Click += new System.EventHandler(this.btnWorkOrder_Click);
            // 
            // btnQuote
            // 
            this.btnQuote.Enabled = false;
            this.btnQuote.Location = new System.Drawing.Point(317, 200);
            this.btnQuote.Name = "btnQuote";
            this.btnQuote.Size = new System.Drawing.Size(85, 23);
            this.btnQuote.TabIndex = 13;
            this.btnQuote.Text = "Properties";
            this.btnQuote.Click += new System.EventHandler(this.btnQuote_Click);
            // 
            // btnCashDrop
            // 
            this.btnCashDrop.Enabled = false;
            this.btnCashDrop.Location = new System.Drawing.Point(317, 171);
            this.btnCashDrop.Name = "btnCashDrop";
            this.btnCashDrop.Size = new System.Drawing.Size(85, 23);
            this.btnCashDrop.TabIndex = 11;
            this.btnCashDrop.Text = "Properties";
            this.btnCashDrop.Click += new System.EventHandler(this.btnCashDrop_Click);
            // 
            // btnPayOut
            // 
            this.btnPayOut.Enabled = false;
            this.btnPayOut.Location = new System.Drawing.Point(317, 143);
            this.btnPayOut.Name = "btnPayOut";
            this.btnPayOut.Size = new System.Drawing.Size(85, 23);
            this.btnPayOut.TabIndex = 9;
            this.btnPayOut.Text = "Properties";
            this.btnPayOut.Click += new System.EventHandler(this.btnPayOut_Click);
            // 
            // btnPayment
            // 
            this.btnPayment.Enabled = false;
            this.btnPayment.Location = new System.Drawing.Point(317, 118);
            this.btnPayment.Name = "btnPayment";
            this.btnPayment.Size = new System.Drawing.Size(85, 23);
            this.btnPayment.TabIndex = 7;
            this.btnPayment.Text = "Properties";
            this.btnPayment.Click += new System.EventHandler(this.btnPayment_Click);
            // 
            // btnLayaway
            // 
            this.btnLayaway.Enabled = false;
            this.btnLayaway.Location = new System.Drawing.Point(317, 88);
            this.btnLayaway.Name = "btnLayaway";
            this.btnLayaway.Size = new System.Drawing.Size(85, 23);
            this.btnLayaway.TabIndex = 5;
            this.btnLayaway.Text = "Properties";
            this.btnLayaway.Click += new System.EventHandler(this.btnLayaway_Click);
            // 
            // btnCancelled
            // 
            this.btnCancelled.Enabled = false;
            this.btnCancelled.Location = new System.Drawing.Point(317, 60);
            this.btnCancelled.Name = "btnCancelled";
            this.btnCancelled.Size = new System.Drawing.Size(85, 23);
            this.btnCancelled.TabIndex = 3;
            this.btnCancelled.Text = "Properties";
            this.btnCancelled.Click += new System.EventHandler(this.btnCancelled_Click);
            // 
            // btnSales
            // 
            this.btnSales.Enabled = false;
            this.btnSales.Location = new System.Drawing.Point(317, 32);
            this.btnSales.Name = "btnSales";
            this.btnSales.Size = new System.Drawing.Size(85, 23);
            this.btnSales.TabIndex = 1;
            this.btnSales.Text = "Properties";
            this.btnSales.Click += new System.EventHandler(this.btnSales_Click);
            // 
            // lblReport
            // 
            this.lblReport.Location = new System.Drawing.Point(6, 258);
            this.lblReport.Name = "lblReport";
            this.lblReport.Size = new System.Drawing.Size(100, 23);
            this.lblReport.TabIndex = 8;
            this.lblReport.Text = "Report";
            // 
            // lblWorkOrder
            // 
            this.lblWorkOrder.Location = new System.Drawing.Point(6, 228);
            this.lblWorkOrder.Name = "lblWorkOrder";
            this.lblWorkOrder.Size = new System.Drawing.Size(100, 23);
            this.lblWorkOrder.TabIndex = 7;
            this.lblWorkOrder.Text = "Work Order";
            // 
            // lblQuote
            // 
            this.lblQuote.Location = new System.Drawing.Point(6, 200);
            this.lblQuote.Name = "lblQuote";
            this.lblQuote.Size = new System.Drawing.Size(100, 23);
            this.lblQuote.TabIndex = 6;
            this.lblQuote.Text = "Quote";
            // 
            // lblCashDrop
            // 
            this.lblCashDrop.Location = new System.Drawing.Point(6, 171);
            this.lblCashDrop.Name = "lblCashDrop";
            this.lblCashDrop.Size = new System.Drawing.Size(100, 23);
            this.lblCashDrop.TabIndex = 5;
            this.lblCashDrop.Text = "Cash Drop";
            // 
            // lblPayOut
            // 
            this.lblPayOut.Location = new System.Drawing.Point(6, 145);
            this.lblPayOut.Name = "lblPayOut";
            this.lblPayOut.Size = new System.Drawing.Size(100, 23);
            this.lblPayOut.TabIndex = 4;
            this.lblPayOut.Text = "Pay Out";
            // 
            // lblPayment
            // 
            this.lblPayment.Location = new System.Drawing.Point(6, 120);
            this.lblPayment.Name = "lblPayment";
            this.lblPayment.Size = new System.Drawing.Size(100, 23);
            this.lblPayment.TabIndex = 3;
            this.lblPayment.Text = "Payment";
            // 
            // lblLayaway
            // 
            this.lblLayaway.Location = new System.Drawing.Point(6, 90);
            this.lblLayaway.Name = "lblLayaway";
            this.lblLayaway.Size = new System.Drawing.Size(100, 23);
            this.lblLayaway.TabIndex = 2;
            this.lblLayaway.Text = "Layaway";
            // 
            // lblCancelled
            // 
            this.lblCancelled.Location = new System.Drawing.Point(6, 60);
            this.lblCancelled.Name = "lblCancelled";
            this.lblCancelled.Size = new System.Drawing.Size(100, 23);
            this.lblCancelled.TabIndex = 1;
            this.lblCancelled.Text = "Cancelled";
            // 
            // lblSales
            // 
            this.lblSales.Location = new System.Drawing.Point(6, 32);
            this.lblSales.Name = "lblSales";
            this.lblSales.Size = new System.Drawing.Size(100, 23);
            this.lblSales.TabIndex = 0;
            this.lblSales.Text = "Sales";
            // 
            // frmReceiptFormatCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 646);
            this.Controls.Add(this.ultReceiptTemplate);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmReceiptFormatCard";
            this.Text = "ReceiptFormat Card";
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.lblDescription, 0);
            this.Controls.SetChildIndex(this.txtTitle, 0);
            this.Controls.SetChildIndex(this.txtDescription, 0);
            this.Controls.SetChildIndex(this.ultReceiptTemplate, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultReceiptTemplate)).EndInit();
            this.ultReceiptTemplate.ResumeLayout(false);
            this.ultReceiptTemplate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCashDrop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLayaway)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCancelled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSales)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Infragistics.Win.Misc.UltraLabel lblTitle;
        private Infragistics.Win.Misc.UltraLabel lblDescription;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTitle;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
        private Infragistics.Win.Misc.UltraGroupBox ultReceiptTemplate;
        private Infragistics.Win.Misc.UltraButton blnReport;
        private Infragistics.Win.Misc.UltraButton btnWorkOrder;
        private Infragistics.Win.Misc.UltraButton btnQuote;
        private Infragistics.Win.Misc.UltraButton btnCashDrop;
        private Infragistics.Win.Misc.UltraButton btnPayOut;
        private Infragistics.Win.Misc.UltraButton btnPayment;
        private Infragistics.Win.Misc.UltraButton btnLayaway;
        private Infragistics.Win.Misc.UltraButton btnCancelled;
        private Infragistics.Win.Misc.UltraButton btnSales;
        private Infragistics.Win.Misc.UltraLabel lblReport;
        private Infragistics.Win.Misc.UltraLabel lblWorkOrder;
        private Infragistics.Win.Misc.UltraLabel lblQuote;
        private Infragistics.Win.Misc.UltraLabel lblCashDrop;
        private Infragistics.Win.Misc.UltraLabel lblPayOut;
        private Infragistics.Win.Misc.UltraLabel lblPayment;
        private Infragistics.Win.Misc.UltraLabel lblLayaway;
        private Infragistics.Win.Misc.UltraLabel lblCancelled;
        private Infragistics.Win.Misc.UltraLabel lblSales;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSales;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLayaway;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCancelled;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPayment;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPayOut;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCashDrop;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtQuote;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtWorkOrder;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtReport;
        private System.Windows.Forms.ImageList imageList1;
    }
}

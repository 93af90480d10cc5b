namespace MELDADEX.RMSPOP.Forms
{
    partial class frmMaskProfile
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.chkIsMatrix = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkDefault = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.grpMatrix = new Infragistics.Win.Misc.UltraGroupBox();
            this.ctlDimensionLookup3 = new MELDADEX.RMSPOP.Forms.ctlDimensionLookup();
            this.ctlDimensionLookup2 = new MELDADEX.RMSPOP.Forms.ctlDimensionLookup();
            this.ctlDimensionLookup1 = new MELDADEX.RMSPOP.Forms.ctlDimensionLookup();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.nupDim = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.cmbMode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtDesc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ctlMatrixDesc = new MELDADEX.RMSPOP.Forms.ctlMaskButton();
            this.ctlMatrixLookup = new MELDADEX.RMSPOP.Forms.ctlMaskButton();
            this.ctlSubDesc3 = new MELDADEX.RMSPOP.Forms.ctlMaskButton();
            this.ctlSubDesc2 = new MELDADEX.RMSPOP.Forms.ctlMaskButton();
            this.ctlSubDesc1 = new MELDADEX.RMSPOP.Forms.ctlMaskButton();
            this.ctlBinLocation = new MELDADEX.RMSPOP.Forms.ctlMaskButton();
            this.ctlExtDescription = new MELDADEX.RMSPOP.Forms.ctlMaskButton();
            this.ctlDescription = new MELDADEX.RMSPOP.Forms.ctlMaskButton();
            this.ctlItemLookup = new MELDADEX.RMSPOP.Forms.ctlMaskButton();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cmbBarcode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbTax = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();


            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsMatrix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMatrix)).BeginInit();
            this.grpMatrix.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupDim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBarcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTax)).BeginInit();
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
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl1.Location = new global::System.Drawing.Point(4, 147);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new global::System.Drawing.Size(465, 295);
            this.ultraTabControl1.TabIndex = 14;
            ultraTab1.Key = "G";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "General";
            ultraTab2.Key = "M";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Mask";
            ultraTab3.Key = "D";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Defaults";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new global::System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new global::System.Drawing.Size(461, 269);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.chkIsMatrix);
            this.ultraTabPageControl1.Controls.Add(this.chkDefault);
            this.ultraTabPageControl1.Controls.Add(this.grpMatrix);
            this.ultraTabPageControl1.Controls.Add(this.cmbMode);
            this.ultraTabPageControl1.Controls.Add(this.txtDesc);
            this.ultraTabPageControl1.Controls.Add(this.txtCode);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel3);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel2);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel1);
            this.ultraTabPageControl1.Location = new global::System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new global::System.Drawing.Size(461, 269);
            // 
            // chkIsMatrix
            // 
            this.chkIsMatrix.BackColor = global::System.Drawing.Color.Transparent;
            this.chkIsMatrix.BackColorInternal = global::System.Drawing.Color.Transparent;
            this.chkIsMatrix.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            this.chkIsMatrix.Location = new global::System.Drawing.Point(14, 129);
            this.chkIsMatrix.Name = "chkIsMatrix";
            this.chkIsMatrix.Size = new global::System.Drawing.Size(122, 18);
            this.chkIsMatrix.TabIndex = 4;
            this.chkIsMatrix.Text = "Is Matrix";
            this.chkIsMatrix.CheckedChanged += new global::System.EventHandler(this.chkIsMatrix_CheckedChanged);
            // 
            // chkDefault
            // 
            this.chkDefault.BackColor = global::System.Drawing.Color.Transparent;
            this.chkDefault.BackColorInternal = global::System.Drawing.Color.Transparent;
            this.chkDefault.CheckAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefault.Location = new global::System.Drawing.Point(14, 105);
            this.chkDefault.Name = "chkDefault";
            this.chkDefault.Size = new global::System.Drawing.Size(122, 18);
            this.chkDefault.TabIndex = 3;
            this.chkDefault.Text = "Default";
            // 
            // grpMatrix
            // 
            appearance3.BackColor = global::System.Drawing.Color.Transparent;
            this.grpMatrix.Appearance = appearance3;
            this.grpMatrix.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            this.grpMatrix.Controls.Add(this.ctlDimensionLookup3);
            this.grpMatrix.Controls.Add(this.ctlDimensionLookup2);
            this.grpMatrix.Controls.Add(this.ctlDimensionLookup1);
            this.grpMatrix.Controls.Add(this.ultraLabel4);
            this.grpMatrix.Controls.Add(this.nupDim);
            this.grpMatrix.Location = new global::System.Drawing.Point(8, 146);
            this.grpMatrix.Name = "grpMatrix";
            this.grpMatrix.Size = new global::System.Drawing.Size(407, 124);
            this.grpMatrix.TabIndex = 4;
            // 
            // ctlDimensionLookup3
            // 
            this.ctlDimensionLookup3.BackColor = global::System.Drawing.Color.Transparent;
            this.ctlDimensionLookup3.Caption = "Dimension3";
            this.ctlDimensionLookup3.DimensionID = 0;
            this.ctlDimensionLookup3.Location = new global::System.Drawing.Point(0, 91);
            this.ctlDimensionLookup3.MinimumSize = new global::System.Drawing.Size(237, 30);
            this.ctlDimensionLookup3.Name = "ctlDimensionLookup3";
            this.ctlDimensionLookup3.Size = new global::System.Drawing.Size(346, 30);
            this.ctlDimensionLookup3.TabIndex = 8;
            // 
            // ctlDimensionLookup2
            // 
            this.ctlDimensionLookup2.BackColor = global::System.Drawing.Color.Transparent;
            this.ctlDimensionLookup2.Caption = "Dimension2";
            this.ctlDimensionLookup2.DimensionID = 0;
            this.ctlDimensionLookup2.Location = new global::System.Drawing.Point(0, 65);
            this.ctlDimensionLookup2.MinimumSize = new global::System.Drawing.Size(237, 30);
            this.ctlDimensionLookup2.Name = "ctlDimensionLookup2";
            this.ctlDimensionLookup2.Size = new global::System.Drawing.Size(346, 30);
            this.ctlDimensionLookup2.TabIndex = 7;
            // 
            // ctlDimensionLookup1
            // 
            this.ctlDimensionLookup1.BackColor = global::System.Drawing.Color.Transparent;
            this.ctlDimensionLookup1.Caption = "Dimension1";
            this.ctlDimensionLookup1.DimensionID = 0;
            this.ctlDimensionLookup1.Location = new global::System.Drawing.Point(0, 39);
            this.ctlDimensionLookup1.MinimumSize = new global::System.Drawing.Size(237, 30);
            this.ctlDimensionLookup1.Name = "ctlDimensionLookup1";
            this.ctlDimensionLookup1.Size = new global::System.Drawing.Size(346, 30);
            this.ctlDimensionLookup1.TabIndex = 6;
            // 
            // ultraLabel4
            // 
            appearance4.BackColor = global::System.Drawing.Color.Transparent;
            this.ultraLabel4.Appearance = appearance4;
            this.ultraLabel4.Location = new global::System.Drawing.Point(4, 15);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new global::System.Drawing.Size(107, 21);
            this.ultraLabel4.TabIndex = 0;
            this.ultraLabel4.Text = "Dimensions:";
            // 
            // nupDim
            // 
            this.nupDim.Location = new global::System.Drawing.Point(115, 12);
            this.nupDim.MaxValue = ((object)(3));
            this.nupDim.MinValue = ((object)(1));
            this.nupDim.Name = "nupDim";
            this.nupDim.PromptChar = ' ';
            this.nupDim.Size = new global::System.Drawing.Size(62, 21);
            this.nupDim.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.nupDim.SpinWrap = true;
            this.nupDim.TabIndex = 5;
            this.nupDim.Value = ((object)(1));
            this.nupDim.ValueChanged += new global::System.EventHandler(this.nupDim_ValueChanged);
            // 
            // cmbMode
            // 
            this.cmbMode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbMode.Location = new global::System.Drawing.Point(124, 73);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Size = new global::System.Drawing.Size(211, 21);
            this.cmbMode.TabIndex = 2;
            this.cmbMode.SelectionChanged += new System.EventHandler(this.cmbMode_SelectionChanged);
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new global::System.Drawing.Point(124, 46);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new global::System.Drawing.Size(311, 21);
            this.txtDesc.TabIndex = 1;
            // 
            // txtCode
            // 
            this.txtCode.Location = new global::System.Drawing.Point(124, 19);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new global::System.Drawing.Size(211, 21);
            this.txtCode.TabIndex = 0;
            // 
            // ultraLabel3
            // 
            appearance5.BackColor = global::System.Drawing.Color.Transparent;
            this.ultraLabel3.Appearance = appearance5;
            this.ultraLabel3.Location = new global::System.Drawing.Point(14, 77);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new global::System.Drawing.Size(107, 21);
            this.ultraLabel3.TabIndex = 0;
            this.ultraLabel3.Text = "Create Mode:";
            // 
            // ultraLabel2
            // 
            appearance6.BackColor = global::System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance6;
            this.ultraLabel2.Location = new global::System.Drawing.Point(14, 50);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new global::System.Drawing.Size(107, 21);
            this.ultraLabel2.TabIndex = 0;
            this.ultraLabel2.Text = "Description:";
            // 
            // ultraLabel1
            // 
            appearance7.BackColor = global::System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance7;
            this.ultraLabel1.Location = new global::System.Drawing.Point(14, 23);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new global::System.Drawing.Size(107, 21);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Code:";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ctlMatrixDesc);
            this.ultraTabPageControl2.Controls.Add(this.ctlMatrixLookup);
            this.ultraTabPageControl2.Controls.Add(this.ctlSubDesc3);
            this.ultraTabPageControl2.Controls.Add(this.ctlSubDesc2);
            this.ultraTabPageControl2.Controls.Add(this.ctlSubDesc1);
            this.ultraTabPageControl2.Controls.Add(this.ctlBinLocation);
            this.ultraTabPageControl2.Controls.Add(this.ctlExtDescription);
            this.ultraTabPageControl2.Controls.Add(this.ctlDescription);
            this.ultraTabPageControl2.Controls.Add(this.ctlItemLookup);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(461, 269);
            // 
            // ctlMatrixDesc
            // 
            this.ctlMatrixDesc.BackColor = global::System.Drawing.Color.Transparent;
            this.ctlMatrixDesc.ButtonRight = false;
            this.ctlMatrixDesc.Caption = "Matrix Description";
            this.ctlMatrixDesc.Code = false;
            this.ctlMatrixDesc.Location = new System.Drawing.Point(5, 231);
            this.ctlMatrixDesc.Mask = null;
            this.ctlMatrixDesc.MinimumSize = new System.Drawing.Size(194, 33);
            this.ctlMatrixDesc.Name = "ctlMatrixDesc";
            this.ctlMatrixDesc.Size = new System.Drawing.Size(455, 33);
            this.ctlMatrixDesc.TabIndex = 9;
            this.ctlMatrixDesc.type = 2;
            // 
            // ctlMatrixLookup
            // 
            this.ctlMatrixLookup.BackColor = global::System.Drawing.Color.Transparent;
            this.ctlMatrixLookup.ButtonRight = false;
            this.ctlMatrixLookup.Caption = "Matrix Lookup Code";
            this.ctlMatrixLookup.Code = false;
            this.ctlMatrixLookup.Location = new System.Drawing.Point(5, 205);
            this.ctlMatrixLookup.Mask = null;
            this.ctlMatrixLookup.MinimumSize = new System.Drawing.Size(194, 33);
            this.ctlMatrixLookup.Name = "ctlMatrixLookup";
            this.ctlMatrixLookup.Size = new System.Drawing.Size(455, 33);
            this.ctlMatrixLookup.TabIndex = 8;
            this.ctlMatrixLookup.type = 2;
            // 
            // ctlSubDesc3
            // 
            this.ctlSubDesc3.BackColor = global::System.Drawing.Color.Transparent;
            this.ctlSubDesc3.ButtonRight = false;
            this.ctlSubDesc3.Caption = "Sub Description3";
            this.ctlSubDesc3.Code = false;
            this.ctlSubDesc3.Location = new System.Drawing.Point(5, 179);
            this.ctlSubDesc3.Mask = null;
            this.ctlSubDesc3.MinimumSize = new System.Drawing.Size(194, 33);
            this.ctlSubDesc3.Name = "ctlSubDesc3";
            this.ctlSubDesc3.Size = new System.Drawing.Size(455, 33);
            this.ctlSubDesc3.TabIndex = 7;
            this.ctlSubDesc3.type = 0;
            // 
            // ctlSubDesc2
            // 
            this.ctlSubDesc2.BackColor = global::System.Drawing.Color.Transparent;
            this.ctlSubDesc2.ButtonRight = false;
            this.ctlSubDesc2.Caption = "Sub Description2";
            this.ctlSubDesc2.Code = false;
            this.ctlSubDesc2.Location = new System.Drawing.Point(5, 152);
            this.ctlSubDesc2.Mask = null;
            this.ctlSubDesc2.MinimumSize = new System.Drawing.Size(194, 33);
            this.ctlSubDesc2.Name = "ctlSubDesc2";
            this.ctlSubDesc2.Size = new System.Drawing.Size(455, 33);
            this.ctlSubDesc2.TabIndex = 6;
            this.ctlSubDesc2.type = 0;
            // 
            // ctlSubDesc1
            // 
            this.ctlSubDesc1.BackColor = global::System.Drawing.Color.Transparent;
            this.ctlSubDesc1.ButtonRight = false;
            this.ctlSubDesc1.Caption = "Sub Description1";
            this.ctlSubDesc1.Code = false;
            this.ctlSubDesc1.Location = new System.Drawing.Point(5, 125);
            this.ctlSubDesc1.Mask = null;
            this.ctlSubDesc1.MinimumSize = new System.Drawing.Size(194, 33);
            this.ctlSubDesc1.Name = "ctlSubDesc1";
            this.ctlSubDesc1.Size = new System.Drawing.Size(455, 33);
            this.ctlSubDesc1.TabIndex = 5;
            this.ctlSubDesc1.type = 0;
            // 
            // ctlBinLocation
            // 
            this.ctlBinLocation.BackColor = global::System.Drawing.Color.Transparent;
            this.ctlBinLocation.ButtonRight = false;
            this.ctlBinLocation.Caption = "Bin Location";
            this.ctlBinLocation.Code = true;
            this.ctlBinLocation.Location = new System.Drawing.Point(5, 98);
            this.ctlBinLocation.Mask = null;
            this.ctlBinLocation.MinimumSize = new System.Drawing.Size(194, 33);
            this.ctlBinLocation.Name = "ctlBinLocation";
            this.ctlBinLocation.Size = new System.Drawing.Size(455, 33);
            this.ctlBinLocation.TabIndex = 4;
            this.ctlBinLocation.type = 1;
            // 
            // ctlExtDescription
            // 
            this.ctlExtDescription.BackColor = global::System.Drawing.Color.Transparent;
            this.ctlExtDescription.ButtonRight = false;
            this.ctlExtDescription.Caption = "Extended Description";
            this.ctlExtDescription.Code = false;
            this.ctlExtDescription.Location = new System.Drawing.Point(5, 70);
            this.ctlExtDescription.Mask = null;
            this.ctlExtDescription.MinimumSize = new System.Drawing.Size(194, 33);
            this.ctlExtDescription.Name = "ctlExtDescription";
            this.ctlExtDescription.Size = new System.Drawing.Size(455, 33);
            this.ctlExtDescription.TabIndex = 3;
            this.ctlExtDescription.type = 1;
            // 
            // ctlDescription
            // 
            this.ctlDescription.BackColor = global::System.Drawing.Color.Transparent;
            this.ctlDescription.ButtonRight = false;
            this.ctlDescription.Caption = "Description";
            this.ctlDescription.Code = false;
            this.ctlDescription.Location = new System.Drawing.Point(5, 41);
            this.ctlDescription.Mask = null;
            this.ctlDescription.MinimumSize = new System.Drawing.Size(194, 33);
            this.ctlDescription.Name = "ctlDescription";
            this.ctlDescription.Size = new System.Drawing.Size(455, 33);
            this.ctlDescription.TabIndex = 2;
            this.ctlDescription.type = 1;
            // 
            // ctlItemLookup
            // 
            this.ctlItemLookup.BackColor = global::System.Drawing.Color.Transparent;
            this.ctlItemLookup.ButtonRight = false;
            this.ctlItemLookup.Caption = "Item Lookup Code";
            this.ctlItemLookup.Code = true;
            this.ctlItemLookup.Location = new System.Drawing.Point(5, 12);
            this.ctlItemLookup.Mask = null;
            this.ctlItemLookup.MinimumSize = new System.Drawing.Size(194, 33);
            this.ctlItemLookup.Name = "ctlItemLookup";
            this.ctlItemLookup.Size = new System.Drawing.Size(455, 33);
            this.ctlItemLookup.TabIndex = 1;
            this.ctlItemLookup.type = 0;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.cmbBarcode);
            this.ultraTabPageControl3.Controls.Add(this.cmbTax);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel9);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel8);
            this.ultraTabPageControl3.Location = new global::System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new global::System.Drawing.Size(461, 269);
            // 
            // cmbBarcode
            // 
            this.cmbBarcode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbBarcode.Location = new global::System.Drawing.Point(154, 42);
            this.cmbBarcode.Name = "cmbBarcode";
            this.cmbBarcode.Size = new global::System.Drawing.Size(178, 21);
            this.cmbBarcode.TabIndex = 1;
            // 
            // cmbTax
            // 
            this.cmbTax.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbTax.Location = new global::System.Drawing.Point(154, 15);
            this.cmbTax.Name = "cmbTax";
            this.cmbTax.Size = new global::System.Drawing.Size(178, 21);
            this.cmbTax.TabIndex = 0;
            // 
            // ultraLabel9
            // 
            appearance8.BackColor = global::System.Drawing.Color.Transparent;
            this.ultraLabel9.Appearance = appearance8;
            this.ultraLabel9.Location = new global::System.Drawing.Point(15, 45);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new global::System.Drawing.Size(129, 21);
            this.ultraLabel9.TabIndex = 0;
            this.ultraLabel9.Text = "Barcode";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Location = new global::System.Drawing.Point(15, 18);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new global::System.Drawing.Size(129, 21);
            this.ultraLabel8.TabIndex = 0;
            this.ultraLabel8.Text = "Tax";
            
            // 
            // frmMaskProfile
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(473, 446);
            this.Controls.Add(this.ultraTabControl1);
            this.Name = "frmMaskProfile";
            this.Text = "Mask Profile";
            this.Load += new System.EventHandler(this.frmMaskProfile_Load);
            this.Controls.SetChildIndex(this.ultraTabControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsMatrix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMatrix)).EndInit();
            this.grpMatrix.ResumeLayout(false);
            this.grpMatrix.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupDim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBarcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private global::Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private global::Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private global::Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private global::Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private global::Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private global::Infragistics.Win.UltraWinEditors.UltraNumericEditor nupDim;
        private global::Infragistics.Win.UltraWinEditors.UltraComboEditor cmbMode;
        private global::Infragistics.Win.UltraWinEditors.UltraTextEditor txtDesc;
        private global::Infragistics.Win.UltraWinEditors.UltraTextEditor txtCode;
        private ctlMaskButton ctlBinLocation;
        private ctlMaskButton ctlExtDescription;
        private ctlMaskButton ctlDescription;
        private ctlMaskButton ctlItemLookup;
        private ctlMaskButton ctlMatrixDesc;
        private ctlMaskButton ctlMatrixLookup;
        private ctlMaskButton ctlSubDesc3;
        private ctlMaskButton ctlSubDesc2;
        private ctlMaskButton ctlSubDesc1;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private global::Infragistics.Win.UltraWinEditors.UltraComboEditor cmbBarcode;
        private global::Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTax;
        private global::Infragistics.Win.Misc.UltraGroupBox grpMatrix;
        private ctlDimensionLookup ctlDimensionLookup3;
        private ctlDimensionLookup ctlDimensionLookup2;
        private ctlDimensionLookup ctlDimensionLookup1;
        private global::Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDefault;
        private global::Infragistics.Win.UltraWinEditors.UltraCheckEditor chkIsMatrix;

    }
}

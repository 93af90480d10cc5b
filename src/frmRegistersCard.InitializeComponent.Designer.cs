namespace MELDADEX.RMSPOP.Forms
{
    partial class frmRegistersCard
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance165 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance166 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegistersCard));
            Infragistics.Win.Appearance appearance167 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance168 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance169 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance170 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance171 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance172 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance173 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance174 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton9 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance175 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton10 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance176 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance177 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance178 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton11 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance179 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton12 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance180 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance181 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance182 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance183 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance184 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance185 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance186 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance187 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance188 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance189 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance190 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance191 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance192 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance193 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance194 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance195 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance196 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance197 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton13 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance198 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton14 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance199 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance200 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance201 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance202 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton15 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance203 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton16 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance204 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton17 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance205 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton18 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance206 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton19 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance207 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton20 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance208 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton21 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance209 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton22 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance210 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance211 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance212 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance213 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance214 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab14 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab15 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab16 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab17 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab18 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab19 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab20 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab21 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab22 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab23 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab24 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab25 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab26 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab27 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab28 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl13 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel13 = new System.Windows.Forms.Panel();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtPOSProfile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblPOSProfile = new Infragistics.Win.Misc.UltraLabel();
            this.grbGeneralProp = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtPOSTaskpad = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtGenRegNo = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.cmbGenPrLevel = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtGenDesc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblGenPOS = new Infragistics.Win.Misc.UltraLabel();
            this.lblGenPrLevel = new Infragistics.Win.Misc.UltraLabel();
            this.lblGenDesc = new Infragistics.Win.Misc.UltraLabel();
            this.lblGenRegNo = new Infragistics.Win.Misc.UltraLabel();
            this.grbGeneralInfo = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtGenCarrier = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbGenService = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblGenService = new Infragistics.Win.Misc.UltraLabel();
            this.lblGenCarrier = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grbReceiptP1Option = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtReceiptP1Format = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblReceiptP1Format = new Infragistics.Win.Misc.UltraLabel();
            this.chkReceiptP1Journal = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.grbReceiptP1PrinterTy = new Infragistics.Win.Misc.UltraGroupBox();
            this.optReceiptP1PRType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.grbReceiptP1Printint = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtReceiptP1DevName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblReceiptP1DevName = new Infragistics.Win.Misc.UltraLabel();
            this.cmbReceiptP1Gift = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbReceiptP1Scale = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblReceiptP1Gift = new Infragistics.Win.Misc.UltraLabel();
            this.lblReceiptP1Scale = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grbReceiptP2Printint = new Infragistics.Win.Misc.UltraGroupBox();
            this.grbReceiptP2Option = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtReceiptP2Format = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblReceiptP2Format = new Infragistics.Win.Misc.UltraLabel();
            this.chkReceiptP2Journal = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtReceiptP2DevName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblReceiptP2DevName = new Infragistics.Win.Misc.UltraLabel();
            this.grbReceiptP2PrinterTy = new Infragistics.Win.Misc.UltraGroupBox();
            this.optReceiptP2PRType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.cmbReceiptP2Gift = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbReceiptP2Scale = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblReceiptP2Gift = new Infragistics.Win.Misc.UltraLabel();
            this.lblReceiptP2Scale = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTouchScrDevName = new Infragistics.Win.Misc.UltraLabel();
            this.txtTouchScrDevName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.chkTouchScrEnb = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblMICRDevName = new Infragistics.Win.Misc.UltraLabel();
            this.lblMICRTimeOut = new Infragistics.Win.Misc.UltraLabel();
            this.chkMICREnb = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.txtMICRTimeOut = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtMICRDevName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkIsAsyncScale = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.txtMaxScaleCapacity = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblMaxScaleCapacity = new Infragistics.Win.Misc.UltraLabel();
            this.txtScaleTimeOut = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblScaleTimeOut = new Infragistics.Win.Misc.UltraLabel();
            this.lblScaleDevName = new Infragistics.Win.Misc.UltraLabel();
            this.txtScaleDevName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.chkScaleEnabled = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.chkScannerEnb = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.txtScannerDevName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblScannerDevName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel5 = new System.Windows.Forms.Panel();
            this.chkPinPadEnb = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.grbPinPadHostID = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtPinPadHost = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblPinPadHost = new Infragistics.Win.Misc.UltraLabel();
            this.lblPinPadText = new Infragistics.Win.Misc.UltraLabel();
            this.lblPinPadDevName = new Infragistics.Win.Misc.UltraLabel();
            this.txtPinPadDevName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel9 = new System.Windows.Forms.Panel();
            this.chkMSREnb = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblMSRDevName = new Infragistics.Win.Misc.UltraLabel();
            this.txtMSRDevName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel8 = new System.Windows.Forms.Panel();
            this.chkCashD1Enb = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblCashD2TimeOut = new Infragistics.Win.Misc.UltraLabel();
            this.lblCashD1DevName = new Infragistics.Win.Misc.UltraLabel();
            this.chkCashD1Close = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.txtCashD1DevName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtCashD1TimeOut = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl11 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel7 = new System.Windows.Forms.Panel();
            this.chkCashD2Enb = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblD2TimeOut = new Infragistics.Win.Misc.UltraLabel();
            this.lblCashD2DevName = new Infragistics.Win.Misc.UltraLabel();
            this.chkCashD2Close = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.txtCashD2DevName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtCashD2TimeOut = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl12 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel6 = new System.Windows.Forms.Panel();
            this.chkSignCapEnb = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.grbSignCapt = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblSignCapText = new Infragistics.Win.Misc.UltraLabel();
            this.chkSignCapSupport = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblSignCapDevName = new Infragistics.Win.Misc.UltraLabel();
            this.txtSignCapFormName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtSignCapDevName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblSignCapFormName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl14 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel11 = new System.Windows.Forms.Panel();
            this.chkPoleDisEnb = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.txtPoleDisMess = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblPoleDisDevName = new Infragistics.Win.Misc.UltraLabel();
            this.lblPoleDisMess = new Infragistics.Win.Misc.UltraLabel();
            this.txtPoleDisDevName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl15 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel10 = new System.Windows.Forms.Panel();
            this.cmbReceiptPosition = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.chkShowReceipt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkNetDisp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblNetDispChannel = new Infragistics.Win.Misc.UltraLabel();
            this.txtNetDispChannel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel12 = new System.Windows.Forms.Panel();
            this.cmbPayFunct = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbPayDevice = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbPayProfile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblPaymentFunctionality = new Infragistics.Win.Misc.UltraLabel();
            this.lblPaymentDevice = new Infragistics.Win.Misc.UltraLabel();
            this.lblPaymentProfile = new Infragistics.Win.Misc.UltraLabel();
            this.tabRegister = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.inboxControlStyler1 = new Infragistics.Win.AppStyling.Runtime.InboxControlStyler(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            this.ultraTabPageControl13.SuspendLayout();
            this.panel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPOSProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbGeneralProp)).BeginInit();
            this.grbGeneralProp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPOSTaskpad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenRegNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGenPrLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbGeneralInfo)).BeginInit();
            this.grbGeneralInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenCarrier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGenService)).BeginInit();
            this.ultraTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grbReceiptP1Option)).BeginInit();
            this.grbReceiptP1Option.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiptP1Format)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReceiptP1Journal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbReceiptP1PrinterTy)).BeginInit();
            this.grbReceiptP1PrinterTy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optReceiptP1PRType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbReceiptP1Printint)).BeginInit();
            this.grbReceiptP1Printint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiptP1DevName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReceiptP1Gift)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReceiptP1Scale)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grbReceiptP2Printint)).BeginInit();
            this.grbReceiptP2Printint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grbReceiptP2Option)).BeginInit();
            this.grbReceiptP2Option.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiptP2Format)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReceiptP2Journal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiptP2DevName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbReceiptP2PrinterTy)).BeginInit();
            this.grbReceiptP2PrinterTy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optReceiptP2PRType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReceiptP2Gift)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReceiptP2Scale)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTouchScrDevName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTouchScrEnb)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkMICREnb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMICRTimeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMICRDevName)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsAsyncScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxScaleCapacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScaleTimeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScaleDevName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkScaleEnabled)).BeginInit();
            this.ultraTabPageControl7.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkScannerEnb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScannerDevName)).BeginInit();
            this.ultraTabPageControl8.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPinPadEnb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbPinPadHostID)).BeginInit();
            this.grbPinPadHostID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPinPadHost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPinPadDevName)).BeginInit();
            this.ultraTabPageControl9.SuspendLayout();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkMSREnb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMSRDevName)).BeginInit();
            this.ultraTabPageControl10.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCashD1Enb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCashD1Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCashD1DevName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCashD1TimeOut)).BeginInit();
            this.ultraTabPageControl11.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCashD2Enb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCashD2Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCashD2DevName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCashD2TimeOut)).BeginInit();
            this.ultraTabPageControl12.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSignCapEnb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbSignCapt)).BeginInit();
            this.grbSignCapt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSignCapSupport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSignCapFormName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSignCapDevName)).BeginInit();
            this.ultraTabPageControl14.SuspendLayout();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPoleDisEnb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPoleDisMess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPoleDisDevName)).BeginInit();
            this.ultraTabPageControl15.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReceiptPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowReceipt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNetDisp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetDispChannel)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPayFunct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPayDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPayProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabRegister)).BeginInit();
            this.tabRegister.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance2.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance2;
            appearance4.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance4;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraTabPageControl13
            // 
            this.ultraTabPageControl13.Controls.Add(this.panel13);
            this.ultraTabPageControl13.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl13.Name = "ultraTabPageControl13";
            this.ultraTabPageControl13.Size = new System.Drawing.Size(496, 444);
            // 
            // panel13
            // 
            inboxControlStyler1.SetStyleSettings(
                this.panel13,
                new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.panel13.Controls.Add(this.ultraGroupBox3);
            this.panel13.Controls.Add(this.grbGeneralProp);
            this.panel13.Controls.Add(this.grbGeneralInfo);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Location = new System.Drawing.Point(0, 0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(496, 444);
            this.panel13.TabIndex = 5;
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox3.Controls.Add(this.txtPOSProfile);
            this.ultraGroupBox3.Controls.Add(this.lblPOSProfile);
            this.ultraGroupBox3.Location = new System.Drawing.Point(6, 252);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(485, 51);
            this.ultraGroupBox3.TabIndex = 4;
            this.ultraGroupBox3.Text = "POS Profile";
            // 
            // txtPOSProfile
            // 
            appearance165.Image = "Delete.BMP";
            editorButton1.Appearance = appearance165;
            editorButton1.Key = "delete";
            appearance166.Image = "lookup.ico";
            editorButton2.Appearance = appearance166;
            editorButton2.Key = "lookup";
            this.txtPOSProfile.ButtonsRight.Add(editorButton1);
            this.txtPOSProfile.ButtonsRight.Add(editorButton2);
            this.txtPOSProfile.ImageList = this.imageList1;
            this.txtPOSProfile.Location = new System.Drawing.Point(137, 19);
            this.txtPOSProfile.Name = "txtPOSProfile";
            this.txtPOSProfile.ReadOnly = true;
            this.txtPOSProfile.Size = new System.Drawing.Size(310, 21);
            this.txtPOSProfile.TabIndex = 6;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "lookup.ico");
            this.imageList1.Images.SetKeyName(1, "Delete.BMP");
            // 
            // lblPOSProfile
            // 
            this.lblPOSProfile.Location = new System.Drawing.Point(14, 19);
            this.lblPOSProfile.Name = "lblPOSProfile";
            this.lblPOSProfile.Size = new System.Drawing.Size(135, 23);
            this.lblPOSProfile.TabIndex = 4;
            this.lblPOSProfile.Text = "POS Profile";
            // 
            // grbGeneralProp
            // 
            this.grbGeneralProp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grbGeneralProp.Controls.Add(this.txtPOSTaskpad);
            this.grbGeneralProp.Controls.Add(this.txtGenRegNo);
            this.grbGeneralProp.Controls.Add(this.cmbGenPrLevel);
            this.grbGeneralProp.Controls.Add(this.txtGenDesc);
            this.grbGeneralProp.Controls.Add(this.lblGenPOS);
            this.grbGeneralProp.Controls.Add(this.lblGenPrLevel);
            this.grbGeneralProp.Controls.Add(this.lblGenDesc);
            this.grbGeneralProp.Controls.Add(this.lblGenRegNo);
            this.grbGeneralProp.Location = new System.Drawing.Point(6, 13);
            this.grbGeneralProp.Name = "grbGeneralProp";
            this.grbGeneralProp.Size = new System.Drawing.Size(485, 144);
            this.grbGeneralProp.TabIndex = 1;
            this.grbGeneralProp.Text = "Register Properties";
            // 
            // txtPOSTaskpad
            // 
            appearance167.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            this.txtPOSTaskpad.Appearance = appearance167;
            this.txtPOSTaskpad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            appearance168.Image = "Delete.BMP";
            editorButton3.Appearance = appearance168;
            editorButton3.Key = "delete";
            appearance169.Image = "lookup.ico";
            editorButton4.Appearance = appearance169;
            editorButton4.Key = "lookup";
            this.txtPOSTaskpad.ButtonsRight.Add(editorButton3);
            this.txtPOSTaskpad.ButtonsRight.Add(editorButton4);
            this.txtPOSTaskpad.ImageList = this.imageList1;
            this.txtPOSTaskpad.Location = new System.Drawing.Point(136, 108);
            this.txtPOSTaskpad.Name = "txtPOSTaskpad";
            this.txtPOSTaskpad.ReadOnly = true;
            this.txtPOSTaskpad.Size = new System.Drawing.Size(163, 21);
            this.txtPOSTaskpad.TabIndex = 22;
            // 
            // txtGenRegNo
            // 
            this.txtGenRegNo.Location = new System.Drawing.Point(136, 23);
            this.txtGenRegNo.Name = "txtGenRegNo";
            this.txtGenRegNo.PromptChar = ' ';
            this.txtGenRegNo.Size = new System.Drawing.Size(100, 21);
            this.txtGenRegNo.TabIndex = 4;
            // 
            // cmbGenPrLevel
            // 
            this.cmbGenPrLevel.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbGenPrLevel.Location = new System.Drawing.Point(136, 79);
            this.cmbGenPrLevel.Name = "cmbGenPrLevel";
            this.cmbGenPrLevel.Size = new System.Drawing.Size(308, 21);
            this.cmbGenPrLevel.TabIndex = 6;
            // 
            // txtGenDesc
            // 
            this.txtGenDesc.Location = new System.Drawing.Point(136, 50);
            this.txtGenDesc.Name = "txtGenDesc";
            this.txtGenDesc.Size = new System.Drawing.Size(308, 21);
            this.txtGenDesc.TabIndex = 5;
            // 
            // lblGenPOS
            // 
            this.lblGenPOS.Location = new System.Drawing.Point(15, 108);
            this.lblGenPOS.Name = "lblGenPOS";
            this.lblGenPOS.Size = new System.Drawing.Size(115, 23);
            this.lblGenPOS.TabIndex = 3;
            this.lblGenPOS.Text = "POS taskpad";
            // 
            // lblGenPrLevel
            // 
            this.lblGenPrLevel.Location = new System.Drawing.Point(15, 79);
            this.lblGenPrLevel.Name = "lblGenPrLevel";
            this.lblGenPrLevel.Size = new System.Drawing.Size(115, 23);
            this.lblGenPrLevel.TabIndex = 2;
            this.lblGenPrLevel.Text = "Default price level";
            // 
            // lblGenDesc
            // 
            this.lblGenDesc.Location = new System.Drawing.Point(15, 50);
            this.lblGenDesc.Name = "lblGenDesc";
            this.lblGenDesc.Size = new System.Drawing.Size(115, 23);
            this.lblGenDesc.TabIndex = 4;
            this.lblGenDesc.Text = "Description";
            // 
            // lblGenRegNo
            // 
            this.lblGenRegNo.Location = new System.Drawing.Point(15, 23);
            this.lblGenRegNo.Name = "lblGenRegNo";
            this.lblGenRegNo.Size = new System.Drawing.Size(115, 23);
            this.lblGenRegNo.TabIndex = 3;
            this.lblGenRegNo.Text = "Register Number";
            // 
            // grbGeneralInfo
            // 
            this.grbGeneralInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grbGeneralInfo.Controls.Add(this.txtGenCarrier);
            this.grbGeneralInfo.Controls.Add(this.cmbGenService);
            this.grbGeneralInfo.Controls.Add(this.lblGenService);
            this.grbGeneralInfo.Controls.Add(this.lblGenCarrier);
            this.grbGeneralInfo.Location = new System.Drawing.Point(6, 157);
            this.grbGeneralInfo.Name = "grbGeneralInfo";
            this.grbGeneralInfo.Size = new System.Drawing.Size(485, 95);
            this.grbGeneralInfo.TabIndex = 3;
            this.grbGeneralInfo.Text = "Default Shipping Information";
            // 
            // txtGenCarrier
            // 
            appearance170.Image = "Delete.BMP";
            editorButton5.Appearance = appearance170;
            editorButton5.Key = "delete";
            appearance171.Image = "lookup.ico";
            editorButton6.Appearance = appearance171;
            editorButton6.Key = "lookup";
            this.txtGenCarrier.ButtonsRight.Add(editorButton5);
            this.txtGenCarrier.ButtonsRight.Add(editorButton6);
            this.txtGenCarrier.ImageList = this.imageList1;
            this.txtGenCarrier.Location = new System.Drawing.Point(137, 28);
            this.txtGenCarrier.Name = "txtGenCarrier";
            this.txtGenCarrier.ReadOnly = true;
            this.txtGenCarrier.Size = new System.Drawing.Size(307, 21);
            this.txtGenCarrier.TabIndex = 4;
            // 
            // cmbGenService
            // 
            this.cmbGenService.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = "0";
            valueListItem1.DisplayText = "<none>";
            this.cmbGenService.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1});
            this.cmbGenService.Location = new System.Drawing.Point(137, 56);
            this.cmbGenService.Name = "cmbGenService";
            this.cmbGenService.Size = new System.Drawing.Size(307, 21);
            this.cmbGenService.TabIndex = 3;
            // 
            // lblGenService
            // 
            this.lblGenService.Location = new System.Drawing.Point(15, 56);
            this.lblGenService.Name = "lblGenService";
            this.lblGenService.Size = new System.Drawing.Size(150, 23);
            this.lblGenService.TabIndex = 1;
            this.lblGenService.Text = "Default Service";
            // 
            // lblGenCarrier
            // 
            this.lblGenCarrier.Location = new System.Drawing.Point(15, 28);
            this.lblGenCarrier.Name = "lblGenCarrier";
            this.lblGenCarrier.Size = new System.Drawing.Size(150, 23);
            this.lblGenCarrier.TabIndex = 0;
            this.lblGenCarrier.Text = "Default Carrier";
            // 
            // ultraTabControl
            // 
            this.ultraTabControl.Controls.Add(this.grbReceiptP1Option);
            this.ultraTabControl.Controls.Add(this.grbReceiptP1PrinterTy);
            this.ultraTabControl.Controls.Add(this.grbReceiptP1Printint);
            this.ultraTabControl.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabControl.Name = "ultraTabControl";
            this.ultraTabControl.Size = new System.Drawing.Size(496, 444);
            // 
            // grbReceiptP1Option
            // 
            this.grbReceiptP1Option.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grbReceiptP1Option.Controls.Add(this.txtReceiptP1Format);
            this.grbReceiptP1Option.Controls.Add(this.lblReceiptP1Format);
            this.grbReceiptP1Option.Controls.Add(this.chkReceiptP1Journal);
            this.grbReceiptP1Option.Location = new System.Drawing.Point(6, 234);
            this.grbReceiptP1Option.Name = "grbReceiptP1Option";
            this.grbReceiptP1Option.Size = new System.Drawing.Size(468, 111);
            this.grbReceiptP1Option.TabIndex = 7;
            this.grbReceiptP1Option.Text = "Options";
            // 
            // txtReceiptP1Format
            // 
            this.txtReceiptP1Format.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance172.Image = "Delete.BMP";
            editorButton7.Appearance = appearance172;
            editorButton7.Key = "delete";
            editorButton7.Text = "";
            appearance173.Image = "lookup.ico";
            editorButton8.Appearance = appearance173;
            editorButton8.Key = "lookup";
            editorButton8.Text = "";
            this.txtReceiptP1Format.ButtonsRight.Add(editorButton7);
            this.txtReceiptP1Format.ButtonsRight.Add(editorButton8);
            this.txtReceiptP1Format.Enabled = false;
            this.txtReceiptP1Format.ImageList = this.imageList1;
            this.txtReceiptP1Format.Location = new System.Drawing.Point(4, 72);
            this.txtReceiptP1Format.Name = "txtReceiptP1Format";
            this.txtReceiptP1Format.ReadOnly = true;
            this.txtReceiptP1Format.Size = new System.Drawing.Size(390, 21);
            this.txtReceiptP1Format.TabIndex = 2;
            this.txtReceiptP1Format.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtReceiptP1Format_EditorButtonClick);
            // 
            // lblReceiptP1Format
            // 
            this.lblReceiptP1Format.Enabled = false;
            this.lblReceiptP1Format.Location = new System.Drawing.Point(4, 55);
            this.lblReceiptP1Format.Name = "lblReceiptP1Format";
            this.lblReceiptP1Format.Size = new System.Drawing.Size(390, 14);
            this.lblReceiptP1Format.TabIndex = 1;
            this.lblReceiptP1Format.Text = "Receipt format";
            // 
            // chkReceiptP1Journal
            // 
            this.chkReceiptP1Journal.Checked = true;
            this.chkReceiptP1Journal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkReceiptP1Journal.Location = new System.Drawing.Point(4, 26);
            this.chkReceiptP1Journal.Name = "chkReceiptP1Journal";
            this.chkReceiptP1Journal.Size = new System.Drawing.Size(386, 20);
            this.chkReceiptP1Journal.TabIndex = 0;
            this.chkReceiptP1Journal.Text = "Journal receipts from this printer";
            this.chkReceiptP1Journal.CheckedChanged += new System.EventHandler(this.chkReceiptP1Journal_CheckedChanged);
            // 
            // grbReceiptP1PrinterTy
            // 
            this.grbReceiptP1PrinterTy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grbReceiptP1PrinterTy.Controls.Add(this.optReceiptP1PRType);
            this.grbReceiptP1PrinterTy.Location = new System.Drawing.Point(6, 82);
            this.grbReceiptP1PrinterTy.Name = "grbReceiptP1PrinterTy";
            this.grbReceiptP1PrinterTy.Size = new System.Drawing.Size(468, 90);
            this.grbReceiptP1PrinterTy.TabIndex = 6;
            this.grbReceiptP1PrinterTy.Text = "Printer Type";
            // 
            // optReceiptP1PRType
            // 
            this.optReceiptP1PRType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.optReceiptP1PRType.ItemSpacingHorizontal = 10;
            this.optReceiptP1PRType.ItemSpacingVertical = 10;
            this.optReceiptP1PRType.Location = new System.Drawing.Point(10, 21);
            this.optReceiptP1PRType.Name = "optReceiptP1PRType";
            this.optReceiptP1PRType.Size = new System.Drawing.Size(390, 62);
            this.optReceiptP1PRType.TabIndex = 0;
            this.optReceiptP1PRType.Click += new System.EventHandler(this.optReceiptP1PRType_Click);
            // 
            // grbReceiptP1Printint
            // 
            this.grbReceiptP1Printint.Controls.Add(this.ultraGroupBox2);
            this.grbReceiptP1Printint.Controls.Add(this.cmbReceiptP1Gift);
            this.grbReceiptP1Printint.Controls.Add(this.cmbReceiptP1Scale);
            this.grbReceiptP1Printint.Controls.Add(this.lblReceiptP1Gift);
            this.grbReceiptP1Printint.Controls.Add(this.lblReceiptP1Scale);
            this.grbReceiptP1Printint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbReceiptP1Printint.Location = new System.Drawing.Point(0, 0);
            this.grbReceiptP1Printint.Name = "grbReceiptP1Printint";
            this.grbReceiptP1Printint.Size = new System.Drawing.Size(496, 444);
            this.grbReceiptP1Printint.TabIndex = 5;
            this.grbReceiptP1Printint.Text = "Receipt Printing";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox2.Controls.Add(this.txtReceiptP1DevName);
            this.ultraGroupBox2.Controls.Add(this.lblReceiptP1DevName);
            this.ultraGroupBox2.Location = new System.Drawing.Point(6, 179);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(484, 55);
            this.ultraGroupBox2.TabIndex = 8;
            // 
            // txtReceiptP1DevName
            // 
            this.txtReceiptP1DevName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReceiptP1DevName.Enabled = false;
            this.txtReceiptP1DevName.Location = new System.Drawing.Point(5, 23);
            this.txtReceiptP1DevName.Name = "txtReceiptP1DevName";
            this.txtReceiptP1DevName.Size = new System.Drawing.Size(405, 21);
            this.txtReceiptP1DevName.TabIndex = 13;
            // 
            // lblReceiptP1DevName
            // 
            appearance174.BackColor = System.Drawing.Color.Transparent;
            this.lblReceiptP1DevName.Appearance = appearance174;
            this.lblReceiptP1DevName.AutoSize = true;
            this.lblReceiptP1DevName.Enabled = false;
            this.lblReceiptP1DevName.Location = new System.Drawing.Point(5, 4);
            this.lblReceiptP1DevName.Name = "lblReceiptP1DevName";
            this.lblReceiptP1DevName.Size = new System.Drawing.Size(107, 14);
            this.lblReceiptP1DevName.TabIndex = 12;
            this.lblReceiptP1DevName.Text = "OPOS device name:";
            // 
            // cmbReceiptP1Gift
            // 
            this.cmbReceiptP1Gift.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbReceiptP1Gift.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem2.DataValue = "0";
            valueListItem2.DisplayText = "Do not print receipt";
            valueListItem3.DataValue = "2";
            valueListItem3.DisplayText = "Print automatically after each transaction";
            valueListItem4.DataValue = "3";
            valueListItem4.DisplayText = "Print only after asking the cashier";
            this.cmbReceiptP1Gift.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.cmbReceiptP1Gift.Location = new System.Drawing.Point(123, 55);
            this.cmbReceiptP1Gift.Name = "cmbReceiptP1Gift";
            this.cmbReceiptP1Gift.Size = new System.Drawing.Size(293, 21);
            this.cmbReceiptP1Gift.TabIndex = 3;
            this.cmbReceiptP1Gift.SelectionChanged += new System.EventHandler(this.cmbReceiptP1Gift_SelectionChanged);
            // 
            // cmbReceiptP1Scale
            // 
            this.cmbReceiptP1Scale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbReceiptP1Scale.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem5.DataValue = "0";
            valueListItem5.DisplayText = "Do not print receipt";
            valueListItem6.DataValue = "2";
            valueListItem6.DisplayText = "Print automatically after each transaction";
            valueListItem7.DataValue = "3";
            valueListItem7.DisplayText = "Print only after asking the cashier";
            this.cmbReceiptP1Scale.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6,
            valueListItem7});
            this.cmbReceiptP1Scale.Location = new System.Drawing.Point(123, 24);
            this.cmbReceiptP1Scale.Name = "cmbReceiptP1Scale";
            this.cmbReceiptP1Scale.Size = new System.Drawing.Size(293, 21);
            this.cmbReceiptP1Scale.TabIndex = 2;
            this.cmbReceiptP1Scale.SelectionChanged += new System.EventHandler(this.cmbReceiptP1Scale_SelectionChanged);
            // 
            // lblReceiptP1Gift
            // 
            this.lblReceiptP1Gift.Location = new System.Drawing.Point(10, 54);
            this.lblReceiptP1Gift.Name = "lblReceiptP1Gift";
            this.lblReceiptP1Gift.Size = new System.Drawing.Size(155, 23);
            this.lblReceiptP1Gift.TabIndex = 1;
            this.lblReceiptP1Gift.Text = "Gift Receipts";
            // 
            // lblReceiptP1Scale
            // 
            this.lblReceiptP1Scale.Location = new System.Drawing.Point(8, 24);
            this.lblReceiptP1Scale.Name = "lblReceiptP1Scale";
            this.lblReceiptP1Scale.Size = new System.Drawing.Size(153, 23);
            this.lblReceiptP1Scale.TabIndex = 0;
            this.lblReceiptP1Scale.Text = "Sales Receipts";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.grbReceiptP2Printint);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(496, 444);
            // 
            // grbReceiptP2Printint
            // 
            this.grbReceiptP2Printint.Controls.Add(this.grbReceiptP2Option);
            this.grbReceiptP2Printint.Controls.Add(this.ultraGroupBox1);
            this.grbReceiptP2Printint.Controls.Add(this.grbReceiptP2PrinterTy);
            this.grbReceiptP2Printint.Controls.Add(this.cmbReceiptP2Gift);
            this.grbReceiptP2Printint.Controls.Add(this.cmbReceiptP2Scale);
            this.grbReceiptP2Printint.Controls.Add(this.lblReceiptP2Gift);
            this.grbReceiptP2Printint.Controls.Add(this.lblReceiptP2Scale);
            this.grbReceiptP2Printint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbReceiptP2Printint.Location = new System.Drawing.Point(0, 0);
            this.grbReceiptP2Printint.Name = "grbReceiptP2Printint";
            this.grbReceiptP2Printint.Size = new System.Drawing.Size(496, 444);
            this.grbReceiptP2Printint.TabIndex = 1;
            this.grbReceiptP2Printint.Text = "Receipt Printing";
            // 
            // grbReceiptP2Option
            // 
            this.grbReceiptP2Option.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grbReceiptP2Option.Controls.Add(this.txtReceiptP2Format);
            this.grbReceiptP2Option.Controls.Add(this.lblReceiptP2Format);
            this.grbReceiptP2Option.Controls.Add(this.chkReceiptP2Journal);
            this.grbReceiptP2Option.Location = new System.Drawing.Point(6, 234);
            this.grbReceiptP2Option.Name = "grbReceiptP2Option";
            this.grbReceiptP2Option.Size = new System.Drawing.Size(484, 111);
            this.grbReceiptP2Option.TabIndex = 5;
            this.grbReceiptP2Option.Text = "Options";
            // 
            // txtReceiptP2Format
            // 
            this.txtReceiptP2Format.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance175.Image = "Delete.BMP";
            editorButton9.Appearance = appearance175;
            editorButton9.Key = "delete";
            editorButton9.Text = "";
            appearance176.Image = "lookup.ico";
            editorButton10.Appearance = appearance176;
            editorButton10.Key = "lookup";
            editorButton10.Text = "";
            this.txtReceiptP2Format.ButtonsRight.Add(editorButton9);
            this.txtReceiptP2Format.ButtonsRight.Add(editorButton10);
            this.txtReceiptP2Format.ImageList = this.imageList1;
            this.txtReceiptP2Format.Location = new System.Drawing.Point(4, 72);
            this.txtReceiptP2Format.Name = "txtReceiptP2Format";
            this.txtReceiptP2Format.ReadOnly = true;
            this.txtReceiptP2Format.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            this.txtReceiptP2Format.Size = new System.Drawing.Size(405, 21);
            this.txtReceiptP2Format.TabIndex = 2;
            this.txtReceiptP2Format.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtReceiptP2Format_EditorButtonClick);
            // 
            // lblReceiptP2Format
            // 
            this.lblReceiptP2Format.Location = new System.Drawing.Point(4, 55);
            this.lblReceiptP2Format.Name = "lblReceiptP2Format";
            this.lblReceiptP2Format.Size = new System.Drawing.Size(390, 14);
            this.lblReceiptP2Format.TabIndex = 1;
            this.lblReceiptP2Format.Text = "Receipt format";
            // 
            // chkReceiptP2Journal
            // 
            this.chkReceiptP2Journal.Location = new System.Drawing.Point(4, 26);
            this.chkReceiptP2Journal.Name = "chkReceiptP2Journal";
            this.chkReceiptP2Journal.Size = new System.Drawing.Size(396, 20);
            this.chkReceiptP2Journal.TabIndex = 0;
            this.chkReceiptP2Journal.Text = "Journal receipts from this printer";
            this.chkReceiptP2Journal.CheckedChanged += new System.EventHandler(this.chkReceiptP2Journal_CheckedChanged);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox1.Controls.Add(this.txtReceiptP2DevName);
            this.ultraGroupBox1.Controls.Add(this.lblReceiptP2DevName);
            this.ultraGroupBox1.Location = new System.Drawing.Point(6, 179);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(484, 55);
            this.ultraGroupBox1.TabIndex = 6;
            // 
            // txtReceiptP2DevName
            // 
            this.txtReceiptP2DevName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReceiptP2DevName.Location = new System.Drawing.Point(5, 23);
            this.txtReceiptP2DevName.Name = "txtReceiptP2DevName";
            this.txtReceiptP2DevName.Size = new System.Drawing.Size(404, 21);
            this.txtReceiptP2DevName.TabIndex = 8;
            // 
            // lblReceiptP2DevName
            // 
            appearance177.BackColor = System.Drawing.Color.Transparent;
            this.lblReceiptP2DevName.Appearance = appearance177;
            this.lblReceiptP2DevName.AutoSize = true;
            this.lblReceiptP2DevName.Location = new System.Drawing.Point(5, 4);
            this.lblReceiptP2DevName.Name = "lblReceiptP2DevName";
            this.lblReceiptP2DevName.Size = new System.Drawing.Size(104, 14);
            this.lblReceiptP2DevName.TabIndex = 7;
            this.lblReceiptP2DevName.Text = "OPOS device name";
            // 
            // grbReceiptP2PrinterTy
            // 
            this.grbReceiptP2PrinterTy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grbReceiptP2PrinterTy.Controls.Add(this.optReceiptP2PRType);
            this.grbReceiptP2PrinterTy.Location = new System.Drawing.Point(6, 82);
            this.grbReceiptP2PrinterTy.Name = "grbReceiptP2PrinterTy";
            this.grbReceiptP2PrinterTy.Size = new System.Drawing.Size(484, 90);
            this.grbReceiptP2PrinterTy.TabIndex = 2;
            this.grbReceiptP2PrinterTy.Text = "Printer Type";
            // 
            // optReceiptP2PRType
            // 
            this.optReceiptP2PRType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.optReceiptP2PRType.ItemSpacingHorizontal = 10;
            this.optReceiptP2PRType.ItemSpacingVertical = 10;
            this.optReceiptP2PRType.Location = new System.Drawing.Point(10, 21);
            this.optReceiptP2PRType.Name = "optReceiptP2PRType";
            this.optReceiptP2PRType.Size = new System.Drawing.Size(390, 62);
            this.optReceiptP2PRType.TabIndex = 0;
            this.optReceiptP2PRType.Click += new System.EventHandler(this.optReceiptP2PRType_Click);
            // 
            // cmbReceiptP2Gift
            // 
            this.cmbReceiptP2Gift.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbReceiptP2Gift.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem8.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem8.DataValue = "0";
            valueListItem8.DisplayText = "Do not print receipt";
            valueListItem9.DataValue = "2";
            valueListItem9.DisplayText = "Print automatically after each transaction";
            valueListItem10.DataValue = "3";
            valueListItem10.DisplayText = "Print only after asking the cashier";
            this.cmbReceiptP2Gift.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem8,
            valueListItem9,
            valueListItem10});
            this.cmbReceiptP2Gift.Location = new System.Drawing.Point(123, 51);
            this.cmbReceiptP2Gift.Name = "cmbReceiptP2Gift";
            this.cmbReceiptP2Gift.Size = new System.Drawing.Size(292, 21);
            this.cmbReceiptP2Gift.TabIndex = 3;
            this.cmbReceiptP2Gift.SelectionChanged += new System.EventHandler(this.cmbReceiptP2Gift_SelectionChanged);
            // 
            // cmbReceiptP2Scale
            // 
            this.cmbReceiptP2Scale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbReceiptP2Scale.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem11.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem11.DataValue = "0";
            valueListItem11.DisplayText = "Do not print receipt";
            valueListItem12.DataValue = "2";
            valueListItem12.DisplayText = "Print automatically after each transaction";
            valueListItem13.DataValue = "3";
            valueListItem13.DisplayText = "Print only after asking the cashier";
            this.cmbReceiptP2Scale.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem11,
            valueListItem12,
            valueListItem13});
            this.cmbReceiptP2Scale.Location = new System.Drawing.Point(123, 20);
            this.cmbReceiptP2Scale.Name = "cmbReceiptP2Scale";
            this.cmbReceiptP2Scale.Size = new System.Drawing.Size(292, 21);
            this.cmbReceiptP2Scale.TabIndex = 2;
            this.cmbReceiptP2Scale.SelectionChanged += new System.EventHandler(this.cmbReceiptP2Scale_SelectionChanged);
            // 
            // lblReceiptP2Gift
            // 
            this.lblReceiptP2Gift.Location = new System.Drawing.Point(10, 54);
            this.lblReceiptP2Gift.Name = "lblReceiptP2Gift";
            this.lblReceiptP2Gift.Size = new System.Drawing.Size(172, 23);
            this.lblReceiptP2Gift.TabIndex = 1;
            this.lblReceiptP2Gift.Text = "Gift Receipts";
            // 
            // lblReceiptP2Scale
            // 
            this.lblReceiptP2Scale.Location = new System.Drawing.Point(8, 24);
            this.lblReceiptP2Scale.Name = "lblReceiptP2Scale";
            this.lblReceiptP2Scale.Size = new System.Drawing.Size(172, 23);
            this.lblReceiptP2Scale.TabIndex = 0;
            this.lblReceiptP2Scale.Text = "Sales Receipts";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.panel1);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(496, 444);
            // 
            // panel1
            // 
            inboxControlStyler1.SetStyleSettings(
                this.panel1,
                new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.panel1.Controls.Add(this.lblTouchScrDevName);
            this.panel1.Controls.Add(this.txtTouchScrDevName);
            this.panel1.Controls.Add(this.chkTouchScrEnb);
            this.panel1.Location = new System.Drawing.Point(1, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(459, 433);
            this.panel1.TabIndex = 18;
            // 
            // lblTouchScrDevName
            // 
            appearance178.BackColor = System.Drawing.Color.Transparent;
            this.lblTouchScrDevName.Appearance = appearance178;
            this.lblTouchScrDevName.AutoSize = true;
            this.lblTouchScrDevName.Location = new System.Drawing.Point(12, 46);
            this.lblTouchScrDevName.Name = "lblTouchScrDevName";
            this.lblTouchScrDevName.Size = new System.Drawing.Size(123, 14);
            this.lblTouchScrDevName.TabIndex = 16;
            this.lblTouchScrDevName.Text = "Keyboard Configuration";
            // 
            // txtTouchScrDevName
            // 
            this.txtTouchScrDevName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance179.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance179.Image = "Delete.BMP";
            editorButton11.Appearance = appearance179;
            editorButton11.Key = "delete";
            editorButton11.Text = "";
            appearance180.Image = "lookup.ico";
            editorButton12.Appearance = appearance180;
            editorButton12.Key = "lookup";
            editorButton12.Text = "";
            this.txtTouchScrDevName.ButtonsRight.Add(editorButton11);
            this.txtTouchScrDevName.ButtonsRight.Add(editorButton12);
            this.txtTouchScrDevName.ImageList = this.imageList1;
            this.txtTouchScrDevName.Location = new System.Drawing.Point(12, 63);
            this.txtTouchScrDevName.Name = "txtTouchScrDevName";
            this.txtTouchScrDevName.ReadOnly = true;
            this.txtTouchScrDevName.Size = new System.Drawing.Size(375, 21);
            this.txtTouchScrDevName.TabIndex = 17;
            this.txtTouchScrDevName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtTouchScrDevName_EditorButtonClick);
            // 
            // chkTouchScrEnb
            // 
            this.chkTouchScrEnb.AutoSize = true;
            this.chkTouchScrEnb.BackColor = System.Drawing.Color.Transparent;
            this.chkTouchScrEnb.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkTouchScrEnb.Location = new System.Drawing.Point(12, 8);
            this.chkTouchScrEnb.Name = "chkTouchScrEnb";
            this.chkTouchScrEnb.Size = new System.Drawing.Size(230, 17);
            this.chkTouchScrEnb.TabIndex = 15;
            this.chkTouchScrEnb.Text = "Touch screen is &enabled for this register";
            this.chkTouchScrEnb.CheckedChanged += new System.EventHandler(this.chkTouchScrEnb_CheckedChanged);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.panel4);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(496, 444);
            // 
            // panel4
            // 
            inboxControlStyler1.SetStyleSettings(
                this.panel4,
                new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.panel4.Controls.Add(this.lblMICRDevName);
            this.panel4.Controls.Add(this.lblMICRTimeOut);
            this.panel4.Controls.Add(this.chkMICREnb);
            this.panel4.Controls.Add(this.txtMICRTimeOut);
            this.panel4.Controls.Add(this.txtMICRDevName);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(496, 444);
            this.panel4.TabIndex = 5;
            // 
            // lblMICRDevName
            // 
            appearance181.BackColor = System.Drawing.Color.Transparent;
            this.lblMICRDevName.Appearance = appearance181;
            this.lblMICRDevName.AutoSize = true;
            this.lblMICRDevName.Location = new System.Drawing.Point(16, 47);
            this.lblMICRDevName.Name = "lblMICRDevName";
            this.lblMICRDevName.Size = new System.Drawing.Size(104, 14);
            this.lblMICRDevName.TabIndex = 0;
            this.lblMICRDevName.Text = "OPOS device name";
            // 
            // lblMICRTimeOut
            // 
            appearance182.BackColor = System.Drawing.Color.Transparent;
            this.lblMICRTimeOut.Appearance = appearance182;
            this.lblMICRTimeOut.AutoSize = true;
            this.lblMICRTimeOut.Location = new System.Drawing.Point(177, 101);
            this.lblMICRTimeOut.Name = "lblMICRTimeOut";
            this.lblMICRTimeOut.Size = new System.Drawing.Size(105, 14);
            this.lblMICRTimeOut.TabIndex = 4;
            this.lblMICRTimeOut.Text = "Time Out(Seconds):";
            // 
            // chkMICREnb
            // 
            this.chkMICREnb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance183.BackColor = System.Drawing.Color.Transparent;
            this.chkMICREnb.Appearance = appearance183;
            this.chkMICREnb.AutoSize = true;
            this.chkMICREnb.BackColor = System.Drawing.Color.Transparent;
            this.chkMICREnb.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkMICREnb.Location = new System.Drawing.Point(16, 12);
            this.chkMICREnb.Name = "chkMICREnb";
            this.chkMICREnb.Size = new System.Drawing.Size(190, 17);
            this.chkMICREnb.TabIndex = 1;
            this.chkMICREnb.Text = "MICR is &enabled for this register";
            this.chkMICREnb.CheckedChanged += new System.EventHandler(this.chkMICREnb_CheckedChanged);
            // 
            // txtMICRTimeOut
            // 
            this.txtMICRTimeOut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMICRTimeOut.Location = new System.Drawing.Point(288, 94);
            this.txtMICRTimeOut.Name = "txtMICRTimeOut";
            this.txtMICRTimeOut.Size = new System.Drawing.Size(136, 21);
            this.txtMICRTimeOut.TabIndex = 3;
            // 
            // txtMICRDevName
            // 
            this.txtMICRDevName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMICRDevName.Location = new System.Drawing.Point(16, 67);
            this.txtMICRDevName.Name = "txtMICRDevName";
            this.txtMICRDevName.Size = new System.Drawing.Size(408, 21);
            this.txtMICRDevName.TabIndex = 2;
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.panel2);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(496, 444);
            // 
            // panel2
            // 
            inboxControlStyler1.SetStyleSettings(
                this.panel2,
                new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.panel2.Controls.Add(this.chkIsAsyncScale);
            this.panel2.Controls.Add(this.txtMaxScaleCapacity);
            this.panel2.Controls.Add(this.lblMaxScaleCapacity);
            this.panel2.Controls.Add(this.txtScaleTimeOut);
            this.panel2.Controls.Add(this.lblScaleTimeOut);
            this.panel2.Controls.Add(this.lblScaleDevName);
            this.panel2.Controls.Add(this.txtScaleDevName);
            this.panel2.Controls.Add(this.chkScaleEnabled);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(496, 444);
            this.panel2.TabIndex = 5;
            // 
            // chkIsAsyncScale
            // 
            this.chkIsAsyncScale.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkIsAsyncScale.Location = new System.Drawing.Point(168, 150);
            this.chkIsAsyncScale.Name = "chkIsAsyncScale";
            this.chkIsAsyncScale.Size = new System.Drawing.Size(241, 20);
            this.chkIsAsyncScale.TabIndex = 17;
            this.chkIsAsyncScale.Text = "Asynchronous mode";
            // 
            // txtMaxScaleCapacity
            // 
            this.txtMaxScaleCapacity.Enabled = false;
            this.txtMaxScaleCapacity.Location = new System.Drawing.Point(298, 123);
            this.txtMaxScaleCapacity.Name = "txtMaxScaleCapacity";
            this.txtMaxScaleCapacity.PromptChar = ' ';
            this.txtMaxScaleCapacity.Size = new System.Drawing.Size(111, 21);
            this.txtMaxScaleCapacity.TabIndex = 16;
            // 
            // lblMaxScaleCapacity
            // 
            this.lblMaxScaleCapacity.Location = new System.Drawing.Point(168, 123);
            this.lblMaxScaleCapacity.Name = "lblMaxScaleCapacity";
            this.lblMaxScaleCapacity.Size = new System.Drawing.Size(135, 14);
            this.lblMaxScaleCapacity.TabIndex = 15;
            this.lblMaxScaleCapacity.Text = "Maximum scale capacity";
            // 
            // txtScaleTimeOut
            // 
            this.txtScaleTimeOut.Enabled = false;
            this.txtScaleTimeOut.Location = new System.Drawing.Point(298, 96);
            this.txtScaleTimeOut.Name = "txtScaleTimeOut";
            this.txtScaleTimeOut.PromptChar = ' ';
            this.txtScaleTimeOut.Size = new System.Drawing.Size(111, 21);
            this.txtScaleTimeOut.TabIndex = 14;
            // 
            // lblScaleTimeOut
            // 
            this.lblScaleTimeOut.AccessibleDescription = "";
            appearance184.BackColor = System.Drawing.Color.Transparent;
            this.lblScaleTimeOut.Appearance = appearance184;
            this.lblScaleTimeOut.Location = new System.Drawing.Point(168, 96);
            this.lblScaleTimeOut.Name = "lblScaleTimeOut";
            this.lblScaleTimeOut.Size = new System.Drawing.Size(135, 14);
            this.lblScaleTimeOut.TabIndex = 13;
            this.lblScaleTimeOut.Text = "Time Out(Miliseconds):";
            // 
            // lblScaleDevName
            // 
            this.lblScaleDevName.AutoSize = true;
            this.lblScaleDevName.Location = new System.Drawing.Point(12, 49);
            this.lblScaleDevName.Name = "lblScaleDevName";
            this.lblScaleDevName.Size = new System.Drawing.Size(104, 14);
            this.lblScaleDevName.TabIndex = 11;
            this.lblScaleDevName.Text = "OPOS device name";
            // 
            // txtScaleDevName
            // 
            this.txtScaleDevName.Enabled = false;
            this.txtScaleDevName.Location = new System.Drawing.Point(12, 69);
            this.txtScaleDevName.MaxLength = 255;
            this.txtScaleDevName.Name = "txtScaleDevName";
            this.txtScaleDevName.Size = new System.Drawing.Size(397, 21);
            this.txtScaleDevName.TabIndex = 12;
            // 
            // chkScaleEnabled
            // 
            this.chkScaleEnabled.Location = new System.Drawing.Point(12, 13);
            this.chkScaleEnabled.Name = "chkScaleEnabled";
            this.chkScaleEnabled.Size = new System.Drawing.Size(487, 20);
            this.chkScaleEnabled.TabIndex = 0;
            this.chkScaleEnabled.Text = "Scale is enabled for this register.";
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.panel3);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(496, 444);
            // 
            // panel3
            // 
            inboxControlStyler1.SetStyleSettings(
                this.panel3,
                new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.panel3.Controls.Add(this.chkScannerEnb);
            this.panel3.Controls.Add(this.txtScannerDevName);
            this.panel3.Controls.Add(this.lblScannerDevName);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(496, 444);
            this.panel3.TabIndex = 3;
            // 
            // chkScannerEnb
            // 
            appearance185.BackColor = System.Drawing.Color.Transparent;
            this.chkScannerEnb.Appearance = appearance185;
            this.chkScannerEnb.AutoSize = true;
            this.chkScannerEnb.BackColor = System.Drawing.Color.Transparent;
            this.chkScannerEnb.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkScannerEnb.Location = new System.Drawing.Point(11, 12);
            this.chkScannerEnb.Name = "chkScannerEnb";
            this.chkScannerEnb.Size = new System.Drawing.Size(203, 17);
            this.chkScannerEnb.TabIndex = 1;
            this.chkScannerEnb.Text = "Scanner is &enabled for this register";
            this.chkScannerEnb.CheckedChanged += new System.EventHandler(this.chkScannerEnb_CheckedChanged);
            // 
            // txtScannerDevName
            // 
            this.txtScannerDevName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtScannerDevName.Location = new System.Drawing.Point(11, 67);
            this.txtScannerDevName.Name = "txtScannerDevName";
            this.txtScannerDevName.Size = new System.Drawing.Size(407, 21);
            this.txtScannerDevName.TabIndex = 2;
            // 
            // lblScannerDevName
            // 
            appearance186.BackColor = System.Drawing.Color.Transparent;
            this.lblScannerDevName.Appearance = appearance186;
            this.lblScannerDevName.AutoSize = true;
            this.lblScannerDevName.Location = new System.Drawing.Point(11, 50);
            this.lblScannerDevName.Name = "lblScannerDevName";
            this.lblScannerDevName.Size = new System.Drawing.Size(104, 14);
            this.lblScannerDevName.TabIndex = 0;
            this.lblScannerDevName.Text = "OPOS device name";
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.panel5);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(496, 444);
            // 
            // panel5
            // 
            inboxControlStyler1.SetStyleSettings(
                this.panel5,
                new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.panel5.Controls.Add(this.chkPinPadEnb);
            this.panel5.Controls.Add(this.grbPinPadHostID);
            this.panel5.Controls.Add(this.lblPinPadDevName);
            this.panel5.Controls.Add(this.txtPinPadDevName);
            this.panel5.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(496, 444);
            this.panel5.TabIndex = 22;
            // 
            // chkPinPadEnb
            // 
            appearance187.BackColor = System.Drawing.Color.Transparent;
            this.chkPinPadEnb.Appearance = appearance187;
            this.chkPinPadEnb.AutoSize = true;
            this.chkPinPadEnb.BackColor = System.Drawing.Color.Transparent;
            this.chkPinPadEnb.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkPinPadEnb.Location = new System.Drawing.Point(11, 13);
            this.chkPinPadEnb.Name = "chkPinPadEnb";
            this.chkPinPadEnb.Size = new System.Drawing.Size(196, 17);
            this.chkPinPadEnb.TabIndex = 18;
            this.chkPinPadEnb.Text = "Pinpad is &enabled for this register";
            this.chkPinPadEnb.CheckedChanged += new System.EventHandler(this.chkPinPadEnb_CheckedChanged);
            // 
            // grbPinPadHostID
            // 
            this.grbPinPadHostID.Controls.Add(this.txtPinPadHost);
            this.grbPinPadHostID.Controls.Add(this.lblPinPadHost);
            this.grbPinPadHostID.Controls.Add(this.lblPinPadText);
            this.grbPinPadHostID.Location = new System.Drawing.Point(11, 108);
            this.grbPinPadHostID.Name = "grbPinPadHostID";
            this.grbPinPadHostID.Size = new System.Drawing.Size(511, 116);
            this.grbPinPadHostID.TabIndex = 21;
            this.grbPinPadHostID.Text = "Host ID";
            // 
            // txtPinPadHost
            // 
            this.txtPinPadHost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPinPadHost.Location = new System.Drawing.Point(103, 68);
            this.txtPinPadHost.Name = "txtPinPadHost";
            this.txtPinPadHost.Size = new System.Drawing.Size(307, 21);
            this.txtPinPadHost.TabIndex = 21;
            // 
            // lblPinPadHost
            // 
            this.lblPinPadHost.Location = new System.Drawing.Point(5, 66);
            this.lblPinPadHost.Name = "lblPinPadHost";
            this.lblPinPadHost.Size = new System.Drawing.Size(143, 23);
            this.lblPinPadHost.TabIndex = 20;
            this.lblPinPadHost.Text = "Transaction h&ost";
            // 
            // lblPinPadText
            // 
            this.lblPinPadText.Location = new System.Drawing.Point(6, 24);
            this.lblPinPadText.Name = "lblPinPadText";
            this.lblPinPadText.Size = new System.Drawing.Size(423, 39);
            this.lblPinPadText.TabIndex = 14;
            this.lblPinPadText.Text = "Enter the trasaction host for this PIN Pad [typically, 0 or 1]. For more informat" +
                "ion, consult the documentation that came with the PIN Pad.";
            // 
            // lblPinPadDevName
            // 
            appearance188.BackColor = System.Drawing.Color.Transparent;
            this.lblPinPadDevName.Appearance = appearance188;
            this.lblPinPadDevName.AutoSize = true;
            this.lblPinPadDevName.Location = new System.Drawing.Point(11, 51);
            this.lblPinPadDevName.Name = "lblPinPadDevName";
            this.lblPinPadDevName.Size = new System.Drawing.Size(104, 14);
            this.lblPinPadDevName.TabIndex = 19;
            this.lblPinPadDevName.Text = "OPOS device name";
            // 
            // txtPinPadDevName
            // 
            this.txtPinPadDevName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPinPadDevName.Location = new System.Drawing.Point(11, 68);
            this.txtPinPadDevName.Name = "txtPinPadDevName";
            this.txtPinPadDevName.Size = new System.Drawing.Size(443, 21);
            this.txtPinPadDevName.TabIndex = 20;
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.Controls.Add(this.panel9);
            this.ultraTabPageControl9.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabPageControl9.Size = new System.Drawing.Size(496, 444);
            // 
            // panel9
            // 
            inboxControlStyler1.SetStyleSettings(
                this.panel9,
                new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.panel9.Controls.Add(this.chkMSREnb);
            this.panel9.Controls.Add(this.lblMSRDevName);
            this.panel9.Controls.Add(this.txtMSRDevName);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(496, 444);
            this.panel9.TabIndex = 15;
            // 
            // chkMSREnb
            // 
            this.chkMSREnb.AutoSize = true;
            this.chkMSREnb.BackColor = System.Drawing.Color.Transparent;
            this.chkMSREnb.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkMSREnb.Location = new System.Drawing.Point(22, 15);
            this.chkMSREnb.Name = "chkMSREnb";
            this.chkMSREnb.Size = new System.Drawing.Size(274, 17);
            this.chkMSREnb.TabIndex = 12;
            this.chkMSREnb.Text = "Magnetic stripe reader is &enabled for this register";
            this.chkMSREnb.CheckedChanged += new System.EventHandler(this.chkMSREnb_CheckedChanged);
            // 
            // lblMSRDevName
            // 
            appearance189.BackColor = System.Drawing.Color.Transparent;
            this.lblMSRDevName.Appearance = appearance189;
            this.lblMSRDevName.AutoSize = true;
            this.lblMSRDevName.Location = new System.Drawing.Point(22, 51);
            this.lblMSRDevName.Name = "lblMSRDevName";
            this.lblMSRDevName.Size = new System.Drawing.Size(104, 14);
            this.lblMSRDevName.TabIndex = 13;
            this.lblMSRDevName.Text = "OPOS device name";
            // 
            // txtMSRDevName
            // 
            this.txtMSRDevName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMSRDevName.Enabled = false;
            this.txtMSRDevName.Location = new System.Drawing.Point(22, 68);
            this.txtMSRDevName.Name = "txtMSRDevName";
            this.txtMSRDevName.Size = new System.Drawing.Size(405, 21);
            this.txtMSRDevName.TabIndex = 14;
            // 
            // ultraTabPageControl10
            // 
            this.ultraTabPageControl10.Controls.Add(this.panel8);
            this.ultraTabPageControl10.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl10.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            this.ultraTabPageControl10.Size = new System.Drawing.Size(496, 444);
            // 
            // panel8
            // 
            inboxControlStyler1.SetStyleSettings(
                this.panel8,
                new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.panel8.Controls.Add(this.chkCashD1Enb);
            this.panel8.Controls.Add(this.lblCashD2TimeOut);
            this.panel8.Controls.Add(this.lblCashD1DevName);
            this.panel8.Controls.Add(this.chkCashD1Close);
            this.panel8.Controls.Add(this.txtCashD1DevName);
            this.panel8.Controls.Add(this.txtCashD1TimeOut);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(496, 444);
            this.panel8.TabIndex = 8;
            // 
            // chkCashD1Enb
            // 
            this.chkCashD1Enb.AutoSize = true;
            this.chkCashD1Enb.BackColor = System.Drawing.Color.Transparent;
            this.chkCashD1Enb.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkCashD1Enb.Location = new System.Drawing.Point(16, 13);
            this.chkCashD1Enb.Name = "chkCashD1Enb";
            this.chkCashD1Enb.Size = new System.Drawing.Size(227, 17);
            this.chkCashD1Enb.TabIndex = 5;
            this.chkCashD1Enb.Text = "Cash drawer 1 is enabled for this register";
            this.chkCashD1Enb.CheckedChanged += new System.EventHandler(this.chkCashD1Enb_CheckedChanged);
            // 
            // lblCashD2TimeOut
            // 
            appearance190.BackColor = System.Drawing.Color.Transparent;
            appearance190.TextVAlignAsString = "Top";
            this.lblCashD2TimeOut.Appearance = appearance190;
            this.lblCashD2TimeOut.AutoSize = true;
            this.lblCashD2TimeOut.Location = new System.Drawing.Point(177, 134);
            this.lblCashD2TimeOut.Name = "lblCashD2TimeOut";
            this.lblCashD2TimeOut.Size = new System.Drawing.Size(108, 14);
            this.lblCashD2TimeOut.TabIndex = 7;
            this.lblCashD2TimeOut.Text = "Time Out (Seconds):";
            // 
            // lblCashD1DevName
            // 
            appearance191.BackColor = System.Drawing.Color.Transparent;
            this.lblCashD1DevName.Appearance = appearance191;
            this.lblCashD1DevName.AutoSize = true;
            this.lblCashD1DevName.Location = new System.Drawing.Point(16, 51);
            this.lblCashD1DevName.Name = "lblCashD1DevName";
            this.lblCashD1DevName.Size = new System.Drawing.Size(104, 14);
            this.lblCashD1DevName.TabIndex = 0;
            this.lblCashD1DevName.Text = "OPOS device name";
            // 
            // chkCashD1Close
            // 
            appearance192.BackColor = System.Drawing.Color.Transparent;
            this.chkCashD1Close.Appearance = appearance192;
            this.chkCashD1Close.AutoSize = true;
            this.chkCashD1Close.BackColor = System.Drawing.Color.Transparent;
            this.chkCashD1Close.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkCashD1Close.Location = new System.Drawing.Point(16, 109);
            this.chkCashD1Close.Name = "chkCashD1Close";
            this.chkCashD1Close.Size = new System.Drawing.Size(127, 17);
            this.chkCashD1Close.TabIndex = 6;
            this.chkCashD1Close.Text = "Wait for drawer close";
            // 
            // txtCashD1DevName
            // 
            this.txtCashD1DevName.Location = new System.Drawing.Point(16, 68);
            this.txtCashD1DevName.Name = "txtCashD1DevName";
            this.txtCashD1DevName.Size = new System.Drawing.Size(399, 21);
            this.txtCashD1DevName.TabIndex = 3;
            // 
            // txtCashD1TimeOut
            // 
            this.txtCashD1TimeOut.Location = new System.Drawing.Point(291, 130);
            this.txtCashD1TimeOut.Name = "txtCashD1TimeOut";
            this.txtCashD1TimeOut.Size = new System.Drawing.Size(124, 21);
            this.txtCashD1TimeOut.TabIndex = 4;
            // 
            // ultraTabPageControl11
            // 
            this.ultraTabPageControl11.Controls.Add(this.panel7);
            this.ultraTabPageControl11.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl11.Name = "ultraTabPageControl11";
            this.ultraTabPageControl11.Size = new System.Drawing.Size(496, 444);
            // 
            // panel7
            // 
            inboxControlStyler1.SetStyleSettings(
                this.panel7,
                new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.panel7.Controls.Add(this.chkCashD2Enb);
            this.panel7.Controls.Add(this.lblD2TimeOut);
            this.panel7.Controls.Add(this.lblCashD2DevName);
            this.panel7.Controls.Add(this.chkCashD2Close);
            this.panel7.Controls.Add(this.txtCashD2DevName);
            this.panel7.Controls.Add(this.txtCashD2TimeOut);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(496, 444);
            this.panel7.TabIndex = 18;
            // 
            // chkCashD2Enb
            // 
            this.chkCashD2Enb.AutoSize = true;
            this.chkCashD2Enb.BackColor = System.Drawing.Color.Transparent;
            this.chkCashD2Enb.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkCashD2Enb.Location = new System.Drawing.Point(16, 13);
            this.chkCashD2Enb.Name = "chkCashD2Enb";
            this.chkCashD2Enb.Size = new System.Drawing.Size(227, 17);
            this.chkCashD2Enb.TabIndex = 12;
            this.chkCashD2Enb.Text = "Cash drawer 2 is enabled for this register";
            this.chkCashD2Enb.CheckedChanged += new System.EventHandler(this.chkCashD2Enb_CheckedChanged);
            // 
            // lblD2TimeOut
            // 
            appearance193.BackColor = System.Drawing.Color.Transparent;
            appearance193.TextVAlignAsString = "Bottom";
            this.lblD2TimeOut.Appearance = appearance193;
            this.lblD2TimeOut.AutoSize = true;
            this.lblD2TimeOut.Location = new System.Drawing.Point(177, 134);
            this.lblD2TimeOut.Name = "lblD2TimeOut";
            this.lblD2TimeOut.Size = new System.Drawing.Size(108, 14);
            this.lblD2TimeOut.TabIndex = 17;
            this.lblD2TimeOut.Text = "Time Out (Seconds):";
            // 
            // lblCashD2DevName
            // 
            appearance194.BackColor = System.Drawing.Color.Transparent;
            this.lblCashD2DevName.Appearance = appearance194;
            this.lblCashD2DevName.AutoSize = true;
            this.lblCashD2DevName.Location = new System.Drawing.Point(16, 51);
            this.lblCashD2DevName.Name = "lblCashD2DevName";
            this.lblCashD2DevName.Size = new System.Drawing.Size(104, 14);
            this.lblCashD2DevName.TabIndex = 13;
            this.lblCashD2DevName.Text = "OPOS device name";
            // 
            // chkCashD2Close
            // 
            appearance195.BackColor = System.Drawing.Color.Transparent;
            this.chkCashD2Close.Appearance = appearance195;
            this.chkCashD2Close.AutoSize = true;
            this.chkCashD2Close.BackColor = System.Drawing.Color.Transparent;
            this.chkCashD2Close.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkCashD2Close.Location = new System.Drawing.Point(16, 109);
            this.chkCashD2Close.Name = "chkCashD2Close";
            this.chkCashD2Close.Size = new System.Drawing.Size(127, 17);
            this.chkCashD2Close.TabIndex = 16;
            this.chkCashD2Close.Text = "Wait for drawer close";
            // 
            // txtCashD2DevName
            // 
            this.txtCashD2DevName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCashD2DevName.Location = new System.Drawing.Point(16, 68);
            this.txtCashD2DevName.Name = "txtCashD2DevName";
            this.txtCashD2DevName.Size = new System.Drawing.Size(414, 21);
            this.txtCashD2DevName.TabIndex = 14;
            // 
            // txtCashD2TimeOut
            // 
            this.txtCashD2TimeOut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCashD2TimeOut.Location = new System.Drawing.Point(291, 127);
            this.txtCashD2TimeOut.Name = "txtCashD2TimeOut";
            this.txtCashD2TimeOut.Size = new System.Drawing.Size(139, 21);
            this.txtCashD2TimeOut.TabIndex = 15;
            this.txtCashD2TimeOut.Text = "0";
            // 
            // ultraTabPageControl12
            // 
            this.ultraTabPageControl12.Controls.Add(this.panel6);
            this.ultraTabPageControl12.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl12.Name = "ultraTabPageControl12";
            this.ultraTabPageControl12.Size = new System.Drawing.Size(496, 444);
            // 
            // panel6
            // 
            inboxControlStyler1.SetStyleSettings(
                this.panel6,
                new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.panel6.Controls.Add(this.chkSignCapEnb);
            this.panel6.Controls.Add(this.grbSignCapt);
            this.panel6.Controls.Add(this.lblSignCapDevName);
            this.panel6.Controls.Add(this.txtSignCapFormName);
            this.panel6.Controls.Add(this.txtSignCapDevName);
            this.panel6.Controls.Add(this.lblSignCapFormName);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(496, 444);
            this.panel6.TabIndex = 15;
            // 
            // chkSignCapEnb
            // 
            this.chkSignCapEnb.AutoSize = true;
            this.chkSignCapEnb.BackColor = System.Drawing.Color.Transparent;
            this.chkSignCapEnb.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkSignCapEnb.Location = new System.Drawing.Point(15, 14);
            this.chkSignCapEnb.Name = "chkSignCapEnb";
            this.chkSignCapEnb.Size = new System.Drawing.Size(243, 17);
            this.chkSignCapEnb.TabIndex = 9;
            this.chkSignCapEnb.Text = "Signature capture is enabled for this register";
            this.chkSignCapEnb.CheckedChanged += new System.EventHandler(this.chkSignCapEnb_CheckedChanged);
            // 
            // grbSignCapt
            // 
            this.grbSignCapt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grbSignCapt.Controls.Add(this.lblSignCapText);
            this.grbSignCapt.Controls.Add(this.chkSignCapSupport);
            this.grbSignCapt.Location = new System.Drawing.Point(5, 164);
            this.grbSignCapt.Name = "grbSignCapt";
            this.grbSignCapt.Size = new System.Drawing.Size(485, 125);
            this.grbSignCapt.TabIndex = 14;
            this.grbSignCapt.Text = "Real time capture";
            // 
            // lblSignCapText
            // 
            this.lblSignCapText.Location = new System.Drawing.Point(13, 29);
            this.lblSignCapText.Name = "lblSignCapText";
            this.lblSignCapText.Size = new System.Drawing.Size(433, 51);
            this.lblSignCapText.TabIndex = 13;
            this.lblSignCapText.Text = "With real time signature capture, customer signature appears as it is written. Co" +
                "nsult you device documentation to see if this feature is sutpported.";
            // 
            // chkSignCapSupport
            // 
            this.chkSignCapSupport.Location = new System.Drawing.Point(13, 85);
            this.chkSignCapSupport.Name = "chkSignCapSupport";
            this.chkSignCapSupport.Size = new System.Drawing.Size(418, 20);
            this.chkSignCapSupport.TabIndex = 10;
            this.chkSignCapSupport.Text = "This device support real time capture";
            // 
            // lblSignCapDevName
            // 
            appearance196.BackColor = System.Drawing.Color.Transparent;
            this.lblSignCapDevName.Appearance = appearance196;
            this.lblSignCapDevName.AutoSize = true;
            this.lblSignCapDevName.Location = new System.Drawing.Point(15, 52);
            this.lblSignCapDevName.Name = "lblSignCapDevName";
            this.lblSignCapDevName.Size = new System.Drawing.Size(104, 14);
            this.lblSignCapDevName.TabIndex = 10;
            this.lblSignCapDevName.Text = "OPOS device name";
            // 
            // txtSignCapFormName
            // 
            this.txtSignCapFormName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSignCapFormName.Location = new System.Drawing.Point(15, 129);
            this.txtSignCapFormName.Name = "txtSignCapFormName";
            this.txtSignCapFormName.Size = new System.Drawing.Size(408, 21);
            this.txtSignCapFormName.TabIndex = 13;
            // 
            // txtSignCapDevName
            // 
            this.txtSignCapDevName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSignCapDevName.Location = new System.Drawing.Point(15, 69);
            this.txtSignCapDevName.Name = "txtSignCapDevName";
            this.txtSignCapDevName.Size = new System.Drawing.Size(408, 21);
            this.txtSignCapDevName.TabIndex = 11;
            // 
            // lblSignCapFormName
            // 
            appearance197.BackColor = System.Drawing.Color.Transparent;
            this.lblSignCapFormName.Appearance = appearance197;
            this.lblSignCapFormName.AutoSize = true;
            this.lblSignCapFormName.Location = new System.Drawing.Point(15, 109);
            this.lblSignCapFormName.Name = "lblSignCapFormName";
            this.lblSignCapFormName.Size = new System.Drawing.Size(62, 14);
            this.lblSignCapFormName.TabIndex = 12;
            this.lblSignCapFormName.Text = "From name";
            // 
            // ultraTabPageControl14
            // 
            this.ultraTabPageControl14.Controls.Add(this.panel11);
            this.ultraTabPageControl14.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl14.Name = "ultraTabPageControl14";
            this.ultraTabPageControl14.Size = new System.Drawing.Size(496, 444);
            // 
            // panel11
            // 
            inboxControlStyler1.SetStyleSettings(
                this.panel11,
                new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.panel11.Controls.Add(this.chkPoleDisEnb);
            this.panel11.Controls.Add(this.txtPoleDisMess);
            this.panel11.Controls.Add(this.lblPoleDisDevName);
            this.panel11.Controls.Add(this.lblPoleDisMess);
            this.panel11.Controls.Add(this.txtPoleDisDevName);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(496, 444);
            this.panel11.TabIndex = 10;
            // 
            // chkPoleDisEnb
            // 
            this.chkPoleDisEnb.AutoSize = true;
            this.chkPoleDisEnb.BackColor = System.Drawing.Color.Transparent;
            this.chkPoleDisEnb.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkPoleDisEnb.Location = new System.Drawing.Point(14, 23);
            this.chkPoleDisEnb.Name = "chkPoleDisEnb";
            this.chkPoleDisEnb.Size = new System.Drawing.Size(215, 17);
            this.chkPoleDisEnb.TabIndex = 5;
            this.chkPoleDisEnb.Text = "Pole display is enabled for this register";
            this.chkPoleDisEnb.CheckedChanged += new System.EventHandler(this.chkPoleDisEnb_CheckedChanged);
            // 
            // txtPoleDisMess
            // 
            this.txtPoleDisMess.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance198.Image = "Delete.BMP";
            editorButton13.Appearance = appearance198;
            editorButton13.Key = "delete";
            editorButton13.Text = "";
            appearance199.Image = "lookup.ico";
            editorButton14.Appearance = appearance199;
            editorButton14.Key = "lookup";
            editorButton14.Text = "";
            this.txtPoleDisMess.ButtonsRight.Add(editorButton13);
            this.txtPoleDisMess.ButtonsRight.Add(editorButton14);
            this.txtPoleDisMess.ImageList = this.imageList1;
            this.txtPoleDisMess.Location = new System.Drawing.Point(14, 141);
            this.txtPoleDisMess.Name = "txtPoleDisMess";
            this.txtPoleDisMess.ReadOnly = true;
            this.txtPoleDisMess.Size = new System.Drawing.Size(418, 21);
            this.txtPoleDisMess.TabIndex = 9;
            this.txtPoleDisMess.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtPoleDisMess_EditorButtonClick);
            // 
            // lblPoleDisDevName
            // 
            appearance200.BackColor = System.Drawing.Color.Transparent;
            this.lblPoleDisDevName.Appearance = appearance200;
            this.lblPoleDisDevName.AutoSize = true;
            this.lblPoleDisDevName.Location = new System.Drawing.Point(14, 61);
            this.lblPoleDisDevName.Name = "lblPoleDisDevName";
            this.lblPoleDisDevName.Size = new System.Drawing.Size(104, 14);
            this.lblPoleDisDevName.TabIndex = 6;
            this.lblPoleDisDevName.Text = "OPOS device name";
            // 
            // lblPoleDisMess
            // 
            appearance201.BackColor = System.Drawing.Color.Transparent;
            this.lblPoleDisMess.Appearance = appearance201;
            this.lblPoleDisMess.AutoSize = true;
            this.lblPoleDisMess.Location = new System.Drawing.Point(14, 123);
            this.lblPoleDisMess.Name = "lblPoleDisMess";
            this.lblPoleDisMess.Size = new System.Drawing.Size(114, 14);
            this.lblPoleDisMess.TabIndex = 8;
            this.lblPoleDisMess.Text = "Pole display message";
            // 
            // txtPoleDisDevName
            // 
            this.txtPoleDisDevName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPoleDisDevName.Location = new System.Drawing.Point(14, 78);
            this.txtPoleDisDevName.Name = "txtPoleDisDevName";
            this.txtPoleDisDevName.Size = new System.Drawing.Size(418, 21);
            this.txtPoleDisDevName.TabIndex = 7;
            // 
            // ultraTabPageControl15
            // 
            this.ultraTabPageControl15.Controls.Add(this.panel10);
            this.ultraTabPageControl15.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl15.Name = "ultraTabPageControl15";
            this.ultraTabPageControl15.Size = new System.Drawing.Size(496, 444);
            // 
            // panel10
            // 
            inboxControlStyler1.SetStyleSettings(
                this.panel10,
                new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.panel10.Controls.Add(this.cmbReceiptPosition);
            this.panel10.Controls.Add(this.chkShowReceipt);
            this.panel10.Controls.Add(this.chkNetDisp);
            this.panel10.Controls.Add(this.lblNetDispChannel);
            this.panel10.Controls.Add(this.txtNetDispChannel);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(496, 444);
            this.panel10.TabIndex = 9;
            // 
            // cmbReceiptPosition
            // 
            this.cmbReceiptPosition.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbReceiptPosition.Location = new System.Drawing.Point(199, 114);
            this.cmbReceiptPosition.Name = "cmbReceiptPosition";
            this.cmbReceiptPosition.Size = new System.Drawing.Size(74, 21);
            this.cmbReceiptPosition.TabIndex = 10;
            // 
            // chkShowReceipt
            // 
            this.chkShowReceipt.Location = new System.Drawing.Point(16, 115);
            this.chkShowReceipt.Name = "chkShowReceipt";
            this.chkShowReceipt.Size = new System.Drawing.Size(177, 20);
            this.chkShowReceipt.TabIndex = 9;
            this.chkShowReceipt.Text = "Show Receipt on Net Display";
            this.chkShowReceipt.CheckedChanged += new System.EventHandler(this.chkShowReceipt_CheckedChanged);
            // 
            // chkNetDisp
            // 
            this.chkNetDisp.AutoSize = true;
            this.chkNetDisp.BackColor = System.Drawing.Color.Transparent;
            this.chkNetDisp.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkNetDisp.Location = new System.Drawing.Point(16, 13);
            this.chkNetDisp.Name = "chkNetDisp";
            this.chkNetDisp.Size = new System.Drawing.Size(210, 17);
            this.chkNetDisp.TabIndex = 8;
            this.chkNetDisp.Text = "Net display is enabled for this register";
            this.chkNetDisp.CheckedChanged += new System.EventHandler(this.chkNetDisp_CheckedChanged);
            // 
            // lblNetDispChannel
            // 
            appearance202.BackColor = System.Drawing.Color.Transparent;
            this.lblNetDispChannel.Appearance = appearance202;
            this.lblNetDispChannel.AutoSize = true;
            this.lblNetDispChannel.Location = new System.Drawing.Point(16, 51);
            this.lblNetDispChannel.Name = "lblNetDispChannel";
            this.lblNetDispChannel.Size = new System.Drawing.Size(103, 14);
            this.lblNetDispChannel.TabIndex = 6;
            this.lblNetDispChannel.Text = "Net display channel";
            // 
            // txtNetDispChannel
            // 
            this.txtNetDispChannel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance203.Image = "Delete.BMP";
            editorButton15.Appearance = appearance203;
            editorButton15.Key = "delete";
            editorButton15.Text = "";
            appearance204.Image = "lookup.ico";
            editorButton16.Appearance = appearance204;
            editorButton16.Key = "lookup";
            editorButton16.Text = "";
            this.txtNetDispChannel.ButtonsRight.Add(editorButton15);
            this.txtNetDispChannel.ButtonsRight.Add(editorButton16);
            this.txtNetDispChannel.ImageList = this.imageList1;
            this.txtNetDispChannel.Location = new System.Drawing.Point(16, 68);
            this.txtNetDispChannel.Name = "txtNetDispChannel";
            this.txtNetDispChannel.ReadOnly = true;
            this.txtNetDispChannel.Size = new System.Drawing.Size(389, 21);
            this.txtNetDispChannel.TabIndex = 7;
            this.txtNetDispChannel.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtNetDispChannel_EditorButtonClick);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.panel12);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 83);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(496, 444);
            // 
            // panel12
            // 
            inboxControlStyler1.SetStyleSettings(
                this.panel12,
                new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.panel12.Controls.Add(this.cmbPayFunct);
            this.panel12.Controls.Add(this.cmbPayDevice);
            this.panel12.Controls.Add(this.cmbPayProfile);
            this.panel12.Controls.Add(this.lblPaymentFunctionality);
            this.panel12.Controls.Add(this.lblPaymentDevice);
            this.panel12.Controls.Add(this.lblPaymentProfile);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Location = new System.Drawing.Point(0, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(496, 444);
            this.panel12.TabIndex = 19;
            // 
            // cmbPayFunct
            // 
            this.cmbPayFunct.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance205.Image = "Delete.BMP";
            editorButton17.Appearance = appearance205;
            editorButton17.Key = "delete";
            editorButton17.Text = "";
            appearance206.Image = "lookup.ico";
            editorButton18.Appearance = appearance206;
            editorButton18.Key = "lookup";
            editorButton18.Text = "";
            this.cmbPayFunct.ButtonsRight.Add(editorButton17);
            this.cmbPayFunct.ButtonsRight.Add(editorButton18);
            this.cmbPayFunct.ImageList = this.imageList1;
            this.cmbPayFunct.Location = new System.Drawing.Point(142, 92);
            this.cmbPayFunct.Name = "cmbPayFunct";
            this.cmbPayFunct.ReadOnly = true;
            this.cmbPayFunct.Size = new System.Drawing.Size(286, 21);
            this.cmbPayFunct.TabIndex = 24;
            this.cmbPayFunct.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.cmbPayFunct_EditorButtonClick);
            // 
            // cmbPayDevice
            // 
            this.cmbPayDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance207.Image = "Delete.BMP";
            editorButton19.Appearance = appearance207;
            editorButton19.Key = "delete";
            editorButton19.Text = "";
            appearance208.Image = "lookup.ico";
            editorButton20.Appearance = appearance208;
            editorButton20.Key = "lookup";
            editorButton20.Text = "";
            this.cmbPayDevice.ButtonsRight.Add(editorButton19);
            this.cmbPayDevice.ButtonsRight.Add(editorButton20);
            this.cmbPayDevice.ImageList = this.imageList1;
            this.cmbPayDevice.Location = new System.Drawing.Point(142, 60);
            this.cmbPayDevice.Name = "cmbPayDevice";
            this.cmbPayDevice.ReadOnly = true;
            this.cmbPayDevice.Size = new System.Drawing.Size(286, 21);
            this.cmbPayDevice.TabIndex = 23;
            this.cmbPayDevice.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.cmbPayDevice_EditorButtonClick);
            // 
            // cmbPayProfile
            // 
            this.cmbPayProfile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance209.Image = "Delete.BMP";
            editorButton21.Appearance = appearance209;
            editorButton21.Key = "delete";
            editorButton21.Text = "";
            appearance210.Image = "lookup.ico";
            editorButton22.Appearance = appearance210;
            editorButton22.Key = "lookup";
            editorButton22.Text = "";
            this.cmbPayProfile.ButtonsRight.Add(editorButton21);
            this.cmbPayProfile.ButtonsRight.Add(editorButton22);
            this.cmbPayProfile.ImageList = this.imageList1;
            this.cmbPayProfile.Location = new System.Drawing.Point(142, 33);
            this.cmbPayProfile.Name = "cmbPayProfile";
            this.cmbPayProfile.ReadOnly = true;
            this.cmbPayProfile.Size = new System.Drawing.Size(286, 21);
            this.cmbPayProfile.TabIndex = 22;
            this.cmbPayProfile.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.cmbPayProfile_EditorButtonClick);
            // 
            // lblPaymentFunctionality
            // 
            appearance211.BackColor = System.Drawing.Color.Transparent;
            this.lblPaymentFunctionality.Appearance = appearance211;
            this.lblPaymentFunctionality.Location = new System.Drawing.Point(13, 99);
            this.lblPaymentFunctionality.Name = "lblPaymentFunctionality";
            this.lblPaymentFunctionality.Size = new System.Drawing.Size(166, 14);
            this.lblPaymentFunctionality.TabIndex = 16;
            this.lblPaymentFunctionality.Text = "Payment Functionality";
            // 
            // lblPaymentDevice
            // 
            appearance212.BackColor = System.Drawing.Color.Transparent;
            this.lblPaymentDevice.Appearance = appearance212;
            this.lblPaymentDevice.Location = new System.Drawing.Point(13, 67);
            this.lblPaymentDevice.Name = "lblPaymentDevice";
            this.lblPaymentDevice.Size = new System.Drawing.Size(166, 14);
            this.lblPaymentDevice.TabIndex = 15;
            this.lblPaymentDevice.Text = "Payment Device";
            // 
            // lblPaymentProfile
            // 
            appearance213.BackColor = System.Drawing.Color.Transparent;
            this.lblPaymentProfile.Appearance = appearance213;
            this.lblPaymentProfile.Location = new System.Drawing.Point(13, 33);
            this.lblPaymentProfile.Name = "lblPaymentProfile";
            this.lblPaymentProfile.Size = new System.Drawing.Size(166, 14);
            this.lblPaymentProfile.TabIndex = 14;
            this.lblPaymentProfile.Text = "Payment Profile";
            // 
            // tabRegister
            // 
            appearance214.BackColor = System.Drawing.SystemColors.Control;
            this.tabRegister.Appearance = appearance214;
            this.tabRegister.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabRegister.Controls.Add(this.ultraTabControl);
            this.tabRegister.Controls.Add(this.ultraTabPageControl3);
            this.tabRegister.Controls.Add(this.ultraTabPageControl4);
            this.tabRegister.Controls.Add(this.ultraTabPageControl5);
            this.tabRegister.Controls.Add(this.ultraTabPageControl6);
            this.tabRegister.Controls.Add(this.ultraTabPageControl7);
            this.tabRegister.Controls.Add(this.ultraTabPageControl8);
            this.tabRegister.Controls.Add(this.ultraTabPageControl9);
            this.tabRegister.Controls.Add(this.ultraTabPageControl10);
            this.tabRegister.Controls.Add(this.ultraTabPageControl11);
            this.tabRegister.Controls.Add(this.ultraTabPageControl12);
            this.tabRegister.Controls.Add(this.ultraTabPageControl13);
            this.tabRegister.Controls.Add(this.ultraTabPageControl14);
            this.tabRegister.Controls.Add(this.ultraTabPageControl15);
            this.tabRegister.Controls.Add(this.ultraTabPageControl1);
            this.tabRegister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabRegister.Location = new System.Drawing.Point(8, 151);
            this.tabRegister.MaxTabWidth = 10;
            this.tabRegister.MaxVisibleTabRows = 4;
            this.tabRegister.MinimumSize = new System.Drawing.Size(20, 50);
            this.tabRegister.Name = "tabRegister";
            this.tabRegister.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabRegister.Size = new System.Drawing.Size(500, 530);
            this.tabRegister.TabIndex = 0;
            this.tabRegister.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowTabsPerRow;
            ultraTab14.TabPage = this.ultraTabPageControl13;
            ultraTab14.Text = "&General";
            ultraTab15.TabPage = this.ultraTabControl;
            ultraTab15.Text = "Receipt Printer &1";
            ultraTab16.TabPage = this.ultraTabPageControl3;
            ultraTab16.Text = "Receipt Printer &2";
            ultraTab17.TabPage = this.ultraTabPageControl4;
            ultraTab17.Text = "&Touch Screen";
            ultraTab17.Visible = false;
            ultraTab18.TabPage = this.ultraTabPageControl5;
            ultraTab18.Text = "M&ICR";
            ultraTab18.Visible = false;
            ultraTab19.TabPage = this.ultraTabPageControl6;
            ultraTab19.Text = "Sca&le";
            ultraTab20.TabPage = this.ultraTabPageControl7;
            ultraTab20.Text = "&Scanner";
            ultraTab21.TabPage = this.ultraTabPageControl8;
            ultraTab21.Text = "PIN Pa&d";
            ultraTab21.Visible = false;
            ultraTab22.TabPage = this.ultraTabPageControl9;
            ultraTab22.Text = "MS&R";
            ultraTab22.Visible = false;
            ultraTab23.TabPage = this.ultraTabPageControl10;
            ultraTab23.Text = "&Cash Drawer 1";
            ultraTab24.TabPage = this.ultraTabPageControl11;
            ultraTab24.Text = "C&ash Drawer 2";
            ultraTab25.TabPage = this.ultraTabPageControl12;
            ultraTab25.Text = "Signat&ure Capt.";
            ultraTab25.Visible = false;
            ultraTab26.TabPage = this.ultraTabPageControl14;
            ultraTab26.Text = "&Pole Display";
            ultraTab27.TabPage = this.ultraTabPageControl15;
            ultraTab27.Text = "&Net Display";
            ultraTab28.TabPage = this.ultraTabPageControl1;
            ultraTab28.Text = "Payment Profiles";
            ultraTab28.Visible = false;
            this.tabRegister.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab14,
            ultraTab15,
            ultraTab16,
            ultraTab17,
            ultraTab18,
            ultraTab19,
            ultraTab20,
            ultraTab21,
            ultraTab22,
            ultraTab23,
            ultraTab24,
            ultraTab25,
            ultraTab26,
            ultraTab27,
            ultraTab28});
            this.tabRegister.TabsPerRow = 4;
            this.tabRegister.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tabRegister_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(496, 444);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(480, 420);
            // 
            // frmRegistersCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(516, 689);
            this.Controls.Add(this.tabRegister);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRegistersCard";
            inboxControlStyler1.SetStyleSettings(
                this,
                new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.Text = "Register";
            this.Load += new System.EventHandler(this.frmRegistersCard_Load);
            this.Controls.SetChildIndex(this.tabRegister, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            this.ultraTabPageControl13.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPOSProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbGeneralProp)).EndInit();
            this.grbGeneralProp.ResumeLayout(false);
            this.grbGeneralProp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPOSTaskpad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenRegNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGenPrLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbGeneralInfo)).EndInit();
            this.grbGeneralInfo.ResumeLayout(false);
            this.grbGeneralInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenCarrier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGenService)).EndInit();
            this.ultraTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grbReceiptP1Option)).EndInit();
            this.grbReceiptP1Option.ResumeLayout(false);
            this.grbReceiptP1Option.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiptP1Format)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReceiptP1Journal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbReceiptP1PrinterTy)).EndInit();
            this.grbReceiptP1PrinterTy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optReceiptP1PRType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbReceiptP1Printint)).EndInit();
            this.grbReceiptP1Printint.ResumeLayout(false);
            this.grbReceiptP1Printint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiptP1DevName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReceiptP1Gift)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReceiptP1Scale)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grbReceiptP2Printint)).EndInit();
            this.grbReceiptP2Printint.ResumeLayout(false);
            this.grbReceiptP2Printint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grbReceiptP2Option)).EndInit();
            this.grbReceiptP2Option.ResumeLayout(false);
            this.grbReceiptP2Option.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiptP2Format)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReceiptP2Journal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiptP2DevName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbReceiptP2PrinterTy)).EndInit();
            this.grbReceiptP2PrinterTy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optReceiptP2PRType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReceiptP2Gift)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReceiptP2Scale)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTouchScrDevName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTouchScrEnb)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkMICREnb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMICRTimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMICRDevName)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsAsyncScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxScaleCapacity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScaleTimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScaleDevName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkScaleEnabled)).EndInit();
            this.ultraTabPageControl7.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkScannerEnb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScannerDevName)).EndInit();
            this.ultraTabPageControl8.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPinPadEnb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbPinPadHostID)).EndInit();
            this.grbPinPadHostID.ResumeLayout(false);
            this.grbPinPadHostID.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPinPadHost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPinPadDevName)).EndInit();
            this.ultraTabPageControl9.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkMSREnb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMSRDevName)).EndInit();
            this.ultraTabPageControl10.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCashD1Enb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCashD1Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCashD1DevName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCashD1TimeOut)).EndInit();
            this.ultraTabPageControl11.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCashD2Enb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCashD2Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCashD2DevName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCashD2TimeOut)).EndInit();
            this.ultraTabPageControl12.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSignCapEnb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbSignCapt)).EndInit();
            this.grbSignCapt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkSignCapSupport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSignCapFormName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSignCapDevName)).EndInit();
            this.ultraTabPageControl14.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPoleDisEnb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPoleDisMess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPoleDisDevName)).EndInit();
            this.ultraTabPageControl15.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReceiptPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowReceipt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNetDisp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetDispChannel)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPayFunct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPayDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPayProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabRegister)).EndInit();
            this.tabRegister.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

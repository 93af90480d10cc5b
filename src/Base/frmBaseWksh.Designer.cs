namespace MELDADEX.RMSPOP.Forms.Base
{
    partial class frmBaseWksh
    {
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmReqWksh_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmReqWksh_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmReqWksh_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmReqWksh_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraTB;
        private System.Windows.Forms.Panel pnlGrid;
        protected System.Windows.Forms.Panel pnlBottom;
        protected System.Windows.Forms.Panel pnlHeader;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSearch;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes of the resources (other than memory) used by the <see cref="T:System.Windows.Forms.Form"/>.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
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
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("HOME");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("Filter");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("DATAOPT");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecCopy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecDel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Wizard");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("INIT");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Commit");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup3 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("listOptions");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridPrint");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridExport1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridExport2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridOpt");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridView");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridSave");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridFilt");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridSort");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ENABLE", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("DISABLE", "");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup4 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("EXIT");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileExit");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileExit");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBaseWksh));
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool46 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecAdd");
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool47 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecEdit");
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool50 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecDel");
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool52 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecCopy");
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool55 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridOpt");
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool56 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridView");
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool58 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridSave");
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool61 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridExport1");
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool62 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridExport2");
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool63 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridPrint");
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool64 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridSort");
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool67 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridFilt");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("File");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Commit");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Wizard");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ENABLE", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("DISABLE", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("INIT");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            this.ultraTB = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._frmReqWksh_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmReqWksh_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmReqWksh_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmReqWksh_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.txtSearch = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnlHeader = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.DesignerFlags = 1;
            this.ultraTB.DockWithinContainer = this;
            this.ultraTB.DockWithinContainerBaseType = typeof(Forms.FrmBase);
            this.ultraTB.Office2007UICompatibility = false;
            appearance7.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance7;
            appearance8.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance8;
            ribbonTab1.Caption = "Home";
            ribbonGroup1.Caption = "Filter";
            buttonTool1.InstanceProps.IsFirstInGroup = true;
            buttonTool1.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});
            ribbonGroup2.Caption = "Data Operations";
            buttonTool2.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool3.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool4.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool5.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool6.InstanceProps.IsFirstInGroup = true;
            buttonTool6.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool7.InstanceProps.IsFirstInGroup = true;
            buttonTool7.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool8.InstanceProps.IsFirstInGroup = true;
            buttonTool8.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8});
            ribbonGroup3.Caption = "List Options";
            buttonTool9.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool10.InstanceProps.IsFirstInGroup = true;
            buttonTool10.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool11.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool14.InstanceProps.IsFirstInGroup = true;
            buttonTool14.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            stateButtonTool1.InstanceProps.IsFirstInGroup = true;
            stateButtonTool1.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            stateButtonTool2.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool14,
            buttonTool15,
            buttonTool17,
            buttonTool18,
            buttonTool19,
            stateButtonTool1,
            stateButtonTool2});
            ribbonGroup3.Visible = false;
            ribbonGroup4.Caption = "";
            buttonTool30.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool30});
            ribbonTab1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup1,
            ribbonGroup2,
            ribbonGroup3,
            ribbonGroup4});
            appearance25.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            ribbonTab1.GroupSettings.CaptionAppearance = appearance25;
            this.ultraTB.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1});
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ShowFullMenusDelay = 500;
            this.ultraTB.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2010;
            appearance26.Image = ((object)(resources.GetObject("appearance9.Image")));
            buttonTool31.SharedPropsInternal.AppearancesLarge.Appearance = appearance26;
            buttonTool31.SharedPropsInternal.Caption = "Exit";
            buttonTool31.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance75.Image = ((object)(resources.GetObject("appearance10.Image")));
            buttonTool40.SharedPropsInternal.AppearancesLarge.Appearance = appearance75;
            buttonTool40.SharedPropsInternal.Caption = "Refresh";
            appearance70.Image = ((object)(resources.GetObject("appearance11.Image")));
            buttonTool46.SharedPropsInternal.AppearancesLarge.Appearance = appearance70;
            appearance71.Image = ((object)(resources.GetObject("appearance12.Image")));
            buttonTool46.SharedPropsInternal.AppearancesSmall.Appearance = appearance71;
            buttonTool46.SharedPropsInternal.Caption = "Add";
            appearance72.Image = ((object)(resources.GetObject("appearance13.Image")));
            buttonTool47.SharedPropsInternal.AppearancesLarge.Appearance = appearance72;
            appearance73.Image = ((object)(resources.GetObject("appearance14.Image")));
            buttonTool47.SharedPropsInternal.AppearancesSmall.Appearance = appearance73;
            buttonTool47.SharedPropsInternal.Caption = "Edit";
            buttonTool47.SharedPropsInternal.Enabled = false;
            appearance42.Image = ((object)(resources.GetObject("appearance15.Image")));
            buttonTool50.SharedPropsInternal.AppearancesLarge.Appearance = appearance42;
            appearance49.Image = ((object)(resources.GetObject("appearance16.Image")));
            buttonTool50.SharedPropsInternal.AppearancesSmall.Appearance = appearance49;
            buttonTool50.SharedPropsInternal.Caption = "Delete";
            buttonTool50.SharedPropsInternal.Enabled = false;
            appearance50.Image = ((object)(resources.GetObject("appearance17.Image")));
            buttonTool52.SharedPropsInternal.AppearancesLarge.Appearance = appearance50;
            appearance74.Image = ((object)(resources.GetObject("appearance18.Image")));
            buttonTool52.SharedPropsInternal.AppearancesSmall.Appearance = appearance74;
            buttonTool52.SharedPropsInternal.Caption = "Copy";
            buttonTool52.SharedPropsInternal.Enabled = false;
            buttonTool52.SharedPropsInternal.Visible = false;
            appearance39.Image = ((object)(resources.GetObject("appearance19.Image")));
            buttonTool55.SharedPropsInternal.AppearancesSmall.Appearance = appearance39;
            buttonTool55.SharedPropsInternal.Caption = "Settings";
            appearance40.Image = ((object)(resources.GetObject("appearance20.Image")));
            buttonTool56.SharedPropsInternal.AppearancesSmall.Appearance = appearance40;
            buttonTool56.SharedPropsInternal.Caption = "Layout";
            appearance44.Image = ((object)(resources.GetObject("appearance21.Image")));
            buttonTool58.SharedPropsInternal.AppearancesSmall.Appearance = appearance44;
            buttonTool58.SharedPropsInternal.Caption = "Memorize";
            appearance45.Image = ((object)(resources.GetObject("appearance22.Image")));
            buttonTool61.SharedPropsInternal.AppearancesLarge.Appearance = appearance45;
            appearance46.Image = ((object)(resources.GetObject("appearance23.Image")));
            buttonTool61.SharedPropsInternal.AppearancesSmall.Appearance = appearance46;
            buttonTool61.SharedPropsInternal.Caption = "Export to Excel";
            appearance47.Image = ((object)(resources.GetObject("appearance24.Image")));
            buttonTool62.SharedPropsInternal.AppearancesLarge.Appearance = appearance47;
            appearance48.Image = ((object)(resources.GetObject("appearance25.Image")));
            buttonTool62.SharedPropsInternal.AppearancesSmall.Appearance = appearance48;
            buttonTool62.SharedPropsInternal.Caption = "Export to PDF";
            appearance66.Image = ((object)(resources.GetObject("appearance26.Image")));
            buttonTool63.SharedPropsInternal.AppearancesLarge.Appearance = appearance66;
            appearance67.Image = ((object)(resources.GetObject("appearance27.Image")));
            buttonTool63.SharedPropsInternal.AppearancesSmall.Appearance = appearance67;
            buttonTool63.SharedPropsInternal.Caption = "Print";
            appearance53.Image = ((object)(resources.GetObject("appearance28.Image")));
            buttonTool64.SharedPropsInternal.AppearancesSmall.Appearance = appearance53;
            buttonTool64.SharedPropsInternal.Caption = "Reset View";
            appearance29.Image = ((object)(resources.GetObject("appearance29.Image")));
            buttonTool67.SharedPropsInternal.AppearancesSmall.Appearance = appearance29;
            buttonTool67.SharedPropsInternal.Caption = "Refresh Filters";
            buttonTool33.SharedPropsInternal.Caption = "File";
            buttonTool33.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool33.SharedPropsInternal.Visible = false;
            appearance1.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.commit_1_48;
            buttonTool20.SharedPropsInternal.AppearancesLarge.Appearance = appearance1;
            appearance13.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.commit_1_24;
            buttonTool20.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            buttonTool20.SharedPropsInternal.Caption = "Commit";
            buttonTool38.SharedPropsInternal.Caption = "Wizard";
            buttonTool38.SharedPropsInternal.Visible = false;
            stateButtonTool3.SharedPropsInternal.Caption = "Select All";
            stateButtonTool3.SharedPropsInternal.Visible = false;
            stateButtonTool4.SharedPropsInternal.Caption = "Select None";
            stateButtonTool4.SharedPropsInternal.Visible = false;
            appearance21.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.wizard_4_48;
            buttonTool36.SharedPropsInternal.AppearancesLarge.Appearance = appearance21;
            appearance22.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.wizard_4_24;
            buttonTool36.SharedPropsInternal.AppearancesSmall.Appearance = appearance22;
            buttonTool36.SharedPropsInternal.Caption = "Wizard";
            this.ultraTB.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool31,
            buttonTool40,
            buttonTool46,
            buttonTool47,
            buttonTool50,
            buttonTool52,
            buttonTool55,
            buttonTool56,
            buttonTool58,
            buttonTool61,
            buttonTool62,
            buttonTool63,
            buttonTool64,
            buttonTool67,
            buttonTool33,
            buttonTool20,
            buttonTool38,
            stateButtonTool3,
            stateButtonTool4,
            buttonTool36});
            this.ultraTB.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraTB_ToolClick);
            // 
            // _frmReqWksh_Toolbars_Dock_Area_Left
            // 
            this._frmReqWksh_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmReqWksh_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmReqWksh_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmReqWksh_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmReqWksh_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._frmReqWksh_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 151);
            this._frmReqWksh_Toolbars_Dock_Area_Left.Name = "_frmReqWksh_Toolbars_Dock_Area_Left";
            this._frmReqWksh_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 338);
            this._frmReqWksh_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraTB;
            // 
            // _frmReqWksh_Toolbars_Dock_Area_Right
            // 
            this._frmReqWksh_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmReqWksh_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmReqWksh_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmReqWksh_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmReqWksh_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._frmReqWksh_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(887, 151);
            this._frmReqWksh_Toolbars_Dock_Area_Right.Name = "_frmReqWksh_Toolbars_Dock_Area_Right";
            this._frmReqWksh_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 338);
            this._frmReqWksh_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraTB;
            // 
            // _frmReqWksh_Toolbars_Dock_Area_Top
            // 
            this._frmReqWksh_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmReqWksh_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmReqWksh_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frmReqWksh_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmReqWksh_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._frmReqWksh_Toolbars_Dock_Area_Top.Name = "_frmReqWksh_Toolbars_Dock_Area_Top";
            this._frmReqWksh_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(895, 151);
            this._frmReqWksh_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraTB;
            // 
            // _frmReqWksh_Toolbars_Dock_Area_Bottom
            // 
            this._frmReqWksh_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmReqWksh_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmReqWksh_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmReqWksh_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmReqWksh_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._frmReqWksh_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 489);
            this._frmReqWksh_Toolbars_Dock_Area_Bottom.Name = "_frmReqWksh_Toolbars_Dock_Area_Bottom";
            this._frmReqWksh_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(895, 8);
            this._frmReqWksh_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraTB;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(8, 437);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(879, 52);
            this.pnlBottom.TabIndex = 1;
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.txtSearch);
            this.pnlGrid.Controls.Add(this.ultraGrid);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(8, 164);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(879, 273);
            this.pnlGrid.TabIndex = 0;
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearch.Location = new System.Drawing.Point(4, 4);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(871, 21);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.ValueChanged += new System.EventHandler(this.txtSearch_ValueChanged);
            // 
            // ultraGrid
            // 
            this.ultraGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGrid.Cursor = System.Windows.Forms.Cursors.Default;
            appearance55.BackColor = System.Drawing.Color.White;
            this.ultraGrid.DisplayLayout.Appearance = appearance55;
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            appearance56.BackColor = System.Drawing.Color.Transparent;
            this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance56;
            this.ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGrid.DisplayLayout.Override.CellPadding = 3;
            this.ultraGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance68.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance68;
            this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.ExternalSortSingle;
            appearance69.BorderColor = System.Drawing.Color.LightGray;
            appearance69.TextVAlignAsString = "Middle";
            this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance69;
            appearance57.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance57.BorderColor = System.Drawing.Color.Black;
            appearance57.ForeColor = System.Drawing.Color.Black;
            this.ultraGrid.DisplayLayout.Override.SelectedRowAppearance = appearance57;
            this.ultraGrid.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGrid.Location = new System.Drawing.Point(4, 28);
            this.ultraGrid.Name = "ultraGrid";
            this.ultraGrid.Size = new System.Drawing.Size(871, 214);
            this.ultraGrid.TabIndex = 1;
            this.ultraGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid_InitializeLayout);
            this.ultraGrid.AfterRowActivate += new System.EventHandler(this.ultraGrid_AfterRowActivate);
            this.ultraGrid.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.ultraGrid_AfterSortChange);
            this.ultraGrid.DoubleClick += new System.EventHandler(this.ultraGrid_DoubleClick);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(8, 151);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(879, 13);
            this.pnlHeader.TabIndex = 2;
            // 
            // frmBaseWksh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(895, 497);
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this._frmReqWksh_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmReqWksh_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmReqWksh_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._frmReqWksh_Toolbars_Dock_Area_Top);
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "frmBaseWksh";
            this.ShowInTaskbar = false;
            this.Text = "WorkSheet";
            this.Activated += new System.EventHandler(this.frmReqWksh_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            this.pnlGrid.ResumeLayout(false);
            this.pnlGrid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


    }
}

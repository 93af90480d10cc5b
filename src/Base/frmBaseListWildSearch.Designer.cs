namespace MELDADEX.RMSPOP.Forms.Base
{
    public class frmBaseListWildSearch : FrmBase, MELDADEX.APP.Forms.IMDIChild, MELDADEX.APP.Forms.IParentForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected System.Data.DataSet _listData = null;
        protected System.Data.DataSet _listCopy = null;
        protected System.Windows.Forms.CurrencyManager _listMng = null;
        protected MELDADEX.RMSPOP.DB.rrTableView _listView = null;

        protected System.DateTime _lastFetch = System.DateTime.MinValue;
        protected System.DateTime _lastStamp = System.DateTime.MinValue;
        protected MELDADEX.RMSPOP.DB.rrFilterConditions _userflt = null;
        private frmFilter _formFilter = null;
        private MELDADEX.RMSPOP.Common.Translate objTrans = null;
        private frmSearch _formSearch = null;

        protected readonly GridViewManager _gvm = null;

        private string _sortOrder = null;

        protected Infragistics.Win.UltraWinGrid.UltraGrid _listGrid { get { return this.ultraGrid; } }
        public  Infragistics.Win.UltraWinGrid.UltraGrid GetGrid()   { return this.ultraGrid; }

        private const string MAIN_MENU = "MainMenu";
        private const string MAIN_TOOL = "MainToolbar";

        protected Infragistics.Win.UltraWinToolbars.UltraToolbarsManager _toolBar { get { return this.ultraTB; } }

        protected Infragistics.Win.UltraWinToolbars.UltraToolbar ToolBarMain { get { return this.ultraTB.Toolbars[MAIN_TOOL]; } }
        protected Infragistics.Win.UltraWinToolbars.UltraToolbar ToolBarMenu { get { return this.ultraTB.Toolbars[MAIN_MENU]; } }

        private System.Windows.Forms.Panel pnlSearch;
        private System.Windows.Forms.Label lblSearch;
        private FormLayoutSettings _formData;

        protected bool _hasAccessAdd = true;
        protected bool _hasAccessEdit = true;
        protected bool _hasAccessDelete = true;
        protected bool _hasAccessCopy = true;
        protected bool _hasAccessBBEdit = true;

        public event MELDADEX.APP.Forms.StatusChangeEventHandler StatusChanged;

        public virtual int RecordID { get { return 0; } }

        public virtual int ParentRecordID { get { return this.RecordID; } }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("PS");
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainMenu");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FltAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FltDel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecDel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecCopy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecView");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PRINT");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EMAIL");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelNon");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnEditBB");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FltAdd");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FltDel");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecAdd");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecEdit");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecDel");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecCopy");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelAll");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelNon");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RecView");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PRINT");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EMAIL");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnEditBB");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBaseListWildSearch));
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.ultraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.txtSearch = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraSB = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.pnlCommand = new System.Windows.Forms.Panel();
            this.cmdOK = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraTB = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._frmBase_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmBase_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmBase_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmBase_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.pnlEditCard = new System.Windows.Forms.Panel();
            this.lblSearch = new System.Windows.Forms.Label();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
            this.pnlCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            this.pnlSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.ultraGrid);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(0, 58);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(524, 293);
            this.pnlGrid.TabIndex = 0;
            // 
            // ultraGrid
            // 
            this.ultraGrid.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance1.BackColor = System.Drawing.Color.White;
            this.ultraGrid.DisplayLayout.Appearance = appearance1;
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance2;
            this.ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGrid.DisplayLayout.Override.CellPadding = 3;
            this.ultraGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance3.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance3;
            this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            appearance4.BorderColor = System.Drawing.Color.LightGray;
            appearance4.TextVAlignAsString = "Middle";
            this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance4;
            appearance5.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance5.BorderColor = System.Drawing.Color.Black;
            appearance5.ForeColor = System.Drawing.Color.Black;
            this.ultraGrid.DisplayLayout.Override.SelectedRowAppearance = appearance5;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.ultraGrid.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid.Location = new System.Drawing.Point(0, 0);
            this.ultraGrid.Name = "ultraGrid";
            this.ultraGrid.Size = new System.Drawing.Size(524, 293);
            this.ultraGrid.TabIndex = 1;
            this.ultraGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid_InitializeLayout);
            this.ultraGrid.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid_ClickCellButton);
            this.ultraGrid.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.ultraGrid_AfterSortChange);
            this.ultraGrid.SizeChanged += new System.EventHandler(this.ultraGrid_SizeChanged);
            this.ultraGrid.DoubleClick += new System.EventHandler(this.ultraGrid_DoubleClick);
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            editorButton1.Key = "PS";
            editorButton1.Visible = false;
            this.txtSearch.ButtonsRight.Add(editorButton1);
            this.txtSearch.Location = new System.Drawing.Point(39, 3);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(481, 21);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.ValueChanged += new System.EventHandler(this.txtSearch_ValueChanged);
            this.txtSearch.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtSearch_EditorButtonClick);
            // 
            // ultraSB
            // 
            this.ultraSB.Location = new System.Drawing.Point(0, 395);
            this.ultraSB.Name = "ultraSB";
            ultraStatusPanel1.Key = "RW";
            ultraStatusPanel1.Text = "Entries: ";
            ultraStatusPanel1.Width = 120;
            ultraStatusPanel2.Key = "FL";
            ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            this.ultraSB.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2});
            this.ultraSB.Size = new System.Drawing.Size(524, 20);
            this.ultraSB.TabIndex = 7;
            // 
            // pnlCommand
            // 
            this.pnlCommand.Controls.Add(this.cmdOK);
            this.pnlCommand.Controls.Add(this.cmdCancel);
            this.pnlCommand.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCommand.Location = new System.Drawing.Point(0, 363);
            this.pnlCommand.Name = "pnlCommand";
            this.pnlCommand.Size = new System.Drawing.Size(524, 32);
            this.pnlCommand.TabIndex = 2;
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.cmdOK.Location = new System.Drawing.Point(364, 4);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 0;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(448, 4);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(72, 23);
            this.cmdCancel.TabIndex = 1;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // ultraTB
            // 
            this.ultraTB.DesignerFlags = 1;
            this.ultraTB.DockWithinContainer = this;
            this.ultraTB.DockWithinContainerBaseType = typeof(MELDADEX.RMSPOP.Forms.Base.FrmBase);
            this.ultraTB.LockToolbars = true;
            this.ultraTB.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.ultraTB.ShowFullMenusDelay = 500;
            this.ultraTB.ShowShortcutsInToolTips = true;
            this.ultraTB.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Text = "MainMenu";
            ultraToolbar1.Visible = false;
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            buttonTool2.InstanceProps.IsFirstInGroup = true;
            buttonTool4.InstanceProps.IsFirstInGroup = true;
            buttonTool10.InstanceProps.IsFirstInGroup = true;
            buttonTool15.InstanceProps.IsFirstInGroup = true;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool9,
            buttonTool10,
            buttonTool12,
            buttonTool15,
            buttonTool16,
            buttonTool19});
            ultraToolbar2.Text = "MainToolbar";
            this.ultraTB.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2});
            this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            buttonTool30.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            buttonTool30.SharedPropsInternal.Caption = "Refresh";
            buttonTool30.SharedPropsInternal.Category = "General";
            appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
            buttonTool31.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            buttonTool31.SharedPropsInternal.Caption = "Edit Filter";
            buttonTool31.SharedPropsInternal.Category = "Filter";
            buttonTool31.SharedPropsInternal.Visible = false;
            appearance8.Image = ((object)(resources.GetObject("appearance8.Image")));
            buttonTool32.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            buttonTool32.SharedPropsInternal.Caption = "Remove Filter";
            buttonTool32.SharedPropsInternal.Category = "Filter";
            buttonTool32.SharedPropsInternal.Visible = false;
            appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
            buttonTool33.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
            buttonTool33.SharedPropsInternal.Caption = "Add";
            buttonTool33.SharedPropsInternal.Category = "Record";
            buttonTool33.SharedPropsInternal.Visible = false;
            appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
            buttonTool34.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            buttonTool34.SharedPropsInternal.Caption = "Properties";
            buttonTool34.SharedPropsInternal.Category = "Record";
            buttonTool34.SharedPropsInternal.Visible = false;
            appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
            buttonTool35.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
            buttonTool35.SharedPropsInternal.Caption = "Delete";
            buttonTool35.SharedPropsInternal.Category = "Record";
            buttonTool35.SharedPropsInternal.Visible = false;
            appearance12.Image = ((object)(resources.GetObject("appearance12.Image")));
            buttonTool36.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            buttonTool36.SharedPropsInternal.Caption = "Copy";
            buttonTool36.SharedPropsInternal.Category = "Record";
            buttonTool36.SharedPropsInternal.Visible = false;
            appearance13.Image = ((object)(resources.GetObject("appearance13.Image")));
            buttonTool37.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            buttonTool37.SharedPropsInternal.Caption = "Select All";
            buttonTool37.SharedPropsInternal.Category = "Select";
            buttonTool37.SharedPropsInternal.Visible = false;
            appearance14.Image = ((object)(resources.GetObject("appearance14.Image")));
            buttonTool38.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            buttonTool38.SharedPropsInternal.Caption = "Select None";
            buttonTool38.SharedPropsInternal.Category = "Select";
            buttonTool38.SharedPropsInternal.Visible = false;
            appearance15.Image = ((object)(resources.GetObject("appearance15.Image")));
            buttonTool11.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            buttonTool11.SharedPropsInternal.Caption = "View";
            buttonTool11.SharedPropsInternal.Category = "Record";
            buttonTool11.SharedPropsInternal.Visible = false;
            appearance16.Image = ((object)(resources.GetObject("appearance16.Image")));
            buttonTool39.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            buttonTool39.SharedPropsInternal.Caption = "Print";
            buttonTool39.SharedPropsInternal.Category = "Other";
            buttonTool39.SharedPropsInternal.Visible = false;
            appearance17.Image = ((object)(resources.GetObject("appearance17.Image")));
            buttonTool13.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
            buttonTool13.SharedPropsInternal.Caption = "EMail";
            buttonTool13.SharedPropsInternal.Category = "Other";
            buttonTool13.SharedPropsInternal.Visible = false;
            buttonTool14.SharedPropsInternal.Caption = "Edit Budget Base";
            buttonTool14.SharedPropsInternal.Category = "General";
            buttonTool14.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            buttonTool14.SharedPropsInternal.Visible = false;
            this.ultraTB.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool30,
            buttonTool31,
            buttonTool32,
            buttonTool33,
            buttonTool34,
            buttonTool35,
            buttonTool36,
            buttonTool37,
            buttonTool38,
            buttonTool11,
            buttonTool39,
            buttonTool13,
            buttonTool14});
            this.ultraTB.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraTB_ToolClick);
            // 
            // _frmBase_Toolbars_Dock_Area_Left
            // 
            this._frmBase_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBase_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._frmBase_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmBase_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBase_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 28);
            this._frmBase_Toolbars_Dock_Area_Left.Name = "_frmBase_Toolbars_Dock_Area_Left";
            this._frmBase_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 367);
            this._frmBase_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraTB;
            // 
            // _frmBase_Toolbars_Dock_Area_Right
            // 
            this._frmBase_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBase_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._frmBase_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmBase_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBase_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(524, 28);
            this._frmBase_Toolbars_Dock_Area_Right.Name = "_frmBase_Toolbars_Dock_Area_Right";
            this._frmBase_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 367);
            this._frmBase_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraTB;
            // 
            // _frmBase_Toolbars_Dock_Area_Top
            // 
            this._frmBase_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBase_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._frmBase_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frmBase_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBase_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._frmBase_Toolbars_Dock_Area_Top.Name = "_frmBase_Toolbars_Dock_Area_Top";
            this._frmBase_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(524, 28);
            this._frmBase_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraTB;
            // 
            // _frmBase_Toolbars_Dock_Area_Bottom
            // 
            this._frmBase_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._frmBase_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBase_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 395);
            this._frmBase_Toolbars_Dock_Area_Bottom.Name = "_frmBase_Toolbars_Dock_Area_Bottom";
            this._frmBase_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(524, 0);
            this._frmBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraTB;
            // 
            // pnlEditCard
            // 
            this.pnlEditCard.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlEditCard.Location = new System.Drawing.Point(0, 351);
            this.pnlEditCard.Name = "pnlEditCard";
            this.pnlEditCard.Size = new System.Drawing.Size(524, 12);
            this.pnlEditCard.TabIndex = 1;
            this.pnlEditCard.Visible = false;
            // 
            // lblSearch
            // 
            this.lblSearch.Location = new System.Drawing.Point(4, 7);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(29, 17);
            this.lblSearch.TabIndex = 0;
            this.lblSearch.Text = "&Find:";
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.lblSearch);
            this.pnlSearch.Controls.Add(this.txtSearch);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Location = new System.Drawing.Point(0, 28);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(524, 30);
            this.pnlSearch.TabIndex = 1;
            // 
            // frmBaseListWildSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(524, 415);
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlEditCard);
            this.Controls.Add(this.pnlSearch);
            this.Controls.Add(this.pnlCommand);
            this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.ultraSB);
            this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBaseListWildSearch";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "List";
            this.Activated += new System.EventHandler(this.frmList_Activated);
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
            this.pnlCommand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.ResumeLayout(false);

        }

        private void frmList_Activated(object sender, System.EventArgs e)
        {
            try
            {
                if (this.txtSearch.Enabled && !this.ultraGrid.Focused)
                    this.txtSearch.Select();
                else
                    this.ultraGrid.Focus();

                this.FormActivated();
            }
            catch
            {
            }
        }

        #endregion

        private Infragistics.Win.UltraWinGrid.UltraGrid  ultraGrid;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraTB;
        protected Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraSB;

        protected System.Windows.Forms.Panel               pnlGrid;
        protected System.Windows.Forms.Panel               pnlCommand;
        protected System.Windows.Forms.Panel               pnlEditCard;

        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSearch;

        private Infragistics.Win.Misc.UltraButton cmdOK;
        private Infragistics.Win.Misc.UltraButton cmdCancel;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Bottom;

        private bool              _dataloaded = false;
        private bool              _searchMode = false;
        protected bool            _lookupMode = false;
        protected bool            _keepFilter = false;

        private void txtSearch_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                try
                {

                    _searchMode = true;

                    Infragistics.Win.UltraWinGrid.UltraGridBand    b = this.ultraGrid.DisplayLayout.Bands[0];

                    b.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
                    b.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;

                    Infragistics.Win.UltraWinGrid.UltraGridColumn c = this.ultraGrid.DisplayLayout.Bands[0].SortedColumns[0];

                    _searchMode = true;

                    if (this.txtSearch.Text != string.Empty)
                    {
                        b.ColumnFilters.ClearAllFilters();
                        b.ColumnFilters[c.Key].FilterConditions.Clear();
                        b.ColumnFilters[c.Key].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Contains, this.txtSearch.Text);
                        this.SynchData();
                    }
                    else
                    {
                        b.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
                        b.ColumnFilters.ClearAllFilters();
                        this.SynchData();

                        _searchMode = false;

                    }

                    this.ultraGrid.DisplayLayout.Bands[0].SortedColumns.Clear();
                    this.ultraGrid.DisplayLayout.Bands[0].SortedColumns.Add(c.Key, false);
                }

                catch
                {
                }
            }
            finally
            {
            }
        }



        private void ultraGrid_AfterSortChange(object sender, Infragistics.Win.UltraWinGrid.BandEventArgs e)
        {
            try
            {
                this.ApplySort();
            }
            catch (System.Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        private void ultraGrid_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            try
            {
                this.LayOutGrid(e);
                _gvm.ApplyListLayout();
                _gvm.ApplyListSetting();
                _gvm.ResetView();
            }
            catch (System.Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        private void UpdateFastSearch()
        {
            // No sorting
            Infragistics.Win.UltraWinGrid.UltraGridColumn    column = null;

            if (GridHelper2.FindEnabled(this.ultraGrid))
                if (this.ultraGrid.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                    column = this.ultraGrid.DisplayLayout.Bands[0].SortedColumns[0];

            // Update text
            if ((column != null) && (column.DataType == typeof(string)))
            {
                this.txtSearch.Enabled = true;
                this.lblSearch.Text = string.Format(MELDADEX.APP.Resources.ResAppText.Text("FRM_LIST_SEARCH1"), column.Header.Caption);
            }
            else
            {
                this.txtSearch.Enabled = false;
                this.lblSearch.Text = MELDADEX.APP.Resources.ResAppText.Text("FRM_LIST_SEARCH2");
            }

            UpdateSearchText();
        }

        private void ultraGrid_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                System.Drawing.Point p = this.ultraGrid.PointToClient(System.Windows.Forms.Control.MousePosition);
                Infragistics.Win.UIElement ui = this.ultraGrid.DisplayLayout.UIElement.ElementFromPoint(p);
                if (ui != null)
                {

                    Infragistics.Win.UltraWinGrid.UltraGridRow row = ui.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridRow)) as Infragistics.Win.UltraWinGrid.UltraGridRow;

                    if (row != null)
                        this.RowDoubleClicked();
                }
            }
            catch (System.Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        private void ultraGrid_SizeChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.ResizeGrid();
            }
            catch
            {
            }
        }

        private void ultraTB_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            try
            {
                this.ToolbarClicked(e);
            }
            catch (MELDADEX.RMSPOP.Common.CancellException)
            {

            }
            catch (MELDADEX.RMSPOP.Common.ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (System.Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        protected void cm_PositionChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.UpdateSearchText();
                this.PositionChanged();
            }
            catch (System.Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.RecordSelected();
            }
            catch (System.Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        #region Constructor

        public frmBaseListWildSearch()
        {
            objTrans = new MELDADEX.RMSPOP.Common.Translate();
            InitializeComponent();

            // PreventSorting
            ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.ExternalSortSingle;

            // Prevent focus rectangle
            this.ultraGrid.DrawFilter = new NoFocusRectDrawFilter();

            _formData = new FormLayoutSettings();
            rrListDataExt        data = new rrListDataExt(_formData);

            _gvm = new GridViewManager(data, this.ultraGrid, this.GetGridLayout, () => { InitSortOrder(); });
            _gvm.Data.DefaultSettings.AutoFit = MELDADEX.RMSPOP.DB.rrGridAutoFit.Last;
            _gvm.Data.DefaultSettings.GroupBy = true;
            _gvm.SearchBox       = this.pnlSearch;
            _gvm.OnSettingsChange = new GridViewHandler(SettingsChanged);
            _gvm.OnLayoutChange   = new GridViewHandler(RefreshLayout);

            // Fixe vlaues for the basic menu
            GridMenuManager.CreateMenu(this.ultraTB);
            this.ultraTB.SetContextMenuUltra(this.ultraGrid, "GridMenu");

        }

        #endregion

        #region Grid Overrideables

        protected virtual MELDADEX.RMSPOP.DB.rrListLayout GetGridLayout(int index) { return null; }

        protected virtual void RefreshLayout() { }

        protected virtual void SettingsChanged() { }

        #endregion

        #region Grid Sorting

        private void ApplyListSorting(Infragistics.Win.UltraWinGrid.UltraGridLayout g)
        {
        }

        protected virtual bool InitSortOrder()
        {
            if (this._listView != null)
                return this.InitSortOrder(this._listView.KeyColumn, true);
            else
                return true;
        }

        protected bool InitSortOrder(string key, bool ascending)
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand b = this.ultraGrid.DisplayLayout.Bands[0];

            b.ClearGroupByColumns();

            Infragistics.Win.UltraWinGrid.UltraGridColumn c = ((!string.IsNullOrEmpty(key) && b.Columns.Exists(key)) ? b.Columns[key] : null);

            if (c != null)
            {
                Infragistics.Win.UltraWinGrid.SortIndicator i = ascending ? Infragistics.Win.UltraWinGrid.SortIndicator.Ascending : Infragistics.Win.UltraWinGrid.SortIndicator.Descending;

                if (c.SortIndicator != i)
                    c.SortIndicator = i;

                return true;
            }
            else
            {
                if (b.SortedColumns.Count > 0)
                    b.SortedColumns.Clear();

                return false;
            }
        }

        private bool ValidateSortOrder()
        {
            if (this._gvm.Data.RecLimitType == MELDADEX.RMSPOP.DB.rrListRecLimitType.None)
                return true;

            Infragistics.Win.UltraWinGrid.UltraGridBand    b = this.ultraGrid.DisplayLayout.Bands[0];

            if (b.SortedColumns.Count != 1)
                return false;

            Infragistics.Win.UltraWinGrid.UltraGridColumn c = b.SortedColumns[0];

            if ((c.Header.Tag == null) || c.IsGroupByColumn)
                return false;

            return true;
        }

        private void ApplySortOrder()
        {
            if (_gvm.Data.RecLimitType == MELDADEX.RMSPOP.DB.rrListRecLimitType.None)
                return;

            Infragistics.Win.UltraWinGrid.UltraGridBand    b = this.ultraGrid.DisplayLayout.Bands[0];
            string sortOrder = null;
            string sortColumn = null;
            bool sortDescending = false;

            if (b.SortedColumns.Count == 1)
            {
                Infragistics.Win.UltraWinGrid.UltraGridColumn    column = b.SortedColumns[0];

                if ((column.Header.Tag != null) && !column.IsGroupByColumn)
                {
                    sortColumn = column.Key;
                    sortDescending = column.SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
                    sortOrder = string.Format("{0}:{1}", sortColumn, sortDescending);
                }
            }

            if (_sortOrder != sortOrder)
            {
                MELDADEX.RMSPOP.DB.rrQueryOrderEntry    o = null;

                if (!string.IsNullOrEmpty(sortColumn))
                    o = new MELDADEX.RMSPOP.DB.rrQueryOrderEntry(sortColumn, sortDescending);

                _listView.ApplySortOrder(new MELDADEX.RMSPOP.DB.rrQueryOrderEntry[] { o });
                _sortOrder = sortOrder;
            }
        }

        // Search
        private void GridSearch()
        {
            try
            {
                if (_formSearch == null)
                {
                    _formSearch = new frmSearch();
                    _formSearch.InitGrid(this.ultraGrid);
                }

                if (_formSearch.Visible)
                    _formSearch.Activate();
                else
                    _formSearch.Show();
            }
            catch (System.Exception)
            {
                if (_formSearch != null) 
                {
                    _formSearch.Dispose();
                    _formSearch = null;
                }
                throw;
            }
        }
        #endregion


        #region Protected
        /// <summary>
        /// Initialises an RMS form to be based on a given database table.
        /// The object created is sub-classes from the RMS database classes with an eye towards current C.RMS syntax.
        /// </summary>
        /// <param name="table">DataObject describing the R.RMS table to which the form relates</param>
        public bool Initialize(MELDADEX.RMSPOP.DB.rrTable table, bool lookup)
        {
            if (table == null)
            {
                return false;
            }

            bool success = false;

            try
            {
                _listView = new MELDADEX.RMSPOP.DB.rrTableView(table);                
                InitForm();
                LayoutForm(lookup);

                LoadSetting();
                success = true;
            }
            catch (System.Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
            return success;
        }

        public bool Open(System.DateTime timestamp)
        {
            if (_listView == null)
            {
                return false;
            }

            bool success = false;

            try
            {
                if (_lastStamp.CompareTo(timestamp) != 0)
                {
                    ResetData();
                }
                else
                {
                    _listGrid.Selected.Rows.Clear();
                }

                if (FillData())
                {
                    _lastStamp = timestamp;
                    success = true;
                }
            }
            catch (System.Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
            return success;
        }

        public bool Open()
        {
            if (_listView == null)
            {
                return false;
            }

            bool success = false;

            try
            {
                ResetData();
                success = FillData();
            }
            catch (System.Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
            return success;
        }

        private bool FillData()
        {
            // Are we done ?
            if (_dataloaded)
            {
                return true;
            }

            // Open database source
            if (!OpenDataset())
                return false;

            // Initialise data sources and bindings once...
            if (_listData == null)
                this.InitDataset();

            // Load a new filter at least once (only in the case of non-system tables)
            if (_listView.WithLimit && (_listView.MaxRecords < 0) && !_listView.HasUserFilters)
                ShowFilter();

            // Prepare to fill dataset
            _lastFetch = System.DateTime.Now;
            _listData.Clear();

            // Fetch the data...
            this.FillDataset();

            // We are done
            _dataloaded = true;

            // Initialise grid display...
            if (this.ultraGrid.DataSource == null)
                this.BindDataset();

            // Note that we need to undo any previously applied sorting...
            this.SetDefaultSort();
            this.DatasetChanged();
            return true;
        }

        protected virtual void LoadSetting()
        {
            _gvm.Data.Load(this.FormName);

            _listView.MaxRecords = _gvm.Data.MaxRecords;
        }

        private void ResetData()
        {
            // Force reload of data
            _dataloaded = false;

            // Reset user filter
            if (!_keepFilter)
            {
                _listView.UserFilters.Clear();

                if (_userflt != null)
                    _listView.UserFilters.Copy(_userflt);
            }
        }

        public void InvalidateData()
        {
            _lastStamp = System.DateTime.MinValue;
        }

        public void SynchData()
        {
            try
            {
                if (_listMng != null)
                {
                    this.RefreshData(false);
                }
            }
            catch (System.Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        public bool GetRow(MELDADEX.RMSPOP.Common.ILookupable lookup)
        {
            bool        success = false;

            try
            {
                System.Windows.Forms.CurrencyManager cm = this._listMng;

                if (cm != null)
                {
                    System.Data.DataView dv = (System.Data.DataView)cm.List;

                    if ((cm.Position >= 0) && (cm.Position < dv.Count))
                    {
                        this.RowToObject(lookup, dv[cm.Position]);
                        success = true;
                    }
                }
            }
            catch
            {
            }
            return success;
        }

        public bool FindByID(int ID)
        {
            if (ID == 0)
            {
                return false;
            }

            bool        success = false;

            try
            {
                System.Windows.Forms.CurrencyManager cm = this._listMng;

                if (cm != null)
                {
                    System.ComponentModel.PropertyDescriptor key = cm.GetItemProperties()[this._listView.Table.Key];
                    System.ComponentModel.IBindingList bl = cm.List as System.ComponentModel.IBindingList;

                    int         index = bl.Find(key, ID);

                    GridHelper.ActivateGridRow(this.ultraGrid, index, true);

                    success = index >= 0;
                }
            }
            catch
            {
            }
            return success;
        }

        public bool FindByItemLookUpCode(string ItemLookUpCode)
        {
            if (ItemLookUpCode.ToString() == "")
            {
                return false;
            }

            bool        success = false;

            try
            {
                System.Windows.Forms.CurrencyManager cm = this._listMng;

                if (cm != null)
                {
                    System.ComponentModel.PropertyDescriptor key = cm.GetItemProperties()["ItemLookupCode"];
                    System.ComponentModel.IBindingList bl = cm.List as System.ComponentModel.IBindingList;

                    int index = bl.Find(key, ItemLookUpCode);

                    if (index >= 0)
                    {
                        GridHelper.ActivateGridRow(this.ultraGrid, index, true);
                        success = true;
                    }
                }
            }
            catch
            {
            }
            return success;
        }

        public void FindByKey(string Code)
        {
            if (string.IsNullOrEmpty(Code))
                return;

            try
            {
                System.Windows.Forms.CurrencyManager cm = this._listMng;

                if (GridHelper.CheckSort(this.ultraGrid, cm, this._listView.SortColumn))
                {
                    int index = GridHelper.FindText(this.ultraGrid, cm, Code);

                    if (index >= 0)
                        GridHelper.ActivateGridRow(this.ultraGrid, index, true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Synch only one row to enhance performance
        /// </summary>
        public void SynchRecord(int ID, int mode)
        {
            if (ID == 0)
            {
                return;
            }

            try
            {
                System.Windows.Forms.CurrencyManager cm = this._listMng;

                if (cm != null)
                {
                    int pos = cm.Count;

                    this._listCopy.Clear();
                    this.FillRecUpdate(ID);

                    // Delete record from dataset
                    if (this._listCopy.Tables[0].Rows.Count == 0)
                    {
                        System.Data.DataView dv = (System.Data.DataView)cm.List;
                        System.Data.DataRow dr = dv.Table.Rows.Find(ID);
                        if (dr != null)
                        {
                            dr.Delete();
                        }
                    }

                    // Insert or Update record in dataset
                    else
                    {
                        this._listData.Merge(this._listCopy.Tables[0], false, System.Data.MissingSchemaAction.Ignore);
                        this.FindByID(ID);
                    }

                    if (((pos == 0) && (cm.Count > 0)) || ((pos > 0) && (cm.Count == 0)))
                        this.UpdateEditStatus();

                    this.NotifyStatus(MELDADEX.APP.Forms.StatusChangeReason.RecordChanged);
                    this.PositionChanged();
                }
            }
            catch (System.Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        public void DisableSearch()
        {
            try
            {
                this.txtSearch.Enabled = false;
                this.ultraGrid.Location = new System.Drawing.Point(this.txtSearch.Location.X, this.txtSearch.Location.Y);
                this.ultraGrid.Size = new System.Drawing.Size(this.ultraGrid.Size.Width,this.ultraGrid.Size.Height+this.txtSearch.Size.Height+8);
            }
            catch
            {
            }
        }

        public void RefreshData(bool keepSort)
        {
            this._lastFetch = System.DateTime.Now;
            this._listData.Clear();

            this.FillDataset();

            if (keepSort)
                this.ApplySort();
            else
                this.SetDefaultSort();

            this.DatasetChanged();
        }

        private void ApplySort()
        {
            GridHelper.ApplySort(this.ultraGrid, this._listMng);
            this.UpdateSearchText();
        }

        private void SetDefaultSort()
        {
            GridHelper.InitSort(this.ultraGrid, this._listView.SortColumn);
        }

        protected void GridAutoResize(Infragistics.Win.UltraWinGrid.UltraGridLayout l)
        {
            GridHelper.AutoResizeUltraGrid(l);
        }

        private void UpdateEditStatus()
        {
            System.Windows.Forms.CurrencyManager cm = this._listMng;

            if (cm != null)
            {
                System.Data.DataView dv = (System.Data.DataView)cm.List;

                this.ultraTB.Tools["RecAdd"].SharedProps.Enabled = dv.AllowNew && this._hasAccessAdd;
                this.ultraTB.Tools["RecEdit"].SharedProps.Enabled = (dv.AllowEdit && (this._listMng.Count > 0)) && this._hasAccessEdit;
                this.ultraTB.Tools["RecDel"].SharedProps.Enabled = (dv.AllowDelete && (this._listMng.Count > 0)) && this._hasAccessDelete;
                this.ultraTB.Tools["RecCopy"].SharedProps.Enabled = dv.AllowNew && _hasAccessCopy;
            }
            else
            {
                this.ultraTB.Tools["RecAdd"].SharedProps.Enabled = false;
                this.ultraTB.Tools["RecEdit"].SharedProps.Enabled = false;
                this.ultraTB.Tools["RecDel"].SharedProps.Enabled = false;
                this.ultraTB.Tools["RecCopy"].SharedProps.Enabled = false;
            }
        }

        private void UpdateSearchText()
        {
            if (_searchMode == false)
            {
                if (this.txtSearch.Text != string.Empty)
                    this.txtSearch.Text = string.Empty;
            }
        }

        public virtual void ActivateChild()
        {
            this.NotifyStatus(MELDADEX.APP.Forms.StatusChangeReason.DatasetChanged);
        }

        public virtual void FormMessageReceived(object sender, MELDADEX.APP.Forms.FormMessageEventArgs e) { }

        public void SendFormMessage(MELDADEX.APP.Forms.FormMessageEventArgs e)
        {
            MELDADEX.RMSPOP.Forms.frmBaseMDI mdi = this.MdiParent as MELDADEX.RMSPOP.Forms.frmBaseMDI;

            if (mdi != null)
                mdi.SendFormMessage(this, e);
        }

        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.RecordCancel();
            }
            catch (System.Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        protected virtual void RecordCancel() { }

        #endregion


        public string OKButtonCaption
        {
            get { return this.cmdOK.Text; } 
            set { this.cmdOK.Text = value; }  
        }

        public string CancelbuttonCaption
        {
            get { return this.cmdCancel.Text; }
            set { this.cmdCancel.Text = value; } 
        }

        #region Virtuals

        public System.Windows.Forms.Panel CommandPanel { get { return this.pnlCommand; } }

        protected virtual void FormActivated() { }

        protected virtual void InitForm() { }

        protected virtual bool CopyRow(System.Data.DataRow dr) { return false; }

        private void CopyRowBase()
        {
            if (ultraGrid.ActiveRow == null)
                return;

            System.Data.DataRowView drv = ultraGrid.ActiveRow.ListObject as System.Data.DataRowView;
            if (drv != null)
                CopyRow(drv.Row);
        }

        protected override void FormLoaded()
        {
            base.FormLoaded();
            this.ultraSB.Visible = this.MdiParent == null;
        }

        protected override void FormUnloaded()
        {
            base.FormUnloaded();

            if (_formFilter != null)
            {
                _formFilter.Dispose();
                _formFilter = null;
            }
            if (_formSearch != null)
            {
                _formSearch.Dispose();
                _formSearch = null;
            }
        }

        protected virtual void LayoutForm(bool lookup)
        {
            this.pnlCommand.Visible = lookup;
            this.ultraTB.Tools["RecEdit"].SharedProps.Caption = (lookup ? "Properties" : "Edit");
            _lookupMode = lookup;
        }

        protected virtual void InitDataset()
        {
            this._listCopy = new System.Data.DataSet();
            this._listData = new System.Data.DataSet();
            this._listData.Tables.Add(new System.Data.DataTable(this._listView.Table.Name));
            this._listData.Tables[0].Columns.Add(new System.Data.DataColumn(this._listView.Table.Key, typeof(System.Int32)));

            if(this._listView.Table.Name == "RRSerial")
            {}
            else
            {
                this._listData.Tables[0].PrimaryKey = new System.Data.DataColumn[] { this._listData.Tables[0].Columns[0] };
            }
            
            // Need to synch with Grid DataSource, otherwise event does not work anymore
            _listMng = this.BindingContext[this._listData, this._listView.Table.Name] as System.Windows.Forms.CurrencyManager;

            _listMng.PositionChanged += new System.EventHandler(cm_PositionChanged);
        }

        protected virtual void BindDataset()
        {
            this.ultraGrid.SetDataBinding(this._listData, this._listView.Table.Name);
        }

        protected virtual bool OpenDataset()
        {
            return true;
        }

        protected virtual void FillDataset()
        {
            GlobalRMS.DbRms.Select.FillList(this._listData, this._listView);
        }

        protected virtual void FillRecUpdate(int ID)
        {
            GlobalRMS.DbRms.Select.FillListByID(this._listCopy, this._listView, ID);
        }

        protected virtual void DatasetChanged()
        {
            this.ultraTB.Tools["FltDel"].SharedProps.Enabled = _listView.UserFilters.Count > 0;
            this.UpdateEditStatus();
            this.NotifyStatus(MELDADEX.APP.Forms.StatusChangeReason.DatasetChanged);
        }

        protected virtual void RecordSelected()
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        protected virtual void PositionChanged() { }

        protected virtual void RowToObject(MELDADEX.RMSPOP.Common.ILookupable lookup, System.Data.DataRowView drv) { }

        protected virtual void LayOutGrid(Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e) { }

        protected virtual void ResizeGrid() { }

        protected virtual void RowDoubleClicked()
        {
            if (this._lookupMode)
                this.RecordSelected();
            else if (this.ultraTB.Tools["RecEdit"].SharedProps.Visible)
                this.EditRowBase(); 
        }

        protected virtual bool AddRow() { return false; }

        protected virtual bool EditRow(System.Data.DataRow dr) { return false; }

        protected virtual bool DelRow(System.Data.DataRow dr) { return false;}

        /// <summary>
        /// Support for Form Notification
        /// </summary>
        protected virtual void NotifyStatus(MELDADEX.APP.Forms.StatusChangeReason reason)
        {
            if (this._listMng == null)
            {
                return;
            }

            if (StatusChanged != null)
            {
                switch (reason)
                {
                    case MELDADEX.APP.Forms.StatusChangeReason.FormActivated:
                        this.StatusChanged(this, new MELDADEX.APP.Forms.StatusChangeEventArgs(MELDADEX.APP.Forms.StatusChangeReason.FormActivated));
                        break;
                    case MELDADEX.APP.Forms.StatusChangeReason.DatasetChanged:
                        this.StatusChanged(this, new MELDADEX.APP.Forms.StatusChangeEventArgs(MELDADEX.APP.Forms.StatusChangeReason.DatasetChanged));
                        break;
                    case MELDADEX.APP.Forms.StatusChangeReason.RecordChanged:
                        this.StatusChanged(this, new MELDADEX.APP.Forms.StatusChangeEventArgs(MELDADEX.APP.Forms.StatusChangeReason.RecordChanged));
                        break;
                }
            }
            else
            {
                // Update status display
                switch (reason)
                {
                    case MELDADEX.APP.Forms.StatusChangeReason.FormActivated:
                        this.ultraSB.Panels["RW"].Text = string.Empty;
                        this.ultraSB.Panels["FL"].Text = string.Empty;
                        break;
                    case MELDADEX.APP.Forms.StatusChangeReason.DatasetChanged:
                        this.ultraSB.Panels["RW"].Text = string.Format("{0} entries", this._listMng.Count);
                        this.ultraSB.Panels["FL"].Text = _listView.UserFilters.ToString();
                        break;
                    case MELDADEX.APP.Forms.StatusChangeReason.RecordChanged:
                        this.ultraSB.Panels["RW"].Text = string.Format("{0} entries", this._listMng.Count);
                        break;
                }
            }
        }

        protected virtual void ToolbarClicked(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Refresh" :     this.SynchData();              break;
                case "FltAdd"  :     this.SetFilter();              break;
                case "FltDel"  :     this.DelFilter();              break;
                case "RecAdd"  :     this.AddRowBase();             break;
                case "RecEdit" :     this.EditRowBase();            break;
                case "RecDel"  :     this.DelRowBase();
                                     this.SynchData();              break;
                case "ListFind":     this.GridSearch();             break;
                case "RecCopy":      this.CopyRowBase();            break;
                default        :     GridMenuManager.ToolbarClicked(this._gvm, e); break;
            }
        }

        private void DelFilter()
        {
            _listView.UserFilters.Clear();
            this.RefreshData(false);
        }

        public virtual void SetFilter()
        {
            if (this.ShowFilter())
                this.RefreshData(true);
        }

        private void AddRowBase()
        {
            this.AddRow();
        }

        private void EditRowBase()
        {
            if (this.ultraGrid.ActiveRow == null)
                return;

            System.Data.DataRowView drv = ultraGrid.ActiveRow.ListObject as System.Data.DataRowView;
            if (drv != null)
                this.EditRow(drv.Row);
        }

        private void DelRowBase()
        {
            // Be consistent
            if (ultraGrid.ActiveRow != null)
                ultraGrid.ActiveRow.Selected = true;

            // Anything to do ?
            if (this.ultraGrid.Selected.Rows.Count == 0)
                return;

            // Confirm
            if (System.Windows.Forms.MessageBox.Show(this.objTrans.TranslateString(GlobalRMS.DbRms.Session.TextRms["MSG_ASK_DEL"]), MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No)
                return;

            // Get the selected rows
            System.Collections.ArrayList delrows = new System.Collections.ArrayList();
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.ultraGrid.Selected.Rows)
            {
                System.Data.DataRowView drv = row.ListObject as System.Data.DataRowView;
                if (drv != null)
                    delrows.Add(drv.Row);
            }

            // Delete them
            foreach (System.Data.DataRow dr in delrows)
            {
                if (dr != null)
                    if (this.DelRow(dr))
                        dr.Delete();
            }

            // Check that we can still edit
            if (this.ultraGrid.DisplayLayout.Rows.Count == 0)
                this.UpdateEditStatus();

            NotifyStatus(MELDADEX.APP.Forms.StatusChangeReason.RecordChanged);
        }

        /// <summary>
        /// Show the filter form and handle the result
        /// </summary>
        public bool ShowFilter()
        {
            if (_formFilter == null)
                _formFilter = new frmFilter();

            if (_formFilter.Init(_listView.UserFilters, _listView.Table, _listView.FilterColumn)) 
                if (_formFilter.ShowDialog() == System.Windows.Forms.DialogResult.OK) 
                {
                    _listView.UserFilters.Copy(_formFilter.Filters);
                    return true;
                }
            return false;
        }

        public string GetfilterNew()
        {
            return GlobalRMS.DbRms.Select.FillListNew(this._listData, this._listView);
        }

        #endregion

        private void txtSearch_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {

        }

        public virtual void FilDatasetChanged()
        {
            this.ultraSB.Panels["FL"].Text = this._listView.SystFilters.ToString();
        }

        private void ultraGrid_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            this.ClickCellButton();
        }
        protected virtual void ClickCellButton() { }
    }
}

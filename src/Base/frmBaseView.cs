/*
 * Base form that lists a table's rows in a read-only grid, with a toolbar for refreshing and
 * filtering and a status bar showing the row count and active filter. A caller first calls
 * Initialize with a table, which builds the view and runs InitForm, then calls Open, which resets
 * filters and loads the data. Derived forms customise loading, binding, layout and clicks by
 * overriding the virtual hooks. The DataSet, its CurrencyManager and the view are fields shared by
 * all these steps. Exceptions raised in event handlers are passed to GlobalRMS instead of being
 * rethrown.
 */
using System;
using System.Collections.Generic;
using MELDADEX.APP.Core;
using MELDADEX.APP.Forms;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Common;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Documents.Excel;

namespace MELDADEX.RMSPOP.Forms.Base
{
	public class frmBaseView : FrmBase, IMDIChild
	{
		protected System.Windows.Forms.Panel pnlGrid;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid;
		protected Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraSB;
		protected System.Windows.Forms.Panel pnlEditCard;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraTB;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Bottom;
		/// <summary>
		/// Set after the first successful load so FillData returns early; ResetData clears it, so
		/// each Open reloads.
		/// </summary>
		private bool _dataloaded;
		/// <summary>
		/// When true, Open keeps the view's current user filters instead of replacing them with
		/// _userflt.
		/// </summary>
		protected bool _keepFilter;

		public virtual void FormMessageReceived(object sender, FormMessageEventArgs e)
		{
		}

		#region Init

		private System.ComponentModel.IContainer components = null;

		protected System.Data.DataSet _listData = null;
		/// <summary>
		/// Created in InitDataset; NotifyStatus and SynchData do nothing while it is null.
		/// </summary>
		protected System.Windows.Forms.CurrencyManager _listMng = null;
		protected rrTableView _listView = null;
		protected DateTime _lastFetch = DateTime.MinValue;

		/// <summary>
		/// Default filter conditions copied into the view on each Open unless _keepFilter is set.
		/// </summary>
		protected rrFilterConditions _userflt = null;
		/// <summary>
		/// Created on first use by ShowFilter, then reused and disposed in FormUnloaded.
		/// </summary>
		private frmFilter _formFilter = null;

		public frmBaseView()
		{
			//required for Windows Form Designer support
			InitializeComponent();
			// The grid only exists once InitializeComponent has run, so the draw filter must be
			// attached after it.
			_listGrid.DrawFilter = new NoFocusRectDrawFilter();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing ) 
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Init Component

		/// <summary>
		/// Only Refresh starts visible; the filter, select and print tools are hidden until a
		/// derived form shows them. ToolClick passes the tool key to ToolbarClicked.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinToolbars.UltraToolbar MainMenu = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainMenu");
			Infragistics.Win.UltraWinToolbars.UltraToolbar MainToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainToolbar");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FltAdd");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FltDel");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PRINT");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelAll");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelNon");
			Infragistics.Win.UltraWinToolbars.ButtonTool ultraTB_Toolbars_Dock_Area_Left_Tool0 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool ultraTB_Toolbars_Dock_Area_Left_Tool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FltAdd");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool ultraTB_Toolbars_Dock_Area_Left_Tool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FltDel");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool ultraTB_Toolbars_Dock_Area_Left_Tool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelAll");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool ultraTB_Toolbars_Dock_Area_Left_Tool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelNon");
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool ultraTB_Toolbars_Dock_Area_Left_Tool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PRINT");
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBaseView));
			this.pnlGrid = new System.Windows.Forms.Panel();
			this.ultraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraSB = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
			this.ultraTB = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._frmBase_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._frmBase_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._frmBase_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._frmBase_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.pnlEditCard = new System.Windows.Forms.Panel();
			this.pnlGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlGrid
			// 
			this.pnlGrid.Controls.Add(this.ultraGrid);
			this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlGrid.Location = new System.Drawing.Point(0, 28);
			this.pnlGrid.Name = "pnlGrid";
			this.pnlGrid.Size = new System.Drawing.Size(332, 213);
			this.pnlGrid.TabIndex = 0;
			// 
			// ultraGrid
			// 
			this.ultraGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.ultraGrid.Cursor = System.Windows.Forms.Cursors.Default;
			appearance1.BackColor = System.Drawing.Color.White;
			this.ultraGrid.DisplayLayout.Appearance = appearance1;
			this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			appearance2.BackColor = System.Drawing.Color.Transparent;
			this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance2;
			this.ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ultraGrid.DisplayLayout.Override.CellPadding = 3;
			this.ultraGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			this.ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.ultraGrid.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnLeaveCell;
			this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.FilterUIProvider;
			this.ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.ultraGrid.DisplayLayout.Override.GroupBySummaryDisplayStyle = Infragistics.Win.UltraWinGrid.GroupBySummaryDisplayStyle.SummaryCells;
			appearance3.TextHAlignAsString = "Left";
			this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance3;
			this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			appearance4.BorderColor = System.Drawing.Color.LightGray;
			appearance4.TextVAlignAsString = "Middle";
			this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance4;
			this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			appearance5.BackColor = System.Drawing.Color.LightSteelBlue;
			appearance5.BorderColor = System.Drawing.Color.Black;
			appearance5.ForeColor = System.Drawing.Color.Black;
			this.ultraGrid.DisplayLayout.Override.SelectedRowAppearance = appearance5;
			this.ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid.DisplayLayout.Override.SummaryDisplayArea = ((Infragistics.Win.UltraWinGrid.SummaryDisplayAreas)((Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.InGroupByRows | Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.GroupByRowsFooter)));
			this.ultraGrid.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
			this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ultraGrid.Location = new System.Drawing.Point(4, 4);
			this.ultraGrid.Name = "ultraGrid";
			this.ultraGrid.Size = new System.Drawing.Size(324, 178);
			this.ultraGrid.TabIndex = 1;
			this.ultraGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid_InitializeLayout);
			this.ultraGrid.SizeChanged += new System.EventHandler(this.ultraGrid_SizeChanged);
			this.ultraGrid.DoubleClick += new System.EventHandler(this.ultraGrid_DoubleClick);
			// 
			// ultraSB
			// 
			this.ultraSB.Location = new System.Drawing.Point(0, 253);
			this.ultraSB.Name = "ultraSB";
			ultraStatusPanel1.Key = "RW";
			ultraStatusPanel1.Text = "Entries: ";
			ultraStatusPanel1.Width = 120;
			ultraStatusPanel2.Key = "FL";
			ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
			this.ultraSB.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2});
			this.ultraSB.Size = new System.Drawing.Size(332, 20);
			this.ultraSB.TabIndex = 7;
			// 
			// ultraTB
			// 
			this.ultraTB.DesignerFlags = 1;
			this.ultraTB.DockWithinContainer = this;
			this.ultraTB.DockWithinContainerBaseType = typeof(FrmBase);
			this.ultraTB.LockToolbars = true;
			this.ultraTB.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
			this.ultraTB.ShowFullMenusDelay = 500;
			this.ultraTB.ShowShortcutsInToolTips = true;
			this.ultraTB.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
			MainMenu.DockedColumn = 0;
			MainMenu.DockedRow = 0;
			MainMenu.Text = "MainMenu";
			MainMenu.Visible = false;
			MainToolbar.DockedColumn = 0;
			MainToolbar.DockedRow = 0;
			buttonTool2.InstanceProps.IsFirstInGroup = true;
			buttonTool4.InstanceProps.IsFirstInGroup = true;
			buttonTool5.InstanceProps.IsFirstInGroup = true;
			MainToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6});
			MainToolbar.Text = "MainToolbar";
			this.ultraTB.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            MainMenu,
            MainToolbar});
			this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
			ultraTB_Toolbars_Dock_Area_Left_Tool0.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
			ultraTB_Toolbars_Dock_Area_Left_Tool0.SharedPropsInternal.Caption = "Refresh";
			ultraTB_Toolbars_Dock_Area_Left_Tool0.SharedPropsInternal.Category = "General";
			appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
			ultraTB_Toolbars_Dock_Area_Left_Tool1.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
			ultraTB_Toolbars_Dock_Area_Left_Tool1.SharedPropsInternal.Caption = "Edit Filter";
			ultraTB_Toolbars_Dock_Area_Left_Tool1.SharedPropsInternal.Category = "Filter";
			ultraTB_Toolbars_Dock_Area_Left_Tool1.SharedPropsInternal.Visible = false;
			appearance8.Image = ((object)(resources.GetObject("appearance8.Image")));
			ultraTB_Toolbars_Dock_Area_Left_Tool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
			ultraTB_Toolbars_Dock_Area_Left_Tool2.SharedPropsInternal.Caption = "Remove Filter";
			ultraTB_Toolbars_Dock_Area_Left_Tool2.SharedPropsInternal.Category = "Filter";
			ultraTB_Toolbars_Dock_Area_Left_Tool2.SharedPropsInternal.Visible = false;
			appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
			ultraTB_Toolbars_Dock_Area_Left_Tool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
			ultraTB_Toolbars_Dock_Area_Left_Tool3.SharedPropsInternal.Caption = "Select All";
			ultraTB_Toolbars_Dock_Area_Left_Tool3.SharedPropsInternal.Category = "Select";
			ultraTB_Toolbars_Dock_Area_Left_Tool3.SharedPropsInternal.Visible = false;
			appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
			ultraTB_Toolbars_Dock_Area_Left_Tool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
			ultraTB_Toolbars_Dock_Area_Left_Tool4.SharedPropsInternal.Caption = "Select None";
			ultraTB_Toolbars_Dock_Area_Left_Tool4.SharedPropsInternal.Category = "Select";
			ultraTB_Toolbars_Dock_Area_Left_Tool4.SharedPropsInternal.Visible = false;
			appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
			ultraTB_Toolbars_Dock_Area_Left_Tool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
			ultraTB_Toolbars_Dock_Area_Left_Tool5.SharedPropsInternal.Caption = "Print";
			ultraTB_Toolbars_Dock_Area_Left_Tool5.SharedPropsInternal.Category = "Other";
			ultraTB_Toolbars_Dock_Area_Left_Tool5.SharedPropsInternal.Visible = false;
			this.ultraTB.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ultraTB_Toolbars_Dock_Area_Left_Tool0,
            ultraTB_Toolbars_Dock_Area_Left_Tool1,
            ultraTB_Toolbars_Dock_Area_Left_Tool2,
            ultraTB_Toolbars_Dock_Area_Left_Tool3,
            ultraTB_Toolbars_Dock_Area_Left_Tool4,
            ultraTB_Toolbars_Dock_Area_Left_Tool5});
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
			this._frmBase_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 225);
			this._frmBase_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraTB;
			// 
			// _frmBase_Toolbars_Dock_Area_Right
			// 
			this._frmBase_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frmBase_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
			this._frmBase_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._frmBase_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frmBase_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(332, 28);
			this._frmBase_Toolbars_Dock_Area_Right.Name = "_frmBase_Toolbars_Dock_Area_Right";
			this._frmBase_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 225);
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
			this._frmBase_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(332, 28);
			this._frmBase_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraTB;
			// 
			// _frmBase_Toolbars_Dock_Area_Bottom
			// 
			this._frmBase_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frmBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
			this._frmBase_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._frmBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frmBase_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 253);
			this._frmBase_Toolbars_Dock_Area_Bottom.Name = "_frmBase_Toolbars_Dock_Area_Bottom";
			this._frmBase_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(332, 0);
			this._frmBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraTB;
			// 
			// pnlEditCard
			// 
			this.pnlEditCard.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlEditCard.Location = new System.Drawing.Point(0, 241);
			this.pnlEditCard.Name = "pnlEditCard";
			this.pnlEditCard.Size = new System.Drawing.Size(332, 12);
			this.pnlEditCard.TabIndex = 1;
			this.pnlEditCard.Visible = false;
			// 
			// frmBaseView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(332, 273);
			this.Controls.Add(this.pnlGrid);
			this.Controls.Add(this.pnlEditCard);
			this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this.ultraSB);
			this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Top);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmBaseView";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "View";
			this.Activated += new System.EventHandler(this.frmList_Activated);
			this.pnlGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
			this.ResumeLayout(false);

        }
		#endregion

		private void frmList_Activated(object sender, System.EventArgs e)
		{
			try
			{
				// Any exception from the hook is swallowed, so a failed activation never shows an
				// error.
				FormActivated();
			}
			catch{}
		}

		private void ultraGrid_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			try
			{
				LayOutGrid(e);
			}
			catch(Exception x)
			{
				GlobalRMS.HandleError(this, x);
			}
		}

		private void ultraGrid_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{			   
				// Maps the mouse to a grid element so RowDoubleClicked runs only for a point with
				// a row context, not for empty grid space.
				System.Drawing.Point pos = ultraGrid.PointToClient(System.Windows.Forms.Control.MousePosition);
				UIElement el = ultraGrid.DisplayLayout.UIElement.ElementFromPoint(pos);
				if (el != null)
				{
					UltraGridRow row = (UltraGridRow)el.GetContext(typeof(UltraGridRow));
					if (row != null)
						RowDoubleClicked();
				}
            }
			catch(Exception x)
			{
				GlobalRMS.HandleError(this, x);
			}
		}

		private void ultraGrid_SizeChanged(object sender, System.EventArgs e)
		{
		}

		private void ultraTB_ToolClick(object sender, ToolClickEventArgs e)
		{
			try
			{
				// CancellException ends the action silently, ValidationException is shown as a
				// validation message, and anything else is reported as an error.
				ToolbarClicked(e);
			}		
			catch(CancellException){}
			catch (RMSPOP.Common.ValidationException val)
			{
				GlobalRMS.HandleValidation(val.Message);
			}
			catch (Exception x)
			{
				GlobalRMS.HandleError(this, x);
			}
		}

		protected void cm_PositionChanged(object sender, System.EventArgs e)
		{
			try
			{
				PositionChanged();
			}
			catch(Exception x)
			{
				GlobalRMS.HandleError(this, x);
			}
		}

		#endregion

		#region Operations

		/// <summary>
		/// Returns false for a null table or when InitForm throws. Must be called before Open,
		/// which returns false while _listView is null.
		/// </summary>
		public bool Initialize(rrTable table)
		{
			if (table == null)
				return false;
			bool res = false;
			try
			{
				_listView = new rrTableView(table);
				InitForm();			
				res = true;
			}
			catch(Exception x)
			{
				GlobalRMS.HandleError(this, x);
			}
			return res; 
		}

		public bool Open()
		{
			if (_listView == null)
				return false;
			bool res = false;
			try
			{
				ResetData();
				res = FillData();
			}
			catch(Exception x)
			{
				GlobalRMS.HandleError(this, x);
			}
			return res; 
		}

		private bool FillData()
		{
			if (_dataloaded)
				return true;
			// A derived OpenDataset returning false stops the load without raising an error.
			if (!OpenDataset())
				return false;
			if (_listData == null)
				InitDataset();
// ask for filter if needed
			if (_listView.WithLimit && (_listView.MaxRecords < 0) && !_listView.HasUserFilters)
				ShowFilter();
// load data
			_lastFetch = DateTime.Now;
			_listData.Clear();
			FillDataset();
			_dataloaded = true;
			// The grid is bound only once; later loads refill the same DataSet in place.
			if (_listGrid.DataSource == null)
				BindDataset();
			DatasetChanged();
			return true; 
		}

		private void ResetData()
		{
			_dataloaded = false;
			if (!_keepFilter)
			{
				// Clears the filters first so that copying _userflt replaces them rather than
				// adding to them.
				_listView.UserFilters.Clear();
				if (_userflt != null)
					_listView.UserFilters.Copy(_userflt);
			}
		}

		public void SynchData()
		{
			try
			{
				if (_listMng != null)
					RefreshData(false);
			}
			catch(Exception x)
			{
				GlobalRMS.HandleError(this, x);
			}		
		}

		/// <summary>
		/// Reloads without rebinding or touching _dataloaded, so _listData must already exist.
		/// </summary>
		private void RefreshData(bool keepSort)
		{
			_lastFetch = DateTime.Now;
			_listData.Clear();
			FillDataset();
			DatasetChanged();
		}

		public void RefreshData()
		{
			RefreshData(false);
		}

		protected void GridAutoResize(UltraGridLayout l)
		{
			GridHelper.AutoResizeUltraGrid(l);
		}
	
		#endregion

		#region Base Implementation

		public virtual void ActivateChild()
		{
			NotifyStatus(StatusChangeReason.Page);
		}

		public event StatusChangeEventHandler StatusChanged;

		protected UltraGrid _listGrid
		{
			get {
				return ultraGrid; 
			}
		}

		protected UltraToolbarsManager _toolBar
		{
			get {
				return ultraTB; 
			}
		}

		protected virtual void FormActivated()
		{
		}

		protected virtual void InitForm()
		{
		}

		/// <summary>
		/// The status bar is shown only when the form is not an MDI child.
		/// </summary>
		protected override void FormLoaded()
		{
			base.FormLoaded();
			ultraSB.Visible = (MdiParent == null);
		}

		protected override void FormUnloaded()
		{
			base.FormUnloaded();
			if (_formFilter != null)
			{
				_formFilter.Dispose();
				_formFilter = null;
			}
		}

		/// <summary>
		/// Builds one table named after the view's table, with an int key column as its primary
		/// key. The CurrencyManager uses the same source and member that BindDataset gives the
		/// grid.
		/// </summary>
		protected virtual void InitDataset()
		{
			_listData = new DataSet();
			_listData.Tables.Add(new DataTable(_listView.Table.Name));
			_listData.Tables[0].Columns.Add(new DataColumn(_listView.Table.Key, typeof(int)));
			_listData.Tables[0].PrimaryKey = new DataColumn[]{_listData.Tables[0].Columns[0]};
			_listMng = BindingContext[_listData, _listView.Table.Name] as CurrencyManager;
			_listMng.PositionChanged += new System.EventHandler(cm_PositionChanged);
		}

		protected virtual void BindDataset()
		{
			_listGrid.SetDataBinding(_listData, _listView.Table.Name);
		}

		protected virtual bool OpenDataset()
		{
			return true;
		}

		protected virtual void FillDataset()
		{
			GlobalRMS.DbRms.Select.FillList(_listData, _listView);
		}

		protected virtual void DatasetChanged()
		{
			// Remove Filter is enabled only while at least one user filter exists.
			_toolBar.Tools["FltDel"].SharedProps.Enabled = (_listView.UserFilters.Count > 0);
			NotifyStatus(StatusChangeReason.Page);
		}

		protected virtual void PositionChanged()
		{
		}

		protected virtual void LayOutGrid(InitializeLayoutEventArgs e)
		{
			e.Layout.Override.SpecialRowSeparator = Infragistics.Win.UltraWinGrid.SpecialRowSeparator.SummaryRow;
			e.Layout.Override.FilterComparisonType = Infragistics.Win.UltraWinGrid.FilterComparisonType.CaseSensitive;
		}
	
		protected virtual void RowDoubleClicked()
		{
		}

		/// <summary>
		/// If StatusChanged has subscribers, the reason is forwarded to them; otherwise the form's
		/// own status bar is updated. For example, with 25 rows a Page update shows "25 entries"
		/// plus the filter text, a Record update shows only the count, and a General update clears
		/// both panels.
		/// </summary>
		protected virtual void NotifyStatus(StatusChangeReason reason)
		{
			if (_listMng == null)
				return;
			if (StatusChanged != null)
			{
// external
				switch(reason)
				{	
					case StatusChangeReason.General :
						StatusChanged(this, new StatusChangeEventArgs(StatusChangeReason.General));
						break;
					case StatusChangeReason.Page :
						StatusChanged(this, new StatusChangeEventArgs(StatusChangeReason.Page));
						break;
					case StatusChangeReason.Record :
						StatusChanged(this, new StatusChangeEventArgs(StatusChangeReason.Record));
						break;
				}			
			}
			else
			{
// internal
				switch(reason)
				{	
					case StatusChangeReason.General :
						ultraSB.Panels["RW"].Text = string.Empty;
						ultraSB.Panels["FL"].Text = string.Empty;
						break;
					case StatusChangeReason.Page :
						ultraSB.Panels["RW"].Text = string.Format("{0} entries", _listMng.Count);
						ultraSB.Panels["FL"].Text = _listView.UserFilters.ToString();
						break;
					case StatusChangeReason.Record :
						ultraSB.Panels["RW"].Text = string.Format("{0} entries", _listMng.Count);
						break;
				}			
			}
		}

		/// <summary>
		/// Only Refresh, FltAdd and FltDel are handled here; PRINT, SelAll and SelNon do nothing
		/// unless a derived form overrides this.
		/// </summary>
		protected virtual void ToolbarClicked(ToolClickEventArgs e)
		{
			switch(e.Tool.Key)
			{
				case "Refresh" :
					SynchData();
					break;
				case "FltAdd" :
					SetFilter();
					break;
				case "FltDel" :
					DelFilter();
					break;
			}
		}

		/// <summary>
		/// Clears every user filter and reloads at once; unlike SetFilter, no dialog is shown.
		/// </summary>
		private void DelFilter()
		{
			_listView.UserFilters.Clear();
			RefreshData();
		}

		public void SetFilter()
		{
			// Reloads only when the dialog is confirmed, so a cancel leaves the data unchanged.
			if (ShowFilter())
				RefreshData(true);
		}

		private bool ShowFilter()
		{
			if (_formFilter == null)
				_formFilter = new frmFilter();
			// When Init returns false no dialog appears and the filters stay as they are; on OK
			// the dialog's filters replace the view's.
			if (_formFilter.Init(_listView.UserFilters, _listView.Table, _listView.FilterColumn))
				if (_formFilter.ShowDialog() == DialogResult.OK)
				{
					_listView.UserFilters.Copy(_formFilter.Filters);
					return true;
				}
			return false;
		}

		/// <summary>
		/// Send a message to any opened Forms in this application
		/// </summary>
		/// <param name="e">Message arguments</param>
		public void SendFormMessage(FormMessageEventArgs e)
		{
			// Only a parent of type frmBaseMDI can relay the message; for any other parent, or
			// none, nothing is sent.
			frmBaseMDI _baseMdiParent = this.MdiParent as frmBaseMDI;
			if (_baseMdiParent != null)
			{
				_baseMdiParent.SendFormMessage(this, e);
			}
		}
		#endregion
	}
}

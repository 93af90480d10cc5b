/*
 * Shows account types in a read-only list with a checkbox column, for picking rows into a lookup.
 * InitForm builds the query the base list runs, and LayoutForm turns off add, edit, delete and
 * copy. LayOutGrid hides every column except the checkbox, code, description and rate. RowToObject
 * copies the chosen row's ID and Code into the lookup.
 */
using System;
using System.Data;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
	/// <summary>
	/// Summary for frmPurchaseAccountTypeList.
	/// </summary>
	public class frmPurchaseAccountTypeList : frmBaseList
	{
		#region Fields

		/// <summary>
		/// Fields use to create the list query.
		/// </summary>
		private const string SQL_QUERY = "A.ID,0 As [Select], A.Code, A.Description, A.AnnualInterestRate FROM AccountType A"; //the field 0 As [Select] is the checkbox column
		private DataRow[] dr;
		public DataRow[] drListAccount
		{
		  get{ return dr;}
		  set{ dr=value;}
		}

		#endregion Fields

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="frmPurchaseAccountTypeList"/> class.
		/// </summary>
		public frmPurchaseAccountTypeList() : base()
		{
			InitializeComponent();
            // Replaces the fixed caption that InitializeComponent assigns with the resource text.
            this.Text = AppResource.FRM_ACC_TYPES;
		}
		#endregion Initialize

        #region Variable
        private System.ComponentModel.IContainer components = null;
        int intAccountTypeID=0;
        #endregion

		public frmPurchaseAccountTypeList(int AccountTypeID)
			: this()
		{
			intAccountTypeID = AccountTypeID;
			// These base-list fields are cleared after the parameterless constructor has already
			// run.
			_dataloaded = false;
			_listData = null;
			_listView = null;
            this.Text = AppResource.FRM_ACC_TYPES;
		}


		protected override void Dispose( bool disposing )
		{
			// Release the designer variable.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Contains all the form layout logic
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
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			this.pnlGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
            this.SuspendLayout();
			// 
			// pnlGrid
			// 
			this.pnlGrid.Size = new System.Drawing.Size(632, 104);
			// 
			// pnlCommand
			// 
			this.pnlCommand.Location = new System.Drawing.Point(4, 293);
			this.pnlCommand.Size = new System.Drawing.Size(632, 32);
			// 
			// pnlEditCard
			// 
			this.pnlEditCard.Location = new System.Drawing.Point(4, 281);
			this.pnlEditCard.Size = new System.Drawing.Size(632, 12);
			// 
			// pnlSearch
			// 
			this.pnlSearch.Size = new System.Drawing.Size(632, 30);
			// 
			// ultraGrid
			// 
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ultraGrid.DisplayLayout.Appearance = appearance1;
			this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
			appearance2.BackColor = System.Drawing.SystemColors.Window;
			appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance2;
			appearance3.BackColor = System.Drawing.SystemColors.Highlight;
			appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance3;
			this.ultraGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
			this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = AllowMultiCellOperation.CopyWithHeaders;
			this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance4.BackColor = System.Drawing.SystemColors.Window;
			this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance4;
			appearance5.BorderColor = System.Drawing.Color.Silver;
			appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ultraGrid.DisplayLayout.Override.CellAppearance = appearance5;
			this.ultraGrid.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
			this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
			this.ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.DropDownList;
			this.ultraGrid.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
			appearance6.BackColor = System.Drawing.SystemColors.Control;
			appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance6.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance6;
			appearance7.TextHAlignAsString = "Left";
			this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance7;
			this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance8.BackColor = System.Drawing.SystemColors.Window;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance8;
			this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this.ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
			appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
			this.ultraGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
			this.ultraGrid.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
			this.ultraGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.ultraGrid.DisplayLayout.UseFixedHeaders = true;
			this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ultraGrid.Size = new System.Drawing.Size(632, 104);
            // 
            // ultraSB
            // 
            this.ultraSB.Location = new System.Drawing.Point(0, 325);
            this.ultraSB.Size = new System.Drawing.Size(640, 20);
			// 
			// frmPurchaseAccountTypeList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(640, 345);
			this.MinimumSize = new System.Drawing.Size(500, 300);
			this.Name = "frmPurchaseAccountTypeList";
			this.Text = "Account Types";
			this.pnlGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
            this.ResumeLayout(false);

		}

		/// <summary>
		/// The base call runs first and the four access flags are cleared after it, so they end
		/// false for this form whatever the base set.
		/// </summary>
		protected override void LayoutForm(bool lookup)
		{
			base.LayoutForm(lookup);
            _hasAccessAdd = false;
            _hasAccessEdit = false;
            _hasAccessDelete = false;
            _hasAccessCopy = false;
						
		}
		
		protected override void InitForm()
		{
            //form the account type query
			rrQuery qu = new rrQuery(SQL_QUERY );
			// SQL_QUERY holds the column list and FROM clause. Its constant 0 AS [Select] column
			// starts every row at 0 in the column that LayOutGrid styles as a checkbox.
			this._listView.Query = qu;
			base._listView.SortColumn = "ID";
			this._listView.FilterColumn = "Code";
            // The row cap is looked up from the session by the AccountType table name and applies
            // because WithLimit is set.
            base._listView.MaxRecords = GlobalRMS.DbRms.Session.TableMaxRecords("AccountType");
			base._listView.WithLimit = true;
		}		
	
		/// <summary>
		/// Sets up the grid's use and appearance.
		/// It assumes that the grid binds to a single table and that this list form is used only for lookup.
		/// 
		/// </summary>
		/// <param name="e"></param>
		protected override void LayOutGrid(Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			//heading behaviour
			e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortMulti;
			// Overrides the designer's AllowUpdate of False, so grid cells, including the Select
			// checkbox, can be edited.
			e.Layout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			
			foreach (UltraGridColumn c in e.Layout.Bands[0].Columns)
			{
				switch (c.Key)
				{
                    case "Select":
                        c.Header.Caption = "";
                        // The header checkbox appears only with a check editor, which the Style
                        // set two lines below supplies.
                        e.Layout.Bands[0].Columns["Select"].Header.CheckBoxVisibility = HeaderCheckBoxVisibility.WhenUsingCheckEditor;
                        c.Style = ColumnStyle.CheckBox;
                        c.CellClickAction = CellClickAction.Edit;
                        c.DefaultCellValue = true;
                        break;
					case "Code":
						break;
					case "Description":
						break;
                    case "AnnualInterestRate":
						break;
					default:
						// Any column without a case above, such as ID, is hidden and kept out of
						// the column chooser. A column added to SQL_QUERY therefore stays
						// invisible until it gets a case here.
						c.Hidden = true;
						c.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
						break;
				}
			}
			//new methof to set autoresize
			this.GridAutoResize(e.Layout);
		}

		//This method gets called by the base class to get intialize a specific type of lookup and fill it
		//with row data
		protected override void RowToObject(ILookupable lookup, DataRowView drv)
		{
			// With no selected rows, only ID and Code are mapped, from the row passed in.
			if (GetGrid().Selected.Rows.Count > 0)
			{
				// Each selected row replaces drv, so the last selected row wins, and ID and Code
				// are read from it after this loop.
				foreach (UltraGridRow ugrd in GetGrid().Selected.Rows)
				{
					drv = (DataRowView)ugrd.ListObject;
					// ObjectType is set only on this path; with no selection it keeps its earlier
					// value.
					lookup.ObjectType = drv;
				}
			}
			lookup.ID = Convert.ToInt32(drv["ID"]);
			lookup.Code = Convert.ToString(drv["Code"]);
		}

		//override this to prevent the popup window when lookup is 'add'
		protected override bool AddRow()
		{
			bool addByLookup = false;
			return addByLookup;
		}

        private void frmPurchaseAccountTypeList_Load(object sender, EventArgs e)
        {
        }		
	}
}

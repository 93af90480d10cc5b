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
	/// Summary for frmPurchaseCategoryList.
	/// </summary>
	public class frmPurchaseCategoryList : frmBaseList
	{
		#region Fields

		/// <summary>
		/// Fields use to create the list query.
		/// </summary>
		private const string SQL_QUERY = "C.ID,0 As [Select],C.Code, C.Name, D.Code AS DepartmentCode, D.Name AS DepartmentName FROM Category C LEFT JOIN Department D On D.ID = C.DepartmentID ";

		private DataRow[] dr;
		public DataRow[] drListCat
		{
			get{ return dr;}
			set{ dr=value;}
		}

		#endregion Fields

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="frmPurchaseCategoryList"/> class.
		/// </summary>
		public frmPurchaseCategoryList() : base()
		{
			InitializeComponent();
		}
		#endregion Initialize

        #region Variable
        private System.ComponentModel.IContainer components = null;
        int intAccountTypeID=0;
        #endregion

		public frmPurchaseCategoryList(int AccountTypeID)
			: this()
		{
			// Stored so InitForm can narrow the list to one account type. A value of 0 lists every
			// category.
			intAccountTypeID = AccountTypeID;
			_dataloaded = false;
			_listData = null;
			_listView = null;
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
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlGrid
            // 
            this.pnlGrid.Size = new System.Drawing.Size(648, 254);
            // 
            // ultraSB
            // 
            this.ultraSB.Location = new System.Drawing.Point(0, 356);
            this.ultraSB.Size = new System.Drawing.Size(648, 20);
            // 
            // pnlCommand
            // 
            this.pnlCommand.Location = new System.Drawing.Point(0, 324);
            this.pnlCommand.Size = new System.Drawing.Size(648, 32);
            // 
            // pnlEditCard
            // 
            this.pnlEditCard.Location = new System.Drawing.Point(0, 312);
            this.pnlEditCard.Size = new System.Drawing.Size(648, 12);
            // 
            // frmPurchaseCategoryList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(648, 376);
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "frmPurchaseCategoryList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = AppResource.LBL_CATEGORIES;
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
            this.ResumeLayout(false);

		}

		protected override void LayoutForm(bool lookup)
		{
			base.LayoutForm(lookup);
            // Set after the base call so these denials are final. The list can only pick existing
            // categories.
            _hasAccessAdd = false;
            _hasAccessEdit = false;
            _hasAccessDelete = false;
            _hasAccessCopy = false;
						
		}
		
		protected override void InitForm()
		{
			//form the category query
			rrQuery qu = new rrQuery(SQL_QUERY );
			this._listView.Query = qu;
			// 0 is the default from the parameterless constructor and means no filter. Example: 7
			// gives the filter " AccountTypeID = 7".
			if (intAccountTypeID != 0)
			{
				// This must follow the Query assignment, because the filter is set on that new
				// query.
				this._listView.Query.Filters = " AccountTypeID = " + intAccountTypeID;
               
			}

			base._listView.SortColumn = "ID";
			this._listView.FilterColumn = "Code";
            // The row cap is read per table from the session, here for Category.
            base._listView.MaxRecords = GlobalRMS.DbRms.Session.TableMaxRecords("Category");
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
            // Columns are stretched or shrunk to fill the grid width.
            e.Layout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			// Updates are enabled so the Select checkbox can change.
			e.Layout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
 
			foreach (UltraGridColumn c in e.Layout.Bands[0].Columns)
			{
				switch (c.Key)
				{
                    // Unlike the account type list, Select gets no header checkbox, no default
                    // value and CellSelect on click.
                    case "Select":
                         
                        c.Style = ColumnStyle.CheckBox;
                        c.CellClickAction = CellClickAction.CellSelect;
                        break;
					case "Code":
						break;
					case "Name":
						break;
					// These come from the LEFT JOIN, so both department columns are null for a
					// category without a department.
					case "DepartmentCode":
						break;
                    case "DepartmentName":
                        break;
					// Columns not named above, including ID, are hidden and left out of the column
					// chooser.
					default:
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
			lookup.ID = Convert.ToInt32(drv["ID"]);
			lookup.Code = Convert.ToString(drv["Code"]);
			// as yields null for any other lookup type, which then takes Name from the Name
			// column instead.
			recCustomerLookup cl = lookup as recCustomerLookup;
			//Use base class version of map for all the rest 
			//For the customer lookup
			if(cl != null)
			{
				cl.LastName = Convert.ToString( drv["LastName"]);
				cl.FirstName = Convert.ToString(drv["FirstName"]);
				cl.Company = Convert.ToString(drv["Company"]);
			}
		
			else // For all others use the name field for display
				lookup.Name = Convert.ToString(drv["Name"]);
		}

		//override this to prevent the popup window when lookup is 'add'
		protected override bool AddRow()
		{
			bool addByLookup = false;
			return addByLookup;
		}

        private void frmPurchaseCategoryList_Load(object sender, EventArgs e)
        {
        }
	}
}

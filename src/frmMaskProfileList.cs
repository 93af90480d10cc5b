/*
 * Lists mask profiles from RROPT_MaskProfile, optionally limited to one creation mode, and opens a
 * frmMaskProfile card to add, edit, copy or delete them. InitForm supplies the query, LayoutForm
 * sets its filter and the toolbar tools, and LayOutGrid hides internal columns. One card form is
 * created on first use and reused for every action. Selecting a record passes its ID to
 * ProfileSelected subscribers and closes the list.
 */
using System;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.Forms
{
	public partial class frmMaskProfileList : frmBaseList
	{
		#region Fields
		
		frmMaskProfile _formCard;
		public event ProfileSelectedHandler ProfileSelected;
		/// <summary>
		/// None means no mode filter; any other value is matched by its number against
		/// A.CreateMode.
		/// </summary>
		private enumWizardItemType _ProfileMode = enumWizardItemType.None; 

		/// <summary>
		/// Select list without the SELECT keyword; the CASE turns CreateMode codes 1 to 6 into
		/// text, and any other code gives NULL.
		/// </summary>
		string SQL_QUERY = " A.ID , A.Code , A.Description ,  Case A.CreateMode When 1 Then 'Lens' When 2 Then 'Contact Lens' When 3 Then 'Frame'  When 4 Then 'Matrix Frame' When 5 Then 'Standard Item' When 6 Then 'Matrix' End As CreateMode , A.MatrixDimension1 , A.MatrixDimension2,  A.MatrixDimension3 , A.ItemLookupCodeMask , A.DescriptionMask , A.ExtendedDescriptionMask,  A.SubDescription1Mask , A.SubDescription2Mask , A.SubDescription3Mask  ,  A.MatrixLookupCodeMask , A.MatrixDescriptionMask , A.ItemTaxID , A.ItemBarcodeFormat  , A.Deleted  From RROPT_MaskProfile A ";
		#endregion Fields

		public delegate void ProfileSelectedHandler(int ProfileID);
		
		#region Methods
		
		public frmMaskProfileList()
		{
			
			InitializeComponent();
		}

		public frmMaskProfileList(enumWizardItemType profileMode)
		{
			InitializeComponent();
			_ProfileMode = profileMode;			
		}
		
		private void frmMaskProfileList_Load( object sender, EventArgs e )
		{
			
		}

		
		protected override void InitForm()
		{
			RMSPOP.DB.rrQuery query = null;

			query = new RMSPOP.DB.rrQuery(SQL_QUERY);
			query.Related = "A";
			
			_listView.Query = query;
			_listView.SortColumn  = "A.ID";
			_listView.FilterColumn  = "A.ID";
			
		}

		protected override void LayoutForm(bool lookup)
		{
			base.LayoutForm(lookup);

			// Deleted rows are left out in both branches; a mode numbered 3, for example, gives "
			// A.CreateMode = 3 And A.Deleted = 0".
			if (_ProfileMode == enumWizardItemType.None)
				_listView.Query.Filters = "A.Deleted = 0";
			else
				_listView.Query.Filters =" A.CreateMode = " + Convert.ToInt16(_ProfileMode) + " And A.Deleted = 0";

			if (lookup)
			{
			}
			else
			{
				_toolBar.Tools["RecAdd"].SharedProps.Visible = true;
				_toolBar.Tools["RecDel"].SharedProps.Visible = true;
			}

			// These lines run in lookup mode too, so RecDel is the only tool here that is shown
			// only outside lookup.
			_toolBar.Tools["RecAdd"].SharedProps.Visible = true;
			_toolBar.Tools["RecEdit"].SharedProps.Visible = true;

			_toolBar.Tools["FltAdd"].SharedProps.Visible = true;
			_toolBar.Tools["FltDel"].SharedProps.Visible = true;
            _toolBar.Tools["RecCopy"].SharedProps.Visible = true;
            // Comes after the lines above so that HQ-controlled stores lose add, delete and copy,
            // while edit and the filter tools stay visible.
            if (GlobalRMS.DbRms.Session.Store.IsHQControlled)
            {
                _toolBar.Tools["RecAdd"].SharedProps.Visible = false;
                _toolBar.Tools["RecDel"].SharedProps.Visible = false;
                _toolBar.Tools["RecCopy"].SharedProps.Visible = false;
            }
		}

		protected override void LayOutGrid(Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.ExternalSortMulti;
			e.Layout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;

			// Hide columns
			foreach(Infragistics.Win.UltraWinGrid.UltraGridColumn column in e.Layout.Bands[0].Columns)
			{
				// Hidden columns are also kept out of the column chooser, so users cannot show
				// them again.
				switch(column.Key)
				{
					case "ID":
					case "ItemTaxID":
					case "Deleted":
					case "ItemBarcodeFormat":
					case "MatrixDimension1":
					case "MatrixDimension2":
					case "MatrixDimension3":
						column.Hidden = true;
						column.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
						break;
				}
			}
			
			GridAutoResize(e.Layout);
		}

		protected override bool AddRow()
		{
			try
			{
				InitCardForm();

				if (_formCard.OpenRecord(CardFormAction.Add, 0))
					if (_formCard.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						return true;

				return false;
			}
			catch (Exception ex)
			{
				GlobalRMS.HandleError(ex.Message);
				return false;
			}
		}
		
		protected override bool EditRow(System.Data.DataRow dr)
		{
			// The key column must hold an int, or this cast throws.
			int id = (int)dr[_listView.Table.Key];

			InitCardForm();
				
			// In lookup mode the card opens for viewing rather than editing.
			if (_formCard.OpenRecord(_lookupMode ? CardFormAction.View : CardFormAction.Edit, id))
				if (_formCard.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					return true;
			
			return false;
		}

		protected override bool CopyRow(System.Data.DataRow dr)
		{
			int id = (int)dr[_listView.Table.Key];

			InitCardForm();

			if (_formCard.OpenRecord(_lookupMode ? CardFormAction.Copy : CardFormAction.Copy, id))
				if (_formCard.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					return true;
			
			return false;
		}
		protected override bool DelRow(System.Data.DataRow dr)
		{
			int id = (int)dr[_listView.Table.Key];

			InitCardForm();

			// The record must load through the card's CBO before it is deleted; if loading fails,
			// nothing is deleted and false is returned.
			if (_formCard.CBO.Load(id))
			{
				return _formCard.CBO.Delete(id);
			}

			return false;
		}

		/// <summary>
		/// RecordOwner links the shared card form back to this list.
		/// </summary>
		private void InitCardForm()
		{
			if (_formCard == null)
			{
				_formCard = new frmMaskProfile();
				_formCard.RecordOwner = this;
			}
		}
		
		protected override void RecordSelected()
		{
			if (ProfileSelected != null)
			{
				// Reads ID from the active grid row, so a row must be active here.
				int currentProfileID = Convert.ToInt32(_listGrid.ActiveRow.Cells["ID"].Value);
				ProfileSelected(currentProfileID);
			}
			
			// The form closes even when no handler is attached.
			this.Close();
		}
		#endregion Methods
	}
}

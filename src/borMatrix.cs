/*
 * Loads a matrix item for editing: its parent item record, its dimensions with their attributes,
 * and its component items, all read through GlobalRMS.DbRms.DO commands. Load fills the wrapped
 * borRmsItem and the title, dimension and class fields from one row, then builds Dimensions and
 * ClassComponents from further queries on the same connection. Changes to tracked properties of
 * the wrapped item are recorded in _updatedFields. Load replaces that list at its end, so its own
 * assignments are not counted. The other Load methods return lookup lists, and
 * ValidateItemLookupCode checks or assigns the item lookup code.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using System.ComponentModel;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using System.Data.SqlClient;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.Forms
{
	public class borMatrix
	{
		#region "Declarations"
		public CommonEvents.ValidatonResultHandler ValidationResult;
		/// <summary>
		/// LoadLotMatrixItem replaces this table on each call. It holds an empty table when the
		/// preview query returns no rows.
		/// </summary>
		public DataTable _dsLotMatrixItem;
		
		borRmsItem _borItem;
		Dimensions _Dimensions;
		ClassComponents _ClassComponents;
		
		/// <summary>
		/// Holds the names of tracked item properties changed since the last successful Load.
		/// RequireUpdateComponents is true while the list is non-empty.
		/// </summary>
		private List<string> _updatedFields = new List<string>();
		public IEnumerable<string> UpdatedFields
		{
			get { return _updatedFields; }
		}

		short _dimensionsCount;
		string _title1;
		string _title2;
		string _title3;

		enumClasstype _classtype;
		bool _usecomponentprice;
		string _Supplier;
		bool _updateRequired;
		#endregion

		/// <summary>
		/// Subscribes to the item created here. The Item setter moves the subscription when the
		/// item is replaced.
		/// </summary>
		public borMatrix()
		{
			_borItem = new borRmsItem();
			_Dimensions = new Dimensions();
			_ClassComponents = new ClassComponents();
			_borItem.PropertyChanged += _borItem_PropertyChanged;
		}

		/// <summary>
		/// Matching is a case-insensitive substring test. DepartmentID and SupplierID are recorded,
		/// but Department is not, because department does not contain departmentid. Each name is
		/// stored once.
		/// </summary>
		private void _borItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (_updatedFields == null) return;
			var propertiesToCheck = new[] { "DepartmentID", "CategoryID", "TaxID", "Price", "Cost", "Supplierid", "BarcodeFormat" };
			if (propertiesToCheck.Any(p => e.PropertyName.ToLower().Contains(p.ToLower())))
			{
				if (!_updatedFields.Contains(e.PropertyName)) _updatedFields.Add(e.PropertyName);
			}
		}

		#region "Properties"
		public bool RequireUpdateComponents {
			get {
				return _updatedFields.Count() > 0;
			}
		}

		public short DimensionsCount {
			get { return _dimensionsCount; }
			set { _dimensionsCount = value; }
		}

		public string Supplier {
			get { return _Supplier; }
			set { _Supplier = value; }
		}

		public string Title1 {
			get { return _title1; }
			set { _title1 = value; }
		}

		public string Title2 {
			get { return _title2; }
			set { _title2 = value; }
		}

		public string Title3 {
			get { return _title3; }
			set { _title3 = value; }
		}
		
		public enumClasstype ClassType {
			get { return _classtype; }
			set { _classtype = value; }
		}

		public bool UseComponentPrice {
			get { return _usecomponentprice; }
			set { _usecomponentprice = value; }
		}
		
		public ClassComponents ClassComponents {
			get { return _ClassComponents; }
			set { _ClassComponents = value; }
		}

		public Dimensions Dimensions {
			get { return _Dimensions; }
			set { _Dimensions = value; }
		}
		#endregion
		
		#region "Methods"
		/// <summary>
		/// Open is called outside the try, so a connection failure reaches the caller. A failing
		/// query goes to GlobalRMS.HandleError, and the empty DataSet created above is returned.
		/// The list loaders below follow the same pattern.
		/// </summary>
		public DataSet LoadQuantityDiscount()
		{
			DataSet dsData = new DataSet();
			var con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
			con.Open();
			try
			{
				dsData = GlobalRMS.DbRms.DO.CommandItem.SelectQuantityDiscountList(con);
				con.Close();
			}
			catch (Exception ex)
			{
				con.Close();
				GlobalRMS.HandleError(ex.Message);
			}
			return dsData;
		}

		public DataSet LoadSupplier()
		{
			var dsData = new DataSet();
			var con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
			con.Open();
			try
			{
				dsData = GlobalRMS.DbRms.DO.CommandItem.SelectAllSupplierList(con);
				con.Close();
			}
			catch (Exception ex)
			{
				con.Close();
				GlobalRMS.HandleError(ex.Message);
			}
			return dsData;
		}
		
		public DataSet LoadCategories()
		{
			var dsData = new DataSet();
			var con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
			con.Open();
			try
			{
				dsData = GlobalRMS.DbRms.DO.CommandItem.SelectAllCategories(con);
				con.Close();
			}
			catch (Exception ex)
			{
				con.Close();
				GlobalRMS.HandleError(ex.Message);
			}
			return dsData;
		}	

		public DataTable LoadItemTax()
		{
			var dt = new DataTable();
			var con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
			con.Open();
			try
			{
				dt = GlobalRMS.DbRms.DO.CommandItem.SelectItemTax(con);
				con.Close();
			}
			catch (Exception ex)
			{
				con.Close();
				GlobalRMS.HandleError(ex.Message);
			}
			return dt;
		}
				
		public DataSet LoadMessage()
		{
			var dsData = new DataSet();
			var con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
			con.Open();
			try
			{
				dsData = GlobalRMS.DbRms.DO.CommandItemMessage.SelectItemMessageList(con);
				con.Close();
			}
			catch (Exception ex)
			{
				con.Close();
				GlobalRMS.HandleError(ex.Message);
			}
			return dsData;
		}

		public DataSet LoadCategory(int DeptID)
		{
			var dsData = new DataSet();
			var con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
			con.Open();
			try
			{
				dsData = GlobalRMS.DbRms.DO.CommandCategory.SelectCategoryFromDeptID(con, DeptID);
				con.Close();
			}
			catch (Exception ex)
			{
				con.Close();
				GlobalRMS.HandleError(ex.Message);
			}
			return dsData;
		}
			
		public DataSet LoadDepartment()
		{
			var dsData = new DataSet();
			var con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
			con.Open();
			try
			{
				dsData = GlobalRMS.DbRms.DO.CommandDepartment.SelectAllDepartmentList(con);
				con.Close();
			}
			catch (Exception ex)
			{
				con.Close();
				GlobalRMS.HandleError(ex.Message);
			}
			return dsData;
		}
				
		/// <summary>
		/// The first row from SelectMatrixItem fills the item and the fields here. Dimensions are
		/// built only when the row's Dimensions value is above zero, looping up to the count from
		/// GetMaxDimensionCount. Only Title1 to Title3 exist, so positions beyond 3 find no
		/// property and are skipped. Components are loaded next, and the change list is reset last
		/// so that loading does not mark the components for update. When no row is found, nothing
		/// is assigned and the change list is kept.
		/// </summary>
		public void Load(int ItemID)
		{
			DataSet dsItem = new DataSet();
			var con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
			con.Open();
			try
			{
				dsItem = GlobalRMS.DbRms.DO.CommandMatrixItem.SelectMatrixItem(con, ItemID);
				if (dsItem.Tables[0].Rows.Count > 0)
				{
					DataRow dr1 = dsItem.Tables[0].Rows[0];
					int dimID = Convert.ToInt32(dr1["Dim1ID"]);
					AssignMatrixItemDetails(dr1);

					int maxDimensionCount = GlobalRMS.DbRms.DO.CommandMatrixItem.GetMaxDimensionCount(con, ItemID);
					if (_dimensionsCount > 0)
					{
						var dsAttribute = GlobalRMS.DbRms.DO.CommandMatrixItem.SelectDimensionAttributes(con, ItemID);
						for (int i = 0; i <= maxDimensionCount - 1; i++)
						{
							var titlePropInfo = GetType().GetProperty("Title" + (i + 1), BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty);
							if (titlePropInfo != null)
							{
								// For dimension 2, this reads the Dim2ID column and the Title2
								// value taken from the same row.
								dimID = Convert.ToInt32(dr1["Dim" + (i + 1) + "ID"]);
								string titleField = titlePropInfo.Name;
								string titleValue = Convert.ToString(titlePropInfo.GetValue(this));
								AssignDimensionAttributes(dsAttribute, dimID, titleField, titleValue);
							}
						}
					}
					LoadComponentItems(con, ItemID);
					_updatedFields = new List<string>();
				}
				_updateRequired = false;
				con.Close();
			}
			catch (Exception ex)
			{
				con.Close();
				GlobalRMS.HandleError(ex.Message);
			}
		}

		/// <summary>
		/// The using block disposes the connection on return, in addition to closing it.
		/// </summary>
		public DataTable LoadTransferOutQuantity(int ItemID)
		{
			var dt = new DataTable();
			using (var con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
			{
				con.Open();
				try
				{
					dt = GlobalRMS.DbRms.DO.CommandItem.SelectTransferOutQuantity(con, ItemID);
					con.Close();
				}
				catch (Exception ex)
				{
					con.Close();
					GlobalRMS.HandleError(ex.Message);
				}
				return dt;
			}
		}
		
		public DataTable LoadQuantity(int ItemID)
		{
			var dt = new DataTable();
			using (var con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
			{
				con.Open();
				try
				{
					dt = GlobalRMS.DbRms.DO.CommandItem.SelectQuantity(con, ItemID);
					con.Close();
				}
				catch (Exception ex)
				{
					con.Close();
					GlobalRMS.HandleError(ex.Message);
				}
				return dt;
			}
		}

		/// <summary>
		/// The item ID is taken as a string and passed unchanged to the preview query.
		/// </summary>
		public void LoadLotMatrixItem(string ItemID)
		{
			DataSet dsItem = new DataSet();
			_dsLotMatrixItem = new DataTable();
			var con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
			con.Open();
			try
			{
				dsItem = GlobalRMS.DbRms.DO.CommandMatrixItem.SelectLotMatrixItemPreiview(con, ItemID);
				if (dsItem.Tables[0].Rows.Count > 0)
				{
					_dsLotMatrixItem = dsItem.Tables[0];
				}
				con.Close();
			}
			catch (Exception ex)
			{
				con.Close();
				GlobalRMS.HandleError(ex.Message);
			}
		}

		/// <summary>
		/// Adds one borClassComponent to ClassComponents for each returned row.
		/// </summary>
		private void LoadComponentItems(SqlConnection con, int itemClassID)
		{
			var dsComponent = GlobalRMS.DbRms.DO.CommandMatrixItem.SelectComponentItems(con, itemClassID);
			if (dsComponent.Tables[0].Rows.Count > 0)
			{
				for (int i = 0; i <= dsComponent.Tables[0].Rows.Count - 1; i++)
				{
					DataRow dr1 = dsComponent.Tables[0].Rows[i];
					AssignComponentItemDetails(dr1);
				}
			}
		}

		private void AssignComponentItemDetails(DataRow dr)
		{
			var item = new borClassComponent();
			item.Load(dr);
			_ClassComponents.Add(item);
		}

		/// <summary>
		/// The dimension number comes from the property name, so Title2 gives 2. The filter then
		/// becomes Dimension=2 AND Title2='value', with each single quote in the title doubled; a
		/// title Men's is matched as 'Men''s'.
		/// </summary>
		private void AssignDimensionAttributes(DataSet dsAttribute, int dimID, string titleField, string titleValue)
		{
			DataRow[] drAtts;
			var dimNumber = Convert.ToInt32(titleField.Substring("Title".Length));
			drAtts = dsAttribute.Tables[0].Select("Dimension=" + dimNumber + " AND " + titleField + "='" + titleValue.Replace("'", "''") + "'");
			FillDimensionAttributes(drAtts, dimID, dimNumber, titleValue);
		}

		/// <summary>
		/// When there are no matching rows, no dimension is added. Otherwise one borDimension is
		/// built with the given ID, the title as its description, an empty name, and the dimension
		/// number cast to enumDimensionCount. It holds one attribute for each row.
		/// </summary>
		private void FillDimensionAttributes(DataRow[] drAtts, int dimID, int dimNumber, string titleValue)
		{
			if (drAtts.Count() <= 0) return;
			var item = new borDimension();
			DataRow dr0 = drAtts.ElementAt(0);
			item.ID = dimID;
			item.Description = titleValue;
			item.DimensionName = "";
			item.DimensionCount = (enumDimensionCount)dimNumber;
			for (int i = 0; i <= drAtts.Count() - 1; i++)
			{
				DataRow dr1 = drAtts.ElementAt(i);
				var Att = new Common.DimensionAttribute();
				// ID and DimensionID are left at 0, and the row's own ID goes to
				// MatrixDisplayOrderID.
				Att.ID = 0;
				Att.DimensionID = 0;
				Att.MatrixDisplayOrderID = Convert.ToInt32(dr1["ID"]);
				Att.ItemClassID = Convert.ToInt32(dr1["ItemClassID"]);
				Att.Inactive = Convert.ToInt16(dr1["Inactive"]);
				Att.DisplayOrder = Convert.ToInt32(dr1["DisplayOrder"]);
				Att.Code = Convert.ToString(dr1["Code"]);
				Att.Attribute = Convert.ToString(dr1["Attribute"]);
				Att.HQID = Convert.ToInt32(dr1["HQID"]);
				item.DimensionAttributes.Add(Att);
			}
			_Dimensions.Add(item);
		}

		/// <summary>
		/// Each column is read with Convert, so a DBNull in a numeric column throws. Load catches
		/// that and passes it to GlobalRMS.HandleError. The supplier name is kept on this object,
		/// not on the item.
		/// </summary>
		private void AssignMatrixItemDetails(DataRow dr)
		{
			_borItem.ID = Convert.ToInt32(dr["ID"]);
			_borItem.Description = Convert.ToString(dr["Description"]);
			_borItem.SubDescription1 = Convert.ToString(dr["SubDescription1"]);
			_borItem.SubDescription2 = Convert.ToString(dr["SubDescription2"]);
			_borItem.SubDescription3 = Convert.ToString(dr["SubDescription3"]);
			_borItem.HQID = Convert.ToInt32(dr["HQID"]);
			_borItem.ItemLookupCode = Convert.ToString(dr["ItemLookupCode"]);
			_borItem.Notes = Convert.ToString(dr["Notes"]);
			_borItem.DepartmentID = Convert.ToInt32(dr["DepartmentID"]);
			_borItem.CategoryID = Convert.ToInt32(dr["CategoryID"]);
			_borItem.Department = Convert.ToString(dr["Department"]);
			_borItem.Category = Convert.ToString(dr["Category"]);
			_Supplier = Convert.ToString(dr["Supplier"]);
			_borItem.Price = Convert.ToDecimal(dr["Price"]);
			_borItem.Cost = Convert.ToDecimal(dr["Cost"]);
			_borItem.SupplierID = Convert.ToInt32(dr["SupplierID"]);
			_borItem.BarcodeFormat = (MELDADEXBarcodeFormatType)Convert.ToInt16(dr["BarcodeFormat"]);
			_title1 = Convert.ToString(dr["Title1"]);
			_title2 = Convert.ToString(dr["Title2"]);
			_title3 = Convert.ToString(dr["Title3"]);
			_dimensionsCount = Convert.ToInt16(dr["Dimensions"]);
			_classtype = (enumClasstype)Convert.ToInt16(dr["ClassType"]);
			_usecomponentprice = Convert.ToBoolean(dr["UseComponentPrice"]);
			_borItem.TaxID = Convert.ToInt32(dr["TaxID"]);
		}

		public bool ValidateItemLookupCode()
		{
			try
			{
				var con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
				con.Open();
				if (string.IsNullOrWhiteSpace(_borItem.ItemLookupCode))
				{
					var isUseAutoNumberConfig = false;
					if (ApplicationSession.Configuration.StoreType != StoreDatabaseType.ATS)
						isUseAutoNumberConfig = GlobalRMS.DbRms.DO.CommandConfiguration.GetStatusUseAutoNumberConfig(con);
					if (!isUseAutoNumberConfig)
					{
						con.Close();
						ValidationResult(new RREventArgs(0, AppResource.VAL_ITEMLOOKUPCODE));
						return false;
					}
					var newItemLookupCodeResult = GlobalRMS.DbRms.DO.CommandItem.GetNewAutoItemLookupCode(con);
					if (newItemLookupCodeResult.Item1.Equals("Exception"))
					{
						con.Close();
						ValidationResult(new RREventArgs(0, newItemLookupCodeResult.Item2));
						return false;
					}
					var msg = AppResource.ITEM_LOOKUP_CODE_HAS_BEEN_ASSIGNED + " " + newItemLookupCodeResult.Item2;
					System.Windows.Forms.MessageBox.Show(msg, AppResource.ITEMLOOKUPCODE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
					_borItem.ItemLookupCode = newItemLookupCodeResult.Item2;
				}
				if (GlobalRMS.DbRms.DO.CommandMatrixItem.IsDuplicateLookupCode(con, _borItem.ItemLookupCode, _borItem.ID))
				{
					con.Close();
					ValidationResult(new RREventArgs(0, AppResource.VAL_ITEMLOOKUPCODEUNIQUE));
					return false;
				}
				con.Close();
				return true;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// The codes string is passed unchanged to SelectDuplicateLookupCodes, and the connection
		/// is closed before the result is returned.
		/// </summary>
		public DataSet GetDuplicateItemLookupCodes(string ItemLookupCodes)
		{
			var con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
			con.Open();
			DataSet dsItem = null;
			dsItem = GlobalRMS.DbRms.DO.CommandMatrixItem.SelectDuplicateLookupCodes(con, ItemLookupCodes);
			con.Close();
			return dsItem;
		}

		public short Duplicate { get; set; }

		public bool Select { get; set; }

		/// <summary>
		/// Moves the PropertyChanged subscription from the old item to the new one, so only the
		/// current item feeds the change list. Null is accepted on either side. The change list
		/// itself is not cleared.
		/// </summary>
		public borRmsItem Item {
			get { return _borItem; }
			set {
				if (_borItem != null) _borItem.PropertyChanged -= _borItem_PropertyChanged;
				_borItem = value;
				if (_borItem != null) _borItem.PropertyChanged += _borItem_PropertyChanged;
			}
		}

		#endregion
	}
}

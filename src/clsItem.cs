/*
 * Business objects for item records: a batch holder, custom properties, item messages, item
 * profiles and item taxes. Most Load(ID) methods open a SqlConnection from the session connection
 * string, fetch a DataSet through a GlobalRMS.DbRms.DO command, close the connection and copy row
 * 0 into fields, passing any error to GlobalRMS.HandleError instead of throwing it. The Validate
 * methods check for blank fields and ask the database about duplicates. Most of them report a
 * failure through the ValidationResult delegate, which they call without a null check, so a caller
 * has to assign it before calling Validate. borItemProfile collects loaded rows into a list of
 * child instances, and borItemTax fills its fields by reflection over FieldIdentity attributes.
 */
using System;
using System.Collections.Generic;
using MELDADEX.RMSPOP.DB;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.SR.Rules;
using System.Reflection;
using System.Xml.Serialization;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
	/// <summary>
	/// Holds an item, a mask user field and a matrix for one batch. The constructor creates all
	/// three, so each property is non-null until a caller assigns null through a setter.
	/// </summary>
	public class borItemBatch
	{
		private borMatrix _borMatrix;
		private borRmsItem _borItem;
		private MaskUserField _MaskUserField;

		public borItemBatch()
		{
			_borItem = new borRmsItem();
			_MaskUserField = new MaskUserField();
			_borMatrix = new borMatrix();
		}

		public MaskUserField MaskUserField
		{
			get
			{
				return _MaskUserField;
			}
			set
			{
				_MaskUserField = value;
			}
		}

		public borRmsItem borItem
		{
			get
			{
				return _borItem;
			}
			set
			{
				_borItem = value;
			}
		}

		public borMatrix borMatrix
		{
			get
			{
				return _borMatrix;
			}
			set
			{
				_borMatrix = value;
			}
		}
	}

	public class borItemCustomProperty
	{
		/// <summary>
		/// XmlIgnore keeps the public delegate field out of XmlSerializer output.
		/// </summary>
		[XmlIgnore]
		public CommonEvents.ValidatonResultHandler ValidationResult;

		/// <summary>
		/// Each FieldIdentity names a data column. borItemTax reads this kind of metadata by
		/// reflection, but this class maps its columns by explicit name in
		/// AssignItemCustomPropertyDetails.
		/// </summary>
		[FieldIdentity("ID")]
		private int _id;
		[FieldIdentity("Name")]
		private string _name;
		[FieldIdentity("Type")]
		private int _type;
		[FieldIdentity("Inactive")]
		private bool _inactive;
		[FieldIdentity("ListValue")]
		private string _listValue;

		/// <summary>
		/// Gives a new property a non-null Name and ListValue, so Validate and callers see an empty
		/// name rather than null. ListValue starts as the string "0", and ID stays 0 until Load
		/// sets it.
		/// </summary>
		public borItemCustomProperty()
		{
			Name = string.Empty;
			Type = 0;
			ListValue = "0";
			Inactive = false;
		}

		public int ID
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}


		public string Name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}

		public int Type
		{
			get
			{
				return this._type;
			}
			set
			{
				this._type = value;
			}
		}

		public bool Inactive
		{
			get
			{
				return this._inactive;
			}
			set
			{
				this._inactive = value;
			}
		}

		public string ListValue
		{
			get
			{
				return this._listValue;
			}
			set
			{
				this._listValue = value;
			}
		}

		/// <summary>
		/// Copies one row by column name. Convert.ToInt32 or Convert.ToBoolean on a DBNull throws
		/// InvalidCastException, which Load catches, while Convert.ToString turns DBNull into an
		/// empty string.
		/// </summary>
		private void AssignItemCustomPropertyDetails(DataRow dr)
		{
			ID = Convert.ToInt32(dr["ID"]);
			Name = Convert.ToString(dr["Name"]);
			Type = Convert.ToInt32(dr["Type"]);
			Inactive = Convert.ToBoolean(dr["Inactive"]);
			ListValue = Convert.ToString(dr["ListValue"]);
		}

		/// <summary>
		/// The connection is closed as soon as the DataSet is returned, because a DataSet holds its
		/// rows without a live connection.
		/// </summary>
		public void Load(int ID)
		{
			SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
			conn.Open();

			try
			{
				DataSet ds = GlobalRMS.DbRms.DO.CommandItemCustomProperty.SelectItemCustomProperty(conn, ID);
				conn.Close();

				// On an empty result the object keeps its current values. For example, a new
				// object loaded with an unknown ID still has Name empty and ListValue "0".
				if (ds.Tables[0].Rows.Count > 0)
				{
					DataRow dr;
					dr = ds.Tables[0].Rows[0];
					AssignItemCustomPropertyDetails(dr);
				}
			}
			catch (Exception ex)
			{
				GlobalRMS.HandleError(ex.Message);
			}
		}

		/// <summary>
		/// Runs the duplicate-name query before the blank-name test, so a name the database reports
		/// as taken gets the not-unique message with code 0 even if it is blank. Code 1 is used
		/// only for the blank case.
		/// </summary>
		public bool Validate()
		{
			SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
			conn.Open();

			// Sends the current ID together with Name, so the query can tell this record's own
			// name apart from another record's.
			if (GlobalRMS.DbRms.DO.CommandItemCustomProperty.SelectDuplicateName(conn, ID, Name))
			{
				conn.Close();
				// Calling ValidationResult when it is unassigned throws NullReferenceException, so
				// it is only safe to call after a caller has subscribed.
				ValidationResult(new RREventArgs(0, string.Format(AppResource.MSG_NOT_UNIQUE, AppResource.LBL_PROPERTYNAME)));
				return false;
			}
			else if (String.IsNullOrEmpty(Name))
			{
				conn.Close();
				ValidationResult(new RREventArgs(1, AppResource.LBL_PROPERTYNAME + " " + AppResource.VAL_CANNOT_BLANCK_OR_SPACES));
				return false;
			}

			conn.Close();
			return true;
		}
	}

	/// <summary>
	/// Plain record for an item message, implementing the shared IItemMessage contract. Load fills
	/// it and Validate checks it.
	/// </summary>
	public class borItemMessage : MELDADEX.APP.Core.Shared.Contracts.IItemMessage
	{
		public CommonEvents.ValidatonResultHandler ValidationResult;

		#region Fields
		private int _ID;
		private int _HQID;
		private int _AgeLimit;
		private string _Title;
		private string _Message;

		public borItemMessage()
		{
		}
		#endregion

		#region Properties
		public Int32 ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public int HQID
		{
			get { return _HQID; }
			set { _HQID = value; }
		}

		public Int32 AgeLimit
		{
			get { return _AgeLimit; }
			set { _AgeLimit = value; }
		}

		public string Message
		{
			get { return _Message; }
			set { _Message = value; }
		}

		public string Title
		{
			get { return _Title; }
			set { _Title = value; }
		}

		/// <summary>
		/// Load does not set SyncGuid; it keeps whatever a caller assigns.
		/// </summary>
		Guid _SyncGuid;
		public Guid SyncGuid
		{
			get { return _SyncGuid; }
			set { _SyncGuid = value; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Reads Rows[0] without checking the row count. A missing record raises
		/// IndexOutOfRangeException, which goes to HandleError and leaves the fields unchanged.
		/// </summary>
		public void Load(int ID)
		{
			SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
			conn.Open();
			try
			{
				DataSet ds = GlobalRMS.DbRms.DO.CommandItemMessage.SelectItemMessage(conn, ID);
				conn.Close();

				DataRow dr = ds.Tables[0].Rows[0];
				// Fields are assigned one at a time, so a conversion failure partway through
				// leaves the earlier fields already updated from the row.
				this._ID = Convert.ToInt32(dr["ID"]);
				this._HQID = Convert.ToInt32(dr["HQID"]);
				this._AgeLimit = Convert.ToInt32(dr["AgeLimit"]);
				this._Title = Convert.ToString(dr["Title"]);
				this._Message = Convert.ToString(dr["Message"]);
			}
			catch (Exception e)
			{
				GlobalRMS.HandleError(e.Message);
			}
		}

		public bool Validate()
		{
            // Only an empty string matches here, and a null title goes on to the duplicate query.
            // Checking this first avoids opening a connection for a title that is plainly empty.
            if (_Title == string.Empty)
			{
                ValidationResult.Invoke(new RREventArgs(0, AppResource.VAL_BLANKTITLE));
				return false;
			}

			SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
			conn.Open();
			// Passes _ID together with the title, so the check is made against other messages.
			// Both failure paths report with code 0.
			if (GlobalRMS.DbRms.DO.CommandItemMessage.SelectDuplicateTitle(conn, _ID, _Title))
			{
				conn.Close();
                ValidationResult.Invoke(new RREventArgs(0, AppResource.VAL_TITLEUNIQUE));
				return false;
			}
			else
			{
				conn.Close();
				return true;
			}
		}
		#endregion
	}

	/// <summary>
	/// One type serves as both a single profile record and a container. Load does not fill this
	/// instance's own properties; it builds a fresh borItemProfile and keeps it in _Current and in
	/// ItemProfiles.
	/// </summary>
	public class borItemProfile
	{
		/// <summary>
		/// Holds the instance most recently built by AssignItemProfile; it stays null until a row
		/// has been assigned.
		/// </summary>
		public borItemProfile _Current;
		public CommonEvents.ValidatonResultHandler ValidationResult;

		#region Fields
		/// <summary>
		/// Rebuilt as a new list on every Load call, so profiles from earlier loads are dropped.
		/// </summary>
		private List<borItemProfile> _itemProfiles;

		private Int32 _ID;
		private string _Code;
		private string _Description;
		private bool _UserFields;
		private bool _UseAttributes;
		private Int16 _CreateMode;
		private bool _SeqNoInMatrix;
		private Int32 _CreateQty;
		private Int32 _MatrixTitleID1;
		private Int32 _MatrixTitleID2;
		private Int32 _MatrixTitleID3;
		private string _ItemLookupCodeMask;
		private string _DescriptionMask;
		private string _ExtendedDescriptionMask;
		private string _BinLocationMask;
		private string _SubDescription1Mask;
		private string _SubDescription2Mask;
		private string _SubDescription3Mask;
		private string _LinkedLookupCodeMask;
		private string _LinkedDescriptionMask;
		private string _CostFormula;
		private string _ReplacementCostFormula;
		private string _PriceFormula;
		private string _PriceAFormula;
		private string _PriceBFormula;
		private string _PriceCFormula;
		private string _FormulaOrder;
		private Int32 _ItemTaxID;
		private Int16 _ItemBarcodeFormat;
		private float _SupplierTaxRate;
		private string _Key;

		public borItemProfile()
		{
			_itemProfiles = new List<borItemProfile>();
		}
		#endregion

		#region Properties
		public List<borItemProfile> ItemProfiles
		{
			get { return _itemProfiles; }
			set { _itemProfiles = value; }
		}

		public string Key
		{
			get { return _Key; }
			set { _Key = value; }
		}

		public Int32 ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public string Code
		{
			get { return _Code; }
			set { _Code = value; }
		}

		public string Description
		{
			get { return _Description; }
			set { _Description = value; }
		}

		public bool SeqNoInMatrix
		{
			get { return _SeqNoInMatrix; }
			set { _SeqNoInMatrix = value; }
		}

		public bool UserFields
		{
			get { return _UserFields; }
			set { _UserFields = value; }
		}

		public bool UseAttributes
		{
			get { return _UseAttributes; }
			set { _UseAttributes = value; }
		}

		public Int16 CreateMode
		{
			get { return _CreateMode; }
			set { _CreateMode = value; }
		}

		public Int32 CreateQty
		{
			get { return _CreateQty; }
			set { _CreateQty = value; }
		}

		public Int32 MatrixTitleID1
		{
			get { return _MatrixTitleID1; }
			set { _MatrixTitleID1 = value; }
		}

		public Int32 MatrixTitleID2
		{
			get { return _MatrixTitleID2; }
			set { _MatrixTitleID2 = value; }
		}

		public Int32 MatrixTitleID3
		{
			get { return _MatrixTitleID3; }
			set { _MatrixTitleID3 = value; }
		}

		public string ItemLookupCodeMask
		{
			get { return _ItemLookupCodeMask; }
			set { _ItemLookupCodeMask = value; }
		}

		public string DescriptionMask
		{
			get { return _DescriptionMask; }
			set { _DescriptionMask = value; }
		}

		public string ExtendedDescriptionMask
		{
			get { return _ExtendedDescriptionMask; }
			set { _ExtendedDescriptionMask = value; }
		}

		public string BinLocationMask
		{
			get { return _BinLocationMask; }
			set { _BinLocationMask = value; }
		}

		public string SubDescription1Mask
		{
			get { return _SubDescription1Mask; }
			set { _SubDescription1Mask = value; }
		}

		public string SubDescription2Mask
		{
			get { return _SubDescription2Mask; }
			set { _SubDescription2Mask = value; }
		}

		public string SubDescription3Mask
		{
			get { return _SubDescription3Mask; }
			set { _SubDescription3Mask = value; }
		}

		public string LinkedLookupCodeMask
		{
			get { return _LinkedLookupCodeMask; }
			set { _LinkedLookupCodeMask = value; }
		}

		public string LinkedDescriptionMask
		{
			get { return _LinkedDescriptionMask; }
			set { _LinkedDescriptionMask = value; }
		}

		public string FormulaOrder
		{
			get { return _FormulaOrder; }
			set { _FormulaOrder = value; }
		}

		public string CostFormula
		{
			get { return _CostFormula; }
			set { _CostFormula = value; }
		}

		public string ReplacementCostFormula
		{
			get { return _ReplacementCostFormula; }
			set { _ReplacementCostFormula = value; }
		}

		public string PriceFormula
		{
			get { return _PriceFormula; }
			set { _PriceFormula = value; }
		}
		public string PriceAFormula
		{
			get { return _PriceAFormula; }
			set { _PriceAFormula = value; }
		}

		public string PriceBFormula
		{
			get { return _PriceBFormula; }
			set { _PriceBFormula = value; }
		}

		public string PriceCFormula
		{
			get { return _PriceCFormula; }
			set { _PriceCFormula = value; }
		}

		public Int32 ItemTaxID
		{
			get { return _ItemTaxID; }
			set { _ItemTaxID = value; }
		}

		public Int16 ItemBarcodeFormat
		{
			get { return _ItemBarcodeFormat; }
			set { _ItemBarcodeFormat = value; }
		}

		public float SupplierTaxRate
		{
			get { return _SupplierTaxRate; }
			set { _SupplierTaxRate = value; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Passes the whole TitleID array to the command in one query. Unlike Load, this method
		/// lets exceptions reach the caller, and the using block disposes the connection either
		/// way.
		/// </summary>
		public DataSet Title(Int32[] TitleID)
		{
			DataSet ds = new DataSet();

			using (SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
			{
				conn.Open();

				try
				{
					ds = GlobalRMS.DbRms.DO.CommandItemProfile.SelectTitle(conn, TitleID);
				}
				catch (Exception e)
				{
					throw e;
				}
			}
			return ds;
		}

		/// <summary>
		/// An ID of 0 fetches the full profile list, and any other value fetches one profile. In
		/// both cases only Rows[0] is assigned, so ItemProfiles holds at most one entry after the
		/// call.
		/// </summary>
		public void Load(int ID)
		{
			using (SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
			{
				conn.Open();

				try
				{
					_itemProfiles = new List<borItemProfile>();

					DataSet ds;
					if (ID != 0)
						ds = GlobalRMS.DbRms.DO.CommandItemProfile.SelectItemProfile(conn, ID);
					else
						ds = GlobalRMS.DbRms.DO.CommandItemProfile.getItemProfileList(conn);

					// Closing inside the using block is harmless, because Dispose on an
					// already-closed connection does nothing more.
					conn.Close();

					// With no rows, _Current keeps its previous value while ItemProfiles is
					// already a new empty list.
					if (ds.Tables[0].Rows.Count > 0)
					{
						DataRow dr;
						dr = ds.Tables[0].Rows[0];
						AssignItemProfile(dr);
					}
				}
				catch (Exception ex)
				{
					GlobalRMS.HandleError(ex.Message);
				}
			}
		}

		/// <summary>
		/// On failure, HandleError is called and the empty DataTable created above is returned, so
		/// callers always get a non-null table.
		/// </summary>
		public DataTable LoadItemTax()
		{
			DataTable dt = new DataTable();
			SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
			conn.Open();

			try
			{
				dt = GlobalRMS.DbRms.DO.CommandItem.SelectItemTax(conn);
				conn.Close();
			}
			catch (System.Exception ex)
			{
				conn.Close();
				GlobalRMS.HandleError(ex.Message);
			}
			return dt;
		}

		/// <summary>
		/// Builds and fills a new profile, appends it to _itemProfiles and returns it. Any
		/// conversion error goes up to Load's catch, before the Add call runs.
		/// </summary>
		private borItemProfile AssignItemProfile(DataRow dr)
		{
			_Current = new borItemProfile();
			_Current.ID = Convert.ToInt32(dr["ID"]);
			_Current.Code = Convert.ToString(dr["Code"]);
			_Current.Description = Convert.ToString(dr["Description"]);
			_Current.UserFields = Convert.ToBoolean(dr["UserFields"]);
			_Current.CreateMode = Convert.ToInt16(dr["CreateMode"]);
			_Current.UseAttributes = Convert.ToBoolean(dr["UseAttributes"]);
			_Current.SeqNoInMatrix = Convert.ToBoolean(dr["SeqNoInMatrix"]);
			_Current.CreateQty = Convert.ToInt32(dr["CreateQty"]);
			_Current.MatrixTitleID1 = Convert.ToInt32(dr["MatrixTitleID1"]);
			_Current.MatrixTitleID2 = Convert.ToInt32(dr["MatrixTitleID2"]);
			_Current.MatrixTitleID3 = Convert.ToInt32(dr["MatrixTitleID3"]);
			_Current.ItemLookupCodeMask = Convert.ToString(dr["ItemLookupCodeMask"]);
			_Current.DescriptionMask = Convert.ToString(dr["DescriptionMask"]);
			_Current.ExtendedDescriptionMask = Convert.ToString(dr["ExtendedDescriptionMask"]);
			_Current.BinLocationMask = Convert.ToString(dr["BinLocationMask"]);
			_Current.SubDescription1Mask = Convert.ToString(dr["SubDescription1Mask"]);
			_Current.SubDescription2Mask = Convert.ToString(dr["SubDescription2Mask"]);
			_Current.SubDescription3Mask = Convert.ToString(dr["SubDescription3Mask"]);
			_Current.LinkedLookupCodeMask = Convert.ToString(dr["LinkedLookupCodeMask"]);
			_Current.LinkedDescriptionMask = Convert.ToString(dr["LinkedDescriptionMask"]);
			_Current.CostFormula = Convert.ToString(dr["CostFormula"]);
			_Current.ReplacementCostFormula = Convert.ToString(dr["ReplacementCostFormula"]);
			_Current.PriceFormula = Convert.ToString(dr["PriceFormula"]);
			_Current.PriceAFormula = Convert.ToString(dr["PriceAFormula"]);
			_Current.PriceBFormula = Convert.ToString(dr["PriceBFormula"]);
			_Current.PriceCFormula = Convert.ToString(dr["PriceCFormula"]);
			_Current.FormulaOrder = Convert.ToString(dr["FormulaOrder"]);
			_Current.ItemTaxID = Convert.ToInt32(dr["ItemTaxID"]);
			_Current.ItemBarcodeFormat = Convert.ToInt16(dr["ItemBarcodeFormat"]);
			// ToString and float.Parse both use the current culture, so a numeric column survives
			// the round trip. A DBNull becomes an empty string, and Parse then throws
			// FormatException.
			_Current.SupplierTaxRate = float.Parse(dr["SupplierTaxRate"].ToString());
			_itemProfiles.Add(_Current);
			return _Current;
		}

		/// <summary>
		/// Checks only that Code is not null or empty. It reports through
		/// GlobalRMS.HandleValidation rather than the ValidationResult delegate.
		/// </summary>
		public bool Validate()
		{
			if (String.IsNullOrEmpty(Code))
			{
				GlobalRMS.HandleValidation(AppResource.LBL_SPECIFY_CODE);
				return false;
			}
			return true;
		}

		
		#endregion
	}

	/// <summary>
	/// Tax record with ten tax-ID slots and ten matching ShowOnReceipt flags. SetTaxValues fills
	/// all of them by reflection from the attributes below.
	/// </summary>
	public class borItemTax
	{
		public CommonEvents.ValidatonResultHandler ValidationResult;

		#region Fields
		/// <summary>
		/// Each FieldIdentity string has to match a column in the result of SelectItemTax.
		/// SetTaxValues indexes the row by that name, and a missing column throws
		/// ArgumentException.
		/// </summary>
		[FieldIdentity("ID")]
		private int _ID;
		[FieldIdentity("HQID")]
		private int _HQID;
		[FieldIdentity("Code")]
		private string _Code;
		[FieldIdentity("Description")]
		private string _Description;
		[FieldIdentity("Options")]
		private int _Options;
		[FieldIdentity("TaxID01")]
		private int _TaxID01;
		[FieldIdentity("TaxID02")]
		private int _TaxID02;
		[FieldIdentity("TaxID03")]
		private int _TaxID03;
		[FieldIdentity("TaxID04")]
		private int _TaxID04;
		[FieldIdentity("TaxID05")]
		private int _TaxID05;
		[FieldIdentity("TaxID06")]
		private int _TaxID06;
		[FieldIdentity("TaxID07")]
		private int _TaxID07;
		[FieldIdentity("TaxID08")]
		private int _TaxID08;
		[FieldIdentity("TaxID09")]
		private int _TaxID09;
		[FieldIdentity("TaxID10")]
		private int _TaxID10;
		/// <summary>
		/// Stored as Int16. SetTaxValues converts the column value with Convert.ChangeType, so a
		/// value outside the Int16 range throws OverflowException.
		/// </summary>
		[FieldIdentity("ShowOnReceipt01")]
		private Int16 _ShowOnReceipt01;
		[FieldIdentity("ShowOnReceipt02")]
		private Int16 _ShowOnReceipt02;
		[FieldIdentity("ShowOnReceipt03")]
		private Int16 _ShowOnReceipt03;
		[FieldIdentity("ShowOnReceipt04")]
		private Int16 _ShowOnReceipt04;
		[FieldIdentity("ShowOnReceipt05")]
		private Int16 _ShowOnReceipt05;
		[FieldIdentity("ShowOnReceipt06")]
		private Int16 _ShowOnReceipt06;
		[FieldIdentity("ShowOnReceipt07")]
		private Int16 _ShowOnReceipt07;
		[FieldIdentity("ShowOnReceipt08")]
		private Int16 _ShowOnReceipt08;
		[FieldIdentity("ShowOnReceipt09")]
		private Int16 _ShowOnReceipt09;
		[FieldIdentity("ShowOnReceipt10")]
		private Int16 _ShowOnReceipt10;
		#endregion
		public borItemTax()
		{
						
		}
		#region Properties
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public int HQID
		{
			get { return _HQID; }
			set { _HQID = value; }
		}

		public int Options
		{
			get { return _Options; }
			set { _Options = value; }
		}

		public string Code
		{
			get { return _Code; }
			set { _Code = value; }
		}

		public string Description
		{
			get { return _Description; }
			set { _Description = value; }
		}

		public int TaxID01
		{
			get { return _TaxID01; }
			set { _TaxID01 = value; }
		}

		public int TaxID02
		{
			get { return _TaxID02; }
			set { _TaxID02 = value; }
		}

		public int TaxID03
		{
			get { return _TaxID03; }
			set { _TaxID03 = value; }
		}

		public int TaxID04
		{
			get { return _TaxID04; }
			set { _TaxID04 = value; }
		}

		public int TaxID05
		{
			get { return _TaxID05; }
			set { _TaxID05 = value; }
		}

		public int TaxID06
		{
			get { return _TaxID06; }
			set { _TaxID06 = value; }
		}

		public int TaxID07
		{
			get { return _TaxID07; }
			set { _TaxID07 = value; }
		}

		public int TaxID08
		{
			get { return _TaxID08; }
			set { _TaxID08 = value; }
		}

		public int TaxID09
		{
			get { return _TaxID09; }
			set { _TaxID09 = value; }
		}

		public int TaxID10
		{
			get { return _TaxID10; }
			set { _TaxID10 = value; }
		}
		public Int16 ShowOnReceipt01
		{
			get { return _ShowOnReceipt01; }
			set { _ShowOnReceipt01 = value; }
		}

		public Int16 ShowOnReceipt02
		{
			get { return _ShowOnReceipt02; }
			set { _ShowOnReceipt02 = value; }
		}

		public Int16 ShowOnReceipt03
		{
			get { return _ShowOnReceipt03; }
			set { _ShowOnReceipt03 = value; }
		}

		public Int16 ShowOnReceipt04
		{
			get { return _ShowOnReceipt04; }
			set { _ShowOnReceipt04 = value; }
		}

		public Int16 ShowOnReceipt05
		{
			get { return _ShowOnReceipt05; }
			set { _ShowOnReceipt05 = value; }
		}

		public Int16 ShowOnReceipt06
		{
			get { return _ShowOnReceipt06; }
			set { _ShowOnReceipt06 = value; }
		}

		public Int16 ShowOnReceipt07
		{
			get { return _ShowOnReceipt07; }
			set { _ShowOnReceipt07 = value; }
		}

		public Int16 ShowOnReceipt08
		{
			get { return _ShowOnReceipt08; }
			set { _ShowOnReceipt08 = value; }
		}

		public Int16 ShowOnReceipt09
		{
			get { return _ShowOnReceipt09; }
			set { _ShowOnReceipt09 = value; }
		}

		public Int16 ShowOnReceipt10
		{
			get { return _ShowOnReceipt10; }
			set { _ShowOnReceipt10 = value; }
		}

		#endregion

		#region Methods
		/// <summary>
		/// Fetches the row through CommandItemMessage.SelectItemTax and reads Rows[0] without
		/// checking the count. An empty result ends in HandleError with the fields unchanged.
		/// </summary>
		public void Load(int ID)
		{
			SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
			conn.Open();
			try
			{
				DataSet ds = GlobalRMS.DbRms.DO.CommandItemMessage.SelectItemTax(conn, ID);
				conn.Close();

				DataRow dr = ds.Tables[0].Rows[0];
				SetTaxValues(dr);
			}
			catch (Exception e)
			{
				GlobalRMS.HandleError(e.Message);
			}
		}

		/// <summary>
		/// Checks run in this order: blank code (0), blank description (1), duplicate code (0),
		/// duplicate description (2). Only empty strings count as blank here, so null values reach
		/// the queries.
		/// </summary>
		public bool Validate()
		{
			if (_Code == string.Empty)
			{
                ValidationResult(new RREventArgs(0, AppResource.VAL_CODEBLANCK));
				return false;
			}
			else if (_Description == string.Empty)
			{
                ValidationResult(new RREventArgs(1, AppResource.VAL_DESCCANNOTBLANK));
				return false;
			}

			SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
			conn.Open();
			// Both duplicate queries share one open connection and pass _ID with the value being
			// checked.
			if (GlobalRMS.DbRms.DO.CommandItemMessage.SelectDuplicateTaxCode(conn, _ID, _Code))
			{
				conn.Close();
                ValidationResult(new RREventArgs(0, AppResource.VAL_CODEUNIQUE));
				return false;
			}
			else if (GlobalRMS.DbRms.DO.CommandItemMessage.SelectDuplicateTaxDescription(conn, _ID, _Description))
			{
				conn.Close();
                ValidationResult(new RREventArgs(2, AppResource.MSG_POLE_UNIQUEMSG));
				return false;
			}
			else
			{
				conn.Close();
				return true;
			}
		}

		/// <summary>
		/// Walks this type's private instance fields, so the public ValidationResult field is
		/// excluded. For each field with a FieldIdentity it reads the column of that name and skips
		/// DBNull, which means a null column keeps the field's previous value.
		/// </summary>
		private void SetTaxValues(DataRow dr)
		{
			FieldIdentityAttribute fld = null;

			foreach (System.Reflection.FieldInfo field in this.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
			{
				foreach (Attribute attr in field.GetCustomAttributes(typeof(FieldIdentityAttribute), false))
				{
					fld = (FieldIdentityAttribute)attr;

					if (dr[fld.FieldName] != DBNull.Value)
					{
						// BaseType is Enum only for enum-typed fields. Their column value is
						// converted to Int16 before being set.
						if (field.FieldType.BaseType == typeof(Enum))
							field.SetValue(this, Convert.ChangeType((dr[fld.FieldName]), typeof(Int16)));
						else
						{
							// A Nullable field is set only when IsDate is also true, using the
							// value as DateTime?. Other Nullable fields are not set.
							if (fld.Nullable)
							{
								if (fld.IsDate)
									field.SetValue(this, (dr[fld.FieldName] as DateTime?));
							}
							else
								field.SetValue(this, Convert.ChangeType(dr[fld.FieldName], field.FieldType));
						}
					}
				}
			}
		}
		#endregion
	}
}

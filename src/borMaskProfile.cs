/*
 * Holds one mask profile record and fills its private fields by reflection, matching each field's
 * FieldIdentity name to a column of the first row of a DataSet. Load and LoadDefault open a
 * connection, fetch a profile by ID or by wizard item type, and pass the result to
 * SetProfileValues. Database errors go to GlobalRMS.HandleError and leave the fields as they were.
 * Validate checks the code and the create mode, and reports the first failure through the
 * ValidationResult delegate. DimensionCount is derived from the three dimension values and from
 * the dimension name setters, which all share the unattributed _DimensionCount field.
 */
using System;
using System.Data;
using System.Reflection;
using MELDADEX.RMSPOP.Common;
using System.Data.SqlClient;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{

	[Serializable()]
	public class borMaskProfile
	{

		#region "Declarations"
		/// <summary>
		/// Validate invokes this without a null check, so a handler must be attached before any
		/// validation that can fail.
		/// </summary>
		public CommonEvents.ValidatonResultHandler ValidationResult;
		
		[FieldIdentity("ID")]
		private int _ID;
		[FieldIdentity("Code")]
		private string _Code;
		[FieldIdentity("Description")]
		private string _Description;
		[FieldIdentity("CreateMode")]
		private enumWizardItemType _CreateMode;
		[FieldIdentity("MatrixDimension1")]
		private int _MatrixDimension1;
		[FieldIdentity("MatrixDimension2")]
		private int _MatrixDimension2;
		[FieldIdentity("MatrixDimension3")]
		private int _MatrixDimension3;
		[FieldIdentity("ItemLookupCodeMask")]
		private string _ItemLookupCodeMask;
		[FieldIdentity("DescriptionMask")]
		private string _DescriptionMask;
		[FieldIdentity("ExtendedDescriptionMask")]
		private string _ExtendedDescriptionMask;
		[FieldIdentity("BinLocationMask")]
		private string _BinLocationMask;
		[FieldIdentity("SubDescription1Mask")]
		private string _SubDescription1Mask;
		[FieldIdentity("SubDescription2Mask")]
		private string _SubDescription2Mask;
		[FieldIdentity("SubDescription3Mask")]
		private string _SubDescription3Mask;
		[FieldIdentity("MatrixLookupCodeMask")]
		private string _MatrixLookupCodeMask;
		[FieldIdentity("MatrixDescriptionMask")]
		private string _MatrixDescriptionMask;
		[FieldIdentity("ItemTaxID")]
		private int _ItemTaxID;
		[FieldIdentity("ItemBarcodeFormat")]
		private short _ItemBarcodeFormat;
		/// <summary>
		/// _Dimension1 to _Dimension3 read the same MatrixDimension columns as _MatrixDimension1 to
		/// _MatrixDimension3, so after a load each pair holds the same value.
		/// </summary>
		[FieldIdentity("MatrixDimension1")]
		private int _Dimension1;
		[FieldIdentity("MatrixDimension2")]
		private int _Dimension2;
		[FieldIdentity("MatrixDimension3")]
		private int _Dimension3;
		/// <summary>
		/// SetProfileValues never writes this field because it has no FieldIdentity attribute. It
		/// starts at 1 and changes only through DimensionCount and the name setters.
		/// </summary>
		private short _DimensionCount = 1;
		/// <summary>
		/// Loading assigns these name fields directly by reflection and bypasses the setters below,
		/// so a load does not update _DimensionCount.
		/// </summary>
		[FieldIdentity("Dimension1")]
		private string _Dimension1Name;
		[FieldIdentity("Dimension2")]
		private string _Dimension2Name;
		[FieldIdentity("Dimension3")]
		private string _Dimension3Name;
		[FieldIdentity("IsDefault")]
		private bool _IsDefault;
		#endregion

		#region "Properties"
		public int ID {
			get { return _ID; }
			set { _ID = value; }
		}

		public string Code {
			get { return _Code; }
			set { _Code = value; }
		}

		public string Description {
			get { return _Description; }
			set { _Description = value; }
		}

		public enumWizardItemType CreateMode {
			get { return _CreateMode; }
			set { _CreateMode = value; }
		}

		public int MatrixDimension1 {
			get { return _MatrixDimension1; }
			set { _MatrixDimension1 = value; }
		}

		public int MatrixDimension2 {
			get { return _MatrixDimension2; }
			set { _MatrixDimension2 = value; }
		}

		public int MatrixDimension3 {
			get { return _MatrixDimension3; }
			set { _MatrixDimension3 = value; }
		}

		public string ItemLookupCodeMask {
			get { return _ItemLookupCodeMask; }
			set { _ItemLookupCodeMask = value; }
		}

		public string DescriptionMask {
			get { return _DescriptionMask; }
			set { _DescriptionMask = value; }
		}

		public string ExtendedDescriptionMask {
			get { return _ExtendedDescriptionMask; }
			set { _ExtendedDescriptionMask = value; }
		}

		public string BinLocationMask {
			get { return _BinLocationMask; }
			set { _BinLocationMask = value; }
		}

		public string SubDescription1Mask {
			get { return _SubDescription1Mask; }
			set { _SubDescription1Mask = value; }
		}

		public string SubDescription2Mask {
			get { return _SubDescription2Mask; }
			set { _SubDescription2Mask = value; }
		}

		public string SubDescription3Mask {
			get { return _SubDescription3Mask; }
			set { _SubDescription3Mask = value; }
		}

		public string MatrixLookupCodeMask {
			get { return _MatrixLookupCodeMask; }
			set { _MatrixLookupCodeMask = value; }
		}

		public string MatrixDescriptionMask {
			get { return _MatrixDescriptionMask; }
			set { _MatrixDescriptionMask = value; }
		}

		public int ItemTaxID {
			get { return _ItemTaxID; }
			set { _ItemTaxID = value; }
		}

		public short ItemBarcodeFormat {
			get { return _ItemBarcodeFormat; }
			set { _ItemBarcodeFormat = value; }
		}

		public bool IsDefault {
			get { return _IsDefault; }
			set { _IsDefault = value; }
		}

		public int Dimension1 {
			get { return _Dimension1; }
			set { _Dimension1 = value; }
		}

		public int Dimension2 {
			get { return _Dimension2; }
			set { _Dimension2 = value; }
		}

		public int Dimension3 {
			get { return _Dimension3; }
			set { _Dimension3 = value; }
		}

		/// <summary>
		/// The highest non-zero dimension wins: with Dimension1 = 5, Dimension2 = 0 and Dimension3
		/// = 7 the result is 3. When all three are zero, the stored count is returned unchanged,
		/// which is 1 unless a name setter changed it. The getter also writes the count back into
		/// _DimensionCount.
		/// </summary>
		public short DimensionCount {
			get
			{
				if (_Dimension1 != 0)
					_DimensionCount = 1;
				if (_Dimension2 != 0)
					_DimensionCount = 2;
				if (_Dimension3 != 0)
					_DimensionCount = 3;
				return _DimensionCount;
			}
		}

		public string Dimension1Name {
			get { return _Dimension1Name; }
			// A non-blank name sets the count to this dimension's number, and a blank name leaves
			// it alone. The value must not be null, because Trim is called on it after it is
			// stored.
			set
			{
				_Dimension1Name = value;
				if (_Dimension1Name.Trim().Length > 0)
					_DimensionCount = 1;
			}
		}

		public string Dimension2Name {
			get { return _Dimension2Name; }
			set
			{
				_Dimension2Name = value;
				if (_Dimension2Name.Trim().Length > 0)
					_DimensionCount = 2;
			}
		}

		public string Dimension3Name {
			get { return _Dimension3Name; }
			set
			{
				_Dimension3Name = value;
				if (_Dimension3Name.Trim().Length > 0)
					_DimensionCount = 3;
			}
		}
		#endregion

		#region "Methods"
		/// <summary>
		/// Returns without changes for a null DataSet or an empty first table. Each private
		/// instance field that carries FieldIdentity is set from the column of that name in the
		/// first row. DBNull columns are skipped, so those fields keep their earlier values.
		/// </summary>
		private void SetProfileValues(DataSet ds)
		{
			if ((ds == null) || (ds.Tables[0].Rows.Count == 0))
				return;
			DataRow dr = ds.Tables[0].Rows[0];
			FieldIdentityAttribute identity = null;
			foreach (FieldInfo field in GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
			{
				foreach (FieldIdentityAttribute attribute in field.GetCustomAttributes(typeof(FieldIdentityAttribute), false))
				{
					identity = attribute;
					if (dr[identity.FieldName] != DBNull.Value)
					{
						// Enum fields are set from the column value converted to short.
						if (field.FieldType.BaseType == typeof(Enum))
						{
							field.SetValue(this, Convert.ChangeType(dr[identity.FieldName], typeof(short)));
						}
						else
						{
							// A field marked Nullable is set only when its column name contains
							// Date after the first character, and then as a nullable DateTime;
							// other nullable fields stay as they were. All non-nullable fields are
							// converted to their own type with Convert.ChangeType.
							if (identity.Nullable)
							{
								if (identity.FieldName.IndexOf("Date") > 0)
								{
									field.SetValue(this, dr[identity.FieldName] as Nullable<DateTime>);
								}
							}
							else
								field.SetValue(this, Convert.ChangeType(dr[identity.FieldName], field.FieldType));
						}
					}
				}
			}
		}

		/// <summary>
		/// The checks run in this order: blank code, then a duplicate code as reported by
		/// SelectDuplicateCode for this ID and code, then an unset create mode. The first failure
		/// raises ValidationResult and returns false. The connection is closed on each return path.
		/// </summary>
		public bool Validate()
		{
			if (_Code == string.Empty)
			{
				ValidationResult(new RREventArgs(0, AppResource.VAL_CODEBLANCK));
				return false;
			}
			var con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
			con.Open();
			if (GlobalRMS.DbRms.DO.CommandMaskProfile.SelectDuplicateCode(con, _ID, _Code))
			{
				con.Close();
				ValidationResult(new RREventArgs(0, AppResource.VAL_CODEUNIQUE));
				return false;
			}
			if (_CreateMode == enumWizardItemType.None)
			{
				con.Close();
				ValidationResult(new RREventArgs(1, AppResource.SELECT));
				return false;
			}

			con.Close();
			return true;
		}

		/// <summary>
		/// An ID of 0 returns without a query. When no row matches, the fields are left unchanged.
		/// </summary>
		public void Load(int ID)
		{
			if (ID == 0)
				return;
			var con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
			try
			{
				con.Open();
				DataSet ds = GlobalRMS.DbRms.DO.CommandMaskProfile.SelectMaskProfileFromID(con, ID);
				if (ds.Tables[0].Rows.Count > 0)
				{
					SetProfileValues(ds);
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
		/// The wizard item type is passed to the query as its short value. If there is no default
		/// row, the fields stay as they were.
		/// </summary>
		public void LoadDefault(enumWizardItemType type)
		{
			var con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
			try
			{
				con.Open();
				DataSet ds = GlobalRMS.DbRms.DO.CommandMaskProfile.SelectDefaultProfile(con, Convert.ToInt16(type));
				if (ds.Tables[0].Rows.Count> 0)
					SetProfileValues(ds);
				con.Close();
			}
			catch (Exception ex)
			{
				con.Close();
				GlobalRMS.HandleError(ex.Message);
			}
		}
		#endregion
	}
}

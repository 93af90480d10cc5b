/*
 * Holds one receipt-format record (title, description, one template string per transaction kind,
 * store and timestamp values) and loads it from SQL Server by id. Load opens a connection, fetches
 * rows through the command layer and copies the first row into a new instance kept in _Current,
 * not into this object's own fields. Validate checks that title and description are not blank and
 * that the title is not a duplicate, reporting the first failure through ValidationResult with a
 * numeric code.
 */
using System;
using CommonEvents = MELDADEX.APP.Common.CommonEvents;
using MELDADEX.APP.Common;
namespace MELDADEX.RMSPOP.Forms
{
	public class borReceiptFormats
	{
		/// <summary>
		/// Set only by Load; callers read loaded values from here, since this instance's own
		/// properties stay unchanged.
		/// </summary>
		public borReceiptFormats _Current;
		/// <summary>
		/// Validate invokes this without a null check, so it must be assigned before Validate runs
		/// on input that can fail.
		/// </summary>
		public CommonEvents.ValidatonResultHandler ValidationResult;

		int _ID;
		string _Title;
		string _Description;
		string _TemplateCancel;
		string _TemplateDrop;
		string _TemplateLayaway;
		string _TemplatePayment;
		string _TemplatePayout;
		string _TemplateQuote;
		string _TemplateSale;
		string _TemplateWorkOrder;
		string _TemplateReport;
		string _DBTimeStamp;
		int _StoreID;

		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		public string Title
		{
			get { return _Title; }
			set { _Title = value; }
		}
		public string Description
		{
			get { return _Description; }
			set { _Description = value; }
		}
		public string TemplateCancel
		{
			get { return _TemplateCancel; }
			set { _TemplateCancel = value; }
		}
		public string TemplateDrop
		{
			get { return _TemplateDrop; }
			set { _TemplateDrop = value; }
		}
		public string TemplateLayaway
		{
			get { return _TemplateLayaway; }
			set { _TemplateLayaway = value; }
		}
		public string TemplatePayment
		{
			get { return _TemplatePayment; }
			set { _TemplatePayment = value; }
		}
		public string TemplatePayout
		{
			get { return _TemplatePayout; }
			set { _TemplatePayout = value; }
		}
		public string TemplateQuote
		{
			get { return _TemplateQuote; }
			set { _TemplateQuote = value; }
		}
		public string TemplateSale
		{
			get { return _TemplateSale; }
			set { _TemplateSale = value; }
		}
		public string TemplateWorkOrder
		{
			get { return _TemplateWorkOrder; }
			set { _TemplateWorkOrder = value; }
		}
		public string TemplateReport
		{
			get { return _TemplateReport; }
			set { _TemplateReport = value; }
		}

		public string DBTimeStamp
		{
			get { return _DBTimeStamp; }
			set { _DBTimeStamp = value; }
		}

		public int StoreID
		{
			get { return _StoreID; }
			set { _StoreID = value; }
		}

		public void Load(int ID)
		{
			using (System.Data.SqlClient.SqlConnection Connection = new System.Data.SqlClient.SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
			{
				Connection.Open();
				try
				{
					System.Data.DataSet dsResult = new System.Data.DataSet();
					dsResult = GlobalRMS.DbRms.DO.CommandReceiptFormats.SelectReceiptFormats(Connection, ID);
					// Closed as soon as the DataSet is filled; if the fetch throws, the using
					// block still disposes the connection.
					Connection.Close();

					// When no row matches, _Current keeps its previous value (null on a fresh
					// instance) and no error is raised; extra rows are ignored.
					if (dsResult.Tables[0].Rows.Count > 0)
					{
						System.Data.DataRow dr;

						dr = dsResult.Tables[0].Rows[0];

						AssignRegisterGeneral(dr);
					}
				}
				catch (Exception ex)
				{
					// Any failure, such as a missing column or a DBNull ID, reaches HandleError as
					// a message only, and Load returns normally.
					GlobalRMS.HandleError(ex.Message);
				}
			}
		}
		/// <summary>
		/// StoreID and DBTimeStamp are not copied, so the new instance leaves them at 0 and null.
		/// </summary>
		borReceiptFormats AssignRegisterGeneral(System.Data.DataRow dr)
		{
			_Current = new borReceiptFormats();

			_Current.ID = Convert.ToInt32(dr["ID"]);

			_Current.Title = dr["Title"].ToString();
			_Current.Description = Convert.ToString(dr["Description"]);
			_Current.TemplateCancel = dr["TemplateCancel"].ToString();
			_Current.TemplateDrop = dr["TemplateDrop"].ToString();
			_Current.TemplateLayaway = dr["TemplateLayaway"].ToString();
			_Current.TemplatePayment = dr["TemplatePayment"].ToString();
			_Current.TemplatePayout = dr["TemplatePayout"].ToString();
			_Current.TemplateQuote = dr["TemplateQuote"].ToString();
			_Current.TemplateSale = dr["TemplateSale"].ToString();
			_Current.TemplateWorkOrder = dr["TemplateWorkOrder"].ToString();
			_Current.TemplateReport = dr["TemplateReport"].ToString();

			return _Current;
		}
		/// <summary>
		/// Always returns true; the actual rules are in Validate.
		/// </summary>
		public bool Validation()
		{
			return true;
		}
		public bool Validate()
		{
			// Trim runs before the emptiness test, so Title must be non-null here; a title of only
			// spaces counts as blank.
			if (string.IsNullOrEmpty(this.Title.Trim()))
			{
				// Codes are 0 for a blank title, 1 for a blank description and 2 for a duplicate
				// title.
				this.ValidationResult.Invoke(new RREventArgs(0, MELDADEX.APP.Resources.AppResource.VAL_BLANKTITLE));
				return false;
			}
			else if (string.IsNullOrEmpty(this.Description.Trim()))
			{
				this.ValidationResult.Invoke(new RREventArgs(1, MELDADEX.APP.Resources.AppResource.VAL_DESCCANNOTBLANK));
				return false;
			}

			System.Data.SqlClient.SqlConnection Connection = new System.Data.SqlClient.SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
			Connection.Open();

			// The database check runs only after both text checks pass, and the connection is
			// closed on both paths before returning.
			if (GlobalRMS.DbRms.DO.CommandReceiptFormats.IsDuplicateTitle(Connection, this.Title, this.ID))
			{
				Connection.Close();
				this.ValidationResult.Invoke(new RREventArgs(2, MELDADEX.APP.Resources.AppResource.VAL_UNIQUETITLE));
				return false;
			}

			Connection.Close();
			return true;
		}
	}
}

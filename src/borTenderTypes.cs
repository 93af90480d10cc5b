/*
 * Holds the settings of one tender type in public fields that are exposed again as properties. It
 * loads a tender type with its denominations from SQL Server and runs the queries the tender
 * screens need. Load reads through the DbRms command helpers, and AssignTenderGeneral copies the
 * row into a new object stored in _Current. Denominations are appended to _Current's list, so
 * loaded values appear on _Current rather than on the instance Load was called on. Validation
 * reads this instance's own properties and asks the database whether another tender already uses
 * the same description, code or scan code; each querying method opens its own connection from
 * Session.ConnectionString.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using GlobalRMS;
using static GlobalRMS.DbRms;
using MELDADEX.RMSPOP.Common;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    public  class borTenderTypes
    {
        /// <summary>
        /// Starts as an empty list. Load appends to the list on _Current instead, and
        /// AddDenomination does not add to any list.
        /// </summary>
        public List<TenderDenominations> _Denominations { get; set; }
        public DataTable _dtTenderDenDeleteRow;

        #region --Declaration--
        /// <summary>
        /// Replaced by a fresh object each time Load finds the tender row. It stays null on a new
        /// instance until then, so callers must check it before reading loaded values.
        /// </summary>
        public borTenderTypes _Current; //Reference to current trasaction

        #region mapping all attribute
        public int _HQID;
        public bool _PreventOverTendering;
        public int _VerificationType;
        public bool _VerifyViaEDC;
        public int _ID;
        public string _Description;
        public int _AdditionalDetailType;
        public bool _PrinterValidation;
        public string _ValidationLine1;
        public string _ValidationLine2;
        public string _ValidationLine3;
        public string _GLAccount;
        public int _ScanCode;
        public double _RoundToValue;
        public string _Code;
        public double _MaximumAmount;
        public bool _DoNotPopCashDrawer;
        public int _CurrencyID;
        public int _DisplayOrder;
        public string _ValidationMask;
        public bool _SignatureRequired;
        public bool _AllowMultipleEntries;
        public double _DebitSurcharge;
        public bool _SupportCashBack;
        public double _CashBackLimit;
        public double _CashBackFee;
        public bool _Inactive;

        #endregion
        #endregion
        #region --Constructor--
        public borTenderTypes()
        {
            _Denominations = new List<TenderDenominations>();
            _dtTenderDenDeleteRow = new DataTable();
            _dtTenderDenDeleteRow.Columns.Add("ID", typeof(int));
        }
        #endregion
        #region ---Property---
        /// <summary>
        /// Each property reads and writes its public underscore field directly, so setting either
        /// one changes the same value.
        /// </summary>
        public int HQID { get { return _HQID; } set { _HQID = value; } }
        public bool PreventOverTendering { get { return _PreventOverTendering; } set { _PreventOverTendering = value; } }
        public int VerificationType { get { return _VerificationType; } set { _VerificationType = value; } }
        public bool VerifyViaEDC { get { return _VerifyViaEDC; } set { _VerifyViaEDC = value; } }
        public int ID { get { return _ID; } set { _ID = value; } }
        public string Description { get { return _Description; } set { _Description = value; } }
        public int AdditionalDetailType { get { return _AdditionalDetailType; } set { _AdditionalDetailType = value; } }
        public bool PrinterValidation { get { return _PrinterValidation; } set { _PrinterValidation = value; } }
        public string ValidationLine1 { get { return _ValidationLine1; } set { _ValidationLine1 = value; } }
        public string ValidationLine2 { get { return _ValidationLine2; } set { _ValidationLine2 = value; } }
        public string ValidationLine3 { get { return _ValidationLine3; } set { _ValidationLine3 = value; } }
        public string GLAccount { get { return _GLAccount; } set { _GLAccount = value; } }
        public int ScanCode { get { return _ScanCode; } set { _ScanCode = value; } }
        public double RoundToValue { get { return _RoundToValue; } set { _RoundToValue = value; } }
        public string Code { get { return _Code; } set { _Code = value; } }
        public double MaximumAmount { get { return _MaximumAmount; } set { _MaximumAmount = value; } }
        public bool DoNotPopCashDrawer { get { return _DoNotPopCashDrawer; } set { _DoNotPopCashDrawer = value; } }
        public int CurrencyID { get { return _CurrencyID; } set { _CurrencyID = value; } }
        public int DisplayOrder { get { return _DisplayOrder; } set { _DisplayOrder = value; } }
        public string ValidationMask { get { return _ValidationMask; } set { _ValidationMask = value; } }
        public bool SignatureRequired { get { return _SignatureRequired; } set { _SignatureRequired = value; } }
        public bool AllowMultipleEntries { get { return _AllowMultipleEntries; } set { _AllowMultipleEntries = value; } }
        public double DebitSurcharge { get { return _DebitSurcharge; } set { _DebitSurcharge = value; } }
        public bool SupportCashBack { get { return _SupportCashBack; } set { _SupportCashBack = value; } }
        public double CashBackLimit { get { return _CashBackLimit; } set { _CashBackLimit = value; } }
        public double CashBackFee { get { return _CashBackFee; } set { _CashBackFee = value; } }
        public bool Inactive { get { return _Inactive; } set { _Inactive = value; } }

        # endregion
        #region ---Methods---
        /// <summary>
        /// Both selects run before the connection closes, so the rows are processed offline. If the
        /// tender row is missing, nothing is assigned and _Current keeps its previous value;
        /// denominations are read only when the tender row exists. A second Load creates a new
        /// _Current, so denominations from the earlier call do not carry over. Any exception,
        /// including a failed column conversion, goes to GlobalRMS.HandleError and is not rethrown.
        /// </summary>
        public void Load(int ID)
        {
            using (SqlConnection cn = new SqlConnection(Session.ConnectionString))
            {
                cn.Open();
                try
                {
                    DataSet ds = GlobalRMS.DbRms.DO.CommandTenderTypes.SelectTenderTypes(cn, ID);
                    DataSet dssub = DO.CommandTenderTypes.SelectTenderDennominations(cn, ID);
                    // Closing here releases the connection early; the using block still disposes
                    // it afterwards.
                    cn.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = ds.Tables[0].Rows[0];
                        AssignTenderGeneral(dr);
                      
                        if (dssub.Tables[0].Rows.Count > 0)
                        {
                            for (int j = 0; j < dssub.Tables[0].Rows.Count; j++)
                            {
                                TenderDenominations denom = new TenderDenominations();
                                DataRow drd = dssub.Tables[0].Rows[j];
                                denom.ID = Convert.ToInt32(drd["ID"]);
                                denom.TenderID = Convert.ToInt32(drd["TenderID"]);
                                denom.TenderDiscription = Convert.ToString(drd["Description"]);
                                denom.TenderValue = Convert.ToDouble(drd["Value"]);
                                // Adds to the list on _Current, which AssignTenderGeneral has just
                                // created, not to this instance's _Denominations.
                                _Current._Denominations.Add(denom);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    GlobalRMS.HandleError(ex.Message);
                }
            }

        }
        /// <summary>
        /// Returns a denomination with ID and TenderID 0, value 0.0 and placeholder text. The
        /// caller has to add it to a list and set the tender ID itself.
        /// </summary>
        public TenderDenominations AddDenomination()
        {
            TenderDenominations tenderden = new TenderDenominations();
            tenderden.TenderID = 0;
            tenderden.TenderDiscription = "New Denomination";
            tenderden.TenderValue = 0.0;
            return tenderden;
        }
        #region Parameter
        /// <summary>
        /// DBNull in a numeric or boolean column makes Convert throw InvalidCastException, while
        /// DBNull in a text column becomes an empty string. Several int fields go through
        /// Convert.ToInt16, so a stored value outside -32768..32767 throws OverflowException. Load
        /// catches both kinds of exception.
        /// </summary>
        borTenderTypes AssignTenderGeneral(DataRow dr)
        {
            _Current = new borTenderTypes();
            _Current.ID = Convert.ToInt32(dr["ID"]);
            _Current.HQID = Convert.ToInt32(dr["HQID"]);
            _Current.PreventOverTendering = Convert.ToBoolean(dr["PreventOverTendering"]);
            _Current.VerificationType = Convert.ToInt16(dr["VerificationType"]);
            _Current.VerifyViaEDC = Convert.ToBoolean(dr["VerifyViaEDC"]);
            _Current.Description = Convert.ToString(dr["Description"]);
            _Current.AdditionalDetailType = Convert.ToInt16(dr["AdditionalDetailType"]);
            _Current.PrinterValidation = Convert.ToBoolean(dr["PrinterValidation"]);
            _Current.ValidationLine1 = Convert.ToString(dr["ValidationLine1"]);
            _Current.ValidationLine2 = Convert.ToString(dr["ValidationLine2"]);
            _Current.ValidationLine3 = Convert.ToString(dr["ValidationLine3"]);
            _Current.GLAccount = Convert.ToString(dr["GLAccount"]);
            _Current.ScanCode = Convert.ToInt16(dr["ScanCode"]);
            _Current.RoundToValue = Convert.ToDouble(dr["RoundToValue"]);
            _Current.Code = Convert.ToString(dr["Code"]);
            _Current.MaximumAmount = Convert.ToDouble(dr["MaximumAmount"]);
            _Current.DoNotPopCashDrawer = Convert.ToBoolean(dr["DoNotPopCashDrawer"]);
            _Current.CurrencyID = Convert.ToInt32(dr["CurrencyID"]);
            _Current.DisplayOrder = Convert.ToInt16(dr["DisplayOrder"]);
            _Current.ValidationMask = Convert.ToString(dr["ValidationMask"]);
            _Current.SignatureRequired = Convert.ToBoolean(dr["SignatureRequired"]);
            _Current.AllowMultipleEntries = Convert.ToBoolean(dr["AllowMultipleEntries"]);
            _Current.DebitSurcharge = Convert.ToDouble(dr["DebitSurcharge"]);
            _Current.SupportCashBack = Convert.ToBoolean(dr["SupportCashBack"]);
            _Current.CashBackLimit = Convert.ToDouble(dr["CashBackLimit"]);
            _Current.CashBackFee = Convert.ToDouble(dr["CashBackFee"]);
            _Current.Inactive = Convert.ToBoolean(dr["Inactive"]);
          
            return _Current;

        }
        #endregion
        #region Item Fill for Voucher
        /// <summary>
        /// Returns the lookup code and description of items with ItemType 9 that are linked to the
        /// given tender, which is passed in as a parameter. An unknown ID yields an empty table,
        /// and exceptions reach the caller.
        /// </summary>
        public DataTable FillVoucherItem(int TenderID)
        {

            string query = "SELECT Item.ItemLookupCode, Item.Description FROM Tender INNER JOIN Item ON Tender.ID = Item.TenderID  where ItemType = 9 and Item.TenderID = @TenderID";


            SqlConnection conn = new SqlConnection(Session.ConnectionString);

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = conn;
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = query;


            conn.Open();


            SqlDataAdapter sda;
            DataSet ds;
            DataTable dt = new DataTable();


            cmd.Parameters.Add("TenderID", SqlDbType.Int);
            cmd.Parameters["TenderID"].Value = TenderID;
            sda = new SqlDataAdapter(cmd);
            ds = new DataSet();
            sda.Fill(ds);
            conn.Close();
            return ds.Tables[0];
        }
        #endregion
        #region Currency Fill 
        /// <summary>
        /// Combines a row with ID 0 and the text 'Default Currency' with every Currency row, so the
        /// result always offers an ID 0 choice. UNION removes duplicate rows, and without ORDER BY
        /// the row order is left to the server.
        /// </summary>
        public DataTable FillCurrrency()
        {

            string query = "select 0 as ID, 'Default Currency' as description union select ID,description from Currency";

            SqlConnection conn = new SqlConnection(Session.ConnectionString);

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = conn;
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = query;
            conn.Open();
            SqlDataAdapter sda;
            DataSet ds;
            DataTable dt = new DataTable();

            sda = new SqlDataAdapter(cmd);
            ds = new DataSet();
            sda.Fill(ds);
            conn.Close();
            return ds.Tables[0];
        }
        #endregion
        #region Filling Data in GridView status wise(Active,Inactive)
        /// <summary>
        /// An index of 0 lists active tenders only (Inactive = 0) and 1 lists inactive ones; any
        /// other value, such as 2 or -1, lists all tenders. The Status column is text built by the
        /// CASE, so every non-zero Inactive shows as 'InActive'.
        /// </summary>
        public DataTable FillStatus(int index)
        {
            string query;

            if (index == 0)
            {
                query = "select ID,description,CASE WHEN Inactive = 0 THEN 'Active' ELSE 'InActive' END as Status,DisplayOrder from Tender where Inactive = 0";
            }
            else if (index == 1)
            {
                query = "select ID,description,CASE WHEN Inactive = 0 THEN 'Active' ELSE 'InActive' END as Status,DisplayOrder from Tender where Inactive = 1";
            }
            else
            {
                query = "select ID,description,CASE WHEN Inactive = 0 THEN 'Active' ELSE 'InActive' END as Status,DisplayOrder from Tender";
            }


            SqlConnection conn = new SqlConnection(Session.ConnectionString);

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = conn;
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = query;


            conn.Open();


            SqlDataAdapter sda;
            DataSet ds;
            DataTable dt = new DataTable();

            sda = new SqlDataAdapter(cmd);
            ds = new DataSet();
            sda.Fill(ds);
            conn.Close();
            return ds.Tables[0];
        }
        #endregion


        /// <summary>
        /// Returns true when another tender, one whose ID differs from this one, has the same
        /// Description or Code, or the same ScanCode when ScanCode is not 0. For example, for ID 5
        /// with Code "CA", an existing tender 7 with Code "CA" returns a row, so the result is
        /// true. A null Description or Code is sent as DBNull, which under SQL Server's default
        /// ANSI_NULLS setting matches no row. On any exception the method reports through
        /// HandleError and returns false.
        /// </summary>
        private bool CheckDescrScanCodeTenderCode()
        {
            bool dtTemp = false;
            try
            {
                string strsql = null;
                // Scan code 0 is left out of both the SQL and the parameters, so many tenders may
                // share it. The two ScanCode tests must stay in step so that @ScanCode is added
                // exactly when the query uses it.
                if (ScanCode != 0)
                    strsql = "Select ID from Tender where (Description = @Description or Code = @Code or ScanCode = @ScanCode) and ID <> @ID";
                else
                    strsql = "Select ID from Tender where (Description = @Description or Code = @Code) and ID <> @ID";

                SqlConnection conn = new SqlConnection(Session.ConnectionString);

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = strsql;
                cmd.Parameters.AddWithValue("@Description", (object)Description ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@Code", (object)Code ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@ID", ID);
                if (ScanCode != 0)
                    cmd.Parameters.AddWithValue("@ScanCode", ScanCode);

                conn.Open();
                SqlDataAdapter sda;
                DataSet ds;
                DataTable dt = new DataTable();

                sda = new SqlDataAdapter(cmd);
                ds = new DataSet();
                sda.Fill(ds);
                conn.Close();

                if (ds.Tables[0].Rows.Count > 0)
                {
                    dtTemp = true;
                }
                else
                {
                    dtTemp = false;
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
            return dtTemp;
        }

        /// <summary>
        /// Checks run in order: blank Code, blank Description, then the database uniqueness check,
        /// so no query runs for blank input. Each failure throws ValidationException with a
        /// resource message; otherwise the method returns true and never returns false.
        /// </summary>
        public bool Validation()
        {
            if (string.IsNullOrEmpty(Code))
            {
                throw new ValidationException(AppResource.MSG_TENDER_CODENOTBLANK);
                
            }
            if (string.IsNullOrEmpty(Description))
            {
                throw new ValidationException(AppResource.MSG_TENDER_DESNOTBLANK);
            }

            if (CheckDescrScanCodeTenderCode() == true)
            {
                throw new ValidationException(AppResource.MSG_TENDER_UNIQUEDATA);
            }

            return true;
        }

        #endregion
    }
}

/*
 * Loads one reason-code record by ID and checks its fields before saving. Load opens a connection,
 * fetches a DataSet through the shared data object and closes the connection. If a row came back,
 * it passes the row to AssignReasonCode. AssignReasonCode builds a new instance in _Current
 * instead of filling this object's own properties. Validation reads this object's own properties
 * and throws on the first rule that fails.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms ;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    public class borReasonCode : IReasonCode
    {

        /// <summary>
        /// Holds the copy that AssignReasonCode fills. After a successful Load, the loaded values
        /// are read from here, not from this object's properties. When no row comes back, or an
        /// error occurs, the field keeps whatever it held before.
        /// </summary>
        public borReasonCode _Current;

        #region Property declaration

        //general fields
        private Int32 _ID;
        private String _Code;
        private String _Description;
        private Int32 _Type;
        /// <summary>
        /// Null means no start date, and a DBNull column is mapped to null here.
        /// </summary>
        private DateTime ?_StartDate;
        private DateTime? _EndDate;

        public Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        public String Code
        {
            get
            {
                return _Code;
            }
            set
            {
                _Code = value;
            }
        }

        public String Description
        {
            get 
            {
                return  _Description ;
            }
            set
            {
                _Description = value;
            }
        }

        public Int32 Type 
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
            }
        }

        public DateTime? StartDate
        {
            get
            {
                return _StartDate;
            }
            set
            {
                _StartDate = value;
            }
        }

        public DateTime? EndDate
        {
            get
            {
                return _EndDate;
            }
            set
            {
                _EndDate = value;
            }
        }

        public Guid SyncGuid { get; set; }

        #endregion

        #region Methods
        public void Load(int ID)
        {
            using (SqlConnection Conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                Conn.Open();

                try
                {
                    // call the methods to get data in datatables
                    DataSet ds = GlobalRMS.DbRms.DO.CommandReasonCode.SelectReasonCode(Conn, ID);
                    // close the connection with Database
                    Conn.Close();

                    // if count >0 get the values in a form level 
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Only the first row is used, even when the query returns several.
                        DataRow dr = ds.Tables[0].Rows[0];
                        AssignReasonCode(dr);
                    }
                }
                catch (Exception ex)
                {
                    // The message is reported and Load returns normally, so the caller learns of a
                    // failure only through HandleError.
                    GlobalRMS.HandleError(ex.Message);
                }
            }
        }

        private borReasonCode AssignReasonCode(DataRow dr)
        {
            _Current = new borReasonCode();
            // assign the values to  the varable.

            _Current.ID = Convert.ToInt32(dr["ID"]);
            _Current.Code = Convert.ToString(dr["Code"]);
            _Current.Description = Convert.ToString(dr["Description"]);
            // The value is narrowed to Int16 and then widened to Int32, so a stored value outside
            // the Int16 range throws OverflowException, which Load catches.
            _Current.Type = Convert.ToInt16(dr["Type"]);
            // DBNull is checked first because converting DBNull.Value to DateTime throws
            // InvalidCastException.
            if (dr["StartDate"] == DBNull.Value)
                _Current.StartDate = null;
            else
                _Current.StartDate = Convert.ToDateTime(dr["StartDate"]);

            if (dr["EndDate"] == DBNull.Value)
                _Current.EndDate = null;
            else
                _Current.EndDate = Convert.ToDateTime(dr["EndDate"]);

            return _Current;
        }

        #endregion


        #region Validation

        public bool Validation()
        {
          
            // The nullable comparison is false when either date is null, so a record with only one
            // date, or none, passes this rule.
            if (EndDate < StartDate)
            {
                throw new ValidationException(AppResource.REASONCODE_MSG_DATEVALIDATE);
            }
            else if (string.IsNullOrEmpty(this.Code))
            {
                // The rules are checked in order, and only the first failure is thrown. A null
                // Code and an empty Code are both rejected.
                throw new ValidationException(AppResource.REASONCODE_MSG_CODE_BLANK);
            }
            else if (string.IsNullOrEmpty(this.Description))
            {
                throw new ValidationException(AppResource.MSG_POLE_BLANKMESSAGE);
            }
            // This line is reached only when every rule passes, so the method never returns false.
            return true;
        }
        #endregion
    }
}

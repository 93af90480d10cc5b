/*
 * Holds a check account record: ID, lookup code, account name, status code and store ID. It also
 * validates the lookup code before saving. Load reads the record by ID, but AssignChecksGeneral
 * writes the values into a new borChecks stored in _Current rather than into this object's own
 * fields. Validate works on this object's fields, not on _Current, and reports failures through
 * the ValidationResult delegate.
 */
using System;

using System.Data;
using MELDADEX.APP.Common;
using Infragistics.Win;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System.Dynamic;
using MELDADEX.POP.Common;

namespace MELDADEX.RMSPOP.Forms
{
    public class borChecks
    {

        /// <summary>
        /// Load sets this to a new instance holding the loaded row; it stays null until a row is
        /// found.
        /// </summary>
        public borChecks _Current;

        public CommonEvents.ValidatonResultHandler ValidationResult;
        int _ID;
        string _LookupCode;
        string _AccountName;
        short _StatusCode;
        int _StoreID;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }

        }
        public string LookupCode
        {
            get { return _LookupCode; }
            set { _LookupCode = value; }
        }
        public string AccountName
        {
            get { return _AccountName; }
            set { _AccountName = value; }
        }
        public short StatusCode
        {
            get { return _StatusCode; }
            set { _StatusCode = value; }
        }
        public int StoreID
        {
            get { return _StoreID; }
            set { _StoreID = value; }
        }
      
        public void Load(int ID)
        {
            // Load detail data
            using(System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                conn.Open();

                try
                {
                    DataSet dsDetail = GlobalRMS.DbRms.DO.CommandChecks.SelectChecks(conn, ID);
                    conn.Close();
                    // A match was found, so assign the details to their respectful member variables
                    if (dsDetail.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = dsDetail.Tables[0].Rows[0];
                        // The return value is ignored; the loaded data is reached through
                        // _Current.
                        AssignChecksGeneral(dr);
                    }
                }
                catch (Exception e)
                {
                    GlobalRMS.HandleError(e.Message);
                }
            }

           
        }

        private borChecks AssignChecksGeneral(DataRow dr)
        {
            _Current = new borChecks();
            _Current.ID = Convert.ToInt32(dr["ID"]);
            _Current.LookupCode = Convert.ToString(dr["LookupCode"]);
            _Current.AccountName = Convert.ToString(dr["AccountName"]);
            // StoreID is not read from the row, so _Current.StoreID stays zero.
            _Current.StatusCode = Convert.ToInt16(dr["StatusCode"]);
            return _Current;
        }


        // Methods

        public bool Validate()
        {

            // The connection is opened before the blank check and closed on every return path.
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            conn.Open();
            // Null and empty both count as blank; a whitespace-only code passes this check.
            if (string.IsNullOrEmpty(_LookupCode))
            {
                conn.Close();
                ValidationResult(new RREventArgs((int)ValidationResultEnum.LookupCode, MELDADEX.APP.Resources.AppResource.CHECK_ACCNUM_BLANK));
                return false;
            }

            // The current ID is passed with the account number to the duplicate check; a true
            // result fails validation.
            if (GlobalRMS.DbRms.DO.CommandChecks.DuplicateAccNo(conn, _ID, _LookupCode))
            {
                conn.Close();
                ValidationResult(new RREventArgs((int)ValidationResultEnum.LookupCode, MELDADEX.APP.Resources.AppResource.VAL_DUPLICATE_ACC_NUM));
                return false;
            }

            conn.Close();

            return true;
        }
    }
}

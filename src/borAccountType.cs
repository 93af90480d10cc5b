/*
 * Loads one account type by ID through DO.CommandAccountType and maps the first returned row into
 * a new borAccountType held in _Current. The loading object's own properties are left untouched.
 * The properties are plain wrappers over backing fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using static GlobalRMS.DbRms;              

namespace MELDADEX.RMSPOP.Forms
{
    public class borAccountType: borCode
    {
        /// <summary>
        /// Receives the loaded record; it is replaced on each successful read and left as it was
        /// when no row matches.
        /// </summary>
        public borAccountType _Current;
        private int _ID;
        private string _Description;
        private int _DateDueType;
        private int _GracePeriod;
        private double _MinimumFinanceCharge;
        private float _AnnualInterestRate;
        private bool _ApplyFinanceChargesOnFinanceCharges;
        private double _MinimumPayment;
        private string _Code;
        private int _HQID;

        public int ID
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
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
            }
        }
        public int DateDueType
        {
            get
            {
                return _DateDueType;
            }
            set
            {
                _DateDueType = value;
            }
        }
        public int GracePeriod
        {
            get
            {
                return _GracePeriod;
            }
            set
            {
                _GracePeriod = value;
            }
        }
        public double MinimumFinanceCharge
        {
            get
            {
                return _MinimumFinanceCharge;
            }
            set
            {
                _MinimumFinanceCharge = value;
            }
        }
        public float AnnualInterestRate
        {
            get
            {
                return _AnnualInterestRate;
            }
            set
            {
                _AnnualInterestRate = value;
            }
        }
        public bool ApplyFinanceChargesOnFinanceCharges
        {
            get
            {
                return _ApplyFinanceChargesOnFinanceCharges;
            }
            set
            {
                _ApplyFinanceChargesOnFinanceCharges = value;
            }
        }
        public double MinimumPayment
        {
            get
            {
                return _MinimumPayment;
            }
            set
            {
                _MinimumPayment = value;
            }
        }
        public string Code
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
        public int HQID
        {
            get
            {
                return _HQID;
            }
            set
            {
                _HQID = value;
            }
        }

        public void Load(Int32 ID)
        {
            SqlConnection conn = new SqlConnection(Session.ConnectionString);
            conn.Open();
            try
            {
                // conn.Open sits outside the try, so a connection failure reaches the caller
                // instead of HandleError.
                DataSet ds = DO.CommandAccountType.SelectAccountType(conn, ID);
                conn.Close();
                // When no row matches, _Current is left unchanged; when several rows come back,
                // only the first is used.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    AssignAccType(dr);
                }
            }
            catch (Exception ex)
            {

                GlobalRMS.HandleError(ex.Message);
            }
        }
        /// <summary>
        /// _Current is assigned before the columns are converted, so if a conversion throws,
        /// _Current keeps a partly filled record and Load reports the error.
        /// </summary>
        private borAccountType AssignAccType(DataRow dr)
        {
            _Current = new borAccountType();
            _Current.ID = Convert.ToInt32(dr["ID"]);
            _Current.Description = Convert.ToString(dr["Description"]);
            _Current.DateDueType = Convert.ToInt32(dr["DateDueType"]);
            _Current._GracePeriod = Convert.ToInt32(dr["_GracePeriod"]);
            _Current.MinimumFinanceCharge = Convert.ToDouble(dr["MinimumFinanceCharge"]);
            // This is a direct cast, so the column must hold a boxed float (System.Single)
            // exactly; a double or DBNull value throws InvalidCastException.
            _Current.AnnualInterestRate = (float)dr["AnnualInterestRate"];
            _Current.ApplyFinanceChargesOnFinanceCharges = Convert.ToBoolean(dr["ApplyFinanceChargesOnFinanceCharges"]);
            _Current.MinimumPayment = Convert.ToDouble(dr["MinimumPayment"]);
            _Current.Code = Convert.ToString(dr["Code"]);
            _Current.Name = Convert.ToString(dr["Name"]);
            _Current.HQID = Convert.ToInt32(dr["HQID"]);
            // Load ignores the returned value and relies on _Current instead.
            return _Current;
        }

    }
}

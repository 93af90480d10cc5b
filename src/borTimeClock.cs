/*
 * Holds one time clock entry for a cashier, with a required time in and an optional time out. Load
 * reads the entry by ID and copies the first row into the properties, leaving them unchanged when
 * no row comes back; errors go to GlobalRMS.HandleError. Validate checks the times and then the
 * cashier, reporting the first failure through ValidationResult.
 */
using System;
using SelneRia.POS.Forms.Common;
using System.Data;
using System.Data.SqlClient;
using SelneRia.POS.Common;

namespace MELDADEX.RMSPOP.Forms
{
    public class borTimeClock
    {
        public borTimeClock _Current;

        /// <summary>
        /// Validate invokes this delegate without a null check, so it must be assigned before any
        /// validation that can fail.
        /// </summary>
        public CommonEvents.ValidatonResultHandler ValidationResult;

        private int _ID;
        private int _CashierID;
        private DateTime _TimeIn;
        private DateTime? _TimeOut;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public int CashierID
        {
            get { return _CashierID; }
            set { _CashierID = value; }
        }

        public DateTime TimeIn
        {
            get { return _TimeIn; }
            set { _TimeIn = value; }
        }

        public DateTime? TimeOut
        {
            get { return _TimeOut; }
            set { _TimeOut = value; }
        }




        public void Load(int ID)
        {

            using (SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                conn.Open();
                try
                {
                    DataSet ds = GlobalRMS.DbRms.DO.CommandTimeClock.SelectTimeClock(conn, ID);
                    conn.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = ds.Tables[0].Rows[0];
                        AssignTimeClock(dr);
                    }
                }
                catch (Exception ex)
                {
                    GlobalRMS.HandleError(ex.Message);
                }
            }
        }

        private void AssignTimeClock(DataRow dr)
        {
            ID = Convert.ToInt32(dr["ID"]);
            _CashierID = Convert.ToInt32(dr["CashierID"]);
            TimeIn = Convert.ToDateTime(dr["TimeIn"]);
            // A database null maps to a null TimeOut rather than to a DateTime value.
            TimeOut = Convert.IsDBNull(dr["TimeOut"]) ? null : (DateTime?)dr["TimeOut"];

        }

        public bool Validate()
        {
            DateTime TimeIn1 = Convert.ToDateTime(TimeIn);
            // A null TimeOut converts to DateTime.MinValue here, so the HasValue test below keeps
            // an empty time out from failing the order check.
            DateTime TimeOut1 = Convert.ToDateTime((object)TimeOut);

            // Example: in at 09:00 and out at 08:30 fails with the date-time message, and
            // CashierID is then not checked.
            if (TimeOut1 < TimeIn1 && TimeOut.HasValue)
            {
                ValidationResult(new RREventArgs(0, MELDADEX.APP.Resources.AppResource.VAL_DATETIME));
                return false;
            }

            if (CashierID == 0)
            {
                ValidationResult(new RREventArgs(0, MELDADEX.APP.Resources.AppResource.TimeClock_VAL_CashierID));
                return false;

            }
            return true;
        }
    }
}

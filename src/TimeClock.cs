/*
 * Edits time clock entries of cashiers. One entry is held in current, created empty by initRec or
 * filled by Load. LoadCashier returns cashier names as a DataSet. Save updates an entry or inserts
 * it and takes the new ID, then commits and reselects. Delete removes an entry by ID in its own
 * transaction.
 */
using System;
using System.Collections;

using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Common;

using System.Data;
using System.Data.SqlClient;

using MELDADEX.APP.Resources;


namespace MELDADEX.RMSPOP.Forms
{
    public class TimeClock : boBase
    {

        private borTimeClock _co = null;
        private Hashtable hsTimeClock;

        public TimeClock() { }

        #region Property region
        public borTimeClock current
        {
            get { return _co; }
            set { _co = value; }
        }
        #endregion 

        public bool initRec()
        {

            _co = new borTimeClock();
            return true;

        }

        public override void Clear()
        {
            _co = null;
        }

        /// <summary>
        /// Drops the held entry, then loads a new borTimeClock by ID. The method always returns
        /// true.
        /// </summary>
        public bool Load(int ID)
        {
            Clear();

            _co = new borTimeClock();
            _co.Load(ID);

            return true;
        }


        /// <summary>
        /// Load the Cashier Name
        /// </summary>
        public DataSet LoadCashier()
        {
            // If the select fails, the error is reported, and the empty DataSet created here is
            // returned instead of throwing.
            DataSet dtSet = new DataSet();

            SqlConnection cnnDb = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            cnnDb.Open();

            try
            {
                dtSet = GlobalRMS.DbRms.DO.CommandTimeClock.SelectCashierName(cnnDb);
                cnnDb.Close();
            }
            catch (Exception ex)
            {
                cnnDb.Close();
                GlobalRMS.HandleError(ex.Message);
            }
            return dtSet;
        }

        /// <summary>
        /// Unlike Delete, this method passes any exception on to the caller after the using block
        /// disposes the connection. Dispose ends the uncommitted transaction. The method returns
        /// true only after a successful commit.
        /// </summary>
        public bool Save(borTimeClock borTimeClock)
        {
            bool blnReturn = false;
            using (SqlConnection cnnDb = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {

                cnnDb.Open();

                SqlTransaction tran = null;
                try
                {
                    tran = cnnDb.BeginTransaction();

                    //Assign Time Clock details
                    AssignTimeClock(borTimeClock);

                    // An update result of 0 leads to an insert, and the returned value becomes
                    // borTimeClock.ID. The reselect after the commit uses that ID.
                    if (GlobalRMS.DbRms.DO.CommandTimeClock.UpdateTimeClock(tran, hsTimeClock) == 0)
                        borTimeClock.ID = GlobalRMS.DbRms.DO.CommandTimeClock.InsertTimeClock(tran, hsTimeClock);

                    tran.Commit();

                    cnnDb.Close();

                    GlobalRMS.DbRms.DO.CommandTimeClock.SelectTimeClock(cnnDb, borTimeClock.ID);

                    blnReturn = true;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return blnReturn;
        }

        /// <summary>
        /// Sends four values: ID, CashierID, TimeIn and TimeOut.
        /// </summary>
        private void AssignTimeClock(borTimeClock borTimeClock)
        {
            hsTimeClock = new Hashtable();

            hsTimeClock.Add("ID", borTimeClock.ID);
            hsTimeClock.Add("CashierID", borTimeClock.CashierID);
            hsTimeClock.Add("TimeIn", borTimeClock.TimeIn);
            hsTimeClock.Add("TimeOut", borTimeClock.TimeOut);
           
        }

        /// <summary>
        /// Returns true after a commit. On error it rolls back, reports through HandleError and
        /// returns false.
        /// </summary>
        public bool Delete(int ID)
        {

            bool blnReturn = false;

            SqlTransaction tran = null;

            using (SqlConnection cnn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {

                cnn.Open();
                try
                {
                    tran = cnn.BeginTransaction();
                    GlobalRMS.DbRms.DO.CommandTimeClock.DeleteTimeClock(tran, ID);
                    tran.Commit();

                    blnReturn = true;

                }
                catch (Exception ex)
                {
                    if (tran != null)
                        tran.Rollback();

                    GlobalRMS.HandleError(ex.Message);
                }
            }
            return blnReturn;
        }
        public override DataSet GetSchema()
        {
            return null;
        }
    }
}

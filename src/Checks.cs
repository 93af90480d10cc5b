/*
 * Manages one check record: Load fetches it, Save writes a given borChecks to the database and
 * Delete removes one by ID. Save builds a hashtable of the record's ID, lookup code, account name
 * and status code, tries an update inside a transaction, and inserts when the update returns 0,
 * storing the new ID on the object. Connections are opened in using blocks, so they are disposed
 * on leaving Save or Delete.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace MELDADEX.RMSPOP.Forms
{
    public class Checks : boBase
    {
        private System.Collections.Hashtable hschecks;
        private borChecks _co = null;

        public Checks()
        {
        }
        public borChecks current
        {
            get { return _co; }
            // Public setter, so outside code can replace the held record; Load uses it as well.
            set { _co = value; }
        }
        public bool InitRec()
        {
            _co = new borChecks();
            return true;
        }

        public bool Load(int ID)
        {
            Clear();
            _co = new borChecks();
            _co.Load(ID);
            // After borChecks.Load, current is replaced by whatever that object's _Current field
            // holds, so the record kept is the _Current object, not the instance just created.
            current = _co._Current;
            return true;

        }

        #region boBase methods

        public override void Clear()
        {
            _co = null;
        }

        public bool Save(borChecks borChecks)
        {
            bool returnVal = false;
            using (SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                SqlTransaction trans = null;
                conn.Open();
                try
                {
                    trans = conn.BeginTransaction();
                    AssignChecksDetails(borChecks);
                    // A return of 0 from UpdateCheck leads to InsertCheck with the same hashtable,
                    // and its result becomes borChecks.ID.
                    if (GlobalRMS.DbRms.DO.CommandChecks.UpdateCheck(trans, hschecks) == 0)
                        borChecks.ID = GlobalRMS.DbRms.DO.CommandChecks.InsertCheck(trans, hschecks);

                    trans.Commit();
                    conn.Close();
                    GlobalRMS.DbRms.DO.CommandChecks.SelectChecks(conn, borChecks.ID);
                    returnVal = true;


                }
                catch (Exception ex)
                {
                    if (trans != null)
                        trans.Rollback();
                    conn.Close();
                    // Save failures are rolled back, reported through HandleError and returned as
                    // false.
                    GlobalRMS.HandleError(ex.Message);
                }
                return returnVal;
            }
        }

        private void AssignChecksDetails(borChecks borChecks)
        {
            hschecks = new Hashtable();
            hschecks.Add("ID", borChecks.ID);
            hschecks.Add("LookupCode", borChecks.LookupCode);
            hschecks.Add("AccountName", borChecks.AccountName);
            hschecks.Add("StatusCode", borChecks.StatusCode);
        }

        public bool Delete(int CheckID)
        {
            bool returnVal = false;
            SqlTransaction trans = null;
            using (SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                conn.Open();
                try
                {
                    trans = conn.BeginTransaction();
                    GlobalRMS.DbRms.DO.CommandChecks.DeleteCheck(trans, CheckID);
                    trans.Commit();
                    conn.Close();
                    returnVal = true;

                }
                catch (Exception)
                {

                    // Errors in Delete are rolled back and not reported, so the caller only sees
                    // false.
                    if (trans != null)
                    {
                        trans.Rollback();
                    }


                }
            }
            return returnVal;
        }
        public override DataSet GetSchema()
        {
            return null;
        }
        #endregion
    }
}

/*
 * Saves and deletes reason-code records and loads one into current. Save first raises a
 * before-save event on the ApplicationSession taken from ServiceProvider; if that event reports
 * cancellation, Save returns true without touching the database. Otherwise it checks that the code
 * is unique, upserts the flattened hsReasonCode map in one transaction, and raises the after-save
 * event only on success. Save rethrows database and validation exceptions after rolling back,
 * whereas Delete swallows them and returns false.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using GlobalRMS;
using MELDADEX.APP.Core.Shared;
using MELDADEX.RMSPOP.Common;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Mapped from dbo.ReasonCode
    /// </summary>
    public class ReasonCode : boBase
    {
        /// <summary>
        /// Column-name to value map rebuilt by AssignReasonCode on each save before the update or
        /// insert call.
        /// </summary>
        private Hashtable hsReasonCode;
        private borReasonCode _co = null;

        public ReasonCode() { }

        public borReasonCode current
        {
            get { return (_co); }
            set { _co = value; }
        }

        public bool InitRec()
        {
            _co = new borReasonCode();
            return true;
        }

        public override void Clear()
        {
            _co = null;
        }

        /// <summary>
        /// After the load, current is replaced with _co._Current, so callers see the object that
        /// the loader exposes rather than the wrapper created here. It always returns true.
        /// </summary>
        public bool Load(int  ID)
        {
            Clear();
            _co = new borReasonCode();
            _co.Load(ID);
            current = _co._Current;
            return true; 
        }

        public bool Save(borReasonCode borReasonCode)
        {
            // The session is resolved on every call; both the before-save and after-save events
            // are raised on it.
            var session = (ApplicationSession) ServiceProvider.Instance.GetObject(typeof (ApplicationSession));

            // handling event before save
            var eventCancel = session.RaiseEvent_onReasonCodeSavedBefore(borReasonCode);

            // if event is handled indicate stop doing default action - return info about event state
            if (eventCancel)
                return true;

            // it's not, do the default action
            var result = false;

            using (var oConn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                oConn.Open();
                SqlTransaction oTxn = null;
                try
                {
                    oTxn = oConn.BeginTransaction();
                    
                    // A non-zero result for this Code and ID aborts the save with a
                    // ValidationException built from AppResource.UNIQUE_MSG. The catch below rolls
                    // back and rethrows it to the caller.
                    if (GlobalRMS.DbRms.CheckTableCode("ReasonCode", "Code", borReasonCode.Code, oConn, oTxn, borReasonCode.ID) != 0)
                        throw new ValidationException(String.Format(AppResource.UNIQUE_MSG, AppResource.FRM_SELECT_CODE),
                            null);
                 
                    AssignReasonCode(borReasonCode);
                    // Upsert: 0 updated rows means the record is new, so it is inserted and its
                    // new ID is written back before the commit.
                    if (GlobalRMS.DbRms.DO.CommandReasonCode.UpdateReasonCode(oTxn, hsReasonCode) == 0)
                        borReasonCode.ID = GlobalRMS.DbRms.DO.CommandReasonCode.InsertReasonCode(oTxn, hsReasonCode);
                
                    oTxn.Commit();
                    oConn.Close();
                    GlobalRMS.DbRms.DO.CommandReasonCode.SelectReasonCode(oConn, borReasonCode.ID);
                    result = true;
                }
                catch (Exception ex)
                {
                    // The exception is rethrown, so result stays false and the after-save event is
                    // not raised.
                    if (oTxn != null) oTxn.Rollback();
                    oConn.Close();
                    throw ex;
                }
            }

            // A save that the before-save event cancelled has already returned, so only a real
            // database save triggers this event.
            if (result)
                session.RaiseEvent_onReasonCodeSavedAfter(borReasonCode);
            return result;
        }

        private void AssignReasonCode(borReasonCode borReasonCode)
        {
            hsReasonCode  = new Hashtable();
            hsReasonCode.Add("ID", borReasonCode.ID);
            hsReasonCode.Add("Code", borReasonCode.Code);
            hsReasonCode.Add("Description", borReasonCode.Description);
            hsReasonCode.Add("Type", borReasonCode.Type);
            // Unset dates are stored as DBNull.Value so the command writes SQL NULL rather than a
            // null object.
            if (!borReasonCode.StartDate.HasValue)
            {
                hsReasonCode.Add("StartDate", System.DBNull.Value);
            }
            else
            {
                hsReasonCode.Add("StartDate", borReasonCode.StartDate);
            }
            if (!borReasonCode.EndDate.HasValue)
            {
                hsReasonCode.Add("EndDate", System.DBNull.Value);
            }
            else
            {
                hsReasonCode.Add("EndDate", borReasonCode.EndDate);
            }
        }

        /// <summary>
        /// Deletes the reason code by ID in its own transaction. Exceptions are caught and reported
        /// only as a false return.
        /// </summary>
        public bool Delete(int ID)
        {
            bool Result=false;

            SqlTransaction Txn = null;
            using (SqlConnection oConn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                oConn.Open();
                try
                {
                    Txn = oConn.BeginTransaction();
                    GlobalRMS.DbRms.DO.CommandReasonCode.DeleteReasonCode(Txn, ID);
                    Txn.Commit();
                    oConn.Close();
                    Result = true;
                }
                catch (Exception ex)
                {
                    if (Txn != null)
                    {
                        Txn.Rollback();
                    }
                }

            }
            return (Result);
        }

        public override DataSet GetSchema()
        {
            return (null);
        }
    }
}

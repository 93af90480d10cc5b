/*
 * Keeps one borPaymentDeviceProfile as the working record and persists profiles. InitRec or Load
 * fill the _co field that the current property exposes, Save writes a profile passed in by the
 * caller, and Delete removes one by ID. Save and Delete each open their own SqlConnection and run
 * their data calls inside one SqlTransaction, committing on success and rolling back on an
 * exception. Save hands the record to the data layer as a Hashtable, which AssignProfileDetails
 * rebuilds into the shared hsPaymentDeviceProfile field just before use.
 */
using System;
using System.Collections;
using MELDADEX.RMSPOP.DB;
using System.Data;
using System.Data.SqlClient;
namespace MELDADEX.RMSPOP.Forms
{
    public class PaymentDeviceProfile : boBase
    {
        Hashtable hsPaymentDeviceProfile;
        /// <summary>
        /// borPaymentDeviceProfile _co object
        /// </summary> 
        borPaymentDeviceProfile _co = null;

        /// <summary>
        /// constructor
        /// </summary>
        public PaymentDeviceProfile()
        { }
        /// <summary>
        /// current PaymentDeviceProfile
        /// </summary>
        public borPaymentDeviceProfile current
        {
            get { return _co; }
            set { _co = value; }
        }

        /// <summary>
        /// create a new record
        /// </summary>
        /// <returns></returns>
        public bool InitRec()
        {
            _co = new borPaymentDeviceProfile();
            return true;
        }
        /// <summary>
        /// to load a PaymentDeviceProfile
        /// </summary>
        /// <returns></returns>
        public bool Load(int ID)
        {
            // Load drops the old record, then asks a new loader to read the row; the loader stores
            // its result in its own _Current, and that becomes the working record. If the loader's
            // error path runs and returns, _Current was never set, so current ends up null while
            // true is still returned.
            Clear();
            _co = new borPaymentDeviceProfile();
            _co.Load(ID);
            current = _co._Current;
            return true;
        }
       
        /// <summary>
        /// Assign the values of the business objects to the collection
        /// </summary>
        /// <param name="borPaymentDeviceProfile"></param>
        /// <returns></returns>
        private void AssignProfileDetails(borPaymentDeviceProfile borPaymentDeviceProfile)
        {
            // A new table on each call keeps Hashtable.Add from throwing on keys left over from an
            // earlier save; the uppercase keys are what the update and insert calls receive.
            hsPaymentDeviceProfile = new Hashtable();
            hsPaymentDeviceProfile.Add("ID", borPaymentDeviceProfile.ID);
            hsPaymentDeviceProfile.Add("PROFILEID", borPaymentDeviceProfile.ProfileID);
            hsPaymentDeviceProfile.Add("PROCESSORTYPE", borPaymentDeviceProfile.ProcessorType);
            hsPaymentDeviceProfile.Add("GATEWAYCONTROL", borPaymentDeviceProfile.GatewayControl);
        }
        /// <summary>
        /// to save a PaymentDeviceProfile
        /// </summary>
        /// <returns></returns>
        public bool Save(borPaymentDeviceProfile borPaymentDeviceProfile)
        {
            bool result = false;
            SqlConnection globalConnection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            SqlTransaction globaltransaction = null;
            // Open sits outside the try, so a connection failure reaches the caller as an
            // exception rather than as a false result.
            globalConnection.Open();
            try
            {
                globaltransaction = globalConnection.BeginTransaction();
                // An update is tried first; a result of 0 from it is taken as no existing row, so
                // the same table is inserted and the returned value is written back into the
                // passed object's ID. Both calls share the transaction, so the commit covers
                // whichever one ran.
                AssignProfileDetails(borPaymentDeviceProfile);
                //now save the record
                if (GlobalRMS.DbRms.DO.CommandPaymentProcessing.UpdatePayDeviceProfile(globaltransaction, hsPaymentDeviceProfile) == 0)
                    borPaymentDeviceProfile.ID = GlobalRMS.DbRms.DO.CommandPaymentProcessing.InsertPayDeviceProfile(globaltransaction, hsPaymentDeviceProfile);        
                globaltransaction.Commit();
                globalConnection.Close();
                result = true;
            }
            catch (Exception ex)
            {
                // The null check covers a failure in BeginTransaction itself, when there is
                // nothing to roll back.
                if (globaltransaction != null)
                    globaltransaction.Rollback();
                globalConnection.Close();
                GlobalRMS.HandleError(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// to delete a PaymentDeviceProfile
        /// </summary>
        /// <returns></returns>
        public bool Delete(int ID)
        {
            bool result = false;
            SqlTransaction globaltransaction = null;
            SqlConnection globalConnection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            globalConnection.Open();
            try
            {
                globaltransaction = globalConnection.BeginTransaction();
                //delete the records
                GlobalRMS.DbRms.DO.CommandPaymentProcessing.DeletePayDeviceProfile(globaltransaction, ID);
                globaltransaction.Commit();
                globalConnection.Close();
                result = true;
            }
            catch (Exception)
            {
                // Unlike Save, this path does not pass the exception to HandleError; the caller
                // only sees false.
                if (globaltransaction != null)
                {
                    globaltransaction.Rollback();
                }
                globalConnection.Close();
            }
            return result;
        }
        public override void Clear()
        {
            _co = null;
        }
        /// <summary>
        /// no schema is provided
        /// </summary>
        /// <returns></returns>
        public override DataSet GetSchema()
        {
            return null;
        }      
    }      
}

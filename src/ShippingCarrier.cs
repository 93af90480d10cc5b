/*
 * Loads, saves and deletes shipping carriers and their services for a form, around a
 * borShippingCarrier held in _co. Save runs in one transaction: it checks that Name is unique and
 * writes the carrier by updating it, or inserting it when the update returns 0. It then writes
 * each service in ServicesList with the carrier's ID and deletes each service listed in
 * _ServiceTable. Save rethrows failures after rolling back, while Delete removes a carrier's
 * services and then the carrier, and returns false on failure.
 */
using System;
using MELDADEX.RMSPOP.Common;
using MELDADEX.APP.BOCoreLib;
using MELDADEX.APP.Resources;
using System.Data.SqlClient;
using System.Data;
using System.Collections;
using MELDADEX.APP.BO;


namespace MELDADEX.RMSPOP.Forms
{
    public class ShippingCarrier : boBase
    {

        #region MemberDeclaration
        private Hashtable hsShippingCarrier;
        private Hashtable hsShippingService;
        /// <summary>
        /// Null until InitRec or Load, and null again after Clear.
        /// </summary>
        private borShippingCarrier _co = null;
        #endregion

        #region Contructors and Destructor
        public ShippingCarrier()
        {

        }
        #endregion

        #region properties
        public borShippingCarrier current
        {
            get { return _co; }
            set { _co = value; }
        }

        #endregion

        #region methods
        public bool InitRec()
        {
            _co = new borShippingCarrier();
            return true;
        }

        public override void Clear()
        {
            _co = null;
        }

        public bool Load(int ID)
        {
            Clear();
            _co = new borShippingCarrier();
            _co.Load(ID);
            // Replaces the object made here with its loaded _Current, so current ends up holding
            // that object.
            current = _co._Current;
            return true;
        }

        public bool Save(borShippingCarrier borShippingCarrier)
        {
            bool bCheck = false;
            using (SqlConnection connection= new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {

                SqlTransaction sqlTransaction = null;
                connection.Open();
                try
                {
                    sqlTransaction = connection.BeginTransaction();
                    // The carrier's own ID is passed with the name; a nonzero result throws
                    // ValidationException before any write, and the catch rolls back and rethrows
                    // it.
                    if (GlobalRMS.DbRms.CheckTableCode("ShippingCarrier", "Name", borShippingCarrier.Name, connection, sqlTransaction, borShippingCarrier.ID) != 0)
                        throw new ValidationException(string.Format(AppResource.UNIQUE_MSG, AppResource.FRM_SELECT_NAME));


                    GlobalRMS.HandleValidation(AppResource.MSG_SHIPPING_SAVE);

                    AssignShippingCarrierDetails(borShippingCarrier);

                    // The carrier is written before its services, and an insert stores the new ID
                    // on the carrier first, so every service row below carries the correct
                    // CarrierID.
                    if (GlobalRMS.DbRms.DO.CommandShippingCarrier.UpdateShippingCarrier(sqlTransaction, hsShippingCarrier) == 0)
                        borShippingCarrier.ID = GlobalRMS.DbRms.DO.CommandShippingCarrier.InsertShippingCarrier(sqlTransaction, hsShippingCarrier);
                    int nIndex, nID;
                    // Each service is updated, or inserted when its update returns 0.
                    foreach (ShippingService ss in borShippingCarrier.ServicesList)
                    {
                        AssignShippingServiceDetails(ss, borShippingCarrier.ID);
                        if (GlobalRMS.DbRms.DO.CommandShippingCarrier.UpdateShippingService(sqlTransaction, hsShippingService) == 0)
                            nIndex = GlobalRMS.DbRms.DO.CommandShippingCarrier.InsertShippingService(sqlTransaction, hsShippingService);
                    }
                    // Every row in _ServiceTable is deleted by the value in its ID column, within
                    // the same transaction as the writes above.
                    foreach (DataRow dr in borShippingCarrier._ServiceTable.Rows)
                    {
                        nID = Convert.ToInt32(dr["ID"]);
                        GlobalRMS.DbRms.DO.CommandShippingCarrier.DeleteShippingService(sqlTransaction, nID);
                    }
                    sqlTransaction.Commit();
                    connection.Close();
                    GlobalRMS.DbRms.DO.CommandShippingCarrier.SelectShippingCarrier(connection, borShippingCarrier.ID);

                    bCheck = true;
                }
                catch (Exception ex)
                {
                    if (sqlTransaction != null) sqlTransaction.Rollback();
                    connection.Close();

                    throw (ex);
                }
            }
            return bCheck;
        }

        /// <summary>
        /// Charges are keyed by position in service.Charges, starting at 1. For example, three
        /// charges give Value1..Value3 and Charge1..Charge3. Because IndexOf returns the first
        /// match, the same charge appearing twice yields a repeated key and Hashtable.Add throws.
        /// </summary>
        private void AssignShippingServiceDetails(ShippingService service, int CarrierID)
        {
            hsShippingService = new Hashtable();
            hsShippingService.Add("ID", service.Serv_ID);
            hsShippingService.Add("CarrierID", CarrierID);
            hsShippingService.Add("Name", service.ServiceName);
            hsShippingService.Add("ChargeByWeight", service.ChargeByWeight);
            hsShippingService.Add("Interpolate", service.Interpolate);
            DataTable dt = new DataTable();
            dt.Columns.Add("Value1", typeof(float));
            dt.Columns.Add("Charge1", typeof(double));
            int n = 1;
            foreach (ShippingServiceCharge Ssc in service.Charges)
            {
                n = service.Charges.IndexOf(Ssc) + 1;
                hsShippingService.Add("Value" + n, Ssc.Value);
                hsShippingService.Add("Charge" + n, Ssc.Charge);
            }
            hsShippingService.Add("LastUpdated", service.Serv_LastUpdated);
        }

        private void AssignShippingCarrierDetails(borShippingCarrier borShippingCarrier)
        {
            hsShippingCarrier = new Hashtable();
            hsShippingCarrier.Add("ID", borShippingCarrier.ID);
            hsShippingCarrier.Add("Name", borShippingCarrier.Name);
            hsShippingCarrier.Add("URL", borShippingCarrier.URL);
            hsShippingCarrier.Add("TrackingURL", borShippingCarrier.TrackingURL);
            hsShippingCarrier.Add("ShippingURL", borShippingCarrier.ShippingURL);
            hsShippingCarrier.Add("LastUpdated", borShippingCarrier.LastUpdated);
        }

        /// <summary>
        /// Removes all of the carrier's services before the carrier, in one transaction. Any
        /// exception rolls back and returns false without being reported.
        /// </summary>
        public bool Delete(int ShippingCarID)
        {
            bool bCheck = false;
            SqlTransaction sqlTransaction = null;
            using (SqlConnection connection= new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                connection.Open();
                try
                {
                    sqlTransaction = connection.BeginTransaction();
                    GlobalRMS.DbRms.DO.CommandShippingCarrier.DeleteAllAhippingService(sqlTransaction, ShippingCarID);
                    GlobalRMS.DbRms.DO.CommandShippingCarrier.DeleteShippingCarrier(sqlTransaction, ShippingCarID);
                    sqlTransaction.Commit();
                    connection.Close();
                    bCheck = true;
                }
                catch (Exception)
                {
                    if (sqlTransaction != null) { sqlTransaction.Rollback(); }
                }
            }
            return bCheck;
        } 
        #endregion

        #region MethodNotImplemented
        public override DataSet GetSchema()
        {
            return null;
        } 
        #endregion
    }
}

/*
 * Reads, saves and deletes a customer's shipping addresses. Save walks the rows of a DataSet
 * inside the caller's transaction, updating each address or inserting it when the update returns
 * 0. It marks the row flagged Setprimary as the customer's primary ship-to address and then
 * deletes the rows listed in a separate table. Deletions go through Delete, which opens its own
 * connection and transaction.
 */
using System;
using MELDADEX.RMSPOP.Common;
using System.Data.SqlClient;
using System.Data;
using System.Collections;
using MELDADEX.APP.BO;

namespace MELDADEX.RMSPOP.Forms
{
    public class ShippingAddress : boBase
    {
        #region Members
        private Hashtable hschecks;
        private borShippingAddress _co = null;
        #endregion

        #region Constructor

        public ShippingAddress() { }
        #endregion

        #region Property
        public borShippingAddress current
        {
            get { return _co; }
            set { _co = value; }
        }
        #endregion

        #region Methods
        public bool InitRec()
        {
            _co = new borShippingAddress();
            return true;
        }
        public bool Load(int ID)
        {
            Clear();
            _co = new borShippingAddress();
            _co.Load(ID);
            current = _co;
            return true;
        }

        public override void Clear()
        {
            _co = null;
        }

        /// <summary>
        /// Uses its own connection, opened and closed around the one select.
        /// </summary>
        public DataSet SelectShippingAddress(int CustID)
        {
            DataSet dsShippingAdd = new DataSet();
            using (SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                con.Open();
                dsShippingAdd = GlobalRMS.DbRms.DO.CommandShippingAddress.SelectShippingAddressByCustId(con, CustID);
                con.Close();
                return dsShippingAdd;
            }
        }

        /// <summary>
        /// Takes the rows of the first table. The method does not commit tran, and its return value
        /// is the ID of the primary address, or 0 when no row is flagged.
        /// </summary>
        public int  Save(DataSet dsShippingAdd, int CustomerID, DataTable dtDelete, SqlTransaction tran)
        {
            int index = 0;
            try
            {

                int nID = 0;
                for (int ictr = 0; ictr < dsShippingAdd.Tables[0].Rows.Count; ictr++)
                {
                    nID = 0;
                    AssignShippingAddrsDetails(dsShippingAdd.Tables[0].Rows[ictr], CustomerID);
                    // AssignShippingAddrsDetails refills hschecks for this row before each update
                    // or insert reads it.
                    if (GlobalRMS.DbRms.DO.CommandShippingAddress.UpdateShippingAddress(tran, hschecks) == 0)
                    {
                        nID = GlobalRMS.DbRms.DO.CommandShippingAddress.InsertShippingAddress(tran, hschecks);
                        // The new ID is written back into the row, so the caller's DataSet matches
                        // the database after the insert.
                        dsShippingAdd.Tables[0].Rows[ictr]["ID"] = nID;
                    }
                    // Setprimary is compared as text with "1". For an existing row, nID stays 0
                    // and the row's own ID from hschecks is used, so a row with ID 7 makes 7 the
                    // primary. If several rows are flagged, each one updates the customer in turn
                    // and the last one is returned.
                    if (dsShippingAdd.Tables[0].Rows[ictr]["Setprimary"].ToString() == "1")
                    {
                        if (nID == 0)
                            nID = Convert.ToInt32(hschecks["ID"]);
                        GlobalRMS.DbRms.DO.CommandCustomer.UpdateCustomerPrimaryShipToID(tran, CustomerID, nID);

                        index = nID;
                    }
                }

                // Each deletion calls Delete, which runs on a separate connection and transaction,
                // so these deletions are not part of tran.
                if (dtDelete.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtDelete.Rows)
                    {
                        Delete(Convert.ToInt32(dr["ID"]));
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors go to HandleError and the method returns the index found so far; tran is
                // left for the caller to roll back or commit.
                GlobalRMS.HandleError(ex.Message);
            }
            return index;
        }

        /// <summary>
        /// To assign a shippAddress details to ShippAddress Table columns
        /// </summary>
        private void AssignShippingAddrsDetails(DataRow dr, int CustomerID)
        {

            // The row must have every column read here, or the DataRow indexer throws. CustomerID
            // comes from the argument, not from the row.
            hschecks = new Hashtable();
            hschecks.Add("ID", dr["ID"]);
            hschecks.Add("Address", dr["Address"]);
            hschecks.Add("Address2", dr["Address2"]);
            hschecks.Add("City", dr["City"]);
            hschecks.Add("Company", dr["Company"]);
            hschecks.Add("Country", dr["Country"]);
            hschecks.Add("CustomerID", CustomerID);
            hschecks.Add("EmailAddress", dr["EmailAddress"]);
            hschecks.Add("FaxNumber", dr["FaxNumber"]);
            hschecks.Add("Name", dr["Name"]);
            hschecks.Add("PhoneNumber", dr["PhoneNumber"]);
            hschecks.Add("State", dr["State"]);
            hschecks.Add("Zip", dr["Zip"]);
        }

        /// <summary>
        /// To delete a Shipping address based on the Shipping address id
        /// </summary>
        public bool Delete(int ShipAddrID)
        {
            bool bdel = false;
            SqlTransaction tran = null;
            // Any exception rolls back and returns false without reporting the error.
            using (SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                con.Open();
                try
                {
                    tran = con.BeginTransaction();
                    GlobalRMS.DbRms.DO.CommandShippingAddress.DeleteShippingAddress(tran, ShipAddrID);
                    tran.Commit();
                    con.Close();
                    bdel = true;
                }
                catch (Exception)
                {
                    if (tran != null)
                    {
                        tran.Rollback();
                    }
                }
            }
            return bdel;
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

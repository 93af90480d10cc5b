/*
 * Persists physical inventory counts: a header record, its entry rows, and the item updates that
 * follow from them. Save stores the header and replaces the entry rows, while CommitData does the
 * same and then applies each counted item's last-count time, quantity and status, all in one SQL
 * transaction so a failure leaves nothing half written. AssignPhysicalInvDetails turns the header
 * into the Hashtable the update and insert commands read, and an update affecting zero rows falls
 * through to an insert that supplies the new ID. Load and InitRec set the record exposed by
 * Current.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;    
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

using DbRms = GlobalRMS.DbRms;
using static GlobalRMS.DbRms;

namespace MELDADEX.RMSPOP.Forms
{
    public class PhysicalInventory : boBase
    {
        Hashtable hsPhyInv;
        borPhysicalInventory _co = null;

        public PhysicalInventory()
        {
        }

        public borPhysicalInventory Current
        {
            get { return _co; }
        }

        public bool InitRec()
        {
            _co = new borPhysicalInventory();
            return true;
        }

        public bool Load(int ID)
        {
            Clear();
            _co = new borPhysicalInventory();
            _co.Load(ID);
            return true;
        }

        /// <summary>
        /// Entries are written before the per-item loop, and every change shares one transaction;
        /// any exception rolls it all back and is rethrown to the caller rather than reported here.
        /// </summary>
        public bool CommitData(borPhysicalInventory borPhysicalInv, DataSet dsInvEntry, DataTable dtInv)
        {

            bool ok = false;

            SqlConnection connection = new SqlConnection(DbRms.Session.ConnectionString);
            SqlTransaction transaction = null;

            connection.Open();

            try
            {
                transaction = connection.BeginTransaction();

                AssignPhysicalInvDetails(borPhysicalInv);

                if (DO.CommandPhysicalInventory.UpdatePhysicalInventory(transaction, hsPhyInv) == 0)
                    borPhysicalInv.ID = DO.CommandPhysicalInventory.InsertPhysicalInventory(transaction, hsPhyInv);


                // Each entry row is tied to the header ID, which a just-inserted header only has
                // at this point, and stamped with the commit time.
                foreach (DataRow row in dsInvEntry.Tables[0].Rows)
                {

                    row["PhysicalInventoryID"] = borPhysicalInv.ID;
                    row["CountTime"] = System.DateTime.Now;
                }

                // Existing entries for the inventory are deleted before the insert, so the table's
                // rows replace them instead of being added alongside.
                DO.CommandPhysicalInventoryEntry.DeletePhyInvEntry(transaction, borPhysicalInv.ID);
                DO.CommandPhysicalInventoryEntry.InsertPhysicalInventoryEntry(transaction, dsInvEntry);

                for (int i = 0; i < dtInv.Rows.Count; i++)
                {
                    // An empty or DBNull CountTime gives an empty string from ToString, so such
                    // rows skip the last-count update.
                    System.DateTime? countTime = (!string.IsNullOrEmpty(dtInv.Rows[i]["CountTime"].ToString())) ?
                        Convert.ToDateTime(dtInv.Rows[i]["CountTime"]) : (System.DateTime?)null;
                    string itemLookupCode = Convert.ToString(dtInv.Rows[i]["ItemLookupCode"]);
                    double expected = Convert.ToDouble(dtInv.Rows[i]["Expected"]);
                    double deltas = Convert.ToDouble(dtInv.Rows[i]["Deltas"]);

                    if (countTime != null)
                    {
                        DO.CommandPhysicalInventoryEntry.UpdateItemLastCount(transaction, countTime, itemLookupCode);
                    }
                    if (deltas != 0)
                    {
                        // The new quantity is the expected count plus the delta, e.g. expected 10
                        // with deltas -3 sets quantity 7; a zero delta leaves the quantity
                        // untouched.
                        double quantity = expected + deltas;
                        DO.CommandPhysicalInventoryEntry.UpdateItemQuantity(transaction, itemLookupCode, quantity);

                    }
                    // Runs once per item row, each time with the same inventory ID.
                    DO.CommandPhysicalInventoryEntry.UpdateItemStatus(transaction, borPhysicalInv.ID);
                }
                
                transaction.Commit();

                connection.Close();
                ok = true;
            }
            catch (Exception ex)
            {
                if (transaction != null) transaction.Rollback();

                connection.Close();

                throw ex;

            }
            return ok;
        }

        /// <summary>
        /// Unlike CommitData, failures go to GlobalRMS.HandleError and the method returns false
        /// instead of throwing, and item quantities and count times are left alone.
        /// </summary>
        public bool Save(borPhysicalInventory borPhysicalInv, DataSet dsInvEntry)
        {

            bool ok = false;
            SqlConnection connection = new SqlConnection(DbRms.Session.ConnectionString);
            SqlTransaction transaction = null;

            connection.Open();

            try
            {
                transaction = connection.BeginTransaction();

                AssignPhysicalInvDetails(borPhysicalInv);

                if (DO.CommandPhysicalInventory.UpdatePhysicalInventory(transaction, hsPhyInv) == 0)
                    borPhysicalInv.ID = DO.CommandPhysicalInventory.InsertPhysicalInventory(transaction, hsPhyInv);


                // With no entry rows the existing entries stay in place; only a non-empty table
                // replaces them.
                if (dsInvEntry.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow row in dsInvEntry.Tables[0].Rows)
                    {

                        row["PhysicalInventoryID"] = borPhysicalInv.ID;
                    }

                    DO.CommandPhysicalInventoryEntry.DeletePhyInvEntry(transaction, borPhysicalInv.ID);
                    DO.CommandPhysicalInventoryEntry.InsertPhysicalInventoryEntry(transaction, dsInvEntry);
                }

                transaction.Commit();

                connection.Close();
                ok = true;
            }
            catch (Exception ex)
            {
                if (transaction != null) transaction.Rollback();

                connection.Close();

                GlobalRMS.HandleError(ex.Message);
            }
            return ok;
        }

        void AssignPhysicalInvDetails(borPhysicalInventory borPhyInv)
        {

            hsPhyInv = new Hashtable();

            hsPhyInv.Add("ID", borPhyInv.ID);
            hsPhyInv.Add("Code", borPhyInv.Code);
            hsPhyInv.Add("Status", borPhyInv.Status);
            hsPhyInv.Add("Description", borPhyInv.Description);
            hsPhyInv.Add("StoreID", borPhyInv.StoreID);
            hsPhyInv.Add("OpenTime", borPhyInv.OpenTime);
            hsPhyInv.Add("CloseTime", borPhyInv.CloseTime);
            hsPhyInv.Add("LastRefresh", borPhyInv.LastRefresh);
        }


        public override void Clear()
        {
            _co = null;
        }

        /// <summary>
        /// Any exception is rolled back and swallowed, leaving false as the only sign of failure.
        /// </summary>
        public bool Delete(int ID)
        {
            bool ok = false;

            SqlTransaction transaction = null;

            using (SqlConnection connection = new SqlConnection(DbRms.Session.ConnectionString))
            {

                connection.Open();

                try
                {
                    transaction = connection.BeginTransaction();

                    DO.CommandPhysicalInventory.DeletePhysicalInv(transaction, ID);

                    transaction.Commit();

                    connection.Close();

                    ok = true;
                }
                catch (Exception)
                {
                    if (transaction != null)
                    {
                        transaction.Rollback();
                    }
                }

                return ok;
            }
        }

        public override DataSet GetSchema()
        {

            return null;
        }

    }
}

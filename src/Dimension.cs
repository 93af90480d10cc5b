/*
 * Wraps a borDimension for loading, and saves or deletes a dimension together with its attributes
 * in one SQL transaction. Save fills hsDim through AddDimensionDetails and tries an update,
 * inserting when the update returns 0. It then hands the same transaction to each
 * DimensionAttribute, so all rows commit or roll back together. Delete removes the dimension row
 * and then its attributes by dimension ID.
 */
using System;
using System.Linq;
using RMS.BO;
using RMS.DB;
using System.Data;
using System.Data.SqlClient;

namespace MELDADEX.RMSPOP.Forms
{
    public class Dimension : boBase
    {
        /// <summary>
        /// Object exposed by Current; null until InitRec or Load, and again after Clear.
        /// </summary>
        private borDimension _co = null;
        System.Collections.Hashtable hsDim;

        public Dimension()
        {
        }
        public borDimension Current { get { return _co; } }

        public bool InitRec()
        {
            _co = new borDimension();
            return true;
        }
        /// <summary>
        /// Loads a BO with the information from the database
        /// </summary>
        /// <param name="ID">Identifier</param>
        /// <returns>True on success,False on Failure</returns>
        public bool Load(int ID)
        {
            Clear();
            _co = new borDimension();
            _co.Load(ID);
            return true;
        }
        private void AddDimensionDetails(borDimension borDimension)
        {
            // Rebuilt on every call, so hsDim holds only the dimension most recently passed to
            // Save.
            hsDim = new System.Collections.Hashtable();
            hsDim.Add("ID", borDimension.ID);
            hsDim.Add("DimensionName", borDimension.DimensionName);
            hsDim.Add("Description", borDimension.Description);
        }
        public bool Save(borDimension borDimension)
        {
            bool retValue = false;
            //insert/update the Dimension and retrieve Primary key value -- return RetValue
            int OldID = 0;
            SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            SqlTransaction trans = null;
            conn.Open();
            try
            {
                trans = conn.BeginTransaction();
                AddDimensionDetails(borDimension);
                OldID = Convert.ToInt32(hsDim["ID"]);
                // A return of 0 from the update leads to an insert whose result becomes the
                // dimension's ID, which the attributes below then receive.
                if (GlobalRMS.DbRms.DO.CommandMatrixItem.UpdateDimension(trans, hsDim) == 0)
                {
                    borDimension.ID = GlobalRMS.DbRms.DO.CommandMatrixItem.InsertDimension(trans, hsDim);
                }
                //insert/update each child record -- pass in the foreign value
                if (borDimension.DimensionAttributes.Count > 0)
                {
                    // Enumerates every attribute, soft-deleted ones included, so each one's own
                    // Save either writes it or deletes its row within this transaction.
                    foreach (DimensionAttribute dimAttribute in borDimension.DimensionAttributes)
                    {
                        // Set before Save so that a new dimension's freshly inserted ID reaches
                        // the attribute's DimensionID parameter.
                        dimAttribute.DimensionID = borDimension.ID;
                        dimAttribute.Save(trans);
                    }
                }
                trans.Commit();
                conn.Close();
                retValue = true;
            }
            catch (Exception ex)
            {
                // Rolls back the dimension and any attribute rows written so far; the error
                // message is then reported and false is returned.
                if (trans != null) trans.Rollback();
                conn.Close();
                GlobalRMS.HandleError(ex.Message);
            }
            return retValue;
        }
        /// <summary>
        /// Deletes all related records ( if permitted )
        /// </summary>
        /// <param name="ID">Identifier</param>
        /// <returns>True on success,False on Failure</returns>
        public bool Delete(int ID)
        {
            bool retValue = false;

            SqlTransaction trans = null;
            SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            conn.Open();
            try
            {
                trans = conn.BeginTransaction();
                //Delete master item
                GlobalRMS.DbRms.DO.CommandMatrixItem.DeleteDimension(trans, ID);
                //Delete child items
                GlobalRMS.DbRms.DO.CommandMatrixItem.DeleteDimensionAttributeByDimID(trans, ID);
                trans.Commit();
                conn.Close();
                retValue = true;
            }
            catch (Exception)
            {
                // A failure rolls back both deletes and returns false without reporting the error.
                if (trans != null)
                {
                    trans.Rollback();
                }
            }

            return retValue;
        }
        /// <summary>
        /// Clears the instance
        /// </summary>
        public override void Clear()
        {
            _co = null;
        }

        public override DataSet GetSchema()
        {
            return null;
        }
    }
}

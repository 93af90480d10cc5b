/*
 * Loads, saves and deletes one item custom property. Save turns the property into a column map and
 * runs an update, inserting instead when no row was updated, all in one transaction on a new local
 * connection. Current starts as an empty property because the constructor creates one, and Clear
 * sets it to null.
 */
#region Imports

using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.DB;

#endregion

namespace MELDADEX.RMSPOP.Forms
{
    public class ItemCustomProperty : boBase
    {
        /// <summary>
        /// Column map that AssignDetails rebuilds on each Save.
        /// </summary>
        private Hashtable hs;
        private borItemCustomProperty _current = null;

        #region Constructors

        public ItemCustomProperty()
        {
            _current = new borItemCustomProperty();
        }

        #endregion

        #region Interface Implementation

        public override DataSet GetSchema()
        {
            return null;
        }

        #endregion

        #region Properties

        public borItemCustomProperty Current
        {
            get { return _current; }
            set { _current = value; }
        }

        #endregion

        #region Methods

        public bool InitRec()
        {
            _current = new borItemCustomProperty();
            return true;
        }

        /// <summary>
        /// Clears Current, then loads a new property by ID. Always returns true, since the result
        /// of the property's own Load is not checked.
        /// </summary>
        public bool Load(int ID)
        {
            Clear();

            _current = new borItemCustomProperty();
            _current.Load(ID);

            return true;
        }

        /// <summary>
        /// A newly inserted property gets its generated ID written back to the argument. Failures
        /// are rolled back, reported through HandleError, and return false.
        /// </summary>
        public bool Save(borItemCustomProperty borItemCustomProperty)
        {
            bool bResult = false;

            SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            SqlTransaction trn = null;
            con.Open();

            try
            {
                trn = con.BeginTransaction();

                AssignDetails(borItemCustomProperty);

                // Update
                if (GlobalRMS.DbRms.DO.CommandItemCustomProperty.UpdateItemCustomProperty(trn, hs) == 0)
                    // Insert
                    borItemCustomProperty.ID = GlobalRMS.DbRms.DO.CommandItemCustomProperty.InsertItemCustomProperty(trn, hs);

                trn.Commit();
                con.Close();

                bResult = true;
            }
            catch (Exception e)
            {
                if (trn != null)
                    trn.Rollback();
                con.Close();
                GlobalRMS.HandleError(e.Message);
            }
            return bResult;
        }

        /// <summary>
        /// Rolls back on error and returns false without calling HandleError.
        /// </summary>
        public bool Delete(int ID)
        {

            bool bResult = false;

            SqlTransaction trn = null;

            SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            con.Open();

            try
            {

                trn = con.BeginTransaction();
                GlobalRMS.DbRms.DO.CommandItemCustomProperty.DeleteItemCustomProperty(trn, ID);

                trn.Commit();
                con.Close();
                bResult = true;
            }
            catch (Exception)
            {
                if (trn != null)
                {
                    trn.Rollback();
                }
            }

            return bResult;
        }

        public override void Clear()
        {
            _current = null;
        }


        #endregion

        #region Private Methods

        /// <summary>
        /// Hashtable.Add throws on a repeated key, so the map is created anew on every call.
        /// </summary>
        private void AssignDetails(borItemCustomProperty borItemCustomProperty)
        {
            hs = new Hashtable();

            hs.Add("ID", borItemCustomProperty.ID);
            hs.Add("Name", borItemCustomProperty.Name);
            hs.Add("Type", borItemCustomProperty.Type);
            hs.Add("Inactive", borItemCustomProperty.Inactive);
            hs.Add("ListValue", borItemCustomProperty.ListValue);
        }

        #endregion

    }
}

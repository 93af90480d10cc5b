/*
 * Manages one category record for editing and saving to the database. Load replaces the current
 * borCategory with one loaded by ID. Save flattens a given category into a hashtable and writes it
 * inside a transaction, updating first and inserting when the update returns 0, then reloads the
 * department and category data in PreviewData. Delete removes a category by ID in its own
 * transaction; Save and Delete return true only after a commit.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.DB.DO;
using SelneRia.POS.Common;
using SelneRia.POS.Forms.Common;

namespace MELDADEX.RMSPOP.Forms
{
    public class Category : boBase
    {
        /// <summary>
        /// Rebuilt by AssignCatDetails on every Save, just before it is passed to the update or
        /// insert command.
        /// </summary>
        private Hashtable hsCat;
        private borCategory _co = null;

        public Category()
        {
           _co = new borCategory();
        }

        public borCategory Current
        {
            get { return _co; }
        }

        public bool InitRec()
        {
            _co = new borCategory();
            return true;
        }

        public bool Load(int ID)
        {
            Clear();
            _co = new borCategory();
            _co.Load(ID);
            return true;

        }

        public bool Save(borCategory borCategory)
        {
            bool returnVal = false;
            SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            SqlTransaction trans = null;
            conn.Open();
            try
            {
                trans = conn.BeginTransaction();
                AssignCatDetails(borCategory);
                // When UpdateCategory returns 0, the same values are inserted instead, and the
                // value InsertCategory returns is written back to borCategory.ID.
                if (GlobalRMS.DbRms.DO.CommandCategory.UpdateCategory(trans, hsCat) == 0)
                    borCategory.ID = GlobalRMS.DbRms.DO.CommandCategory.InsertCategory(trans, hsCat);

                trans.Commit();
                conn.Close();
                // Runs only after a successful commit, so a failed save leaves the preview data as
                // it was.
                PreviewData.LoadDepartmentWithCategories();
                returnVal = true;


            }
            catch (Exception ex)
            {
                if (trans != null)
                    trans.Rollback();
                conn.Close();
                GlobalRMS.HandleError(ex.Message);
            }
            return returnVal;

        }

        private void AssignCatDetails(borCategory borCategory)
        {
            hsCat = new Hashtable();
            hsCat.Add("ID", borCategory.ID);
            hsCat.Add("HQID", borCategory.HQID);
            hsCat.Add("Code", borCategory.Code);
            hsCat.Add("Name", borCategory.Name);
            hsCat.Add("DepartmentID", borCategory.DepartmentID);

        }
        public bool Delete(int categoryID)
        {
            bool returnVal = false;
            SqlTransaction trans = null;
            SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            conn.Open();
            try
            {
                trans = conn.BeginTransaction();
                GlobalRMS.DbRms.DO.CommandCategory.DeleteCategory(trans, categoryID);
                trans.Commit();
                conn.Close();
                returnVal = true;

            }
            catch (Exception)
            {

                // Failures in Delete are rolled back but not passed to HandleError; the caller
                // sees only false.
                if (trans != null)
                {
                    trans.Rollback();
                }


            }

            return returnVal;
        }
        #region boBase Methods


        public override void Clear()
        {
            // Load calls this and then creates a new record, so Current is null only between a
            // direct Clear and the next InitRec or Load.
            _co = null;
        }
        public override DataSet GetSchema()
        {
            return null;
        }
        #endregion
    }
}

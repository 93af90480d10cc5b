/*
 * Wraps a borDepartment for loading, and saves a department with its categories to SQL Server in
 * one transaction. Save copies the department, then each category, into instance Hashtables
 * (hsDept, hsCat) that the command layer reads. AssignDeptDetails must therefore run before the
 * department command, and AssignCatDetails before each category command. Update is tried first,
 * and an insert follows only when the update returns 0. Delete removes the department and its
 * categories by department ID in a separate transaction.
 */
using System;
using RMS.DB;
using RMS.BO;
using System.Data.SqlClient;
using System.Data;

namespace MELDADEX.RMSPOP.Forms
{
    public class Department : boBase
    {
        /// <summary>
        /// Object returned by Current; InitRec and Load replace it, and Clear sets it to null.
        /// </summary>
        private borDepartment _co = null;

        public borDepartment _Current;
        public borDepartment Current { get { return _co; } }

        /// <summary>
        /// Parameter tables rebuilt by AssignDeptDetails and AssignCatDetails and handed to the
        /// command layer by Save; each holds only the last record copied.
        /// </summary>
        System.Collections.Hashtable hsDept;
        System.Collections.Hashtable hsCat;
        public Department()
        {
            _co = new borDepartment();
        }

        public bool InitRec()
        {
            _co = new borDepartment();
            return true;
        }

        public bool Load(int ID)
        {
            // The current object is cleared before a fresh one is loaded; true is returned unless
            // the load throws.
            this.Clear();
            _co = new borDepartment();
            _co.Load(ID);
            return true;
        }

        public bool Save(borDepartment borDepartment)
        {
            bool retValue = false;
            SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            SqlTransaction trans = null;
            conn.Open();
            try
            {
                trans = conn.BeginTransaction();
                AssignDeptDetails(borDepartment);
                // When the update returns 0 the row is inserted and the returned value becomes the
                // department ID. For example, a new department with ID 0 gets its generated ID
                // here, before any category is written.
                if (GlobalRMS.DbRms.DO.CommandDepartment.UpdateDepartment(trans, hsDept) == 0)
                    borDepartment.ID = GlobalRMS.DbRms.DO.CommandDepartment.InsertDepartment(trans, hsDept);
                if (borDepartment.Categories.Count > 0)
                {
                    var Categories = borDepartment.Categories;
                    foreach (borCategory oCat in Categories)
                    {
                        this.AssignCatDetails(oCat);
                        // Overwrites the DepartmentID copied from the category, so every category
                        // is saved under the ID just written, including a newly inserted one.
                        hsCat["DepartmentID"] = borDepartment.ID;
                        // A category flagged 1 is deleted by its ID; any other value goes through
                        // update-then-insert, and an inserted category's ID is not written back to
                        // oCat.
                        if (oCat.Deleted != 1)
                        {
                            if (GlobalRMS.DbRms.DO.CommandCategory.UpdateCategory(trans, hsCat) == 0)
                                GlobalRMS.DbRms.DO.CommandCategory.InsertCategory(trans, hsCat);
                        }
                        else
                        {
                            GlobalRMS.DbRms.DO.CommandCategory.DeleteCategory(trans, oCat.ID);
                        }
                    }
                }
                trans.Commit();
                conn.Close();
                // Runs only after the commit succeeded; an exception here still reaches the catch
                // and makes Save return false.
                PreviewData.LoadDepartmentWithCategories();
                retValue = true;
            }
            catch (Exception ex)
            {               
                // After a commit the transaction's Connection is null, so this check skips rolling
                // back work that is already committed.
                if (trans != null && trans.Connection != null) trans.Rollback();
                conn.Close();
                GlobalRMS.HandleError(ex.Message);
            }
            return retValue;
        }

        private void AssignDeptDetails(borDepartment borDepartment)
        {
            hsDept = new System.Collections.Hashtable();
            hsDept.Add("ID", borDepartment.ID);
            hsDept.Add("HQID", borDepartment.HQID);
            hsDept.Add("Code", borDepartment.Code);
            hsDept.Add("Name", borDepartment.Name);
        }
        private void AssignCatDetails(borCategory borCategory)
        {
            hsCat = new System.Collections.Hashtable();
            hsCat.Add("ID", borCategory.ID);
            hsCat.Add("HQID", borCategory.HQID);
            hsCat.Add("Code", borCategory.Code);
            hsCat.Add("Name", borCategory.Name);
            hsCat.Add("DepartmentID", borCategory.DepartmentID);
        }

        public bool Delete(int departmentID)
        {
            bool retValue = false;
            SqlTransaction trans = null;
            SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            conn.Open();
            try
            {
                trans = conn.BeginTransaction();
                GlobalRMS.DbRms.DO.CommandDepartment.DeleteDepartment(trans, departmentID);
                GlobalRMS.DbRms.DO.CommandDepartment.DeleteCategory(trans, departmentID);
                trans.Commit();
                conn.Close();
                retValue = true;
            }
            catch (Exception)
            {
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

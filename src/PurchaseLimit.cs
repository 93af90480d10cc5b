/*
 * Persists purchase-limit records and their links through the GlobalRMS command layer. Load and
 * InitRec fill the current borPurchaseLimit. Save, Delete, PLHolderDelete and PLDelete each open
 * their own SqlConnection and run their writes in one transaction, which is rolled back if an
 * exception occurs. Save flattens the record into the hsPurchaseLimit hashtable and upserts it. It
 * then removes the previously stored holder and base links and inserts the links chosen by
 * LimitHolderType and LimitBaseType. Each write method catches exceptions and signals failure only
 * by returning false.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using GlobalRMS;
using MELDADEX.RMSPOP.Common;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Mapped from dbo.PurchaseLimit
    /// </summary>
    public class PurchaseLimit : boBase
    {
        /// <summary>
        /// Column-name to value map rebuilt by AssignPurchaseDetails. Save must call that method
        /// before handing the map to UpdatePurchaseLimit or InserPurchaseLimit, or the map would
        /// hold a previous save's values or be null.
        /// </summary>
        private Hashtable hsPurchaseLimit;
        /// <summary>
        /// Record exposed through current; it is null after Clear until InitRec or Load creates a
        /// new one.
        /// </summary>
        private borPurchaseLimit _co = null;

        public PurchaseLimit() { }

        /// <summary>
        /// Replaces current with a blank record and always returns true.
        /// </summary>
        public bool InitRec()
        {
            _co = new borPurchaseLimit();
            return true;
        }

        public borPurchaseLimit current
        {
            get { return (_co); }
            set { _co = value; }
        }


        public override void Clear()
        {
            _co = null;
        }
         
        /// <summary>
        /// Discards the current record and loads a new one by ID. It returns true whatever _co.Load
        /// finds, so the return value does not signal a missing row.
        /// </summary>
        public bool Load(int  ID)
        {
            Clear();
            _co = new borPurchaseLimit();
            _co.Load(ID);
            return true; 
        }


        /// <summary>
        /// Returns true only when the transaction commits and the follow-up select completes, and
        /// false after a rollback. For a new record, the generated ID is written back into the
        /// argument.
        /// </summary>
        public bool Save(borPurchaseLimit borPurchaseLimit)
        {
            bool Result = false;

            SqlTransaction Txn = null;
            SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            conn.Open();

            try
            {
                // Existing links are read on the open connection before the transaction starts,
                // using the incoming ID. They therefore reflect what was stored before this save
                // and drive the deletes below.
                DataSet dsCustomer = GlobalRMS.DbRms.DO.CommandPurchaseLimit.SelectCustomer(conn, borPurchaseLimit.ID);
                DataSet dsLimitAccountType = GlobalRMS.DbRms.DO.CommandPurchaseLimit.SelectLimitAccountType(conn, borPurchaseLimit.ID);
                DataSet dsEmployee = GlobalRMS.DbRms.DO.CommandPurchaseLimit.SelectEmployee(conn, borPurchaseLimit.ID);
                DataSet dsDepartment = GlobalRMS.DbRms.DO.CommandPurchaseLimit.SelectDepartment(conn, borPurchaseLimit.ID);
                DataSet dsCategory = GlobalRMS.DbRms.DO.CommandPurchaseLimit.SelectCategory(conn, borPurchaseLimit.ID);
                DataSet dsItems = GlobalRMS.DbRms.DO.CommandPurchaseLimit.SelectItem(conn, borPurchaseLimit.ID);
                Txn = conn.BeginTransaction();
                AssignPurchaseDetails(borPurchaseLimit);
                // Upsert: a result of 0 means no row was updated, so the record is inserted
                // instead. The new ID is stored on the record so that the link inserts below use
                // it.
                if (GlobalRMS.DbRms.DO.CommandPurchaseLimit.UpdatePurchaseLimit(Txn, hsPurchaseLimit) == 0)
                    borPurchaseLimit.ID = GlobalRMS.DbRms.DO.CommandPurchaseLimit.InserPurchaseLimit(Txn, hsPurchaseLimit);

                // All previously stored holder links are deleted whatever the current holder type,
                // so switching, for example, from Customers to Employees leaves no old rows.
                // Account types, customers and employees are all removed through DeleteCustomers.
                foreach (DataRow dr in dsLimitAccountType.Tables[0].Rows)
                {
                    GlobalRMS.DbRms.DO.CommandPurchaseLimit.DeleteCustomers(Txn, borPurchaseLimit.ID, Convert.ToInt32(dr["ID"]));
                }

                foreach (DataRow dr in dsCustomer.Tables[0].Rows)
                {
                    GlobalRMS.DbRms.DO.CommandPurchaseLimit.DeleteCustomers(Txn, borPurchaseLimit.ID, Convert.ToInt32(dr["ID"]));
                }

                foreach (DataRow dr in dsEmployee.Tables[0].Rows)
                {
                    GlobalRMS.DbRms.DO.CommandPurchaseLimit.DeleteCustomers(Txn, borPurchaseLimit.ID, Convert.ToInt32(dr["ID"]));
                }

                // Base links for departments, categories and items are cleared the same way
                // through DeleteLimitBase, whatever the current base type.
                foreach (DataRow dr in dsDepartment.Tables[0].Rows)
                {
                    GlobalRMS.DbRms.DO.CommandPurchaseLimit.DeleteLimitBase(Txn, borPurchaseLimit.ID, Convert.ToInt32(dr["ID"]));
                }

                foreach (DataRow dr in dsCategory.Tables[0].Rows)
                {
                    GlobalRMS.DbRms.DO.CommandPurchaseLimit.DeleteLimitBase(Txn, borPurchaseLimit.ID, Convert.ToInt32(dr["ID"]));
                }

                foreach (DataRow dr in dsItems.Tables[0].Rows)
                {
                    GlobalRMS.DbRms.DO.CommandPurchaseLimit.DeleteLimitBase(Txn, borPurchaseLimit.ID, Convert.ToInt32(dr["ID"]));
                }


                // Only the collection that matches LimitHolderType is written and the others are
                // ignored; a holder type not listed here inserts no links.
                switch (borPurchaseLimit.LimitHolderType)
                {
                    case enumLimitHolder.AccountType:
                        foreach (AccountType odrCustomer in borPurchaseLimit.AccountTypes)
                        {
                            // Account-type IDs go through InsertCustomer, the same command used
                            // for customers and employees.
                            GlobalRMS.DbRms.DO.CommandPurchaseLimit.InsertCustomer(Txn, borPurchaseLimit.ID, Convert.ToInt32(odrCustomer.ID));
                        }
                        break;
                    case enumLimitHolder.Customers:
                        foreach (Customer dr in borPurchaseLimit.Customers)
                        {
                            GlobalRMS.DbRms.DO.CommandPurchaseLimit.InsertCustomer(Txn, borPurchaseLimit.ID, dr.ID);
                        }
                        break;
                    case enumLimitHolder.Employees:
                        foreach (Customer dr in borPurchaseLimit.Employees)
                        {
                            GlobalRMS.DbRms.DO.CommandPurchaseLimit.InsertCustomer(Txn, borPurchaseLimit.ID, dr.ID);
                        }
                        break;
                }

                // Department and category links pass 0 as the last argument, and item links pass
                // each item's Points.
                switch (borPurchaseLimit.LimitBaseType)
                {
                    case enumLimitbaseon.Department:
                        foreach (borDepartment dept in borPurchaseLimit.Departments)
                        {
                            GlobalRMS.DbRms.DO.CommandPurchaseLimit.InsertLimitBase(Txn, borPurchaseLimit.ID, Convert.ToInt32(dept.ID), 0);
                        }
                        break;
                    case enumLimitbaseon.Category:
                        foreach (borCategory cat in borPurchaseLimit.Categories)
                        {
                            GlobalRMS.DbRms.DO.CommandPurchaseLimit.InsertLimitBase(Txn, borPurchaseLimit.ID, cat.ID, 0);
                        }
                        break;
                    case enumLimitbaseon.Item:
                        foreach (borRmsItem item in borPurchaseLimit.Items)
                        {
                            GlobalRMS.DbRms.DO.CommandPurchaseLimit.InsertLimitBase(Txn, borPurchaseLimit.ID, item.ID, item.Points);
                        }
                        break;

                }

                Txn.Commit();
                conn.Close();
                // Result is set only after this call, so an exception here is caught and makes
                // Save return false even though the transaction has already committed.
                GlobalRMS.DbRms.DO.CommandPurchaseLimit.SelectPurchase(conn, borPurchaseLimit.ID);
                Result = true;
            }
            catch (Exception ex)
            {
                // Txn is still null when the failure happens before BeginTransaction, for example
                // during the Select reads, so there is nothing to roll back.
                if (Txn != null)
                {
                    Txn.Rollback();
                }
            }
            return (Result);
        }

        /// <summary>
        /// Deletes the purchase limit with this ID in its own transaction. It returns false,
        /// without rethrowing, if anything fails.
        /// </summary>
        public bool Delete(int PurchaseID)
        {
            bool Result = false;

            SqlTransaction Txn = null;
            SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            conn.Open();

            try
            {
                Txn = conn.BeginTransaction();
                GlobalRMS.DbRms.DO.CommandPurchaseLimit.DeletePurchase(Txn, PurchaseID);
                Txn.Commit();
                conn.Close();
                Result = true;
            }
            catch (Exception ex)
            {
                if (Txn != null)
                {
                    Txn.Rollback(); 
                }
            }
            return (Result);
        }
        /// <summary>
        /// Removes holder rows and then entry rows for PLID in a single transaction, so either both
        /// deletes persist or neither does.
        /// </summary>
        public bool PLHolderDelete(int PLID)
        {
            bool Result = false;

            SqlTransaction Txn = null;
            SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            conn.Open();

            try
            {
                Txn = conn.BeginTransaction();
                GlobalRMS.DbRms.DO.CommandPurchaseLimit.PLHolderDeleted(Txn, PLID);
                GlobalRMS.DbRms.DO.CommandPurchaseLimit.PLEntryDeleted(Txn,PLID);
                Txn.Commit();
                conn.Close();
                Result = true;
            }
            catch (Exception ex)
            {
                if (Txn != null)
                {
                    Txn.Rollback();
                }
            }
            return (Result);
        }
        /// <summary>
        /// Runs PLDeleted for the ID in its own transaction and returns false on any exception.
        /// </summary>
        public bool PLDelete(int ID)
        {
            bool Result = false;

            SqlTransaction Txn = null;
            SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            conn.Open();

            try
            {
                Txn = conn.BeginTransaction();
                GlobalRMS.DbRms.DO.CommandPurchaseLimit.PLDeleted(Txn, ID);
                Txn.Commit();
                conn.Close();
                Result = true;
            }
            catch (Exception ex)
            {
                if (Txn != null)
                {
                    Txn.Rollback();
                }
            }
            return (Result);
        }


        /// <summary>
        /// A new table is created on each call so that keys from an earlier save are not reused;
        /// Hashtable.Add would throw if a key were added twice.
        /// </summary>
        private void AssignPurchaseDetails(borPurchaseLimit borPurchaseLimit)
        {
            hsPurchaseLimit = new Hashtable();
            hsPurchaseLimit.Add("ID", borPurchaseLimit.ID);
            hsPurchaseLimit.Add("LimitDescription", borPurchaseLimit.LimitDescription);
            hsPurchaseLimit.Add("LimitCode", borPurchaseLimit.LimitCode);
            hsPurchaseLimit.Add("LimitPeriod", borPurchaseLimit.LimitPeriod);
            hsPurchaseLimit.Add("LimitPoints", borPurchaseLimit.LimitPoints);
            hsPurchaseLimit.Add("LimitValue", borPurchaseLimit.LimitValue);
            hsPurchaseLimit.Add("LimitType", borPurchaseLimit.LimitType);
            hsPurchaseLimit.Add("LimitHolderType", borPurchaseLimit.LimitHolderType);
            hsPurchaseLimit.Add("LimitBaseType", borPurchaseLimit.LimitBaseType);
            hsPurchaseLimit.Add("LimitActive", borPurchaseLimit.LimitActive);
            hsPurchaseLimit.Add("LimitOverride", borPurchaseLimit.LimitOverride);
            hsPurchaseLimit.Add("LimitOverrideBase", borPurchaseLimit.LimitOverrideBase);
            hsPurchaseLimit.Add("LimitOverrideValue", borPurchaseLimit.LimitOverrideValue);
        }


        /// <summary>
        /// No schema is provided; callers always receive null.
        /// </summary>
        public override DataSet GetSchema()
        {
            return (null);
        }
    }
}

/*
 * Loads, saves and deletes account type records through borAccountType objects, each write running
 * in its own SQL transaction on a fresh connection. Load asks a new borAccountType to read the
 * row, then exposes that object's _Current through the current property. Save first copies the
 * record's fields into a key/value table, then tries an update and falls back to an insert. Delete
 * removes the row by ID and reports success as a bool. The flat properties such as Code and
 * Description are separate backing fields; none of these methods reads or writes them.
 */
using System;
using System.Data;
using MELDADEX.SR.Rules;
using System.Data.SqlClient;
using System.Collections;
using MELDADEX.APP.BO;
using MELDADEX.AR.BO;

namespace MELDADEX.RMSPOP.Forms
{
    public class AccountType : boBase
    {
        #region Base Variables

        /// <summary>
        /// Column-name to value table that AssignAccType rebuilds on each Save and that the update
        /// and insert commands receive; it is left in place after the call.
        /// </summary>
        Hashtable hsaccType;
        /// <summary>
        /// Plain backing fields for the properties below; they are not kept in step with _co.
        /// </summary>
        private int _ID;
        private string _Code;
        private string _Description;
        private string _AnnualInterestRate;
        private Int16 _Deleted;
        private string _Key;
        /// <summary>
        /// Record exposed through current; null after construction and after Clear until InitRec or
        /// Load sets it.
        /// </summary>
        borAccountType _co = null;
        #endregion

        #region Constructors
        public AccountType()
        {
        }
        public borAccountType current
        {
            get { return _co; }
            set { _co = value; }
        }
        #endregion

        #region Initialize Record

        //Initialize Record
        public bool InitRec()
        {
            _co = new borAccountType();
            return true;
        }
        //Clear Entity
        public override void Clear()
        {
            _co = null;
        }

        #endregion        

        #region Properties
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        public string AnnualInterestRate
        {
            get { return _AnnualInterestRate; }
            set { _AnnualInterestRate = value; }
        }
        public Int16 Deleted
        {
            get { return _Deleted; }
            set { _Deleted = value; }
        }
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }
        #endregion

        #region Public Methods
        #region Save Record
        public bool Load(int ID)
        {
            Clear();
            _co = new borAccountType();
            _co.Load(ID);
            // Replaces the object just created with the record held in its _Current, so callers of
            // current see that inner record.
            this.current = _co._Current;
            // The result is always true; whether a row was found is not checked here.
            return true;
        }

        public bool Save(borAccountType borAccType)
        {
            //using ADO.net classes
            bool blnSave = false;
            // The connection is opened outside the try, so a failure to open reaches the caller
            // instead of the handler below.
            using (SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                SqlTransaction transaction = null;
                conn.Open();
                try
                {
                    transaction = conn.BeginTransaction();
                    // This must come before the update, because both commands are given hsaccType
                    // and it holds only what this call copies in.
                    AssignAccType(borAccType);
                    // An update returning 0 is taken to mean no matching row; the record is then
                    // inserted, and the ID the insert returns is written back onto the caller's
                    // object.
                    if (GlobalRMS.DbRms.DO.CommandAccountType.UpdateAccountType(transaction, hsaccType) == 0)
                        borAccType.ID = GlobalRMS.DbRms.DO.CommandAccountType.InsertAccountType(transaction, hsaccType);
                    transaction.Commit();
                    conn.Close();
                    //return actual value from database
                    GlobalRMS.DbRms.DO.CommandAccountType.SelectAccountType(conn, borAccType.ID);
                    blnSave = true;
                }
                catch (Exception ex)
                {
                    // The transaction is null if BeginTransaction threw, and its Connection
                    // becomes null once it has been committed, so an error after Commit skips the
                    // rollback.
                    if (transaction != null && transaction.Connection != null) transaction.Rollback();
                    conn.Close();
                    GlobalRMS.HandleError(ex.Message);
                }
            }

            // False whenever an exception was caught and passed to HandleError.
            return blnSave;
        }
        private void AssignAccType(borAccountType borAccountType)
        {
            // A new table on each call; Hashtable.Add throws on a repeated key, so each column
            // name is added once.
            hsaccType = new Hashtable();
            hsaccType.Add("ID", borAccountType.ID);
            hsaccType.Add("Description", borAccountType.Description);
            hsaccType.Add("DateDueType", borAccountType.DateDueType);
            hsaccType.Add("AnnualInterestRate", borAccountType.AnnualInterestRate);
            hsaccType.Add("ApplyFinanceChargesOnFinanceCharges", borAccountType.ApplyFinanceChargesOnFinanceCharges);
            hsaccType.Add("Code", borAccountType.Code);
            hsaccType.Add("GracePeriod", borAccountType.GracePeriod);
            hsaccType.Add("HQID", borAccountType.HQID);
            hsaccType.Add("MinimumFinanceCharge", borAccountType.MinimumFinanceCharge);
            hsaccType.Add("MinimumPayment", borAccountType.MinimumPayment);
            hsaccType.Add("Name", borAccountType.Name);
            
        }
        #endregion

        #region Delete Record
        /// <summary>
        /// Delete the account type with the given ID inside a transaction.
        /// </summary>        
        /// <returns>
        /// blnCommit = true: data deleted, 
        /// blnCommit = false: data not delete
        /// </returns>
        public bool Delete(int ID)
        {
            bool blnCommit = false;
            SqlTransaction transaction = null;
            using (SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                conn.Open();
                try
                {
                    transaction = conn.BeginTransaction();
                    // Any error here is rolled back and silently turned into a false result, with
                    // no call to HandleError.
                    GlobalRMS.DbRms.DO.CommandAccountType.DeleteAccountType(transaction, ID);
                    transaction.Commit();
                    conn.Close();
                    blnCommit = true;
                }
                catch (Exception)
                {
                    // Null only when BeginTransaction itself failed, in which case there is
                    // nothing to roll back.
                    if (transaction != null)
                    {
                        transaction.Rollback();
                    }
                }
            }
            return blnCommit;
        }
        public override DataSet GetSchema()
        {
            // Returns no schema for this type.
            return null;
        }
        #endregion
        #endregion
    }
}

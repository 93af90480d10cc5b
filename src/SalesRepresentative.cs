/*
 * Loads, saves and deletes sales representatives for a form, wrapping a borSalesRepresentative and
 * the SalesRep table. Each save opens its own connection and transaction. It checks that Number is
 * unique, copies the record into a Hashtable, tries an update and inserts when the update returns
 * 0, commits, and then selects the saved row into a DataSet for the caller. Save failures are
 * rolled back and rethrown, while Delete reports a failure only through its false result.
 */
using System;
using MELDADEX.RMSPOP.Common;
using MELDADEX.SR.BO;
using MELDADEX.APP.Resources;
using System.Data.SqlClient;
using System.Data;
using System.Collections;
using MELDADEX.APP.BO;

namespace MELDADEX.RMSPOP.Forms
{
    public class SalesRepresentative : boBase
    {
        #region MemberDeclaration
        private Hashtable hsSalesRep;
        /// <summary>
        /// Null until InitRec or Load sets it, and null again after Clear.
        /// </summary>
        private borSalesRepresentative _co = null;

        #endregion

        #region ConstructorsDestructers
        public SalesRepresentative() { }
        #endregion

        #region Property
        public borSalesRepresentative current
        {
            get { return _co; }
            set { _co = value; }
        }
        #endregion

        #region MathodRegion
        public bool InitRec()
        {
            _co = new borSalesRepresentative();
            return true;
        }

        public override void Clear()
        {
            _co = null;
        }

        /// <summary>
        /// After loading, _co is replaced by the loaded object's _Current, so current holds that
        /// object rather than the one made here. The method returns true whatever Load does, and
        /// does not catch exceptions.
        /// </summary>
        public bool Load(int ID)
        {
            Clear();
            _co = new borSalesRepresentative();
            _co.Load(ID);
            current = _co._Current;
            return true;
        }
        #endregion

        public DataSet Save(borSalesRepresentative borSalesRepresentative)
        {
            DataSet dsSalesRep = null;
            using (SqlConnection connection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                connection.Open();
                SqlTransaction sqlTransaction = null;
                try
                {
                    sqlTransaction = connection.BeginTransaction();

                    // The record's own ID is passed along with table, column and value. A nonzero
                    // result throws ValidationException before anything is written, and the catch
                    // below rolls back and rethrows it.
                    if (GlobalRMS.DbRms.CheckTableCode("SalesRep", "Number", borSalesRepresentative.Number, connection, sqlTransaction, borSalesRepresentative.ID) != 0)
                        throw new ValidationException(string.Format(AppResource.UNIQUE_MSG, AppResource.SALESREP_COLUMN_NUMBER));

                    AssignSalesRep(borSalesRepresentative);
                    // AssignSalesRep must run first because both calls read hsSalesRep. When the
                    // update returns 0, the insert's result is written back to the record's ID, so
                    // saving the same object again updates that row.
                    if (GlobalRMS.DbRms.DO.CommandSalesRep.UpdateSalesRep(sqlTransaction, hsSalesRep) == 0)
                        borSalesRepresentative.ID = GlobalRMS.DbRms.DO.CommandSalesRep.InsertSalesRep(sqlTransaction, hsSalesRep);
                    // Committed before the select, so the returned DataSet is read after the new
                    // or changed row is final.
                    sqlTransaction.Commit();
                    connection.Close();
                    dsSalesRep = GlobalRMS.DbRms.DO.CommandSalesRep.SelectSalesRep(connection, borSalesRepresentative.ID);
                }
                catch (Exception ex)
                {
                    // sqlTransaction is still null only when BeginTransaction itself failed, so
                    // there is nothing to roll back in that case.
                    if (sqlTransaction != null) sqlTransaction.Rollback();
                    connection.Close();
                    throw ex;
                }
            }
            return dsSalesRep;
        }

        /// <summary>
        /// Runs the same sequence as Save: uniqueness check, update or insert, commit, then select.
        /// </summary>
        public DataSet SaveWithInactive(borSalesRepresentative borSalesRepresentative, bool inactive = false)
        {
            DataSet dsSalesRep = null;
            using (SqlConnection connection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                connection.Open();
                SqlTransaction sqlTransaction = null;
                try
                {
                    sqlTransaction = connection.BeginTransaction();

                    if (GlobalRMS.DbRms.CheckTableCode("SalesRep", "Number", borSalesRepresentative.Number, connection, sqlTransaction, borSalesRepresentative.ID) != 0)
                        throw new ValidationException(string.Format(AppResource.UNIQUE_MSG, AppResource.SALESREP_COLUMN_NUMBER));

                    AssignSalesRep(borSalesRepresentative);
                    if (GlobalRMS.DbRms.DO.CommandSalesRep.UpdateSalesRep(sqlTransaction, hsSalesRep) == 0)
                        borSalesRepresentative.ID = GlobalRMS.DbRms.DO.CommandSalesRep.InsertSalesRep(sqlTransaction, hsSalesRep);
                    sqlTransaction.Commit();
                    connection.Close();
                    dsSalesRep = GlobalRMS.DbRms.DO.CommandSalesRep.SelectSalesRep(connection, borSalesRepresentative.ID);
                }
                catch (Exception ex)
                {
                    if (sqlTransaction != null) sqlTransaction.Rollback();
                    connection.Close();
                    throw ex;
                }
            }
            return dsSalesRep;
        }
        /// <summary>
        /// Builds a fresh table for each call, so keys from an earlier record never carry over.
        /// </summary>
        private void AssignSalesRep(borSalesRepresentative borSalesRepresentative)
        {
            hsSalesRep = new Hashtable();
            hsSalesRep.Add("ID", borSalesRepresentative.ID);
            hsSalesRep.Add("HQID", borSalesRepresentative.HQID);
            hsSalesRep.Add("LastUpdated", borSalesRepresentative.LastUpdated);
            hsSalesRep.Add("Number", borSalesRepresentative.Number);
            hsSalesRep.Add("StoreID", borSalesRepresentative.StoreID);
            hsSalesRep.Add("Name", borSalesRepresentative.Name);
            hsSalesRep.Add("PercentOfSale", borSalesRepresentative.PercentOfSale);
            hsSalesRep.Add("PercentOfProfit", borSalesRepresentative.PercentOfProfit);
            hsSalesRep.Add("FixedRate", borSalesRepresentative.FixedRate);
            hsSalesRep.Add("EmailAddress", borSalesRepresentative.EmailAddress);
            hsSalesRep.Add("Telephone", borSalesRepresentative.Telephone);
        }

        /// <summary>
        /// The delete runs in a single transaction. Any exception rolls it back and the method
        /// returns false; the exception is neither rethrown nor reported.
        /// </summary>
        public bool Delete(int ID)
        {
            bool bCheck = false;
            SqlTransaction sqlTransaction = null;
            using (SqlConnection connection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                connection.Open();
                try
                {
                    sqlTransaction = connection.BeginTransaction();
                    GlobalRMS.DbRms.DO.CommandSalesRep.DeleteSalesRep(sqlTransaction, ID);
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

        public override DataSet GetSchema()
        {
            return null;
        }
    }

}

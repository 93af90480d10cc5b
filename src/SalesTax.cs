/*
 * Loads, saves and deletes sales tax records for a form around a borSalesTax held in _co. Save
 * copies the record, including its partial table, into a Hashtable and then updates it, or inserts
 * it when the update returns 0, inside one transaction. Delete removes a tax by ID without a
 * transaction. Both pass failures to GlobalRMS.HandleError and return false instead of throwing.
 */
using System;
using System.Data;
using System.Collections;
using MELDADEX.RMSPOP.Common;
using MELDADEX.SR.BO;
using MELDADEX.APP.Resources;
using System.Data.SqlClient;
using MELDADEX.APP.BO;


namespace MELDADEX.RMSPOP.Forms
{
    public class SalesTax : boBase
    {

        #region MemberDeclaration
        private Hashtable hsSalesTax;
        /// <summary>
        /// No setter: the record is set only by InitRec or Load, and Clear makes it null.
        /// </summary>
        public borSalesTax Current
        {
            get
            {
                return _co;
            }
        }
        /// <summary>
        /// Calls FillEmptyPartialTable on the new record. Load does not make this call.
        /// </summary>
        public bool InitRec()
        {
            _co = new borSalesTax();
            _co.FillEmptyPartialTable();
            return true;
        }
        #endregion
        public bool Load(int ID)
        {
            Clear();
            _co = new borSalesTax();
            _co.Load(ID);
            return true;
        }

        private borSalesTax _co = null;

        public SalesTax() { }

        private void AssignSalesTaxDetails(borSalesTax borSalesTax)
        {
            hsSalesTax = new Hashtable();
            hsSalesTax.Add("ID", borSalesTax.ID);
            hsSalesTax.Add("HQID", borSalesTax.HQID);
            hsSalesTax.Add("Code", borSalesTax.Code);
            hsSalesTax.Add("Description", borSalesTax.Description);
            hsSalesTax.Add("ItemMinimum", borSalesTax.ItemMinimum);
            hsSalesTax.Add("ItemMaximum", borSalesTax.ItemMaximum);
            hsSalesTax.Add("Percentage", borSalesTax.Percentage);
            hsSalesTax.Add("FixedAmount", borSalesTax.FixedAmount);
            hsSalesTax.Add("ApplyOverMinimum", borSalesTax.ApplyOverMinimum);
            hsSalesTax.Add("IncludePreviousTax", borSalesTax.IncludePreviousTax);
            hsSalesTax.Add("UsePartialDollar", borSalesTax.UsePartialDollar);
            hsSalesTax.Add("PartialTable", borSalesTax.PartialTable);
        }

        /// <summary>
        /// Has no uniqueness check before writing. When the update returns 0, the insert's result
        /// becomes the record's ID; any exception rolls back, reports through HandleError and
        /// returns false.
        /// </summary>
        public bool Save(borSalesTax borSalesTax)
        {
            bool bCheck = false;
            SqlConnection connection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            SqlTransaction sqlTransaction = null;

            connection.Open();
            try
            {
                sqlTransaction = connection.BeginTransaction();

                AssignSalesTaxDetails(borSalesTax);
                if (GlobalRMS.DbRms.DO.CommandSalesTax.UpdateTax(sqlTransaction, hsSalesTax) == 0)
                    borSalesTax.ID = GlobalRMS.DbRms.DO.CommandSalesTax.InsertTax(sqlTransaction, hsSalesTax);


                sqlTransaction.Commit();
                connection.Close();
                bCheck = true;
            }
            catch (Exception ex)
            {
                if (sqlTransaction != null) sqlTransaction.Rollback();
                connection.Close();
                GlobalRMS.HandleError(ex.Message);
            }
            return bCheck;
        }

        public bool Delete(int taxID)
        {
            bool bCheck = false;
            SqlConnection connection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            connection.Open();
            try
            {
                // A single call on the open connection, with no transaction around it.
                GlobalRMS.DbRms.DO.CommandSalesTax.DeleteFromTax(connection, taxID);
                connection.Close();
                bCheck = true;
            }
            catch (Exception ex)
            {
                connection.Close();
                GlobalRMS.HandleError(ex.Message);
            }
            return bCheck;
        }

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

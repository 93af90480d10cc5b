/*
 * Manages one item tax record for a form. Load fills a borItemTax held in _co, and Save and Delete
 * write through the CommandItemMessage commands, each on its own connection and transaction. Save
 * copies the tax's fields into the hsItemTax table, tries an update and falls back to an insert.
 * It reports errors through GlobalRMS.HandleError rather than throwing. The record carries ten
 * numbered tax ID slots and ten numbered ShowOnReceipt flags.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.DB;
using System.Collections;
namespace MELDADEX.RMSPOP.Forms
{
    public class ItemTax : boBase
    {
        #region Variables

        /// <summary>
        /// Record being edited; null until InitRec or Load runs, and null again after Clear.
        /// </summary>
        borItemTax _co = null;
        private Hashtable hsItemTax;

        #endregion

        #region Constructor
        public ItemTax()
        {
            
            
        }
        #endregion

        #region Properties

        /// <summary>
        /// Read-only, so callers replace the record only through InitRec, Load or Clear.
        /// </summary>
        public borItemTax Current
        {
          get {return _co;}
        }
       
        #endregion

        #region Methods
        public bool InitRec()
        {
           _co= new borItemTax();
           return true;
        }
        /// <summary>
        /// Load the data according to the criteria
        /// </summary>
        /// <param name="ID">Item tax ID</param>
        /// <returns></returns>
        public bool Load(int ID)
        {
            // Clearing first means that if constructing the new record throws, Current is null
            // rather than the previous tax.
            Clear();
            _co = new borItemTax();
            _co.Load(ID);
        
            return true;
        }
        /// <summary>
        /// Builds a fresh table on each call. Hashtable.Add throws on a key already present, so
        /// reusing the previous table across saves would fail.
        /// </summary>
        private void AssignTaxDetails(borItemTax borItemTax)
        {
            hsItemTax = new Hashtable();
            hsItemTax.Add("ID", borItemTax.ID);
            hsItemTax.Add("HQID", borItemTax.HQID);
            hsItemTax.Add("Options", borItemTax.Options);
            hsItemTax.Add("Code", borItemTax.Code);
            hsItemTax.Add("Description", borItemTax.Description);

            // Ten tax ID slots, then ten receipt flags, each keyed with the same two-digit suffix
            // from 01 to 10.
            hsItemTax.Add("TaxID01", borItemTax.TaxID01);
            hsItemTax.Add("TaxID02", borItemTax.TaxID02);
            hsItemTax.Add("TaxID03", borItemTax.TaxID03);
            hsItemTax.Add("TaxID04", borItemTax.TaxID04);
            hsItemTax.Add("TaxID05", borItemTax.TaxID05);
            hsItemTax.Add("TaxID06", borItemTax.TaxID06);
            hsItemTax.Add("TaxID07", borItemTax.TaxID07);
            hsItemTax.Add("TaxID08", borItemTax.TaxID08);
            hsItemTax.Add("TaxID09", borItemTax.TaxID09);
            hsItemTax.Add("TaxID10", borItemTax.TaxID10);
            hsItemTax.Add("ShowOnReceipt01", borItemTax.ShowOnReceipt01);
            hsItemTax.Add("ShowOnReceipt02", borItemTax.ShowOnReceipt02);
            hsItemTax.Add("ShowOnReceipt03", borItemTax.ShowOnReceipt03);
            hsItemTax.Add("ShowOnReceipt04", borItemTax.ShowOnReceipt04);
            hsItemTax.Add("ShowOnReceipt05", borItemTax.ShowOnReceipt05);
            hsItemTax.Add("ShowOnReceipt06", borItemTax.ShowOnReceipt06);
            hsItemTax.Add("ShowOnReceipt07", borItemTax.ShowOnReceipt07);
            hsItemTax.Add("ShowOnReceipt08", borItemTax.ShowOnReceipt08);
            hsItemTax.Add("ShowOnReceipt09", borItemTax.ShowOnReceipt09);
            hsItemTax.Add("ShowOnReceipt10", borItemTax.ShowOnReceipt10);
        }
        /// <summary>
        /// Returns true once the update or insert commits. On any failure it rolls back if a
        /// transaction was begun, closes the connection, passes the message to
        /// GlobalRMS.HandleError and returns false.
        /// </summary>
        public bool Save(borItemTax borItemTax)
        {
            bool success = false;
            SqlConnection cnn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            SqlTransaction tran = null;
            cnn.Open();

            try
            {
                tran = cnn.BeginTransaction();



                AssignTaxDetails(borItemTax);

                // An update touching 0 rows means the tax is new, so it is inserted and takes the
                // returned ID. With one or more rows updated, the ID is left as it is.
                if (GlobalRMS.DbRms.DO.CommandItemMessage.UpdateItemTax(tran, hsItemTax) == 0)
                    borItemTax.ID = GlobalRMS.DbRms.DO.CommandItemMessage.InsertItemTax(tran, hsItemTax);

                tran.Commit();
                cnn.Close();
                success = true;

            }
            catch (Exception ex)
            {
                if (tran != null)
                    tran.Rollback();
                cnn.Close();
                GlobalRMS.HandleError(ex.Message);

            }

            return success;
        }
        /// <summary>
        /// Deletes by tax ID in its own transaction. An exception is swallowed after rollback and
        /// the result is false.
        /// </summary>
        public bool Delete(int taxID)
        {
            bool success = false;
            SqlTransaction tran = null;
            SqlConnection cnn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            cnn.Open();
            try
            {

                tran = cnn.BeginTransaction();
                GlobalRMS.DbRms.DO.CommandItemMessage.DeleteItemTax(tran, taxID);
                tran.Commit();
                cnn.Close();

                success = true;


            }
            catch (Exception)
            {
                if (tran != null)
                {
                    tran.Rollback();
                }
            }
            return success;
        }
        #endregion

        /// <summary>
        /// Clears only the held record; Load calls this before creating a new one.
        /// </summary>
        public override void Clear()
        {
            _co = null;
        }

        public override System.Data.DataSet GetSchema()
        {
            return null;
        }
    }
}

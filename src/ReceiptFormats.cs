/*
 * Stores and deletes receipt-format records, each made of a title, a description, per-transaction
 * template fields and a StoreID. Save flattens the record into hsreceiptformat and upserts it in
 * one transaction on a connection owned by a using block. On failure it rolls back and reports the
 * message through GlobalRMS.HandleError. Load fills current, and InitRec starts a blank record.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using GlobalRMS;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Mapped from dbo.ReceiptFormats
    /// </summary>
    public class ReceiptFormats : boBase
    {
        /// <summary>
        /// Column-name to value map rebuilt by AssignReceiptFormatDetails before each update or
        /// insert.
        /// </summary>
        private Hashtable hsreceiptformat;
        private borReceiptFormats _co = null;

        public ReceiptFormats() { }

        public borReceiptFormats current
        {
            get { return (_co); }
            set { _co = value; }
        }

        public bool InitRec()
        {
            _co = new borReceiptFormats();
            return true;
        }
         

        /// <summary>
        /// Loads by ID and then takes _co._Current as current. It always returns true regardless of
        /// whether a row was found.
        /// </summary>
        public bool Load(int  ID)
        {
            Clear();
            _co = new borReceiptFormats();
            _co.Load(ID);
            current = _co._Current;
            return true; 
        }
     

        public override void Clear()
        {
            _co = null;
        }
      
        /// <summary>
        /// Errors are passed to GlobalRMS.HandleError and are not rethrown, so callers learn of a
        /// failure only from the false return.
        /// </summary>
        public bool Save(borReceiptFormats borReceiptFormats)
        {
            bool bResult = false;
            using (SqlConnection oConn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                
                SqlTransaction Txn = null;
                oConn.Open();
                try
                {
                    Txn = oConn.BeginTransaction();
                    AssignReceiptFormatDetails(borReceiptFormats);
                    // Upsert: when the update touches no row, the record is inserted and the new
                    // ID is written back into the argument.
                    if (GlobalRMS.DbRms.DO.CommandReceiptFormats.UpdateReceiptFormats(Txn, hsreceiptformat) == 0)
                        borReceiptFormats.ID = GlobalRMS.DbRms.DO.CommandReceiptFormats.InsertReceiptFormats(Txn, hsreceiptformat);
                    Txn.Commit();
                    oConn.Close();
                    // bResult is set only after this call, so an exception here reports an error
                    // and returns false even though the commit has already happened.
                    GlobalRMS.DbRms.DO.CommandReceiptFormats.SelectReceiptFormats(oConn, borReceiptFormats.ID);
                    bResult = true;
                }
                catch (Exception ex)
                {
                    if (Txn != null) Txn.Rollback();
                    oConn.Close();
                    GlobalRMS.HandleError(ex.Message);
                }
                return (bResult);

            }
        }

        /// <summary>
        /// StoreID is written with the templates, so each format row is tied to the store set on
        /// the record.
        /// </summary>
        private void AssignReceiptFormatDetails(borReceiptFormats borReceiptFormats)
        {
            hsreceiptformat = new Hashtable();
            hsreceiptformat.Add("ID", borReceiptFormats.ID);
            hsreceiptformat.Add("Title", borReceiptFormats.Title);
            hsreceiptformat.Add("Description", borReceiptFormats.Description);
            hsreceiptformat.Add("TemplateCancel", borReceiptFormats.TemplateCancel);
            hsreceiptformat.Add("TemplateDrop", borReceiptFormats.TemplateDrop);
            hsreceiptformat.Add("TemplateLayaway", borReceiptFormats.TemplateLayaway);
            hsreceiptformat.Add("TemplatePayment", borReceiptFormats.TemplatePayment);
            hsreceiptformat.Add("TemplatePayout", borReceiptFormats.TemplatePayout);
            hsreceiptformat.Add("TemplateQuote", borReceiptFormats.TemplateQuote);
            hsreceiptformat.Add("TemplateReport", borReceiptFormats.TemplateReport);
            hsreceiptformat.Add("TemplateSale", borReceiptFormats.TemplateSale);
            hsreceiptformat.Add("TemplateWorkOrder", borReceiptFormats.TemplateWorkOrder);
            hsreceiptformat.Add("StoreID", borReceiptFormats.StoreID);
        }

        /// <summary>
        /// Deletes the format by ID in its own transaction. Any exception is swallowed and returns
        /// false, without calling HandleError as Save does.
        /// </summary>
        public bool Delete(int ID)
        {
            bool Result = false;

            SqlTransaction Txn = null;
            using (SqlConnection oConn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                oConn.Open();
                try
                {
                    Txn = oConn.BeginTransaction();
                    GlobalRMS.DbRms.DO.CommandReceiptFormats.DeleteReceiptFormats(Txn, ID);
                    Txn.Commit();
                    oConn.Close();
                    Result = true;
                }
                catch (Exception ex)
                {
                    if (Txn != null)
                    {
                        Txn.Rollback();
                    }
                }

            }
            return (Result);
        }

        /// <summary>
        /// No schema is supplied; it always returns null.
        /// </summary>
        public override DataSet GetSchema()
        {
            return (null);
        }
    }
}

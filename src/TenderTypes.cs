/*
 * Edits tender types together with their denominations. Load holds one record in current. Save
 * writes the tender type, its denominations and the deleted denomination rows in a single
 * transaction, so a failure rolls them all back together. Delete removes a type in its own
 * transaction. LoadTenderAmount reads per-batch tender data into a DataTable.
 */
using System;
using System.Collections;

using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Common;

using System.Data;
using System.Data.SqlClient;


namespace MELDADEX.RMSPOP.Forms
{
     public class TenderTypes : boBase
     {
        /// <summary>
        /// Both tables are rebuilt by their Assign methods just before each database call that
        /// reads them.
        /// </summary>
        private Hashtable hsTenderTypes;
        private Hashtable hsTenderDenomination;

        private borTenderTypes _co = null;

        public TenderTypes() { }

        #region Property region
        public borTenderTypes current
        {
            get { return _co; }
            set { _co = value; }
        }
        #endregion

        public bool InitRec()
        {

            _co = new borTenderTypes();
             return true;

        }
        /// <summary>
        /// After loading, current is set to the loaded object's _Current. From then on, current
        /// refers to that object, not to the borTenderTypes created here.
        /// </summary>
        public bool Load(int ID)
        {
            Clear();

            _co = new borTenderTypes();
            _co.Load(ID);
            current = _co._Current;
            
            return true;
        }

        public override void Clear()
        {
            _co = null;
        }

        /// <summary>
        /// Returns true after a commit. On failure it rolls back, reports through HandleError and
        /// returns false. The order matters: the type is written first so that its ID is known
        /// before the denominations are written.
        /// </summary>
        public bool Save(borTenderTypes borTenderTypes)
        {
            bool blnReturn = false;

            using (SqlConnection cnnDb = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                SqlTransaction tran = null;

                cnnDb.Open();
                try
                {
                    
                    tran = cnnDb.BeginTransaction();


                    //Assign Tender Type

                    AssignTenderTypesDetails(borTenderTypes);


                    // An update result of 0 leads to an insert, and the returned ID is stored on
                    // the tender type.
                    if (GlobalRMS.DbRms.DO.CommandTenderTypes.UpdateTenderTypes(tran, hsTenderTypes) == 0)

                        borTenderTypes.ID = GlobalRMS.DbRms.DO.CommandTenderTypes.InsertTenderTypes(tran, hsTenderTypes);


                    foreach (TenderDenominations _tender in borTenderTypes._Denominations)
                    {

                        // Every denomination takes the type's current ID. New denominations of a
                        // new tender type therefore point at the ID just inserted.
                        _tender.TenderID = borTenderTypes.ID;  //Assign Tender Type foreign key

                        AssignTenderDenomination(_tender);

                        // Each denomination is updated if present and otherwise inserted, using
                        // the same update-then-insert test as the type.
                        if (GlobalRMS.DbRms.DO.CommandTenderTypes.UpdateTenderDenomination(tran, hsTenderDenomination) == 0)
                            GlobalRMS.DbRms.DO.CommandTenderTypes.InsertTenderDenominations(tran, hsTenderDenomination);
                    }

                    // Each row in _dtTenderDenDeleteRow is deleted by its "ID" column. This
                    // happens inside the same transaction, after the inserts and updates.
                    foreach (DataRow objRow in borTenderTypes._dtTenderDenDeleteRow.Rows)
                    {
                        int _delteID = Convert.ToInt32(objRow["ID"]);
                        GlobalRMS.DbRms.DO.CommandTenderTypes.DeleteTenderDenomination(tran, _delteID);
                    }

                    tran.Commit();
                    cnnDb.Close();

                    // Reselects the saved type by ID after the commit.
                    GlobalRMS.DbRms.DO.CommandTenderTypes.SelectTenderTypes(cnnDb, borTenderTypes.ID);

                    blnReturn = true;
                }
                catch (Exception ex)
                {
                    if (tran != null)
                        tran.Rollback();
                    cnnDb.Close();
                    GlobalRMS.HandleError(ex.Message);
                }

                return blnReturn;
            }
        }

        /// <summary>
        /// Sends four values. Description is taken from TenderDiscription and Value from
        /// TenderValue.
        /// </summary>
        private void AssignTenderDenomination(TenderDenominations _tender)
        {
            hsTenderDenomination = new Hashtable();

            hsTenderDenomination.Add("ID", _tender.ID);
            hsTenderDenomination.Add("TenderID", _tender.TenderID);
            hsTenderDenomination.Add("Description", _tender.TenderDiscription);
            hsTenderDenomination.Add("Value", _tender.TenderValue);
        }

        /// <summary>
        /// Sends 26 columns of the tender type. The denominations are not among them; Save writes
        /// them separately.
        /// </summary>
        private void AssignTenderTypesDetails(borTenderTypes borTenderTypes)
        {
            hsTenderTypes = new Hashtable();

            hsTenderTypes.Add("ID", borTenderTypes.ID);
            hsTenderTypes.Add("PreventOverTendering", borTenderTypes.PreventOverTendering);
            hsTenderTypes.Add("VerificationType", borTenderTypes.VerificationType);
            hsTenderTypes.Add("VerifyViaEDC", borTenderTypes.VerifyViaEDC);
            hsTenderTypes.Add("Description", borTenderTypes.Description);
            hsTenderTypes.Add("AdditionalDetailType", borTenderTypes.AdditionalDetailType);
            hsTenderTypes.Add("PrinterValidation", borTenderTypes.PrinterValidation);
            hsTenderTypes.Add("ValidationLine1", borTenderTypes.ValidationLine1);
            hsTenderTypes.Add("ValidationLine2", borTenderTypes.ValidationLine2);
            hsTenderTypes.Add("ValidationLine3", borTenderTypes.ValidationLine3);
            hsTenderTypes.Add("GLAccount", borTenderTypes.GLAccount);
            hsTenderTypes.Add("ScanCode", borTenderTypes.ScanCode);
            hsTenderTypes.Add("RoundToValue", borTenderTypes.RoundToValue);
            hsTenderTypes.Add("Code", borTenderTypes.Code);
            hsTenderTypes.Add("MaximumAmount", borTenderTypes.MaximumAmount);
            hsTenderTypes.Add("DoNotPopCashDrawer", borTenderTypes.DoNotPopCashDrawer);
            hsTenderTypes.Add("CurrencyID", borTenderTypes.CurrencyID);
            hsTenderTypes.Add("DisplayOrder", borTenderTypes.DisplayOrder);
            hsTenderTypes.Add("ValidationMask", borTenderTypes.ValidationMask);
            hsTenderTypes.Add("SignatureRequired", borTenderTypes.SignatureRequired);
            hsTenderTypes.Add("AllowMultipleEntries", borTenderTypes.AllowMultipleEntries);
            hsTenderTypes.Add("DebitSurcharge", borTenderTypes.DebitSurcharge);
            hsTenderTypes.Add("SupportCashBack", borTenderTypes.SupportCashBack);
            hsTenderTypes.Add("CashBackLimit", borTenderTypes.CashBackLimit);
            hsTenderTypes.Add("CashBackFee", borTenderTypes.CashBackFee);
            hsTenderTypes.Add("Inactive", borTenderTypes.Inactive);



        }

        /// <summary>
        /// Issues only the type delete inside a transaction. Any exception is rolled back and not
        /// reported, and the method returns false.
        /// </summary>
        public bool Delete(int TenderID)
        {
            bool blnReturn = false;

            SqlTransaction tran = null;

            using(SqlConnection cnn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {

                cnn.Open();

                try
                {
                    tran = cnn.BeginTransaction();

                    GlobalRMS.DbRms.DO.CommandTenderTypes.DeleteTenderTypes(tran, TenderID);

                    tran.Commit();
                    cnn.Close();
                    blnReturn = true;
                }
                catch (Exception)
                {
                    if (tran != null)
                    {
                        tran.Rollback();

                    }

                }
            }

            return blnReturn;
        }

        /// <summary>
        /// Load the Tender Description for the given batch
        /// </summary>
        public DataTable LoadTenderAmount(int batchNumber)
        {
            // The using block disposes the connection even if the select throws. Such an exception
            // reaches the caller.
            using (SqlConnection cnnDb = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                cnnDb.Open();
                DataTable dtReturn = GlobalRMS.DbRms.DO.CommandTenderTypes.SelectTenderDescription(cnnDb,batchNumber);
                cnnDb.Close();
                return dtReturn;
            }
        }

        public override DataSet GetSchema()
        {
            return null;
        }
    }
}

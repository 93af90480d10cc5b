/*
 * Edits a tare record. One record is held in current, created empty by InitRec or filled by Load.
 * Save opens its own connection and transaction and updates the record, or inserts it and takes
 * the new ID. It then commits and reselects the record. Delete first asks how many items use the
 * tare and removes the tare only when none do.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Common;
using MELDADEX.APP.Resources;
namespace MELDADEX.RMSPOP.Forms
{
     public class  Tare: boBase
     {
         private borTare _Current;
         /// <summary>
         /// Filled by AssignTareDetails and read by the update and insert in Save. It is rebuilt on
         /// each Save.
         /// </summary>
         private Hashtable hs;
         private borTare _co = null;
        
        public Tare()
        {
               _co = new borTare();
        }

        #region Property region
        public borTare current
        {
            get { return _co; }
            set { _co = value; }
        }
        #endregion

        public bool InitRec()
        {

            _co = new borTare();
            return true;

        }

        /// <summary>
        /// Clear sets current to null, and a new borTare is then loaded by ID. The method always
        /// returns true.
        /// </summary>
        public bool Load(int ID)
        {
            Clear();

            _co = new borTare();
            _co.Load(ID);

            return true;
        }

        /// <summary>
        /// Returns true once the write is committed. On any failure it rolls back, closes the
        /// connection, reports the error through HandleError and returns false.
        /// </summary>
        public bool Save(borTare borTare)
        {
            bool blnReturn = false;

            SqlConnection cnnDb = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);

            SqlTransaction tran = null;

            cnnDb.Open();
            try
            {
                tran = cnnDb.BeginTransaction();


                //Assign Tare 

                AssignTareDetails(borTare);


                // An update result of 0 leads to an insert. The insert's return value becomes
                // borTare.ID, so a new record carries its database ID after Save.
                if (GlobalRMS.DbRms.DO.CommandTare.UpdateTare(tran, hs) == 0)

                    borTare.ID = GlobalRMS.DbRms.DO.CommandTare.InsertTare(tran, hs);


                tran.Commit();
                cnnDb.Close();

                // Runs after the commit with borTare.ID. For an insert, this ID is the one just
                // returned.
                GlobalRMS.DbRms.DO.CommandTare.SelectTare(cnnDb, borTare.ID);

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


        /// <summary>
        /// Sends four values: ID, Weight, Percent and Label.
        /// </summary>
        private void AssignTareDetails(borTare borTare)
        {
            hs = new Hashtable();

            hs.Add("ID", borTare.ID);
            hs.Add("Weight", borTare.Weight);
            hs.Add("Percent", borTare.Percent);
            hs.Add("Label", borTare.Label);
            
        }

        /// <summary>
        /// No transaction is opened here, so the delete goes straight through the connection. When
        /// AssignedToItems returns a non-zero count, only a validation message is raised. The
        /// method still returns true in that case.
        /// </summary>
        public bool Delete(int ID)
        {
            bool blnReturn = false;

            SqlTransaction tran = null;

            SqlConnection cnn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);

            cnn.Open();

            try
            {
               int iCount =0;

               iCount=GlobalRMS.DbRms.DO.CommandTare.AssignedToItems(cnn, ID);

               if (iCount != 0)
                    GlobalRMS.HandleValidation(AppResource.MSG_TARE_CANNOT_DELETED);
               else
                {
                    GlobalRMS.DbRms.DO.CommandTare.DeleteTare(cnn,ID);
                  
                }
               cnn.Close();
               blnReturn = true;
            }
            catch (Exception )
            {
                if (tran != null)
                {
                    tran.Rollback();
                   
                }
                
            }
            return blnReturn;
        }

        /// <summary>
        /// Only drops the held record. Load and InitRec then create a new one.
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

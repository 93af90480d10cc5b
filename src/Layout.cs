/*
 * Manages one layout record. _co holds the borLayout being edited, created in the constructor,
 * InitRec or Load. Save copies its ID, Name, Description, Data and Version into the hs table and
 * updates or inserts through CommandLayout inside a transaction, while Delete removes by ID. Each
 * opens its own connection and returns false on failure instead of throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.DB;
using System.Collections;
namespace MELDADEX.RMSPOP.Forms
{
    public class Layout:boBase
    {
        borLayout _co = null;
        public borLayout _Current;
         Hashtable hs;
         public borLayout current
         {
             get { return _co; }
             set { _co = value; }
         }

        /// <summary>
        /// Starts with an empty record, so current is not null until Clear runs.
        /// </summary>
        public Layout()
        {
            _co = new borLayout();
        }
        public bool InitRec()
        {
            _co = new borLayout();
            return true;
        }
        public bool Load(int  ID)
        {
            Clear();
            _co = new borLayout();
            _co.Load(ID);
        
            return true;
        }
        /// <summary>
        /// Returns true once the write commits. Any failure rolls back if a transaction was begun
        /// and goes to GlobalRMS.HandleError with a false result.
        /// </summary>
        public bool Save(borLayout borLayout)
        {
            bool success = false;
            SqlConnection cnn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            SqlTransaction tran = null;
            cnn.Open();

            try
            {
                tran = cnn.BeginTransaction();



                 AssignLayoutDetails(borLayout);

                // Zero updated rows means the layout is new, so it is inserted and takes the ID
                // the insert returns.
                if (GlobalRMS.DbRms.DO.CommandLayout.UpdateLayout(tran, hs) == 0)
                    borLayout.ID = GlobalRMS.DbRms.DO.CommandLayout.InsertLayout(tran, hs);

                tran.Commit();
                cnn.Close();
                GlobalRMS.DbRms.DO.CommandLayout.SelectLayout(cnn, borLayout.ID);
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
        /// Rebuilt on each save because Hashtable.Add throws on a key already present.
        /// </summary>
        private void AssignLayoutDetails(borLayout borLayout)
        {
            hs = new Hashtable();
            hs.Add("ID", borLayout.ID);
            hs.Add("Name", borLayout.Name);
            hs.Add("Description", borLayout.Description);
            hs.Add("Data", borLayout.Data);
            hs.Add("Version", borLayout.Version);
           
        }
        /// <summary>
        /// Deletes by ID in its own transaction. Exceptions are swallowed after rollback and give
        /// false.
        /// </summary>
        public bool Delete(int ID)
        {
            bool success = false;
            SqlTransaction tran = null;
            SqlConnection cnn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            cnn.Open();
            try
            {

               tran = cnn.BeginTransaction();
                GlobalRMS.DbRms.DO.CommandLayout.DeleteLayout(tran, ID);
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

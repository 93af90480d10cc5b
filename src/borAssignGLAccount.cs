/*
 * Reads the accounting rows into a DataSet inside a short transaction, storing them on a new
 * instance in _Current rather than on the object that runs Load.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using static GlobalRMS.DbRms;              

namespace MELDADEX.RMSPOP.Forms
{
    public class borAssignGLAccount
    {
        public DataSet dsAccounting;
        public borAssignGLAccount _Current;


        public borAssignGLAccount()
        {
            dsAccounting = new DataSet();
        }

        public void Load()
        {
            SqlTransaction tran = null;

            using (SqlConnection conn = new SqlConnection(Session.ConnectionString))
            {
                conn.Open();
                try
                {
                    tran = conn.BeginTransaction();

                    // Created before the read, so a failed select leaves _Current holding an
                    // instance with an empty DataSet.
                    _Current = new borAssignGLAccount();

                    _Current.dsAccounting = DO.commandAssignGLAccount.SelectAccounting(tran);

                    tran.Commit();
                    conn.Close();
                }
                catch (Exception ex)
                {
                    GlobalRMS.HandleError(ex.Message);
                }
            }
        }
    }
}

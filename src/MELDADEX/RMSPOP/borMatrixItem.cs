/*
 * Load opens a connection to the RMS database and closes it again. A failure to open reaches the
 * caller, while an error while closing goes to HandleError.
 */
using System;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.DB.DO;
using MELDADEX.RMSPOP.DB.Common;
using MELDADEX.APP.Resources;
using System.Data.SqlClient;

namespace MELDADEX.RMSPOP
{
    class borMatrixItem
    {
        public void Load(int ID)
        {
            SqlConnection SqlConn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            SqlConn.Open();
            try
            {
                SqlConn.Close();
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
                return;
            }
        }
    }
}

/*
 * Prepares a style 250 worksheet record as a Hashtable whose status and notes depend on the commit
 * mode passed to Create. Create stores the mode and then builds the table through
 * AddWorksheetDetails.
 */
using System.Collections;
using System.Data.SqlClient;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.Forms
{
    public class Worksheet250
    {
        private Hashtable hsWs;

        /// <summary>
        /// Set by Create and read by AddWorksheetDetails, so Create must run first.
        /// </summary>
        private enumCommitMode mode;
        public Worksheet250()
        {
        }
        
        #region "Methods"
        public int Create(SqlTransaction tran, enumCommitMode WSmode)
        {
            mode = WSmode;
            int id = 0;
            try
            {
                AddWorksheetDetails();
                return id;
            }
            catch (System.Exception ex)
            {
                if (tran != null)
                    tran.Rollback();
                tran.Connection.Close();
                GlobalRMS.HandleError(ex.Message);
                return 0;
            }
        }
        public void InsertWorksheetItemUpdate(SqlTransaction tran, int WorksheetID, int ItemID)
        {
        }
        /// <summary>
        /// ADDITION gives Status 1 and UPDATION gives Status 2, each with its own note. Any other
        /// mode adds neither key, leaving only Style and Title.
        /// </summary>
        private void AddWorksheetDetails()
        {
            hsWs = new Hashtable();
            hsWs.Add("Style", 250);
            switch (mode)
            {
                case enumCommitMode.ADDITION:
                    hsWs.Add("Status", 1);
                    hsWs.Add("Notes", AppResource.VAL_CREATED_BY_GARNEREL);
                    break;

                case enumCommitMode.UPDATION:
                    hsWs.Add("Status", 2);
                    hsWs.Add("Notes", AppResource.VAL_CREATED_APPROVED_BY_RR_OPT);
                    break;
            }
            hsWs.Add("Title", "RR OPTICAL MODULE");
            
        }
        #endregion
    }
}

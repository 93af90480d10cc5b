/*
 * A panel record with name, description, data and version text, loaded by ID and checked before
 * saving. Load copies the first row of SelectPanel into the properties and reports failures
 * through HandleError instead of throwing. Validate reports the first problem it finds through the
 * ValidationResult delegate, so a handler must be assigned before calling it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    public class borPanel 
    {
        #region Class Field
        /// <summary>
        /// Validate invokes this with an RREventArgs holding a number and a message. If the
        /// delegate is null and a check fails, the call throws NullReferenceException.
        /// </summary>
        public CommonEvents.ValidatonResultHandler ValidationResult; 
        private int _ID;
        private string _Name;
        private string _Description;
        private string _Data;
        private string _Version;
        
        #endregion

        #region Class Properties
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        public string Data
        {
            get { return _Data; }
            set { _Data = value; }
        }
        public string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// The connection is closed before the row is read. With no matching row, the properties
        /// keep their current values.
        /// </summary>
        public void Load(int ID)
        {
            using (SqlConnection oSqlConnection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                oSqlConnection.Open();
                try
                {
                    DataSet ResultSet = GlobalRMS.DbRms.DO.CommandPanel.SelectPanel(oSqlConnection, ID);
                    oSqlConnection.Close();
                    if (ResultSet.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = ResultSet.Tables[0].Rows[0];
                        this.AssignLayout(dr);
                    }
                }
                catch (Exception ex)
                {
                    GlobalRMS.HandleError(ex.Message);
                }
            }
        }
        #endregion

        #region Private Methods

        private void AssignLayout(DataRow dr)
        {
            this.ID = Convert.ToInt32(dr["ID"]);
            this.Name = Convert.ToString(dr["Name"]);
            this.Description = Convert.ToString(dr["Description"]);
            this.Data = Convert.ToString(dr["Data"]);
            this.Version = Convert.ToString(dr["Version"]);
        }
        #endregion
        #region Validation
        /// <summary>
        /// The checks run in a fixed order: the duplicate-name query on _ID and _Name runs first,
        /// even when the name is blank, then the blank-name check, then the blank-Data check. The
        /// method returns false right after the first failure it reports, and true only when all
        /// three pass.
        /// </summary>
        public bool Validate()
        {
            SqlConnection oSqlConnection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            oSqlConnection.Open();
            bool duplicateName = GlobalRMS.DbRms.DO.CommandPanel.SelectDuplicateName(oSqlConnection, this._ID, this._Name);
            oSqlConnection.Close();
            if (duplicateName)
            {
                ValidationResult(new RREventArgs(0, string.Format(AppResource.MSG_NOT_UNIQUE, AppResource.FRM_SELECT_NAME)));
                return false;
            }
            else if (string.IsNullOrEmpty(this.Name))
            {
                ValidationResult(new RREventArgs(0, AppResource.FRM_SELECT_NAME + " " + AppResource.VAL_CANNOT_BLANCK_OR_SPACES));
                return false;
            }
            else if (string.IsNullOrEmpty(this.Data))
            {
                // This check passes 1 as the event number, where the two name checks pass 0.
                ValidationResult(new RREventArgs(1, "Data" + " " + AppResource.VAL_CANNOT_BLANCK_OR_SPACES));
                return false;
            }
            else
                return true;
        }
        #endregion
    }
}

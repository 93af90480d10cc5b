/*
 * Holds one layout record and loads it from the database by ID. Validate checks it against the
 * database and local rules, reports the first problem through the ValidationResult delegate and
 * returns false.
 */
using System.Data;
using System.Data.SqlClient;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    public class borLayout
    {
        /// <summary>
        /// Must be assigned before Validate finds a problem, because it is invoked without a null
        /// check.
        /// </summary>
        public CommonEvents.ValidatonResultHandler ValidationResult;

        private int _ID;
        private string _Name;
        private string _Description;
        private string _Data;
        private string _Version;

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

        public void Load(int ID)
        {
            using (SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                con.Open();
                try
                {
                    // The connection is closed right after the query, before the rows are read. If
                    // no row matches, the current values stay as they are, and any exception goes
                    // to HandleError instead of being thrown.
                    DataSet dsout = GlobalRMS.DbRms.DO.CommandLayout.SelectLayout(con, ID);
                    con.Close();
                    if (dsout.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = dsout.Tables[0].Rows[0];

                        AssignLayout(dr);
                    }
                }
                catch (System.Exception ex)
                {
                    GlobalRMS.HandleError(ex.Message);
                }
            }
        }
        private void AssignLayout(DataRow dr)
        {
            ID = System.Convert.ToInt32(dr["ID"]);
            Name = System.Convert.ToString(dr["Name"]);
            Description = System.Convert.ToString(dr["Description"]);
            Data = System.Convert.ToString(dr["Data"]);
            Version = System.Convert.ToString(dr["Version"]);

        }
        public bool Validate()
        {
            SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            conn.Open();
            // The duplicate-name check runs first, using the current ID and Name. Then Name and
            // Data are checked, where only null or an empty string counts as blank, so text made
            // only of spaces passes.
            bool Result = GlobalRMS.DbRms.DO.CommandLayout.SelectDuplicateName(conn, _ID, _Name);
            conn.Close();
            RREventArgs e;
            if (Result == true)
            {
                e = new RREventArgs(0, string.Format(AppResource.MSG_NOT_UNIQUE, AppResource.FRM_SELECT_NAME));

                ValidationResult(e);
                return false;
            }

            if ((Name == null) | (Name == string.Empty))
            {
                e = new RREventArgs(0, AppResource.FRM_SELECT_NAME + " " + AppResource.VAL_CANNOT_BLANCK_OR_SPACES);

                ValidationResult(e);
                return false;
            }

            if ((Data == null) | (Data == string.Empty))
            {
                e = new RREventArgs(1, "Data " + AppResource.VAL_CANNOT_BLANCK_OR_SPACES);

                ValidationResult(e);
                return false;
            }

            return true;
        }

    }
}

/*
 * Holds a POS profile's code, description and profile text, plus register setting fields with
 * defaults, and reads profiles through the DbRms command layer. SelectAll and Load each open their
 * own connection and pass errors to HandleError instead of throwing. Load places the row it finds
 * in _Current, a separate instance, and leaves this object's own properties unchanged.
 */
using System;
using JaldeVia.DbRms.DO;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.Common;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    public class borPOSProfile
    {
        /// <summary>
        /// Set by Load to a new instance built from the loaded row; stays as it was when no row is
        /// found.
        /// </summary>
        public borPOSProfile _Current;
        int _ID;
        string _Code;
        string _Description;
        string _Profile;

        public borPOSProfile()
        {
        }

        public borPOSProfile(borPOSProfile profile)
        {
        }

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public string Profile
        {
            get { return _Profile; }
            set { _Profile = value; }
        }

        #region Define Data Access Bindings
        #region All
        /// <summary>
        /// Returns the first table of all profiles, or null after HandleError has been called for
        /// any failure.
        /// </summary>
        public DataTable SelectAll()
        {
            using (SqlConnection con = new SqlConnection(JaldeVia.DbRms.Session.ConnectionString))
            {
                con.Open();
                try
                {
                    DataSet ds = JaldeVia.DbRms.DO.CommandPOSProfile.SelectAllPOSProfile(con);

                    con.Close();

                    return ds.Tables[0];
                }
                catch (Exception ex)
                {
                    JaldeVia.HandleError(ex.Message);
                    return null;
                }
            }
        }
        #endregion

        #region Single Items
        public void Load(int ID)
        {
            using (SqlConnection con = new SqlConnection(JaldeVia.DbRms.Session.ConnectionString))
            {
                con.Open();
                try
                {
                    DataSet ds = JaldeVia.DbRms.DO.CommandPOSProfile.SelectPOSProfile(con, ID);

                    con.Close();

                    // An unknown ID leaves _Current unchanged and raises no error.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = ds.Tables[0].Rows[0];

                        AssignSalesRep(dr);
                    }
                }
                catch (Exception ex)
                {
                    JaldeVia.HandleError(ex.Message);
                }
            }
        }

        /// <summary>
        /// Builds a fresh borPOSProfile from the row's ID, Code, Description and Profile columns,
        /// stores it in _Current and returns it.
        /// </summary>
        private borPOSProfile AssignSalesRep(DataRow dr)
        {
            _Current = new borPOSProfile();
            _Current.ID = Convert.ToInt32(dr["ID"]);
            _Current.Code = Convert.ToString(dr["Code"]);
            _Current.Description = Convert.ToString(dr["Description"]);
            _Current.Profile = Convert.ToString(dr["Profile"]);
            return _Current;
           
        }
        #endregion
        #endregion

        public bool WAMEnable;
        public string WAM_ScaleManufactureName;
        public string WAM_ScaleSerialNumber;
        public string WAM_ScaleManufactureYear;
        public int IdleLogoffTimeout = 0;
        /// <summary>
        /// Defaults for a new profile object; none of the methods in this class read or write these
        /// settings.
        /// </summary>
        public int MaxReturnRows = 1000;
        public bool IsDetailRowEnabled = false;
        public bool IsARInfoSeprateTab = true;
        public bool IsPaymentEnabled = true;
        public bool IsWebBrowserEnabled = true;
        public string DefaultWebPage = "www.google.com";
        public bool ShowItemImages = false;
        public bool IsSequentialPaymentEnabled = false;
        public int RegionID = 1;
        public int NoOfDecimalPoint = 2;

        /// <summary>
        /// Throws ValidationException when Code is null or empty and otherwise returns true, so the
        /// result is never false.
        /// </summary>
        public bool Validation()
        {
            if(string.IsNullOrEmpty(Code))
            {
                throw new ValidationException(AppResource.MSG_CODEBLANK);
            }
            return true;
        }


    }
}

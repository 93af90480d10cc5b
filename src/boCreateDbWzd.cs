/*
 * Creates databases and queries and restores them through DO.CommandCreateDatabase, using the
 * connection string held in Session. boCreateDbWzd holds size and growth settings and runs each
 * server step on its own freshly opened connection. Failures caught inside each try are reported
 * through HandleError, and the method returns null or 0 instead of throwing. CreateDatabase
 * combines the server paths from GetMasterDetails with those settings. MasterDbDetails,
 * boDatabaseSize and boDatabaseGrowth are plain holders for the values passed around.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using static GlobalRMS.DbRms;

namespace MELDADEX.RMSPOP.Forms
{
    public class boCreateDbWzd
    {
        /// <summary>
        /// _dbSize and _dbGrowth must be filled before CreateDatabase; DatabaseName is also read by
        /// GetPrimaryString and GetDBName.
        /// </summary>
        public boDatabaseSize _dbSize;
        public boDatabaseGrowth _dbGrowth;
        public List<string> _dbList = new List<string>();

        public boCreateDbWzd()
        {
            _dbSize = new boDatabaseSize();
            _dbGrowth = new boDatabaseGrowth();
        }

        /// <summary>
        /// Opening happens before the try, so a failed connection throws to the caller. A failed
        /// query is reported and yields null, and the finally closes the connection in both cases.
        /// </summary>
        public List<string> LoadAllDatabases()
        {
            SqlConnection conn = new SqlConnection(Session.ConnectionString);
            conn.Open();
            List<string> _dbList;
            try
            {
                _dbList = DO.CommandCreateDatabase.GetAllDatabse(conn);
            }
            catch (Exception ex)
            {

                GlobalRMS.HandleError(ex.Message);
                return null;
            }
            finally
            {
                conn.Close();
            }
            return _dbList;
        }

        public MasterDbDetails GetMasterDetails()
        {

            MasterDbDetails _mDetails = new MasterDbDetails();
            DataSet ds = new DataSet();
            SqlConnection conn = new SqlConnection(Session.ConnectionString);
            conn.Open();
            try
            {
                ds = DO.CommandCreateDatabase.MasterDBDetails(conn);
                conn.Close();
                // Every row overwrites the same object, so the last row wins; an empty result
                // returns an object with null strings, false flags and zero precision.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    _mDetails.ErrorLogPath = dr["ErrorLogPath"].ToString();
                    _mDetails.RootDirectory = dr["RootDirectory"].ToString();
                    // Any non-zero value counts as case sensitive, while full-text below is true
                    // only for exactly 1, so a value of 2 gives IsCaseSensitive true but
                    // IsFullTextInstalled false.
                    _mDetails.IsCaseSensitive = (((Convert.ToInt32(dr["IsCaseSensitive"]) == 0) ? false : true));
                    _mDetails.MaxPrecisionb = Convert.ToInt32(dr["MaxPrecision"]);
                    _mDetails.IsFullTextInstalled = (((Convert.ToInt32(dr["IsFullTextInstalled"]) == 1) ? true : false));
                    _mDetails.MasterDBLogPath = dr["MasterDBLogPath"].ToString();
                    _mDetails.MasterDBPath = dr["MAsterDBPath"].ToString();
                    _mDetails.Collation = dr["Collation"].ToString();
                }
                return _mDetails;
            }
            catch (Exception ex)
            {

                GlobalRMS.HandleError(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Sizes go to the server as the strings entered, under the keys InitialSize, FileGrowth
        /// and MaxSize; nothing is parsed or range-checked here.
        /// </summary>
        public void CreateDatabase()
        {
            MasterDbDetails _mDetails = new MasterDbDetails();
            _mDetails = this.GetMasterDetails();
            Dictionary<string, string> _mdbSize = new Dictionary<string, string>();
            _mdbSize.Add("InitialSize", _dbSize.InitialDbSize);
            _mdbSize.Add("FileGrowth", _dbGrowth.FileGrowthSize);
            _mdbSize.Add("MaxSize", _dbGrowth.MaxFileSize);
            SqlConnection conn = new SqlConnection(Session.ConnectionString);
            conn.Open();
            try
            {
                // If GetMasterDetails failed and returned null, reading MasterDBPath throws inside
                // this try and is reported the same way.
                int iRet = DO.CommandCreateDatabase.CreateDatabase(conn, _dbSize.DatabaseName, _mDetails.MasterDBPath, _mdbSize);
                conn.Close();
            }
            catch (Exception ex)
            {

                GlobalRMS.HandleError(ex.Message);
            }
        }

        /// <summary>
        /// Reads _dbSize.DatabaseName, so the name must be set first; null means the lookup failed.
        /// </summary>
        public string GetPrimaryString()
        {
            string _primaryString = string.Empty;
            SqlConnection conn = new SqlConnection(Session.ConnectionString);
            conn.Open();
            try
            {
                _primaryString = DO.CommandCreateDatabase.GetPrimary(conn, _dbSize.DatabaseName);
                conn.Close();
                return _primaryString;
            }
            catch (Exception ex)
            {

                GlobalRMS.HandleError(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Combines the configured database name with the primString passed in; null means failure.
        /// </summary>
        public string GetDBName(string primString)
        {
            string _DBName = string.Empty;
            SqlConnection conn = new SqlConnection(Session.ConnectionString);
            conn.Open();
            try
            {
                _DBName = DO.CommandCreateDatabase.GetDBName(conn, _dbSize.DatabaseName, primString);
                conn.Close();
                return _DBName;
            }
            catch (Exception ex)
            {

                GlobalRMS.HandleError(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Unlike the two lookups above, this takes the database name as an argument instead of
        /// reading _dbSize.
        /// </summary>
        public string GetDBLogName(string DBName)
        {
            string _logName = string.Empty;
            SqlConnection conn = new SqlConnection(Session.ConnectionString);
            conn.Open();
            try
            {
                _logName = DO.CommandCreateDatabase.GetDBlogName(conn, DBName);
                conn.Close();
                return _logName;
            }
            catch (Exception ex)
            {

                GlobalRMS.HandleError(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns null when the lookup fails, so callers must check the result before using it as
        /// a file name.
        /// </summary>
        public string GetMDFFileName(string DBName, string primString)
        {
            string _mdfFileName = string.Empty;
            SqlConnection conn = new SqlConnection(Session.ConnectionString);
            conn.Open();
            try
            {
                _mdfFileName = DO.CommandCreateDatabase.GetDBmdfFileName(conn, DBName, primString);
                conn.Close();
                return _mdfFileName;
            }
            catch (Exception ex)
            {

                GlobalRMS.HandleError(ex.Message);
                return null;
            }
        }
        public string GetLDFFileName(string DBName, string logName)
        {
            string _ldfFileName = string.Empty;
            SqlConnection conn = new SqlConnection(Session.ConnectionString);
            if (conn.State == ConnectionState.Open)
            {
                conn.Close();
            }
            conn.Open();
            try
            {
                _ldfFileName = DO.CommandCreateDatabase.GetDBldfFileName(conn, DBName, logName);
                conn.Close();
                return _ldfFileName;
            }
            catch (Exception ex)
            {

                GlobalRMS.HandleError(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Failure also yields 0, so 0 alone cannot be told apart from a zero result of the restore
        /// call itself.
        /// </summary>
        public int RestoreDatabase(string backupFile, string DBName, string logName, string mdfFileName, string ldfFileName)
        {
            int iRet = 0;
            SqlConnection conn = new SqlConnection(Session.ConnectionString);
            conn.Open();
            try
            {
                iRet = DO.CommandCreateDatabase.RestoreDatabase(conn, backupFile, DBName, logName, mdfFileName, ldfFileName);
                conn.Close();
                return iRet;
            }
            catch (Exception ex)
            {

                GlobalRMS.HandleError(ex.Message);
                return 0;
            }
        }

        public void AlterDatabase(string backupFile, string DBName, string logName, string mdfFileName, string ldfFileName)
        {
            SqlConnection conn = new SqlConnection(Session.ConnectionString);
            conn.Open();
            conn.Close();
        }
    }


    /// <summary>
    /// Filled by GetMasterDetails from the master query; CreateDatabase uses MasterDBPath.
    /// </summary>
    public class MasterDbDetails
    {
        public string ErrorLogPath
        {
            get;
            set;
        }
        public string RootDirectory
        {
            get;
            set;
        }
        public bool IsCaseSensitive
        {
            get;
            set;
        }
        public int MaxPrecisionb
        {
            get;
            set;
        }
        public bool IsFullTextInstalled
        {
            get;
            set;
        }
        public string MasterDBLogPath
        {
            get;
            set;
        }
        public string MasterDBPath
        {
            get;
            set;
        }
        public string Collation
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Plain strings handed to the server commands unchanged.
    /// </summary>
    public class boDatabaseSize
    {
        public string DatabaseName
        {
            get;
            set;
        }
        public string InitialDbSize
        {
            get;
            set;
        }
    }

    /// <summary>
    /// CreateDatabase reads only FileGrowthSize and MaxFileSize from this holder.
    /// </summary>
    public class boDatabaseGrowth
    {
        public bool IsAutoGrowth
        {
            get;
            set;
        }
        public FileGrowth FileGrowthIn
        {
            get;
            set;
        }
        public string FileGrowthSize
        {
            get;
            set;
        }
        public MaximumFileSize MaxFileSizeIn
        {
            get;
            set;
        }
        public string MaxFileSize
        {
            get;
            set;
        }
    }
}

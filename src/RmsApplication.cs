using System;
using System.Configuration;
using System.Globalization;
using GlobalRMS;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Forms.Common;
using MELDADEX.RMS.BO;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// The start of the session: reads App.config (connection strings "Store" and "HQ";
    /// appSettings UserID, StoreID, StoreType, MaxRecords and "MaxRecords.&lt;table&gt;"), opens the
    /// session on the store database, fills the shared managers of GlobalRMS, and puts the
    /// ApplicationSession and the user's access manager into ServiceProvider.Instance (the same
    /// manager answers the lookups).
    /// </summary>
    public class RmsApplication : GlobalRMS
    {
        private RmsApplication()
        {
        }

        public static void Start()
        {
            string store = ConnectionString("Store");
            if (string.IsNullOrEmpty(store))
                throw new ConfigurationErrorsException("App.config has no connection string \"Store\".");
            string hq = ConnectionString("HQ");
            int userID = Number("UserID", 1);
            int storeID = Number("StoreID", 1);

            DbSession session = new DbSession(store, hq, userID, storeID, Number("MaxRecords", 0));
            const string perTable = "MaxRecords.";
            foreach (string key in ConfigurationManager.AppSettings.AllKeys)
            {
                if (key.StartsWith(perTable, StringComparison.OrdinalIgnoreCase) && key.Length > perTable.Length)
                    session.SetTableMaxRecords(key.Substring(perTable.Length), Number(key, 0));
            }
            global::GlobalRMS.DbRms.OpenSession(session);

            ApplicationSession.Configuration.StoreID = session.Store.ID;
            StoreDatabaseType storeType;
            if (Enum.TryParse(ConfigurationManager.AppSettings["StoreType"], true, out storeType))
                ApplicationSession.Configuration.StoreType = storeType;

            _data_rms = new DataAccess();
            _table_list = new TableListMgt();
            _table_schema = new TableSchema();

            // One access manager answers both the lists and cards (ServiceProvider) and the lookups.
            ContextAccessManagerRms access = new ContextAccessManagerRms(store, userID);
            ServiceProvider.Instance.RegisterService(typeof(ApplicationSession), new ApplicationSession());
            ServiceProvider.Instance.RegisterService(typeof(ContextAccessManager), access);

            _lookup = new LookupManager();
            _lookup.AccessManager = access;
        }

        private static string ConnectionString(string name)
        {
            ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings[name];
            return cs == null ? null : cs.ConnectionString;
        }

        private static int Number(string key, int fallback)
        {
            int n;
            return int.TryParse(ConfigurationManager.AppSettings[key], NumberStyles.Integer, CultureInfo.InvariantCulture, out n) ? n : fallback;
        }
    }
}

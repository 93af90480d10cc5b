using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

namespace GlobalRMS
{
    /// <summary>
    /// The signed-in session: the store and headquarters databases, the user, the store record
    /// (from the Store and Configuration rows of the store database), the translator and texts,
    /// and the record limits of the lists.
    /// </summary>
    public class DbSession
    {
        private readonly Dictionary<string, int> _maxRecords = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        private readonly int _defaultMaxRecords;

        /// <param name="connectionString">The store database.</param>
        /// <param name="hqConnectionString">The headquarters database (null: the store database).</param>
        /// <param name="userID">The user (Cashier.ID).</param>
        /// <param name="storeID">The store (Store.ID).</param>
        /// <param name="defaultMaxRecords">The record limit of a list whose table has none of its own (0: none).</param>
        public DbSession(string connectionString, string hqConnectionString, int userID, int storeID, int defaultMaxRecords)
        {
            if (string.IsNullOrEmpty(connectionString)) throw new ArgumentException("The store connection string is missing.", "connectionString");
            ConnectionString = connectionString;
            HQConnectionString = string.IsNullOrEmpty(hqConnectionString) ? connectionString : hqConnectionString;
            UserID = userID;
            StoreID = storeID;
            _defaultMaxRecords = defaultMaxRecords;
            Store = new recStore { ID = storeID, StoreID = storeID };
            Translate = new Translate();
            TextRms = new DbTexts();
            PosOptions = new DbPosOptions();
        }

        public string ConnectionString { get; private set; }
        public string HQConnectionString { get; private set; }
        public int UserID { get; private set; }
        public int StoreID { get; private set; }

        /// <summary>The store this program runs for.</summary>
        public recStore Store { get; private set; }

        public Translate Translate { get; private set; }

        /// <summary>Message texts by key (TextRms["MSG_ASK_DEL"]).</summary>
        public DbTexts TextRms { get; private set; }

        /// <summary>The POS options the lists follow.</summary>
        public DbPosOptions PosOptions { get; private set; }

        /// <summary>Sets the record limit of one table's lists.</summary>
        public void SetTableMaxRecords(string table, int maxRecords)
        {
            _maxRecords[table] = maxRecords;
        }

        /// <summary>The record limit of the lists of a table: its own, else the default (0: none).</summary>
        public int TableMaxRecords(string table)
        {
            int n;
            return table != null && _maxRecords.TryGetValue(table, out n) ? n : _defaultMaxRecords;
        }

        /// <summary>
        /// Reads the store record: the Store row of StoreID and the store's Configuration row
        /// (the first one when none names the store).
        /// </summary>
        public void LoadStore()
        {
            DataRow store = null, config = null;
            using (SqlConnection cn = new SqlConnection(ConnectionString))
            {
                cn.Open();
                store = FirstRow(cn, "SELECT * FROM Store WHERE ID = @ID", StoreID);
                if (store == null) throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                    "The store {0} is not in the database.", StoreID));
                config = FirstRow(cn, "SELECT * FROM Configuration WHERE StoreID = @ID", StoreID)
                         ?? FirstRow(cn, "SELECT * FROM Configuration", StoreID);
            }
            Store = recStore.From(store, config);
            PosOptions.AlwaysDisplayFindItem = recStore.Bool(config, "AlwaysDisplayFindItem");
        }

        private static DataRow FirstRow(SqlConnection cn, string sql, int id)
        {
            DataTable dt = new DataTable();
            using (SqlCommand cmd = new SqlCommand(sql, cn))
            {
                cmd.Parameters.AddWithValue("@ID", id);
                new SqlDataAdapter(cmd).Fill(dt);
            }
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }
    }

    /// <summary>The POS options the back office follows.</summary>
    public class DbPosOptions
    {
        /// <summary>The item list opens with the filter dialog.</summary>
        public bool AlwaysDisplayFindItem { get; set; }
    }

    /// <summary>
    /// The message texts of the lists and cards by key; a key without a text gives the key. Texts
    /// go through the session's translator.
    /// </summary>
    public class DbTexts
    {
        private readonly Dictionary<string, string> _texts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "MSG_ASK_DEL", "Do you want to delete the selected record(s)?" },
            { "MSG_ASK_SURE", "Are you sure?" },
            { "ERR_CONCURRENCY", "The record has been changed by another user since you opened it. Your changes were not saved." },
        };

        public string this[string key]
        {
            get
            {
                string text;
                if (key == null || !_texts.TryGetValue(key, out text)) return key;
                DbSession s = DbRms.Session;
                return s == null ? text : s.Translate.TranslateString(text);
            }
        }
    }
}

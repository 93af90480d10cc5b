/*
 * Models a display channel that has an ordered list of URLs, each carrying a seconds value, read
 * by two queries over one connection. Load reads the channel row and its URL rows. It places the
 * channel fields and the URL list on a new instance held in _Current rather than on the object it
 * is called on, so callers read the loaded data through _Current. AddDisplayURL builds a default
 * entry that the caller must add to a list itself. Validation checks the channel name and then
 * every URL before a save.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using MELDADEX.RMSPOP.Common;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// One URL entry of a channel. Seconds is kept as a string, and Load never fills LastUpdated.
    /// </summary>
    public class DisplayURL
    {
        public int ID { get; set; }
        public int ChannelID { get; set; }
        public int OrderPosition { get; set; }
        public string URL { get; set; }
        public string Seconds { get; set; }
        public DateTime LastUpdated { get; set; }
    }
    public class borNetDisplayChannel
    {
        #region Class Field
        public List<DisplayURL> DisplayURL { get; set; }
        /// <summary>
        /// The constructor creates this table with a single int ID column; nothing else in this
        /// class adds rows to it.
        /// </summary>
        public DataTable dtDeleteDisplayURL;
        
        private int _ID;
        private string _Name;
        private bool _ShowCurrentItem;
        private DateTime _LastUpdated;
        /// <summary>
        /// Load sets this to a new instance that receives the loaded channel fields and URL list.
        /// </summary>
        public borNetDisplayChannel _Current;
        public DataTable _dtDisplayURL;

        #endregion

        #region Class Properties

        /// <summary>
        /// Creating the list here means the instance built by AssignDisplayChannel already has an
        /// empty DisplayURL list when Load adds to it.
        /// </summary>
        public borNetDisplayChannel()
        {
            DisplayURL = new List<DisplayURL>();
            dtDeleteDisplayURL = new DataTable();
            dtDeleteDisplayURL.Columns.Add("ID", typeof(int));
        }
        #endregion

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
        public bool ShowCurrentItem
        {
            get { return this._ShowCurrentItem; }
            set { this._ShowCurrentItem = value; }
        }
        public DateTime LastUpdated
        {
            get { return this._LastUpdated; }
            set { this._LastUpdated = value; }
        }
        #region Public Methods
        
        /// <summary>
        /// Both queries run on the connection opened here, which is closed before any rows are read
        /// because both DataSets are already in memory. URL rows are copied only when the channel
        /// row exists, and they are added to _Current.DisplayURL in the order the query returns
        /// them. Exceptions go to HandleError and are not rethrown, so on failure or a missing
        /// channel _Current keeps its previous value, which is null on a fresh object.
        /// </summary>
        public void Load(int ID)
        {
            using (SqlConnection oSqlConnection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                oSqlConnection.Open();
                try
                {
                    DataSet ResultSet = GlobalRMS.DbRms.DO.CommandNetDisplayChannel.SelectDisplayChannel(oSqlConnection, ID);
                    DataSet _DisplayURLs = GlobalRMS.DbRms.DO.CommandNetDisplayChannel.SelectDisplayURL(oSqlConnection, ID);
                    oSqlConnection.Close();
                    if (ResultSet.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = ResultSet.Tables[0].Rows[0];
                        this.AssignDisplayChannel(dr);
                        if (_DisplayURLs.Tables[0].Rows.Count > 0)
                        {
                            DisplayURL _objDU;
                            DataRow drDisplayURL;
                            for (int i = 0; i < _DisplayURLs.Tables[0].Rows.Count; i++)
                            {
                                _objDU = new DisplayURL();
                                drDisplayURL = _DisplayURLs.Tables[0].Rows[i];
                                _objDU.ID = Convert.ToInt32(drDisplayURL["ID"]);
                                _objDU.ChannelID = Convert.ToInt32(drDisplayURL["ChannelID"]);
                                _objDU.OrderPosition = Convert.ToInt32(drDisplayURL["OrderPosition"]);
                                _objDU.URL = Convert.ToString(drDisplayURL["URL"]);
                                _objDU.Seconds = Convert.ToString(drDisplayURL["Seconds"]);
                                // AssignDisplayChannel has just created _Current, so this list
                                // starts empty on every load of a found channel.
                                _Current.DisplayURL.Add(_objDU);
                            }
                        }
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

        /// <summary>
        /// Each call replaces _Current with a new object; Load ignores the returned reference.
        /// </summary>
        private borNetDisplayChannel AssignDisplayChannel(DataRow dr)
        {
            this._Current = new borNetDisplayChannel();

            this._Current.ID = Convert.ToInt32(dr["ID"]);
            this._Current.Name = Convert.ToString(dr["Name"]);
            this._Current.LastUpdated = Convert.ToDateTime(dr["LastUpdated"]);
            this._Current.ShowCurrentItem = Convert.ToBoolean(dr["ShowCurrentItem"]);
            return this._Current;
        }
        /// <summary>
        /// The index becomes OrderPosition, ChannelID is 0 and Seconds is "60". The entry is not
        /// added to DisplayURL here.
        /// </summary>
        public DisplayURL AddDisplayURL(int index)
        {

            DisplayURL objDisplayURL = new DisplayURL();
            objDisplayURL.ChannelID = 0;
            objDisplayURL.OrderPosition = index;
            objDisplayURL.URL = "http://display.example/";
            objDisplayURL.Seconds = "60";
            objDisplayURL.LastUpdated = DateTime.Now;
            return objDisplayURL;
        }
        #endregion
            
            
            #region Validation
        /// <summary>
        /// A blank Name throws first. The loop then sets _Status on the first null or empty URL and
        /// stops, so here _Status means a blank URL was found, not success. An empty URL list
        /// passes. The method returns true or throws.
        /// </summary>
        public bool Validation()
        {
            bool _Status = false;
            if (string.IsNullOrEmpty(this.Name))
            {
                throw new ValidationException(ResAppText.Text("ERRMSG_SALESREP_BLNAKNAME"));
            }
            for (int i=0;i < this.DisplayURL.Count; i++)
            {
                if (string.IsNullOrEmpty(this.DisplayURL[i].URL))
                {
                    _Status = true;
                    break;
                }
            }
            if (_Status)
                throw new ValidationException(ResAppText.Text("ERRMSG_SALESREP_BLNAKURL"));

            return true;
        }

        #endregion
    }
}

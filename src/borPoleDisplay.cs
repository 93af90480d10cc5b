/*
 * Settings for a two-line pole display: each line has message text, an effect, an update rate, a
 * date-and-time flag and a scroll size, plus a description and a store. Load reads the first row
 * for an ID, but AssignPoleDisplay writes the values into a new instance kept in _Current, so this
 * object's own properties stay as they were. Callers read the loaded settings from _Current.
 * Validation only requires a description.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.Common;
using MELDADEX.APP.Resources;


namespace MELDADEX.RMSPOP.Forms
{
    public class borPoleDisplay
    {
        #region Class Fields
        /// <summary>
        /// These fields are public, so code can set them directly without going through the
        /// pass-through properties below.
        /// </summary>
        public int _ID;
        public string _Description;
        public string _MessageLine1;
        public int _EffectLine1;
        public int _UpdateRateLine1;
        public bool _DateAndTimeLine1;
        public int _ScrollChangeSizeLine1;
        public string _MessageLine2;
        public int _EffectLine2;
        public int _UpdateRateLine2;
        public bool _DateAndTimeLine2;
        public int _ScrollChangeSizeLine2;
        public int _StoreID;
        public borPoleDisplay _Current;

        #endregion

        #region Class Properties
        public int ID 
        {
            get { return _ID; }
            set {_ID = value;}
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public string MessageLine1
        {
            get { return _MessageLine1; }
            set { _MessageLine1 = value; }
        }

        public int EffectLine1
        {
            get { return _EffectLine1; }
            set { _EffectLine1 = value; }
        }
        public int UpdateRateLine1
        {
            get { return _UpdateRateLine1; }
            set { _UpdateRateLine1 = value; }
        }
        public bool DateAndTimeLine1
        {
            get { return _DateAndTimeLine1; }
            set { _DateAndTimeLine1 = value; }
        }
        public int ScrollChangeSizeLine1
        {
            get { return _ScrollChangeSizeLine1; }
            set { _ScrollChangeSizeLine1 = value; }
        }
        public string MessageLine2
        {
            get { return _MessageLine2; }
            set { _MessageLine2 = value; }
        }
        public int EffectLine2
        {
            get { return _EffectLine2; }
            set { _EffectLine2 = value; }
        }
        public int UpdateRateLine2
        {
            get { return _UpdateRateLine2; }
            set { _UpdateRateLine2 = value; }
        }
        public bool DateAndTimeLine2
        {
            get { return _DateAndTimeLine2; }
            set { _DateAndTimeLine2 = value; }
        }
        public int ScrollChangeSizeLine2
        {
            get { return _ScrollChangeSizeLine2; }
            set { _ScrollChangeSizeLine2 = value; }
        }
        public int StoreID
        {
            get { return _StoreID; }
            set { _StoreID = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The connection is closed before the row is read. Conversion errors raised while
        /// assigning the row are caught here and passed to HandleError, and with no row _Current is
        /// left unchanged.
        /// </summary>
        public void Load(int ID)
        {
            using (SqlConnection oSqlConnection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                oSqlConnection.Open();
                try
                {
                    DataSet ResultSet = GlobalRMS.DbRms.DO.CommandPoleDisplay.SelectPoleDisplay(oSqlConnection, ID);
                    oSqlConnection.Close();
                    if (ResultSet.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = ResultSet.Tables[0].Rows[0];
                        this.AssignPoleDisplay(dr);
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
        /// Replaces _Current on every call. Each Convert.ToInt16 throws OverflowException for
        /// values outside -32768..32767, and a DBNull in any numeric column throws
        /// InvalidCastException; both end in Load's catch.
        /// </summary>
        private borPoleDisplay AssignPoleDisplay(DataRow dr)
        {
            this._Current = new borPoleDisplay();

            this._Current.ID = Convert.ToInt32(dr["ID"]);
            this._Current.Description = Convert.ToString(dr["Description"]);
            this._Current.MessageLine1 = Convert.ToString(dr["MessageLine1"]);
            this._Current.EffectLine1 = Convert.ToInt16(dr["EffectLine1"]);
            this._Current.UpdateRateLine1 = Convert.ToInt16(dr["UpdateRateLine1"]);
            // Convert.ToBoolean accepts a bit value from the row, or the strings "True" and
            // "False".
            this._Current.DateAndTimeLine1 = Convert.ToBoolean(dr["DateAndTimeLine1"]);
            this._Current.ScrollChangeSizeLine1 = Convert.ToInt16(dr["ScrollChangeSizeLine1"]);
            this._Current.MessageLine2 = Convert.ToString(dr["MessageLine2"]);
            this._Current.EffectLine2 = Convert.ToInt16(dr["EffectLine2"]);
            this._Current.UpdateRateLine2 = Convert.ToInt16(dr["UpdateRateLine2"]);
            this._Current.DateAndTimeLine2 = Convert.ToBoolean(dr["DateAndTimeLine2"]);
            this._Current.ScrollChangeSizeLine2 = Convert.ToInt16(dr["ScrollChangeSizeLine2"]);
            this._Current.StoreID = Convert.ToInt32(dr["StoreID"]);

            return this._Current;
        }
        #endregion

        #region Validation

        /// <summary>
        /// A null or empty Description throws ValidationException; anything else returns true,
        /// including a value of only spaces.
        /// </summary>
        public bool Validation()
        {
            if (string.IsNullOrEmpty(this.Description))
            {
                throw new ValidationException(ResAppText.Text("MSG_POLE_BLANKMESSAGE"));
            }
            return true;
        }

        #endregion
    }
}

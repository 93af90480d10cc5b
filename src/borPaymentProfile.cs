/*
 * Holds one payment processor profile, with its server, merchant, credential, token and display
 * settings, and loads it by ID. Load reads the row, and SetProfileValues copies it into a new
 * instance stored in _Current, so the object Load was called on keeps its own fields unchanged.
 * Validate checks this instance's ProfileID for blank and duplicate values and reports failures
 * through the ValidationResult delegate with translated messages. No column read here is guarded
 * against DBNull.
 */
using System;
using System.Data;
using System.Data.SqlClient;


namespace MELDADEX.RMSPOP.Forms
{
    public class borPaymentProfile
    {
        /// <summary>
        /// Receives the loaded copy; it stays null until a Load gets as far as SetProfileValues.
        /// </summary>
        public borPaymentProfile _Current;
        /// <summary>
        /// When a validation error occure this event will be fired
        /// </summary>
        public CommonEvents.ValidatonResultHandler ValidationResult;
        [FieldIdentity("ID")]
        private int _ID;
        [FieldIdentity("ProfileID")]
        private string _ProfileID;
        [FieldIdentity("ProcessorType")]
        private EftProcessorType _ProcessorType;
        [FieldIdentity("ServerAddress")]
        private string _ServerAddress;
        [FieldIdentity("ServerPortNo")]
        private int _ServerPortNo;
        [FieldIdentity("MerchantID")]
        private string _MerchantID;
        [FieldIdentity("APISerialNo")]
        private string _APISerialNo;
        [FieldIdentity("APISerialPwd")]
        private string _APISerialPwd;
        [FieldIdentity("GlobalMerchantID")]
        private string _GlobalMerchantID;
        [FieldIdentity("GlobalAPISerialNo")]
        private string _GlobalAPISerialNo;
        [FieldIdentity("GlobalAPISerialPwd")]
        private string _GlobalAPISerialPwd;
        [FieldIdentity("DestinationZipCode")]
        private string _DestinationZipCode;
        [FieldIdentity("GlobalToken")]
        private int _GlobalToken;
        [FieldIdentity("UserID")]
        private string _UserID;
        [FieldIdentity("Password")]
        private string _Password;
        [FieldIdentity("TransactionMode")]
        private EftTransactionMode _TransactionMode;
        [FieldIdentity("EMV")]
        private bool _EMV;
        [FieldIdentity("CurrencyCode")]
        private string _CurrencyCode;
        [FieldIdentity("PostURL")]
        private string _PostURL;
        [FieldIdentity("CardPostURL")]
        private string _CardPostURL;
        [FieldIdentity("LineDisplayEnable")]
        private bool _LineDisplayEnable;
        [FieldIdentity("Protocol")]
        private EftProtocol _Protocol;
        [FieldIdentity("AuthToken")]
        private string _AuthToken;
        /// <summary>
        /// The FieldIdentity name here is AcessToken, while the property is AccessToken and
        /// SetProfileValues reads the AccessToken column.
        /// </summary>
        [FieldIdentity("AcessToken")]
        private string _AcessToken;
        [FieldIdentity("IsAccessToken")]
        private bool _IsAccessToken;
        
        
        /// <summary>
        /// Leaves every field at its default until Load or the setters fill it: strings null,
        /// numbers 0, flags false.
        /// </summary>
        public borPaymentProfile()
        { }

        #region properties
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string ProfileID
        {
            get { return _ProfileID; }
            set { _ProfileID = value; }
        }
        public EftProcessorType ProcessorType
        {
            get { return _ProcessorType; }
            set { _ProcessorType = value; }
        }
        
        public string ServerAddress
        {
            get { return _ServerAddress; }
            set { _ServerAddress = value; }
        }
        public int ServerPortNo
        {
            get { return _ServerPortNo; }
            set { _ServerPortNo = value; }
        }
        public string MerchantID
        {
            get { return _MerchantID; }
            set { _MerchantID = value; }
        }
        public string APISerialNo
        {
            get { return _APISerialNo; }
            set { _APISerialNo = value; }
        }
        public string APISerialPwd
        {
            get { return _APISerialPwd;}
            set { _APISerialPwd = value; }
        }
        public string GlobalMerchantID
        {
            get { return _GlobalMerchantID; }
            set { _GlobalMerchantID = value; }
        }
        public string GlobalAPISerialNo
        {
            get { return _GlobalAPISerialNo; }
            set { _GlobalAPISerialNo = value; }
        }
        public string GlobalAPISerialPwd
        {
            get { return _GlobalAPISerialPwd; }
            set { _GlobalAPISerialPwd = value; }
        }
        public string DestinationZipCode
        {
            get { return _DestinationZipCode; }
            set { _DestinationZipCode = value; }
        }
        public int GlobalToken
        {
            get { return _GlobalToken; }
            set { _GlobalToken = value; }
        }
        public string UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }
        public EftTransactionMode TransactionMode
        {
            get { return _TransactionMode; }
            set { _TransactionMode = value; }
        }
        public bool EMV
        {
            get { return _EMV; }
            set { _EMV = value; }
        }
        public string CurrencyCode
        {
            get { return _CurrencyCode; }
            set { _CurrencyCode = value; }
        }
        public string PostURL
        {
            get { return _PostURL; }
            set { _PostURL = value; }
        }
       
        public bool LineDisplayEnable
        {
            get { return _LineDisplayEnable; }
            set { _LineDisplayEnable = value; }
        }
        public EftProtocol Protocol
        {
            get { return _Protocol; }
            set { _Protocol = value; }
        }
        public string AuthToken
        {
            get { return _AuthToken; }
            set { _AuthToken = value; }
        }
        public string AccessToken
        {
            get { return _AcessToken; }
            set { _AcessToken = value; }
        }
        public bool IsAccessToken
        {
            get { return _IsAccessToken; }
            set { _IsAccessToken = value; }
        }
        public string CardPostURL
        {
            get { return _CardPostURL; }
            set { _CardPostURL = value; }
        }
        #endregion
        /// <summary>
        /// get all the values from the database and set in the object
        /// </summary>
        /// <param name="ID"></param>
        public void Load(int ID)
        {
            DataSet ds;
            SqlConnection globalConnection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            globalConnection.Open();
            try
            {
                // Rows[0] throws IndexOutOfRangeException when no profile matches the ID; that,
                // and any conversion failure in SetProfileValues, is sent to HandleError instead
                // of reaching the caller. Open is outside the try, so a connection failure does
                // propagate.
                ds = GlobalRMS.DbRms.DO.CommandPaymentProcessing.SelectPSEFTProfile(globalConnection, ID);
                globalConnection.Close();
                DataRow Row = ds.Tables[0].Rows[0];
                SetProfileValues(Row);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }
       
        /// <summary>
        /// to Validate the header data
        /// </summary>
        /// <returns></returns>
        public bool Validate()
        {            
            // Both messages go through TranslateString before being raised. A null ProfileID does
            // not equal string.Empty and goes on to the duplicate query; ValidationResult must
            // have a handler assigned, or invoking it throws NullReferenceException.
            if (_ProfileID == string.Empty)
            {
                ValidationResult(new RREventArgs(0,(string)(GlobalRMS.DbRms.Session.Translate.TranslateString(MELDADEX.APP.Resources.AppResource.VAL_PAYMENTPROFILEBLANK))));
                return false;
            }
            else // check for duplicate profile
            {                
                SqlConnection globalConnection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
                globalConnection.Open();
                // The query receives this object's _ID and _ProfileID, so Validate checks whatever
                // was set on this instance, not on _Current; the connection is closed on both
                // outcomes.
                if (GlobalRMS.DbRms.DO.CommandPaymentProcessing.SelectDuplicateProfileID(globalConnection, _ID, _ProfileID))
                {
                    globalConnection.Close();
                    ValidationResult(new RREventArgs(0, (string)(GlobalRMS.DbRms.Session.Translate.TranslateString(MELDADEX.APP.Resources.AppResource.VAL_PAYMENTPROFILEUNIQUE))));
                    return false;
                }
                else
                {
                    globalConnection.Close();
                    return true;
                }
            }
        }
        /// <summary>
        /// fill data into object
        /// </summary>       
        /// <param name="dr">DataRow</param>
        /// <returns></returns>
        private borPaymentProfile SetProfileValues(DataRow dr)
        {
            // _Current is created before any column is read, so a throw part way leaves it partly
            // filled. Convert.ToString maps DBNull to an empty string, but Convert.ToInt32 and
            // Convert.ToBoolean throw InvalidCastException on DBNull, so a null port, token, mode
            // or flag stops the fill.
            _Current = new borPaymentProfile();
            _Current.ID = Convert.ToInt32(dr["ID"]);
            _Current.ProfileID = Convert.ToString(dr["ProfileID"]);
            _Current.ProcessorType = (EftProcessorType)Convert.ToInt32(dr["ProcessorType"]);
            _Current.ServerAddress = Convert.ToString(dr["ServerAddress"]);
            // Several properties read columns under other names: ServerPortNo from ServerPortNum,
            // APISerialNo and APISerialPwd from APISerialNumber and APISerialPassword, and the
            // Global variants likewise.
            _Current.ServerPortNo = Convert.ToInt32(dr["ServerPortNum"]);
            _Current.MerchantID = Convert.ToString(dr["MerchantID"]);
            _Current.APISerialNo = Convert.ToString(dr["APISerialNumber"]);
            _Current.APISerialPwd = Convert.ToString(dr["APISerialPassword"]);
            _Current.GlobalMerchantID = Convert.ToString(dr["GlobalMerchantID"]);
            _Current.GlobalAPISerialNo = Convert.ToString(dr["GlobalAPISerialNumber"]);
            _Current.GlobalAPISerialPwd = Convert.ToString(dr["GlobalAPISerialpassword"]);
            _Current.DestinationZipCode = Convert.ToString(dr["DestinationZipCode"]);
            _Current.GlobalToken = Convert.ToInt32(dr["GlobalToken"]);
            _Current.UserID = Convert.ToString(dr["UserID"]);
            _Current.Password = Convert.ToString(dr["Password"]);
            // Enum values are cast from the stored integer without checking that they are defined,
            // so a stored 9, for example, becomes (EftTransactionMode)9.
            _Current.TransactionMode = (EftTransactionMode)Convert.ToInt32(dr["TransactionMode"]);
            // Convert.ToBoolean gives true for any non-zero number or a set bit; a string value
            // must parse as True or False, ignoring case.
            _Current.EMV = Convert.ToBoolean(dr["EMV"]);
            _Current.CurrencyCode = Convert.ToString(dr["CurrencyCode"]);
            _Current.PostURL = Convert.ToString(dr["PostURL"]);            
            // LineDisplayEnable comes from the LineDisplay column.
            _Current.LineDisplayEnable = Convert.ToBoolean(dr["LineDisplay"]);
            _Current.Protocol = (EftProtocol)Convert.ToInt32(dr["Protocol"]);            
            // AuthToken uses the value's own ToString, which for DBNull also gives an empty
            // string, matching the Convert.ToString calls around it.
            _Current.AuthToken = dr["AuthToken"].ToString();
            _Current.AccessToken = Convert.ToString(dr["AccessToken"]);
            // The flag is read from the ISACCESSTOKEN column.
            _Current.IsAccessToken = Convert.ToBoolean(dr["ISACCESSTOKEN"]);
            return _Current;
        }
    }          
}

/*
 * Holds one payment device profile and loads it from the database. Load fetches the row by ID, and
 * SetDeviceProfileValues copies it into a new instance kept in _Current, leaving the loading
 * object's own fields untouched. Validate checks this instance's ProfileID, first for an empty
 * value and then against the database for a duplicate, and reports failures through the
 * ValidationResult delegate with translated messages.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace MELDADEX.RMSPOP.Forms
{
    public class borPaymentDeviceProfile
    {
        public borPaymentDeviceProfile _Current;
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
        [FieldIdentity("GatewayControl")]
        private enumGatewayControl _GatewayControl;
        public borPaymentDeviceProfile()
        { }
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
            set {  _ProcessorType =value; }
        }
        public enumGatewayControl GatewayControl
        {
            get { return _GatewayControl; }
            set {  _GatewayControl = value; }
        }
        /// <summary>
        /// Exceptions inside the try, including the IndexOutOfRangeException from Rows[0] when no
        /// row matches, go to HandleError and leave _Current as it was or partly filled; Open is
        /// outside the try, so connection failures propagate.
        /// </summary>
        public void Load(int ID)
        {
            DataSet ds;
            SqlConnection globalConnection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            globalConnection.Open();
            try
            {
                ds = GlobalRMS.DbRms.DO.CommandPaymentProcessing.SelectPSEFTDeviceProfile(globalConnection, ID);
                globalConnection.Close();
                DataRow Row = ds.Tables[0].Rows[0];
                SetDeviceProfileValues(Row);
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
            // A null ProfileID does not equal string.Empty, so it skips this branch and goes on to
            // the duplicate query. Invoking ValidationResult with no handler assigned throws
            // NullReferenceException, so callers must set it before validating.
            if (_ProfileID == string.Empty)
            {
                ValidationResult(new RREventArgs(0, (string)(GlobalRMS.DbRms.Session.Translate.TranslateString(MELDADEX.APP.Resources.AppResource.VAL_PAYMENTDEVICEPROFILEBLANK))));
                return false;
            }
            else // check for duplicate profile
            {
                SqlConnection globalConnection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
                globalConnection.Open();
                if (GlobalRMS.DbRms.DO.CommandPaymentProcessing.SelectDuplicateDeviceProfileID(globalConnection, _ID, _ProfileID))
                {
                    globalConnection.Close();
                    ValidationResult(new RREventArgs(0, (string)(GlobalRMS.DbRms.Session.Translate.TranslateString(MELDADEX.APP.Resources.AppResource.VAL_PAYMENTDEVICEPROFILEUNIQUE))));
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
        private borPaymentDeviceProfile SetDeviceProfileValues(DataRow dr)
        {
            // _Current is assigned before the conversions, so a failing column leaves it partly
            // filled. Convert.ToString turns DBNull into an empty string, while Convert.ToInt32 on
            // DBNull throws InvalidCastException; the enum casts accept any integer, for example
            // 7, without checking it is defined.
            _Current = new borPaymentDeviceProfile();
            _Current.ID = Convert.ToInt32(dr["ID"]);
            _Current.ProfileID = Convert.ToString(dr["ProfileID"]);
            _Current.ProcessorType = (EftProcessorType)Convert.ToInt32(dr["ProcessorType"]);
            _Current.GatewayControl = (enumGatewayControl)Convert.ToInt32(dr["GatewayControl"]);
            return _Current;
        }
    }
}

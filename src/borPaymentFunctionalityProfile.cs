/*
 * Holds one payment functionality profile together with the card types tied to it. Load reads the
 * profile row into a new instance in _Current and then appends card type rows to the _cardType
 * list. Because SetFuncProfileValues hands that same list to _Current, the cards added afterwards
 * also show up in _Current.CardTypes. Validate checks this instance's ProfileID for blank and
 * duplicate values and reports through the ValidationResult delegate. Unlike the device and
 * payment profiles, a missing profile row is tolerated and null columns fall back to defaults.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
namespace MELDADEX.RMSPOP.Forms
{
    public class borPaymentFunctionalityProfile
    {
        /// <summary>
        /// Receives the loaded copy; it stays null until a Load finds a profile row.
        /// </summary>
        public borPaymentFunctionalityProfile _Current;
        /// <summary>
        /// When a validation error occure this event will be fired
        /// </summary>
        public CommonEvents.ValidatonResultHandler ValidationResult;
        [FieldIdentity("ID")]
        private int _ID;
        [FieldIdentity("ProfileID")]
        private string _ProfileID;
        [FieldIdentity("EFTProfileID")]
        private int _EFTProfileID;
        [FieldIdentity("ProcessorType")]
        private EftProcessorType _ProcessorType;
        [FieldIdentity("AddressVerification")]
        private enumEnabled _AddressVerification;
        [FieldIdentity("AddressVerificationLevel")]
        private enumAddrVerificationLevel _AddressVerificationLevel;
        [FieldIdentity("ForceEntryType")]
        private enumForceEntryType _ForceEntryType;
        [FieldIdentity("AddressVerificationVoidUnknown")]
        private enumEnabled _AddressVerificationVoidUnknown;
        [FieldIdentity("CardVerificationCheck")]
        private enumEnabled _CardVerificationCheck;
        [FieldIdentity("CardVerificationCheckAllowBlank")]
        private enumEnabled _CardVerificationCheckAllowBlank;
        [FieldIdentity("DefaultTenderTypeID")]
        private string _DefaultTenderTypeID;
        [FieldIdentity("GiftCardProcessor")]
        private enumGiftCardProcessorMode _GiftCardProcessor;
        [FieldIdentity("GiftCardTenderTypeID")]
        private string _GiftCardTenderTypeID;
        [FieldIdentity("CustomerNotPresent")]
        private int _CustomerNotPresent;
        [FieldIdentity("OrderPromptMode")]
        private enumOrderPromptMode _OrderPromptMode;
        [FieldIdentity("CONFIGURATIONXML")]
        private string _CONFIGURATIONXML;
        /// <summary>
        /// Created empty by the constructor and only ever appended to; SetFuncProfileValues shares
        /// this reference with _Current rather than copying it.
        /// </summary>
        private List<CardType> _cardType;
        public borPaymentFunctionalityProfile()
        {
            _cardType = new List<CardType>();
        }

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
        public int EFTProfileID
        {
            get { return _EFTProfileID; }
            set { _EFTProfileID = value; }
        }
        public EftProcessorType ProcessorType
        {
            get { return _ProcessorType; }
            set { _ProcessorType = value; }
        }
        public enumEnabled AddressVerification
        {
            get { return _AddressVerification; }
            set { _AddressVerification = value; }
        }
        public enumAddrVerificationLevel AddressVerificationLevel
        {
            get { return _AddressVerificationLevel; }
            set { _AddressVerificationLevel = value; }
        }
        public enumForceEntryType ForceEntryType
        {
            get { return _ForceEntryType; }
            set { _ForceEntryType = value; }
        }
        public enumEnabled AddressVerificationVoidUnknown
        {
            get { return _AddressVerificationVoidUnknown; }
            set { _AddressVerificationVoidUnknown = value; }
        }
        public enumEnabled CardVerificationCheck
        {
            get { return _CardVerificationCheck; }
            set { _CardVerificationCheck = value; }
        }
        public enumEnabled CardVerificationCheckAllowBlank
        {
            get { return _CardVerificationCheckAllowBlank; }
            set { _CardVerificationCheckAllowBlank = value; }
        }
        public string DefaultTenderTypeID
        {
            get { return _DefaultTenderTypeID; }
            set { _DefaultTenderTypeID = value; }
        }
        public enumGiftCardProcessorMode GiftCardProcessor
        {
            get { return _GiftCardProcessor; }
            set { _GiftCardProcessor = value; }
        }
        public string GiftCardTenderTypeID
        {
            get { return _GiftCardTenderTypeID; }
            set { _GiftCardTenderTypeID = value; }
        }
        public int CustomerNotPresent
        {
            get { return _CustomerNotPresent; }
            set { _CustomerNotPresent = value; }
        }
        public enumOrderPromptMode OrderPromptMode
        {
            get { return _OrderPromptMode; }
            set { _OrderPromptMode = value; }
        }
        public string CONFIGURATIONXML
        {
            get { return _CONFIGURATIONXML; }
            set { _CONFIGURATIONXML = value; }
        }
        public List<CardType> CardTypes
        {
            get { return _cardType; }
            set { _cardType = value; }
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
                // The DataSet is disconnected, so its rows stay readable after the connection is
                // closed on the next step.
                ds = GlobalRMS.DbRms.DO.CommandPaymentProcessing.SelectPSEFTFunctionalityProfile(globalConnection, ID);
                globalConnection.Close();
                // When no profile row matches, SetFuncProfileValues is skipped and _Current keeps
                // its previous value, but card types are still loaded for the same ID.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow Row = ds.Tables[0].Rows[0];
                    SetFuncProfileValues(Row);
                }
                // LoadCardTypes has no handler of its own, so any exception it raises lands in the
                // catch below and goes to HandleError.
                LoadCardTypes(ID);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }
        /// <summary>
        /// Reads the card type rows for the profile ID and appends one CardType per row to
        /// _cardType. The list is never cleared, so calling Load or LoadCardTypes twice on the same
        /// object adds a second full set; for example, three rows loaded twice give six entries.
        /// The connection is opened and closed here with no try, so exceptions propagate to the
        /// caller.
        /// </summary>
        public void LoadCardTypes(int ID)
        {
            DataSet ds;
            SqlConnection globalConnection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            globalConnection.Open();
            ds = GlobalRMS.DbRms.DO.CommandPaymentProcessing.SelectCardType(globalConnection, ID);
            globalConnection.Close();
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Nothing here guards against DBNull: Convert.ToInt32 or Convert.ToDecimal on a
                // null column throws InvalidCastException, stopping the loop with the earlier rows
                // already in the list.
                for (int i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
                {
                    DataRow Row = ds.Tables[0].Rows[i];
                    CardType cType = new CardType();
                    cType.Description = Convert.ToString(Row["Description"]);
                    cType.Select = Convert.ToInt32(Row["Select"]);
                    // The row's ID column goes to TenderID; CardType.ID is not set and stays 0.
                    cType.TenderID = Convert.ToInt32(Row["ID"]);
                    // AdditionalDetailType and SupportCashBack are read through Convert.ToInt16,
                    // so column values outside -32768 to 32767 throw OverflowException;
                    // SupportCashBack is then widened back to int.
                    cType.AdditionalDetailType = (EnumTenderType)Convert.ToInt16(Row["AdditionalDetailType"]);
                    cType.Inactive = Convert.ToInt32(Row["Inactive"]);
                    cType.SupportCashBack = Convert.ToInt16(Row["SupportCashBack"]);
                    cType.CashBackLimit = Convert.ToDecimal(Row["CashBackLimit"]);
                    cType.SignatureLimit = Convert.ToDecimal(Row["SignatureLimit"]);
                    _cardType.Add(cType);
                }
            }
        }
        /// <summary>
        /// to Validate
        /// </summary>
        /// <returns></returns>
        public bool Validate()
        {            
            // These are the same two checks the other profiles make, but the resource strings are
            // raised as they are, without TranslateString. A null ProfileID is not caught here and
            // goes on to the duplicate query; ValidationResult must have a handler, or invoking it
            // throws NullReferenceException.
            if (_ProfileID == string.Empty)
            {
                ValidationResult(new RREventArgs(0,(string)(MELDADEX.APP.Resources.AppResource.VAL_PAYMENTFUNCTIONPROFILEBLANK)));
                return false;
            }
            else // check for duplicate profile
            {                
                SqlConnection globalConnection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
                globalConnection.Open();
                // The query receives this object's own _ID and _ProfileID, so Validate checks
                // whatever was set on this instance, not on _Current; the connection is closed on
                // either outcome before returning.
                if (GlobalRMS.DbRms.DO.CommandPaymentProcessing.SelectDuplicateFunctionalityProfileID(globalConnection, _ID, _ProfileID))
                {
                    globalConnection.Close();
                    ValidationResult(new RREventArgs(0, (string)(MELDADEX.APP.Resources.AppResource.VAL_PAYMENTFUNCTIONPROFILEUNIQUE)));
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
        private borPaymentFunctionalityProfile SetFuncProfileValues(DataRow dr)
        {
            // Every column except ID is guarded: DBNull becomes an empty string for text fields
            // and 0 for numeric and enum fields, so a null GiftCardProcessor, for example, yields
            // (enumGiftCardProcessorMode)0. ID is read unguarded and throws InvalidCastException
            // when null.
            _Current = new borPaymentFunctionalityProfile();
            _Current.ID = Convert.ToInt32(dr["ID"]);
            _Current.ProfileID = (dr["ProfileID"] == DBNull.Value ? "" : Convert.ToString(dr["ProfileID"]));
            _Current.ProcessorType = (EftProcessorType)(dr["ProcessorType"] == DBNull.Value ? 0 : Convert.ToInt32(dr["ProcessorType"]));
            _Current.AddressVerification = (enumEnabled)(dr["AddressVerification"] == DBNull.Value ? 0 : Convert.ToInt32(dr["AddressVerification"]));
            _Current.AddressVerificationLevel = (enumAddrVerificationLevel)(dr["AddressVerificationLevel"] == DBNull.Value ? 0 : Convert.ToInt32(dr["AddressVerificationLevel"]));
            _Current.AddressVerificationVoidUnknown = (enumEnabled)(dr["AddressVerificationVoidUnknown"] == DBNull.Value ? 0 : Convert.ToInt32(dr["AddressVerificationVoidUnknown"]));
            _Current.CardVerificationCheck = (enumEnabled)(dr["CardVerificationCheck"] == DBNull.Value ? 0 : Convert.ToInt32(dr["CardVerificationCheck"]));
            _Current.CardVerificationCheckAllowBlank = (enumEnabled)(dr["CardVerificationCheckAllowBlank"] == DBNull.Value ? 0 : Convert.ToInt32(dr["CardVerificationCheckAllowBlank"]));
            _Current.DefaultTenderTypeID = (dr["DefaultTenderTypeID"] == DBNull.Value ? "" : Convert.ToString(dr["DefaultTenderTypeID"]));
            _Current.GiftCardProcessor = (enumGiftCardProcessorMode)(dr["GiftCardProcessor"] == DBNull.Value ? 0 : Convert.ToInt32(dr["GiftCardProcessor"]));
            _Current.GiftCardTenderTypeID = (dr["GiftCardTenderTypeID"] == DBNull.Value ? "" : Convert.ToString(dr["GiftCardTenderTypeID"]));
            _Current.CustomerNotPresent = (dr["CUSTOMERNOTPRESENT"] == DBNull.Value ? 0 : Convert.ToInt32(dr["CUSTOMERNOTPRESENT"]));
            _Current.OrderPromptMode = (enumOrderPromptMode)(dr["OrderPromptMode"] == DBNull.Value ? 0 : Convert.ToInt32(dr["OrderPromptMode"]));
            // CONFIGURATIONXML is kept as a raw string; nothing here parses it.
            _Current.CONFIGURATIONXML = (dr["CONFIGURATIONXML"] == DBNull.Value ? "" : Convert.ToString(dr["CONFIGURATIONXML"]));
            // Replaces the fresh list from _Current's constructor with this object's list, so both
            // objects point at one List and later additions by LoadCardTypes appear in both.
            _Current.CardTypes = _cardType;
            return _Current;
        }
    }
}

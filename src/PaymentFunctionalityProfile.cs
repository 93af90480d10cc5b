/*
 * Keeps one payment functionality profile in memory and writes it, with its accepted card types,
 * to the database. Load or InitRec must run first to set the held record, since LoadcardType works
 * on it directly. Save copies the record's fields into a hashtable of column-style keys, then in
 * one transaction updates or inserts the profile row and replaces its card-type rows. Delete
 * removes a profile in its own transaction, and both return false on failure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;

namespace MELDADEX.RMSPOP.Forms
{

    public class PaymentFunctionalityProfile : boBase
    {
        /// <summary>
        /// Filled by AssignProfileDetails and read by Save in the same call; it is rebuilt on every
        /// save, so no keys remain from an earlier profile and Add never meets a duplicate.
        /// </summary>
        private Hashtable hsPaymentFunctionalityProfile;
        private borPaymentFunctionalityProfile _co = null;

        public PaymentFunctionalityProfile() {}

        public borPaymentFunctionalityProfile current
        {
            get { return _co; }
            set { _co = value; }
        }


        public bool InitRec()
        {
            _co = new borPaymentFunctionalityProfile();
            return true;
        }


        /// <summary>
        /// The record loads itself, then the held record becomes the object it exposes as _Current;
        /// true is returned whatever the load found.
        /// </summary>
        public bool Load(int ID)
        {

            Clear();
            _co = new borPaymentFunctionalityProfile();

            _co.Load(ID);

            current = _co._Current;


            return true;
        }

        /// <summary>
        /// Needs Load or InitRec to have run; after Clear the held record is null and this call
        /// throws NullReferenceException.
        /// </summary>
        public  void LoadcardType(int ID)
        {
            _co.LoadCardTypes(ID);
        }



        private void AssignProfileDetails(borPaymentFunctionalityProfile borPaymentFunctionalityProfile)
        {

            hsPaymentFunctionalityProfile = new Hashtable();
            hsPaymentFunctionalityProfile.Add("ID", borPaymentFunctionalityProfile.ID);
            hsPaymentFunctionalityProfile.Add("PROFILEID", borPaymentFunctionalityProfile.ProfileID);
            hsPaymentFunctionalityProfile.Add("PROCESSORTYPE", borPaymentFunctionalityProfile.ProcessorType);
            hsPaymentFunctionalityProfile.Add("ADDRESSVERIFICATION", borPaymentFunctionalityProfile.AddressVerification);
            hsPaymentFunctionalityProfile.Add("ADDRESSVERIFICATIONLEVEL", borPaymentFunctionalityProfile.AddressVerificationLevel);
            hsPaymentFunctionalityProfile.Add("ADDRESSVERIFICATIONVOIDUNKNOWN", borPaymentFunctionalityProfile.AddressVerificationVoidUnknown);
            hsPaymentFunctionalityProfile.Add("CARDVERIFICATIONCHECK", borPaymentFunctionalityProfile.CardVerificationCheck);
            hsPaymentFunctionalityProfile.Add("CARDVERIFICATIONCHECKALLOWBLANK", borPaymentFunctionalityProfile.CardVerificationCheckAllowBlank);
            hsPaymentFunctionalityProfile.Add("DEFAULTTENDERTYPEID", borPaymentFunctionalityProfile.DefaultTenderTypeID);
            hsPaymentFunctionalityProfile.Add("GIFTCARDPROCESSOR", borPaymentFunctionalityProfile.GiftCardProcessor);
            hsPaymentFunctionalityProfile.Add("GIFTCARDTENDERTYPEID", borPaymentFunctionalityProfile.GiftCardTenderTypeID);
            hsPaymentFunctionalityProfile.Add("CUSTOMERNOTPRESENT", borPaymentFunctionalityProfile.CustomerNotPresent);
            hsPaymentFunctionalityProfile.Add("ORDERPROMPTMODE", borPaymentFunctionalityProfile.OrderPromptMode);
            hsPaymentFunctionalityProfile.Add("CONFIGURATIONXML", borPaymentFunctionalityProfile.CONFIGURATIONXML);

        }


        public bool Save(borPaymentFunctionalityProfile borPaymentFunctionalityProfile)
        {

            bool ret_val = false;
            SqlConnection sqlCon = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            SqlTransaction sqlTrans = null;
            // Open runs before the try, so a failed connection reaches the caller instead of the
            // catch below.
            sqlCon.Open();
            try
            {
                sqlTrans = sqlCon.BeginTransaction();

                AssignProfileDetails(borPaymentFunctionalityProfile);
                // Only when the update returns 0 is the row inserted and the returned value
                // written back as the ID: a new profile with ID 0 whose insert returns 42 ends
                // with ID 42, so the card types below attach to row 42.
                if (GlobalRMS.DbRms.DO.CommandPaymentProcessing.UpdatePayFunctionalityProfile(sqlTrans, hsPaymentFunctionalityProfile) == 0)
                {
                    borPaymentFunctionalityProfile.ID = GlobalRMS.DbRms.DO.CommandPaymentProcessing.InsertPayFunctionalityProfile(sqlTrans, hsPaymentFunctionalityProfile);
                }

                //delete Before insert 
                GlobalRMS.DbRms.DO.CommandPaymentProcessing.DeleteCardType(sqlTrans, borPaymentFunctionalityProfile.ID);

                //save
                foreach (CardType  borCardtype in borPaymentFunctionalityProfile.CardTypes)
                {
                    // Only card types with Select equal to 1 are written back, so after the delete
                    // above the stored set is exactly the selected ones, keyed by the ID settled
                    // earlier.
                    if (borCardtype.Select == 1)
                      GlobalRMS.DbRms.DO.CommandPaymentProcessing.InsertCardType(sqlTrans, borCardtype.TenderID, borPaymentFunctionalityProfile.ID, borCardtype.SupportCashBack, borCardtype.CashBackLimit, borCardtype.SignatureLimit);

                }
                sqlTrans.Commit();
                sqlCon.Close();

                ret_val = true;
            }
            catch (Exception ex)
            {
                // Rollback undoes the profile and card-type writes together; the message goes to
                // HandleError and false is returned.
                if (sqlTrans != null) sqlTrans.Rollback();
                sqlCon.Close();
                GlobalRMS.HandleError(ex.Message);
            }

            return ret_val;
        }

        public bool Delete(int ID)
        {

            bool ret_val = false;
            SqlTransaction sqlTrans = null;
            SqlConnection sqlCon = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            sqlCon.Open();
            try
            {
                sqlTrans = sqlCon.BeginTransaction();

                GlobalRMS.DbRms.DO.CommandPaymentProcessing.DeletePayFunctionalityProfile(sqlTrans, ID);

                sqlTrans.Commit();
                sqlCon.Close();
                ret_val = true;
            }
            catch (System.Exception)
            {
                // Unlike Save, the exception is dropped without being reported, so a false return
                // is the only sign the delete failed.
                if (sqlTrans != null)
                {
                    sqlTrans.Rollback();
                }
                sqlCon.Close();
            }
            return ret_val;
        }


        public override void Clear()
        {
            _co = null;
        }

        public override DataSet GetSchema()
        {
            return null;
        }

    }

}

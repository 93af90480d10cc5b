/*
 * Keeps one payment profile, the processor connection and credential settings, in memory and
 * writes it to the database. Load or InitRec sets the held record; Save flattens its fields into a
 * hashtable of column-style keys and updates or inserts the row in one transaction. Delete removes
 * a row by ID in its own transaction, and both return false on failure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;


namespace MELDADEX.RMSPOP.Forms
{

    public class PaymentProfile : boBase
    {
        /// <summary>
        /// Shared between AssignProfileDetails and Save; rebuilt on each save so no keys remain
        /// from an earlier profile and Add never meets a duplicate key.
        /// </summary>
        private Hashtable hsPaymentProfile;
        private borPaymentProfile _co = null;

        public PaymentProfile() { }

        public borPaymentProfile current
        {
            get { return _co; }
            set { _co = value; }
        }


        public bool InitRec()
        {
            _co = new borPaymentProfile();
            return true;
        }


        /// <summary>
        /// Clear drops the previous record before a new one loads itself; the held record then
        /// becomes the loaded object's _Current, and true is returned regardless of what was found.
        /// </summary>
        public bool Load(int ID)
        {

            Clear();
            _co = new borPaymentProfile();

            _co.Load(ID);

            current = _co._Current;


            return true;
        }



        /// <summary>
        /// These key names are exactly what the update and insert commands receive, so renaming or
        /// dropping a key changes what those commands get.
        /// </summary>
        private void AssignProfileDetails(borPaymentProfile borPaymentProfile)
        {

            hsPaymentProfile = new Hashtable();
            hsPaymentProfile.Add("ID", borPaymentProfile.ID);
            hsPaymentProfile.Add("PROFILEID", borPaymentProfile.ProfileID);
            hsPaymentProfile.Add("PROCESSORTYPE", borPaymentProfile.ProcessorType);
            hsPaymentProfile.Add("SERVERADDRESS", borPaymentProfile.ServerAddress);
            hsPaymentProfile.Add("SERVERPORTNUM", borPaymentProfile.ServerPortNo);
            hsPaymentProfile.Add("MERCHANTID", borPaymentProfile.MerchantID);
            hsPaymentProfile.Add("APISERIALNUMBER", borPaymentProfile.APISerialNo);
            hsPaymentProfile.Add("APISERIALPASSWORD", borPaymentProfile.APISerialPwd);
            hsPaymentProfile.Add("GLOBALMERCHANTID", borPaymentProfile.GlobalMerchantID);
            hsPaymentProfile.Add("GLOBALAPISERIALNUMBER", borPaymentProfile.GlobalAPISerialNo);
            hsPaymentProfile.Add("GLOBALAPISERIALPASSWORD", borPaymentProfile.GlobalAPISerialPwd);
            hsPaymentProfile.Add("DESTINATIONZIPCODE", borPaymentProfile.DestinationZipCode);
            hsPaymentProfile.Add("GLOBALTOKEN", borPaymentProfile.GlobalToken);
            hsPaymentProfile.Add("USERID", borPaymentProfile.UserID);
            hsPaymentProfile.Add("PASSWORD", borPaymentProfile.Password);
            hsPaymentProfile.Add("TRANSACTIONMODE", borPaymentProfile.TransactionMode);
            hsPaymentProfile.Add("EMV", borPaymentProfile.EMV);
            hsPaymentProfile.Add("CurrencyCode", borPaymentProfile.CurrencyCode);
            hsPaymentProfile.Add("POSTURL", borPaymentProfile.PostURL);
            hsPaymentProfile.Add("LINEDISPLAY", borPaymentProfile.LineDisplayEnable);
            hsPaymentProfile.Add("PROTOCOL", borPaymentProfile.Protocol);
            hsPaymentProfile.Add("AUTHTOKEN", borPaymentProfile.AuthToken);
            hsPaymentProfile.Add("ACCESSTOKEN", borPaymentProfile.AccessToken);
            hsPaymentProfile.Add("ISACCESSTOKEN", borPaymentProfile.IsAccessToken);

        }


        public bool Save(borPaymentProfile borPaymentProfile)
        {

            bool ret_val = false;
            SqlConnection sqlCon = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            SqlTransaction sqlTrans = null;
            // The connection opens outside the try, so an open failure goes to the caller and
            // skips HandleError.
            sqlCon.Open();
            try
            {
                sqlTrans = sqlCon.BeginTransaction();

                AssignProfileDetails(borPaymentProfile);
                // When the update returns 0 the profile is inserted and the returned value becomes
                // its ID, so a profile with ID 0 whose insert returns 15 ends up holding ID 15.
                if (GlobalRMS.DbRms.DO.CommandPaymentProcessing.UpdatePaymentProfile(sqlTrans, hsPaymentProfile) == 0)
                    borPaymentProfile.ID = GlobalRMS.DbRms.DO.CommandPaymentProcessing.InsertPaymentProfile(sqlTrans, hsPaymentProfile);

                sqlTrans.Commit();
                sqlCon.Close();

                ret_val = true;
            }
            catch (Exception ex)
            {
                // A failure after the transaction starts is rolled back, the message goes to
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

                GlobalRMS.DbRms.DO.CommandPaymentProcessing.DeletePaymentProfile(sqlTrans, ID);

                sqlTrans.Commit();
                sqlCon.Close();
                ret_val = true;
            }
            catch (System.Exception)
            {
                // Here the exception is swallowed without HandleError, so callers learn of a
                // failed delete only from the false return.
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

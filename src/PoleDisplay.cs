/*
 * Saves, loads and deletes pole display messages, holding the current one as a borPoleDisplay in
 * _co. Save checks that the Description is unique, then updates the row or inserts it when the
 * update touches nothing, inside one SQL transaction, using a Hashtable of both message lines'
 * settings built by AssignPoleDisplayMessage. Delete removes a message by ID and reports failures
 * through GlobalRMS.HandleError instead of throwing.
 */
using System;
using System.Collections;
using MELDADEX.RMSPOP.Common;
using System.Data;
using MELDADEX.RMSPOP.DB;
using System.Data.SqlClient;

namespace MELDADEX.RMSPOP.Forms
{
    public class PoleDisplay : boBase
    {
        Hashtable hsPoleDisplayMessage;

        borPoleDisplay _co = null;

        public PoleDisplay()
        {

        }

        /// <summary>
        /// Load replaces this with the loaded object's _Current.
        /// </summary>
        public borPoleDisplay current
        {
            get { return _co; }
            set { _co = value; }
        }

        public bool InitRec()
        {
            _co = new borPoleDisplay();
            return true;
        }

        public override void Clear()
        {
            _co = null;
        }
        public bool Load(int ID)
        {
            Clear();
            _co = new borPoleDisplay();

            _co.Load(ID);
            current = _co._Current;
            return true;
        }

        /// <summary>
        /// Uniqueness is keyed on Description rather than a code; a non-zero CheckTableCode result
        /// throws a ValidationException, and every exception propagates to the caller.
        /// </summary>
        public bool Save(borPoleDisplay borPoleDisplay)
        {
            bool ok = false;

            using (SqlConnection connection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                connection.Open();

                SqlTransaction transaction = null;

                try
                {
                    transaction = connection.BeginTransaction();

                    //Verify Uniqueness
                    if (GlobalRMS.DbRms.CheckTableCode("PoleDisplayMessage", "Description", borPoleDisplay.Description, connection, transaction, borPoleDisplay.ID) != 0)
                        throw new Common.ValidationException(string.Format(APP.Resources.AppResource.UNIQUE_MSG, APP.Resources.AppResource.NEWMATRIX_LBL_DESC), null);

                    AssignPoleDisplayMessage(borPoleDisplay);


                    // Zero rows updated means the message is new, so it is inserted and its
                    // generated ID stored on the caller's object.
                    if (GlobalRMS.DbRms.DO.CommandPoleDisplay.UpdatePoleDisplay(transaction, hsPoleDisplayMessage) == 0)
                        borPoleDisplay.ID = GlobalRMS.DbRms.DO.CommandPoleDisplay.InsertPoleDisplay(transaction, hsPoleDisplayMessage);
                    transaction.Commit();

                    connection.Close();

                    GlobalRMS.DbRms.DO.CommandPoleDisplay.SelectPoleDisplay(connection, borPoleDisplay.ID);

                    ok = true;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            return ok;
        }

        void AssignPoleDisplayMessage(borPoleDisplay borPoleDisplay)
        {
            // Built anew on each save so Hashtable.Add does not throw on keys left from an earlier
            // call; each of the two display lines carries its own message, effect, update rate,
            // date-and-time and scroll size entries.
            hsPoleDisplayMessage = new Hashtable();

            hsPoleDisplayMessage.Add("ID", borPoleDisplay.ID);
            hsPoleDisplayMessage.Add("Description", borPoleDisplay.Description);
            hsPoleDisplayMessage.Add("MessageLine1", borPoleDisplay.MessageLine1);
            hsPoleDisplayMessage.Add("EffectLine1", borPoleDisplay.EffectLine1);
            hsPoleDisplayMessage.Add("UpdateRateLine1", borPoleDisplay.UpdateRateLine1);
            hsPoleDisplayMessage.Add("DateAndTimeLine1", borPoleDisplay.DateAndTimeLine1);
            hsPoleDisplayMessage.Add("ScrollChangeSizeLine1", borPoleDisplay.ScrollChangeSizeLine1);
            hsPoleDisplayMessage.Add("MessageLine2", borPoleDisplay.MessageLine2);
            hsPoleDisplayMessage.Add("EffectLine2", borPoleDisplay.EffectLine2);
            hsPoleDisplayMessage.Add("UpdateRateLine2", borPoleDisplay.UpdateRateLine2);
            hsPoleDisplayMessage.Add("DateAndTimeLine2", borPoleDisplay.DateAndTimeLine2);
            hsPoleDisplayMessage.Add("ScrollChangeSizeLine2", borPoleDisplay.ScrollChangeSizeLine2);
            hsPoleDisplayMessage.Add("StoreID", borPoleDisplay.StoreID);
        }



        /// <summary>
        /// On failure the transaction is rolled back, the message passed to GlobalRMS.HandleError
        /// and false returned; the using block closes the connection on both paths.
        /// </summary>
        public bool Delete(int ID)
        {
            bool ok = false;

            SqlTransaction transaction = null;

            using (SqlConnection connection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {

                connection.Open();

                try
                {
                    transaction = connection.BeginTransaction();

                    // Delete
                    GlobalRMS.DbRms.DO.CommandPoleDisplay.DeletePoleDisplay(transaction, ID);

                    transaction.Commit();

                    ok = true;
                }
                catch (Exception ex)
                {
                    if (transaction != null)
                        transaction.Rollback();

                    GlobalRMS.HandleError(ex.Message);
                }
            }

            return ok;
        }

        /// <summary>
        /// Returns null, so no schema is provided for this record type.
        /// </summary>
        public override DataSet GetSchema()
        {

            return null;
        }


    }
}

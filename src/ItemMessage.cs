/*
 * Loads, saves and deletes item messages with a title, text and age limit. Save first lets
 * ApplicationSession subscribers cancel. It then updates the message, or inserts it when no row
 * changed, in one transaction. Subscribers are notified afterwards only if the save succeeded.
 * Current is null until InitRec or Load.
 */
#region Imports

using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using MELDADEX.APP.Resources;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

#endregion

namespace MELDADEX.RMSPOP.Forms
{
    public class ItemMessage : boBase
    {
        #region Variables

        private Hashtable hsMessage;
        /// <summary>
        /// Record exposed by Current. It is null after construction and after Clear.
        /// </summary>
        private borItemMessage _co = null;

        #endregion

        #region Constructors

        public ItemMessage()
        {
        }

        #endregion

        #region Properties

        public borItemMessage Current
        {
            get { return _co; }
        }

        #endregion

        #region Methods

        public bool InitRec()
        {
            _co = new borItemMessage();
            return true;
        }

        public bool Load(int ID)
        {
            Clear();
            _co = new borItemMessage();
            _co.Load(ID);
            return true;
        }

        /// <summary>
        /// The map is built anew each time because Hashtable.Add throws on a repeated key. HQID is
        /// sent together with the local ID.
        /// </summary>
        private void AssignMessageDetails(borItemMessage borItemMessage)
        {
            hsMessage = new Hashtable();

            hsMessage.Add("ID", borItemMessage.ID);
            hsMessage.Add("HQID", borItemMessage.HQID);
		    hsMessage.Add("AgeLimit", borItemMessage.AgeLimit);
			hsMessage.Add("Title", borItemMessage.Title);
			hsMessage.Add("Message", borItemMessage.Message);
            
        }

        /// <summary>
        /// A true result from the before-save event returns false at once, before any connection
        /// opens. A new message gets its inserted ID written back before the after-save event sees
        /// it.
        /// </summary>
        public bool Save(borItemMessage borItemMessage)
        {
            ApplicationSession gApp = (ApplicationSession)ServiceProvider.Instance.GetObject(typeof(ApplicationSession));
            bool bCancel = gApp.RaiseEvent_onItemMessageSavedBefore(borItemMessage);
            if (bCancel)
                return false;

           
            bool bResult = false;

            SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            SqlTransaction trn = null;
            con.Open();

            try
            {
                trn = con.BeginTransaction();

                AssignMessageDetails(borItemMessage);

                // Update
                if (GlobalRMS.DbRms.DO.CommandItemMessage.UpdateItemMessage(trn, hsMessage) == 0)
                    // Insert
                    borItemMessage.ID = GlobalRMS.DbRms.DO.CommandItemMessage.InsertItemMessage(trn, hsMessage);

                trn.Commit();
                con.Close();

                bResult = true;
            }
            catch (Exception e)
            {
                if (trn != null)
                trn.Rollback();
                con.Close();
                GlobalRMS.HandleError(e.Message);
            }

            // The after-save event is skipped on failure, so subscribers hear only of committed
            // messages.
            if (bResult)
                gApp.RaiseEvent_onItemMessageSavedAfter(borItemMessage);

            return bResult;
        }

        /// <summary>
        /// Rolls back on error and returns false. Unlike Save, it raises no events and does not
        /// call HandleError.
        /// </summary>
        public bool Delete(int messageID)
        {
            bool bResult = false;

            SqlTransaction trn = null;

            SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            con.Open();

            try
            {

                trn = con.BeginTransaction();
                GlobalRMS.DbRms.DO.CommandItemMessage.DeleteItemMessage(trn, messageID);

                trn.Commit();
                con.Close();
                bResult = true;
            }
            catch (Exception)
            {
                if (trn != null)
                {
                    trn.Rollback();
                }
            }

            return bResult;
        }


        #endregion

        #region Interface Implementation

        public override void Clear()
        {
            _co = null;
        }

        public override DataSet GetSchema()
        {
            return null;
        }

        #endregion
    }
}

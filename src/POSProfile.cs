/*
 * Saves, loads and deletes POS profile records, holding the current one as a borPOSProfile in _co.
 * Save runs a Code uniqueness check and an update-or-insert inside one SQL transaction, copying
 * the record's fields into a Hashtable that the command layer reads. Delete first checks that no
 * RegisterExt row refers to the profile and stops with a message box if one does. Load replaces
 * the held record with a freshly loaded one.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using System.Data.SqlClient;

using DbRms = GlobalRMS.DbRms;
using static GlobalRMS.DbRms;


namespace MELDADEX.RMSPOP.Forms
{
    public class POSProfile : boBase
    {
        Hashtable hsPOSProfile;
	    Hashtable hsScaleDetails;

        borPOSProfile _co = null;


        public POSProfile()
        {

        }

        /// <summary>
        /// Load overwrites this with the loaded object's _Current, so after Load the property holds
        /// that object rather than the borPOSProfile created in Load.
        /// </summary>
        public borPOSProfile current
        {
            get { return _co; }
            set { _co = value; }
        }

        public bool InitRec()
        {
            _co = new borPOSProfile();
            return true;
        }

        public override void Clear()
        {
            _co = null;
        }


        public bool Load(int ID)
        {
            Clear();
            _co = new borPOSProfile();

            _co.Load(ID);
            current = _co._Current;

            return true;
        }

        /// <summary>
        /// Throws a ValidationException when CheckTableCode returns non-zero for the Code, with the
        /// record's ID passed along; any exception rolls the transaction back and is rethrown, so a
        /// true return means the commit succeeded.
        /// </summary>
        public bool Save(borPOSProfile borPOSProfile)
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
                    if (GlobalRMS.DbRms.CheckTableCode("MELDADEX_POSProfile", "Code", borPOSProfile.Code, connection, transaction, borPOSProfile.ID) != 0)
                        throw new APP.Core.ValidationException(string.Format(APP.Resources.AppResource.UNIQUE_MSG, APP.Resources.AppResource.REC_USER_CODE), null);

                    AssignPOSProfile(borPOSProfile);      

                    // An update touching zero rows means no row exists for this ID, so the record
                    // is inserted and the new ID is written back into the caller's object, letting
                    // later saves of the same object update it.
                    if (GlobalRMS.DbRms.DO.CommandPOSProfile.UpdatePOSProfile(transaction, hsPOSProfile) == 0)
                        borPOSProfile.ID = GlobalRMS.DbRms.DO.CommandPOSProfile.InsertPOSProfile(transaction, hsPOSProfile);

                    transaction.Commit();

                    connection.Close();

                    GlobalRMS.DbRms.DO.CommandPOSProfile.SelectPOSProfile(connection, borPOSProfile.ID);

                    ok = true;
                }
                catch (Exception ex)
                {
                    if (transaction != null) transaction.Rollback();

                    connection.Close();

                    throw ex;
                }
            }

            return ok;
        }

        void AssignPOSProfile(borPOSProfile borPOSProfile)
        {
            // A fresh table on each call keeps Hashtable.Add from throwing on keys added by an
            // earlier save.
            hsPOSProfile = new Hashtable();

            hsPOSProfile.Add("ID", borPOSProfile.ID);
            hsPOSProfile.Add("Code", borPOSProfile.Code);
            hsPOSProfile.Add("Description", borPOSProfile.Description);
            hsPOSProfile.Add("Profile", borPOSProfile.Profile);
          
        }
        /// <summary>
        /// The dependency check uses POSProfileID while the row removed is chosen by ID; an
        /// exception inside the deletion step is rolled back and shows up only as a false return.
        /// </summary>
        public bool Delete(int ID, int POSProfileID)
        {
            bool ok = false;

            SqlTransaction transaction = null;

            using (SqlConnection connection = new SqlConnection(DbRms.Session.ConnectionString))
            {
                bool ok1 = DbRms.TestRelation(connection, "RegisterExt", null, POSProfileID, new[] { "POSProfileID" });

                if (!ok1)
                {
                    MessageBox.Show(APP.Resources.AppResource.MSG_PROFILEDEPENDENCY, MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    return false;
                }
                else
                {
                    try
                    {
                        transaction = connection.BeginTransaction();

                        // Delete
                        DbRms.DO.CommandPOSProfile.DeletePOSProfile(transaction, ID);

                        transaction.Commit();

                        connection.Close();

                        ok = true;
                    }
                    catch (Exception)
                    {
                        if (transaction != null)
                        {
                            transaction.Rollback();
                        }
                    }
                }
            }
            return ok;
        }

        public override DataSet GetSchema()
        {

            return null;
        }


    }
}

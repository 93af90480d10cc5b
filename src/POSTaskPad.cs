/*
 * Loads, saves and deletes a POS task pad and its buttons, each call on its own SqlConnection
 * built from the session connection string. Save turns the task pad and then each of its
 * ButtonControls into Hashtable parameter sets, held in the hsTaskPad and hsTaskPadButtons fields.
 * It runs an update-or-insert for each inside one transaction, so each Assign method must run just
 * before the command that reads its table. Load and InitRec replace the borPOSTaskPad exposed
 * through current. Delete first calls TestRelation for Register and Cashier and removes rows only
 * when both calls pass.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using MELDADEX.RMSPOP.Common;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.DB;
using DbRms = GlobalRMS.DbRms;
using static GlobalRMS.DbRms;

namespace MELDADEX.RMSPOP.Forms
{
    public class POSTaskPad : boBase
    {
        /// <summary>
        /// Parameter set for the task pad row, rebuilt by AssignTaskPadDetails on every Save, so it
        /// holds only the last task pad saved.
        /// </summary>
        Hashtable hsTaskPad;
        /// <summary>
        /// Parameter set for one button row, rebuilt per button inside the Save loop, so it holds
        /// only the button most recently assigned.
        /// </summary>
        Hashtable hsTaskPadButtons;

        /// <summary>
        /// The task pad being edited; null after construction or Clear until InitRec or Load
        /// creates one.
        /// </summary>
        borPOSTaskPad _co = null;


        public POSTaskPad()
        {
        }

        public borPOSTaskPad current
        {
            get { return _co; }
        }
        /// <summary>
        /// Starts a new, unsaved task pad by replacing current with a fresh borPOSTaskPad; always
        /// returns true.
        /// </summary>
        public bool InitRec()
        {
            _co = new borPOSTaskPad();
            return true;
        }

        public override void Clear()
        {
            _co = null;
        }

        /// <summary>
        /// Clears and then rebuilds current from the record with the given ID; always returns true,
        /// so the result does not report whether a row was found.
        /// </summary>
        public bool Load(int ID)
        {
            Clear();
            _co = new borPOSTaskPad();
            _co.Load(ID);
            return true;
        }
        /// <summary>
        /// Reads the task pad layout on its own connection; the returned DataTable is still usable
        /// after the connection closes.
        /// </summary>
        public DataTable LoadTaskPadLayout()
        {
            using (SqlConnection connection = new SqlConnection(DbRms.Session.ConnectionString))
            {
                connection.Open();

                DataTable dataTable = DO.CommandPOSTaskPad.SelectTaskPadLayout(connection);

                connection.Close();

                return dataTable;
            }
        }

        /// <summary>
        /// Writes the task pad and all its buttons in one transaction; on any failure it rolls back
        /// and rethrows, so the method either returns true or throws.
        /// </summary>
        public bool Save(borPOSTaskPad borPOSTaskPad)
        {
            bool ok = false;

            using (SqlConnection connection = new SqlConnection(DbRms.Session.ConnectionString))
            {

                SqlTransaction transaction = null;

                connection.Open();

                try
                {
                    transaction = connection.BeginTransaction();

                    // A task pad with ID 0 is new, so every button's ID is zeroed and the buttons
                    // are written with ID 0 under the task pad ID produced by the insert below.
                    if (borPOSTaskPad.ID == 0)
                    {
                        foreach (ButtonControls buttonControls in borPOSTaskPad.buttonControlList)
                            buttonControls.taskpadbutton_ID = 0;
                    }

                    AssignTaskPadDetails(borPOSTaskPad);

                    // Update first; when it touches 0 rows the row is inserted and the returned ID
                    // is written back to the task pad, so the button rows below are keyed to it.
                    if (DO.CommandPOSTaskPad.UpdateTaskPad(transaction, hsTaskPad) == 0)
                        borPOSTaskPad.ID = DO.CommandPOSTaskPad.InsertTaskPad(transaction, hsTaskPad);

                    foreach (ButtonControls buttonControls in borPOSTaskPad.buttonControlList)
                    {
                        // Reads borPOSTaskPad.ID after the possible insert above, so new buttons
                        // point at the newly created task pad.
                        AssignTaskPadButtonDetails(buttonControls, borPOSTaskPad.ID);
                        int rowAffected = DO.CommandPOSTaskPad.UpdateTaskPadButtons(transaction, hsTaskPadButtons);

                        // Same update-or-insert rule as the task pad: a button whose update
                        // affects 0 rows is inserted.
                        if (rowAffected == 0)
                            rowAffected = DO.CommandPOSTaskPad.InsertTaskPadButtons(transaction, hsTaskPadButtons);
                    }

                    transaction.Commit();

                    connection.Close();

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

        void AssignTaskPadDetails(borPOSTaskPad borPOSTaskPad)
        {
            hsTaskPad = new Hashtable();

            hsTaskPad.Add("ID", borPOSTaskPad.ID);
            hsTaskPad.Add("TaskPadName", borPOSTaskPad.TaskPadName);
            hsTaskPad.Add("Layout", borPOSTaskPad.Layout);


        }

        void AssignTaskPadButtonDetails(ButtonControls buttonControls, int taskPadID)
        {
            hsTaskPadButtons = new Hashtable();

            hsTaskPadButtons.Add("ID", buttonControls.taskpadbutton_ID);
            hsTaskPadButtons.Add("TaskpadID", taskPadID);
            hsTaskPadButtons.Add("Type", buttonControls.type);
            hsTaskPadButtons.Add("FontSize", buttonControls.fontsize);
            // FontName is always stored as an empty string, whatever the button holds.
            hsTaskPadButtons.Add("FontName", "");
            // Empty colours are stored as null, while Command below does the reverse and stores an
            // empty string in place of null.
            hsTaskPadButtons.Add("Color", string.IsNullOrEmpty(buttonControls.color) == true ? null : buttonControls.color);
            hsTaskPadButtons.Add("CaptionCustom", buttonControls.captioncustom);
            hsTaskPadButtons.Add("Image", buttonControls.image);
            hsTaskPadButtons.Add("ButtonIndex", buttonControls.buttonindex);
            hsTaskPadButtons.Add("Command", string.IsNullOrEmpty(buttonControls.Command) == true ? "" : buttonControls.Command);
            hsTaskPadButtons.Add("ImageAlignment", buttonControls.imagealignment);
            hsTaskPadButtons.Add("FontColor", string.IsNullOrEmpty(buttonControls.fontcolor) == true ? null : buttonControls.fontcolor);

        }

        public void UpdateTaskPadButtonsTable()
        {
            using (SqlConnection connection = new SqlConnection(DbRms.Session.ConnectionString))
            {
                // For every button row with a null or empty Command, copies ObjectID into Command
                // and then sets ObjectID to an empty string.
                string queryStatement = "UPDATE TaskpadButtons set Command = ObjectID , ObjectID = '' where Command is null or command = ''";

                SqlCommand cmd = new SqlCommand(queryStatement, connection);
                connection.Open();
                SqlDataReader myReader = cmd.ExecuteReader();

                connection.Close();
            }

        }
        /// <summary>
        /// Returns false after showing a message when either TestRelation call for Register or
        /// Cashier returns false; otherwise deletes the task pad and its buttons in one
        /// transaction. Errors in the delete are rolled back and reported as false rather than
        /// thrown.
        /// </summary>
        public bool Delete(int POSTaskID)
        {
            bool ok = false;

            SqlTransaction transaction = null;

            using (SqlConnection connection = new SqlConnection(DbRms.Session.ConnectionString))
            {
                bool ok1 = DbRms.TestRelation(connection, "Register", null, POSTaskID, new[] { "POSTaskpad" });
                bool ok2 = DbRms.TestRelation(connection, "Cashier", null, POSTaskID, new[] { "POSTaskpad" });

                if (!ok1 || !ok2)
                {
                    MessageBox.Show(APP.Resources.AppResource.MSG_DELETE_POSTASKPAD, APP.Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                else
                {
                    try
                    {
                        transaction = connection.BeginTransaction();

                        // Delete
                        DO.CommandPOSTaskPad.DeleteTaskPad(transaction, POSTaskID);
                        DO.CommandPOSTaskPad.DeleteTaskPadButton(transaction, POSTaskID);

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

/*
 * Loads a task pad and its button rows from the database into memory and checks them before
 * saving. Load reads the task pad's header row through a DataTable and its buttons through a
 * reader, turning each button row into a ButtonControls object that is added to buttonControlList.
 * For a type 12 button, the Command is read as another task pad's ID, and ReadTaskPadName fetches
 * that pad's name on a second connection. Load and ReadTaskPadName pass database errors to
 * JaldeVia.HandleError instead of throwing, while the validation methods throw
 * ValidationException.
 */
using JaldeVia.DbRms.DO;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;


namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// One button row as Load maps it: empty Color and FontColor become null, while empty
    /// CaptionCustom and Command become empty strings.
    /// </summary>
    public class ButtonControls
    {
        public int taskpadbutton_ID { get; set; }
        public int taskpadID { get; set; }
        public int type { get; set; }
        public int fontsize { get; set; }
        public string color { get; set; }
        public string captioncustom { get; set; }
        public int fontoption { get; set; }
        public byte[] image { get; set; }
        public int buttonindex { get; set; }
        public string Command { get; set; }
        public string TaskPadName { get; set; }
        public int imagealignment { get; set; }
        public string fontcolor { get; set; }
    }

    public class borPOSTaskPad
    {
        public borPOSTaskPad _Current;
        private int id;
        private string taskpadtname;
        private int layout;

        public List<ButtonControls> buttonControlList { get; set; }

        public borPOSTaskPad()
        {
            buttonControlList = new List<ButtonControls>();
        }
         
        /// <summary>
        /// Adds the given instance as is; nothing here checks buttonindex for duplicates.
        /// </summary>
        public void AddButtonProperties(ButtonControls buttonControls)
        {
            this.buttonControlList.Add(buttonControls);
        }

        /// <summary>
        /// ButtonControls does not override Equals, so only the same instance is removed, and only
        /// its first occurrence.
        /// </summary>
        public void RemoveButtonProperties(ButtonControls buttonControls)
        {
            this.buttonControlList.Remove(buttonControls);
        }

        #region Define Properties
        
        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        public string TaskPadName
        {
            get { return taskpadtname; }
            set { taskpadtname = value; }
        }
        public int Layout
        {
            get { return layout; }
            set { layout = value; }
        }
        #endregion

        #region Define Functions
        /// <summary>
        /// Fills this object from task pad ID: header fields first, then every button row. Buttons
        /// are appended to buttonControlList, which is not emptied here.
        /// </summary>
        public void Load(int ID)
        {
            using (SqlConnection con = new SqlConnection(JaldeVia.DbRms.Session.ConnectionString))
            {
                con.Open();

                try
                {
                    DataTable taskpadtable = JaldeVia.DbRms.DO.CommandPOSTaskPad.Load_SelectTaskPad(con, ID);

                    SqlDataReader reader = JaldeVia.DbRms.DO.CommandPOSTaskPad.Load_SelectTaskPadButton(con, ID);

                    // With no header row, id, name and layout keep their earlier values, but the
                    // button rows are still read.
                    if (taskpadtable.Rows.Count > 0)
                    {
                        DataRow taskpadrow = taskpadtable.Rows[0];
                        this.id = Convert.ToInt32(taskpadrow["ID"]);
                        this.taskpadtname = Convert.ToString(taskpadrow["TaskpadName"]);
                        this.layout = Convert.ToInt32(taskpadrow["Layout"]);
                    }

                    while (reader.Read())
                    {
                        SqlDataReader taskpadbutton = reader;

                        ButtonControls buttonControl = new ButtonControls();

                        buttonControl.taskpadbutton_ID = Convert.ToInt32(taskpadbutton["ID"]);
                        buttonControl.taskpadID = Convert.ToInt32(taskpadbutton["TaskpadID"]);
                        // Convert.ToInt16 throws for values outside the short range, which ends
                        // the loop in the catch below.
                        buttonControl.type = Convert.ToInt16(taskpadbutton["Type"]);
                        buttonControl.fontsize = Convert.ToInt16(taskpadbutton["FontSize"]);
                        buttonControl.color = (string.IsNullOrEmpty(Convert.ToString(taskpadbutton["Color"])) == true) ? null : Convert.ToString(taskpadbutton["Color"]);
                        buttonControl.captioncustom = (string.IsNullOrEmpty(Convert.ToString(taskpadbutton["CaptionCustom"])) == true) ? "" : Convert.ToString(taskpadbutton["CaptionCustom"]);
                        // A DBNull image gives an empty string from ToString, so image stays null;
                        // a stored image converts to a non-empty string and is cast to byte[].
                        if (!string.IsNullOrEmpty(taskpadbutton["Image"].ToString()))
                            buttonControl.image = (byte[])taskpadbutton["Image"];
                        buttonControl.buttonindex = Convert.ToInt16(taskpadbutton["ButtonIndex"]);
                        buttonControl.Command = (string.IsNullOrEmpty(Convert.ToString(taskpadbutton["Command"])) == true) ? "" : Convert.ToString(taskpadbutton["Command"]);
                        buttonControl.imagealignment = Convert.ToInt16(taskpadbutton["ImageAlignment"]);
                        buttonControl.fontcolor = (string.IsNullOrEmpty(Convert.ToString(taskpadbutton["FontColor"])) == true) ? null : Convert.ToString(taskpadbutton["FontColor"]);
                        // For type 12 the Command must parse as a short; the result names the task
                        // pad the button refers to.
                        if (buttonControl.type == 12 && !string.IsNullOrEmpty(taskpadbutton["Command"].ToString()))
                            buttonControl.TaskPadName = ReadTaskPadName(Convert.ToInt16(taskpadbutton["Command"]));

                        AddButtonProperties(buttonControl);
                    }

                    con.Close();
                }
                catch (Exception ex)
                {
                    // Only the message is reported and nothing is rethrown, so the caller keeps
                    // whatever was loaded before the failure.
                    JaldeVia.HandleError(ex.Message);
                }
            }
        }

        /// <summary>
        /// Returns "" for ID 0 without a query. An ID with no row makes Rows[0] throw, which is
        /// reported, and "" is returned.
        /// </summary>
        public string ReadTaskPadName(int ID)
        {
            string taskpadname = "";
            using (SqlConnection con = new SqlConnection(JaldeVia.DbRms.Session.ConnectionString))
            {
                con.Open();
                try
                {
                    if (ID != 0)
                    {
                        DataTable ds = JaldeVia.DbRms.DO.CommandPOSTaskPad.Load_SelectTaskPad(con, ID);

                        DataRow dr = ds.Rows[0];
                        taskpadname = (string.IsNullOrEmpty(Convert.ToString(dr["TaskpadName"])) == true) ? "" : Convert.ToString(dr["TaskpadName"]);

                        return taskpadname;
                    }
                }
                catch (Exception ex)
                {
                    JaldeVia.HandleError(ex.Message);
                }

                return taskpadname;
            }
        }
        #endregion

        #region Validation
        /// <summary>
        /// Returns true or throws: on a blank name, or when SelectDuplicateTaskPadName reports the
        /// name as taken for this id.
        /// </summary>
        public bool Validation()
        {
            if (string.IsNullOrEmpty(this.TaskPadName))
                throw new ValidationException(AppResource.MSG_TASKPADNAME_NOTBLANK);

            SqlConnection con = new SqlConnection(JaldeVia.DbRms.Session.ConnectionString);
            con.Open();

            if (JaldeVia.DbRms.DO.CommandPOSTaskPad.SelectDuplicateTaskPadName(con, this.id, this.TaskPadName) == true)
            {
                con.Close();
                throw new ValidationException(AppResource.MSG_TASKPADNAME_UNIQUE);
            }

            con.Close();
            return true;
        }

        /// <summary>
        /// Colons are stripped from lblText for the message, so "Code:" becomes "Code". Only type
        /// 11 buttons require a Command; every other button passes.
        /// </summary>
        public bool ButtonValidation(ButtonControls btnControls, string lblText)
        {
            if (lblText.Contains(":"))
                lblText = lblText.Replace(":", "");

            if (string.IsNullOrEmpty(btnControls.Command) && btnControls.type == 11)
                throw new ValidationException(ResAppText.Text("MSG_NAMEID_NOTEMPTY", new object[] { lblText }));

            return true;
        } 

        #endregion  
    }
}

using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>
    /// POS task pads (Taskpad: ID, TaskpadName, Layout), their buttons (TaskpadButtons) and the
    /// button layouts a task pad can take (TaskpadLayout: ID, Name).
    /// </summary>
    public class CommandPOSTaskPad : CommandBase
    {
        private const string ButtonColumns =
            "ID, TaskpadID, Type, FontSize, FontName, Color, FontColor, CaptionCustom, Image, ButtonIndex, " +
            "ImageAlignment, Command, ObjectID";

        /// <summary>Every task pad, by name.</summary>
        public DataSet SelectAllTaskPad(SqlConnection conn)
        {
            return Fill(conn, "SELECT ID, TaskpadName, Layout FROM Taskpad ORDER BY TaskpadName", "Taskpad");
        }

        public DataTable Load_SelectTaskPad(SqlConnection conn, int id)
        {
            return Table(conn, "SELECT ID, TaskpadName, Layout FROM Taskpad WHERE ID = @ID", "Taskpad", P("@ID", id));
        }

        /// <summary>
        /// The buttons of one task pad in button order, as an open reader on the caller's
        /// connection; the caller reads and closes it.
        /// </summary>
        public SqlDataReader Load_SelectTaskPadButton(SqlConnection conn, int taskpadID)
        {
            SqlCommand cmd = new SqlCommand(
                "SELECT " + ButtonColumns + " FROM TaskpadButtons WHERE TaskpadID = @TaskpadID ORDER BY ButtonIndex, ID",
                conn);
            cmd.Parameters.AddWithValue("@TaskpadID", taskpadID);
            return cmd.ExecuteReader();
        }

        /// <summary>True when another task pad already has this name.</summary>
        public bool SelectDuplicateTaskPadName(SqlConnection conn, int id, string taskPadName)
        {
            return Exists(conn, "SELECT TOP 1 ID FROM Taskpad WHERE TaskpadName = @TaskpadName AND ID <> @ID",
                P("@TaskpadName", taskPadName), P("@ID", id));
        }

        /// <summary>The button layouts (ID, Name), by ID.</summary>
        public DataTable SelectTaskPadLayout(SqlConnection conn)
        {
            return Table(conn, "SELECT ID, Name FROM TaskpadLayout ORDER BY ID", "TaskpadLayout");
        }

        public int UpdateTaskPad(SqlTransaction tran, Hashtable hsTaskPad)
        {
            return Update(tran, "Taskpad", hsTaskPad, "ID");
        }

        public int InsertTaskPad(SqlTransaction tran, Hashtable hsTaskPad)
        {
            return Insert(tran, "Taskpad", hsTaskPad);
        }

        public int UpdateTaskPadButtons(SqlTransaction tran, Hashtable hsTaskPadButtons)
        {
            return Update(tran, "TaskpadButtons", hsTaskPadButtons, "ID");
        }

        public int InsertTaskPadButtons(SqlTransaction tran, Hashtable hsTaskPadButtons)
        {
            return Insert(tran, "TaskpadButtons", hsTaskPadButtons);
        }

        public int DeleteTaskPad(SqlTransaction tran, int id)
        {
            return Delete(tran, "Taskpad", "ID", id);
        }

        /// <summary>Deletes every button of one task pad.</summary>
        public int DeleteTaskPadButton(SqlTransaction tran, int taskpadID)
        {
            return Delete(tran, "TaskpadButtons", "TaskpadID", taskpadID);
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandPOSTaskPad CommandPOSTaskPad { get; } = new DO.CommandPOSTaskPad();
    }
}

/*
 * Reads and writes TARECONFIG rows and offers two checks a caller can make before saving or
 * deleting: whether a label is taken, and how many PresetTareDetails rows still reference a tare.
 * Inserts and updates run in the caller's transaction, while DeleteTare runs directly on an open
 * connection.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>Tares (table TARECONFIG: ID, Label, Weight, Percent).</summary>
    public class CommandTare : CommandBase
    {
        public DataSet SelectTare(SqlConnection conn, int id)
        {
            return Fill(conn, "SELECT * FROM TARECONFIG WHERE ID = @ID", "TARECONFIG", P("@ID", id));
        }

        /// <summary>True when another row already has this Label.</summary>
        public bool SelectDuplicateLabel(SqlConnection conn, int id, string value)
        {
            // Label is bracketed as an identifier; ID <> @ID leaves the tare being edited out of
            // the check.
            return Exists(conn, "SELECT TOP 1 ID FROM TARECONFIG WHERE [Label] = @Value AND ID <> @ID", P("@Value", value), P("@ID", id));
        }

        public int UpdateTare(SqlTransaction tran, Hashtable hs)
        {
            return Update(tran, "TARECONFIG", hs, "ID");
        }

        public int InsertTare(SqlTransaction tran, Hashtable hs)
        {
            return Insert(tran, "TARECONFIG", hs);
        }

        public int DeleteTare(SqlConnection conn, int id)
        {
            return Delete(conn, "TARECONFIG", "ID", id);
        }

        /// <summary>How many item preset tares use this tare.</summary>
        public int AssignedToItems(SqlConnection conn, int id)
        {
            // A count above 0 means PresetTareDetails rows still carry this tare's ID in
            // TareConfigId.
            return ToInt(Scalar(conn, "SELECT COUNT(*) FROM PresetTareDetails WHERE TareConfigId = @ID", P("@ID", id)));
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandTare CommandTare { get; } = new DO.CommandTare();
    }
}

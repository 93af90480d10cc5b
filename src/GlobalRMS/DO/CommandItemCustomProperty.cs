/*
 * Reads, checks and writes rows of the ItemCustomProperty table through the CommandBase helpers.
 * Selects take an open connection, while writes take a SqlTransaction so that several of them can
 * commit or roll back together. DbCommands holds one instance of it.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>ItemCustomProperty rows.</summary>
    public class CommandItemCustomProperty : CommandBase
    {
        public DataSet SelectItemCustomProperty(SqlConnection conn, int id)
        {
            return Fill(conn, "SELECT * FROM ItemCustomProperty WHERE ID = @ID", "ItemCustomProperty", P("@ID", id));
        }

        /// <summary>True when another row already has this Name.</summary>
        public bool SelectDuplicateName(SqlConnection conn, int id, string value)
        {
            // The row's own ID is excluded, so saving a row under its unchanged name is not
            // reported as a duplicate; TOP 1 is used because only existence matters.
            return Exists(conn, "SELECT TOP 1 ID FROM ItemCustomProperty WHERE [Name] = @Value AND ID <> @ID", P("@Value", value), P("@ID", id));
        }

        public int UpdateItemCustomProperty(SqlTransaction tran, Hashtable hs)
        {
            return Update(tran, "ItemCustomProperty", hs, "ID");
        }

        public int InsertItemCustomProperty(SqlTransaction tran, Hashtable hs)
        {
            return Insert(tran, "ItemCustomProperty", hs);
        }

        public int DeleteItemCustomProperty(SqlTransaction tran, int id)
        {
            return Delete(tran, "ItemCustomProperty", "ID", id);
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandItemCustomProperty CommandItemCustomProperty { get; } = new DO.CommandItemCustomProperty();
    }
}

using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>
    /// The five user fields of an item wizard profile (table UserField, keyed by Number: profile 0 has
    /// 1 to 5, profile 25 has 1250 to 1254).
    /// </summary>
    public class CommandUserFields : CommandBase
    {
        /// <summary>The matrix dimension titles (ID, Title).</summary>
        public DataSet SelectTitle(SqlConnection conn)
        {
            return Fill(conn, "SELECT ID, Title FROM ICW_Dimension ORDER BY Title", "ICW_Dimension");
        }

        /// <summary>
        /// The profile's five fields in Number order, as Number, Name, FType, Length, Format, Format1,
        /// Format2, ListValues.
        /// </summary>
        public DataSet SelectUserFields(SqlConnection conn, int profileID)
        {
            int first = profileID == 0 ? 1 : System.Convert.ToInt32("1" + profileID.ToString() + "0");
            return Fill(conn,
                "SELECT Number, FieldName AS Name, FieldType AS FType, MaxLength AS Length, Format, Format1, Format2, ListValues " +
                "FROM UserField WHERE Number >= @First AND Number <= @Last ORDER BY Number",
                "UserField", P("@First", first), P("@Last", first + 4));
        }

        public int UpdateUserFields(SqlTransaction tran, Hashtable hsUserField)
        {
            return Update(tran, "UserField", hsUserField, "Number");
        }

        public void InsertUserFields(SqlTransaction tran, Hashtable hsUserField)
        {
            Insert(tran, "UserField", hsUserField, null);
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandUserFields CommandUserFields { get; } = new DO.CommandUserFields();
    }
}

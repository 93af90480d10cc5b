/*
 * Loads and saves item wizard profiles in ICW_Profile and looks up the matrix dimensions a profile
 * refers to in ICW_Dimension. SelectTitle builds a parameterized IN list from an array of IDs, so
 * any number of dimensions can be fetched in one query. Writes go through a SqlTransaction and
 * reads through an open connection.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace GlobalRMS.DO
{
    /// <summary>Item wizard profiles (ICW_Profile) and the matrix titles they name (ICW_Dimension).</summary>
    public class CommandItemProfile : CommandBase
    {
        public DataSet SelectItemProfile(SqlConnection conn, int id)
        {
            return Fill(conn, "SELECT * FROM ICW_Profile WHERE ID = @ID", "ICW_Profile", P("@ID", id));
        }

        /// <summary>All profiles by code.</summary>
        public DataSet getItemProfileList(SqlConnection conn)
        {
            return Fill(conn, "SELECT * FROM ICW_Profile ORDER BY Code", "ICW_Profile");
        }

        /// <summary>The matrix dimensions (ID, HQID, Title, Type) with the given IDs.</summary>
        public DataSet SelectTitle(SqlConnection conn, int[] titleIDs)
        {
            StringBuilder sql = new StringBuilder("SELECT ID, HQID, Title, Type FROM ICW_Dimension WHERE ID IN (");
            // A null array is treated as empty, which gives zero parameters.
            SqlParameter[] ps = new SqlParameter[titleIDs == null ? 0 : titleIDs.Length];
            for (int i = 0; i < ps.Length; i++)
            {
                // For IDs {4, 9} the text becomes "... WHERE ID IN (@T0, @T1) ORDER BY ID", with
                // @T0 = 4 and @T1 = 9.
                sql.Append(i == 0 ? "" : ", ").Append("@T").Append(i);
                ps[i] = P("@T" + i, titleIDs[i]);
            }
            if (ps.Length == 0)
            {
                // "IN ()" is invalid SQL, so an empty list becomes "IN (NULL)", which matches no
                // row and yields an empty result instead of an error.
                sql.Append("NULL");
            }
            sql.Append(") ORDER BY ID");
            return Fill(conn, sql.ToString(), "ICW_Dimension", ps);
        }

        public int UpdateItemProfile(SqlTransaction tran, Hashtable hsItemProfile)
        {
            return Update(tran, "ICW_Profile", hsItemProfile, "ID");
        }

        public int InsertItemProfile(SqlTransaction tran, Hashtable hsItemProfile)
        {
            return Insert(tran, "ICW_Profile", hsItemProfile);
        }

        public int DeleteItemProfile(SqlTransaction tran, int id)
        {
            return Delete(tran, "ICW_Profile", "ID", id);
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandItemProfile CommandItemProfile { get; } = new DO.CommandItemProfile();
    }
}

/*
 * Reads and writes the item wizard's matrix dimensions and their values through helpers inherited
 * from CommandBase. Reads take an open connection and return filled DataSets. Writes take a
 * transaction and, for updates and inserts, a Hashtable of column values, so a caller can change a
 * dimension and its values in one transaction and commit or roll back once. The class holds no
 * state, and each DbCommands object exposes one instance of it as a read-only property.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>
    /// Matrix dimensions of the item wizard (ICW_Dimension: ID, HQID, Title, Type) and their values
    /// (ICW_DimensionDetail: ID, DimID, Code, Detail, Sequence, Description).
    /// </summary>
    public class CommandMatrixDimension : CommandBase
    {
        /// <summary>The dimension, with its type as text (DisType).</summary>
        public DataSet SelectDimension(SqlConnection conn, int id)
        {
            // The CAST adds DisType, a text copy of the numeric Type: Type 2 also comes back as
            // N'2'.
            return Fill(conn,
                "SELECT ID, HQID, Title, Type, CAST(Type AS nvarchar(10)) AS DisType FROM ICW_Dimension WHERE ID = @ID",
                "ICW_Dimension", P("@ID", id));
        }

        /// <summary>The values of a dimension in sequence order.</summary>
        public DataSet SelectDimDetail(SqlConnection conn, int dimID)
        {
            // ID breaks ties between equal Sequence values, so two values sharing a sequence
            // number keep a fixed order.
            return Fill(conn,
                "SELECT ID, DimID, Code, Detail, Sequence, Description FROM ICW_DimensionDetail WHERE DimID = @DimID " +
                "ORDER BY Sequence, ID", "ICW_DimensionDetail", P("@DimID", dimID));
        }

        /// <summary>One value by its ID, with its dimension's Title.</summary>
        public DataSet SelectDimDetailByID(SqlConnection conn, int id)
        {
            // The LEFT JOIN keeps the value row even when its DimID matches no dimension, and
            // ISNULL then returns Title as an empty string instead of NULL.
            return Fill(conn,
                "SELECT DD.ID, DD.DimID, DD.Code, DD.Detail, DD.Sequence, DD.Description, ISNULL(D.Title, N'') AS Title " +
                "FROM ICW_DimensionDetail DD LEFT JOIN ICW_Dimension D ON D.ID = DD.DimID WHERE DD.ID = @ID",
                "ICW_DimensionDetail", P("@ID", id));
        }

        public int UpdateMatrixDimension(SqlTransaction tran, Hashtable hsDim)
        {
            // "ID" is passed as the name of the column that picks the row to change; the other
            // values come from the Hashtable.
            return Update(tran, "ICW_Dimension", hsDim, "ID");
        }

        public int InsertMDimesion(SqlTransaction tran, Hashtable hsDim)
        {
            return Insert(tran, "ICW_Dimension", hsDim);
        }

        public int DeleteMDimension(SqlTransaction tran, int id)
        {
            return Delete(tran, "ICW_Dimension", "ID", id);
        }

        public int UpdateDimDetail(SqlTransaction tran, Hashtable hsDimDetails)
        {
            return Update(tran, "ICW_DimensionDetail", hsDimDetails, "ID");
        }

        public int InsertDimDetail(SqlTransaction tran, Hashtable hsDimDetails)
        {
            return Insert(tran, "ICW_DimensionDetail", hsDimDetails);
        }

        public int DeleteDimDetail(SqlTransaction tran, int id)
        {
            return Delete(tran, "ICW_DimensionDetail", "ID", id);
        }

        /// <summary>Deletes every value of a dimension.</summary>
        public int DeleteAllDimDetail(SqlTransaction tran, int dimID)
        {
            // This matches on DimID rather than ID, so it removes all of a dimension's values at
            // once. Run in the same transaction as DeleteMDimension, the two deletes commit or
            // roll back together.
            return Delete(tran, "ICW_DimensionDetail", "DimID", dimID);
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandMatrixDimension CommandMatrixDimension { get; } = new DO.CommandMatrixDimension();
    }
}

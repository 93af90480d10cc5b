/*
 * Reads and saves item mask profiles, joining onto each the titles of up to three matrix
 * dimensions from ICW_Dimension. Deletion is soft: a read by ID still finds deleted profiles,
 * while the default lookup and the code check skip them. UpdateDefaultMask clears every default
 * flag of a create mode. A caller can therefore clear the flags and then save the chosen profile
 * with IsDefault set, both in one transaction.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>
    /// Item mask profiles (RROPT_MaskProfile). A deleted profile is marked Deleted = 1, as the
    /// profile list shows only rows with Deleted = 0.
    /// </summary>
    public class CommandMaskProfile : CommandBase
    {
        /// <summary>
        /// The LEFT JOINs keep a profile whose dimension is unset or missing, with N'' in place of
        /// its title; the trailing space lets a WHERE clause be appended directly.
        /// </summary>
        private const string ProfileWithDimensions =
            "SELECT M.*, ISNULL(D1.Title, N'') AS Dimension1, ISNULL(D2.Title, N'') AS Dimension2, " +
            "ISNULL(D3.Title, N'') AS Dimension3 FROM RROPT_MaskProfile M " +
            "LEFT JOIN ICW_Dimension D1 ON D1.ID = M.MatrixDimension1 " +
            "LEFT JOIN ICW_Dimension D2 ON D2.ID = M.MatrixDimension2 " +
            "LEFT JOIN ICW_Dimension D3 ON D3.ID = M.MatrixDimension3 ";

        /// <summary>The profile with the titles of its matrix dimensions (Dimension1..3).</summary>
        public DataSet SelectMaskProfileFromID(SqlConnection conn, int id)
        {
            // There is no Deleted filter here, so a soft-deleted profile still loads by ID.
            return Fill(conn, ProfileWithDimensions + "WHERE M.ID = @ID", "RROPT_MaskProfile", P("@ID", id));
        }

        /// <summary>The default profile of a create mode.</summary>
        public DataSet SelectDefaultProfile(SqlConnection conn, short createMode)
        {
            // Several profiles can carry IsDefault = 1 for one mode; ORDER BY M.ID puts the lowest
            // ID first.
            return Fill(conn,
                ProfileWithDimensions + "WHERE M.CreateMode = @CreateMode AND M.IsDefault = 1 AND M.Deleted = 0 ORDER BY M.ID",
                "RROPT_MaskProfile", P("@CreateMode", createMode));
        }

        public bool SelectDuplicateCode(SqlConnection conn, int id, string code)
        {
            // Deleted profiles are ignored, so their codes can be reused.
            return Exists(conn, "SELECT TOP 1 ID FROM RROPT_MaskProfile WHERE Code = @Code AND ID <> @ID AND Deleted = 0",
                P("@Code", code), P("@ID", id));
        }

        /// <summary>Clears the default flag of every profile of a create mode.</summary>
        public int UpdateDefaultMask(SqlTransaction tran, short createMode)
        {
            return Execute(tran, "UPDATE RROPT_MaskProfile SET IsDefault = 0 WHERE CreateMode = @CreateMode",
                P("@CreateMode", createMode));
        }

        public int UpdateMaskProfile(SqlTransaction tran, Hashtable hsMask)
        {
            return Update(tran, "RROPT_MaskProfile", hsMask, "ID");
        }

        public int InsertMaskProfile(SqlTransaction tran, Hashtable hsMask)
        {
            return Insert(tran, "RROPT_MaskProfile", hsMask);
        }

        public int DeleteMaskProfile(SqlConnection conn, int id)
        {
            // IsDefault is cleared as well, so a deleted profile does not remain its mode's
            // default.
            return Execute(conn, "UPDATE RROPT_MaskProfile SET Deleted = 1, IsDefault = 0 WHERE ID = @ID", P("@ID", id));
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandMaskProfile CommandMaskProfile { get; } = new DO.CommandMaskProfile();
    }
}

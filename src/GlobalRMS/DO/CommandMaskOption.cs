using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>The serialized mask options, one row of RROPT_MaskOption (MaskOptions).</summary>
    public class CommandMaskOption : CommandBase
    {
        /// <summary>A reader over the stored row; the caller closes it.</summary>
        public SqlDataReader SelectMaskOptions(SqlConnection conn)
        {
            SqlCommand cmd = Command(conn, null, "SELECT TOP 1 MaskOptions FROM RROPT_MaskOption ORDER BY ID", null);
            return cmd.ExecuteReader();
        }

        /// <summary>Replaces the stored options; returns the rows changed (0 when there is none yet).</summary>
        public int UpdateMaskOption(SqlConnection conn, string maskOptions)
        {
            return Execute(conn, "UPDATE RROPT_MaskOption SET MaskOptions = @MaskOptions", P("@MaskOptions", maskOptions));
        }

        public void InsertMaskOption(SqlConnection conn, string maskOptions)
        {
            Execute(conn, "INSERT INTO RROPT_MaskOption (MaskOptions) VALUES (@MaskOptions)", P("@MaskOptions", maskOptions));
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandMaskOption CommandMaskOption { get; } = new DO.CommandMaskOption();
    }
}

using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>Store configuration flags (Configuration).</summary>
    public class CommandConfiguration : CommandBase
    {
        /// <summary>True when new items get their lookup code from the automatic numbering.</summary>
        public bool GetStatusUseAutoNumberConfig(SqlConnection conn)
        {
            return ToInt(Scalar(conn, "SELECT TOP 1 ISNULL(UseAutoItemNumber, 0) FROM Configuration")) != 0;
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandConfiguration CommandConfiguration { get; } = new DO.CommandConfiguration();
    }
}

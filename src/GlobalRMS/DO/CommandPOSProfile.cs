using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>
    /// POS profiles (MELDADEX_POSProfile: ID, Code, Description, Profile) and the register
    /// extension rows that link a register to its profile (RegisterExt).
    /// </summary>
    public class CommandPOSProfile : CommandBase
    {
        /// <summary>Every profile, by code.</summary>
        public DataSet SelectAllPOSProfile(SqlConnection conn)
        {
            return Fill(conn, "SELECT ID, Code, Description, Profile FROM MELDADEX_POSProfile ORDER BY Code",
                "MELDADEX_POSProfile");
        }

        public DataSet SelectPOSProfile(SqlConnection conn, int id)
        {
            return Fill(conn, "SELECT ID, Code, Description, Profile FROM MELDADEX_POSProfile WHERE ID = @ID",
                "MELDADEX_POSProfile", P("@ID", id));
        }

        public int UpdatePOSProfile(SqlTransaction tran, Hashtable hsPOSProfile)
        {
            return Update(tran, "MELDADEX_POSProfile", hsPOSProfile, "ID");
        }

        public int InsertPOSProfile(SqlTransaction tran, Hashtable hsPOSProfile)
        {
            return Insert(tran, "MELDADEX_POSProfile", hsPOSProfile);
        }

        public int DeletePOSProfile(SqlTransaction tran, int id)
        {
            return Delete(tran, "MELDADEX_POSProfile", "ID", id);
        }

        /// <summary>Updates the register's extension row (ID, RegisterID, POSProfileID, ExtendedData) by its ID.</summary>
        public int UpdateRegisterExt(SqlTransaction tran, Hashtable hsRegisterExt)
        {
            return Update(tran, "RegisterExt", hsRegisterExt, "ID");
        }

        public int InsertRegisterExt(SqlTransaction tran, Hashtable hsRegisterExt)
        {
            return Insert(tran, "RegisterExt", hsRegisterExt);
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandPOSProfile CommandPOSProfile { get; } = new DO.CommandPOSProfile();
    }
}

using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>
    /// User roles (UserRoles: Code, Name, PrivilegesType — 1 POS/cashier roles, 0 manager roles —,
    /// Privileges, over/short limits). Cashiers hold their POS role in Cashier.RoleID and their
    /// manager role in Cashier.ManagerRoleID; manager users theirs in Users.RoleID.
    /// </summary>
    public class CommandUserRoles : CommandBase
    {
        public DataSet SelectUserRoles(SqlConnection conn, int id)
        {
            return Fill(conn,
                "SELECT ID, Code, Name, PrivilegesType, Privileges, OverShortLimitType, MaxOverShortAmount, MaxOverShortPercent " +
                "FROM UserRoles WHERE ID = @ID",
                "UserRoles", P("@ID", id));
        }

        /// <summary>True when another role of the same kind (PrivilegesType) already has this code.</summary>
        public bool SelectDuplicateCode(SqlConnection conn, int id, string code, int privilegesType)
        {
            return Exists(conn,
                "SELECT TOP 1 ID FROM UserRoles WHERE Code = @Code AND PrivilegesType = @PrivilegesType AND ID <> @ID",
                P("@Code", code), P("@PrivilegesType", privilegesType), P("@ID", id));
        }

        /// <summary>How many cashiers have this POS role.</summary>
        public int PosRoleAssigned(SqlConnection conn, int id)
        {
            return ToInt(Scalar(conn, "SELECT COUNT(*) FROM Cashier WHERE RoleID = @ID", P("@ID", id)));
        }

        /// <summary>How many users have this manager role (cashiers by ManagerRoleID, manager users by RoleID).</summary>
        public int ManagerRoleAssigned(SqlConnection conn, int id)
        {
            return ToInt(Scalar(conn,
                "SELECT (SELECT COUNT(*) FROM Cashier WHERE ManagerRoleID = @ID) + (SELECT COUNT(*) FROM Users WHERE RoleID = @ID)",
                P("@ID", id)));
        }

        public int UpdateUserRoles(SqlTransaction tran, Hashtable hs)
        {
            return Update(tran, "UserRoles", hs, "ID");
        }

        public int InsertUserRoles(SqlTransaction tran, Hashtable hs)
        {
            return Insert(tran, "UserRoles", hs);
        }

        /// <summary>Deletes the role; runs on the caller's open connection.</summary>
        public int DeleteUserRole(SqlConnection conn, int id)
        {
            return Delete(conn, "UserRoles", "ID", id);
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandUserRoles CommandUserRoles { get; } = new DO.CommandUserRoles();
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace MELDADEX.APP.Forms.Common
{
    /// <summary>
    /// Answers what the signed-in user may do, from the user's manager role (Users.RoleID; for a
    /// user with no Users row, the manager role of the Cashier row with that ID,
    /// Cashier.ManagerRoleID) as the role editor stores it in UserRoles.Privileges: the role's Privileges are tokens joined
    /// by '-', "KEY" for full access, "KEY:V" for view-only access, "KEY:0" for none ("KEY:1" is
    /// full access, as older roles wrote it). A token also covers every key below it ("SETUP"
    /// covers "SETUP.HARDWARE.REGISTERS"); "ALL" covers every key. The most specific token wins.
    /// A user without a role has no rights. The role is read when the manager is made and again on
    /// Reload.
    /// </summary>
    public class ContextAccessManager
    {
        private const string AllKey = "ALL";

        private readonly string _connectionString;
        private readonly int _userID;
        private Dictionary<string, Access> _tokens = new Dictionary<string, Access>(StringComparer.OrdinalIgnoreCase);

        private enum Access
        {
            None,
            ViewOnly,
            Full
        }

        public ContextAccessManager(string connectionString, int userID)
        {
            _connectionString = connectionString;
            _userID = userID;
            Reload();
        }

        /// <summary>The user the rights are read for (Users.ID, or Cashier.ID).</summary>
        public int UserID
        {
            get { return _userID; }
        }

        /// <summary>ID of the user's manager role, 0 when the user has none.</summary>
        public int RoleID { get; private set; }

        /// <summary>
        /// True when the user may change nothing at all: the role grants no full access to any
        /// key (or the user has no role).
        /// </summary>
        public bool HasViewOnlyAccess
        {
            get
            {
                foreach (Access a in _tokens.Values)
                    if (a == Access.Full) return false;
                return true;
            }
        }

        /// <summary>True when the user may open what the key guards (full or view-only access).</summary>
        public bool Probe(string key)
        {
            return Resolve(key) != Access.None;
        }

        /// <summary>
        /// True when the user may only view what the key guards. An empty key names no right of
        /// its own and is never view-only (HasViewOnlyAccess covers the user as a whole).
        /// </summary>
        public bool CheckHasViewOnlyAccess(string key)
        {
            if (string.IsNullOrEmpty(key)) return false;
            return Resolve(key) == Access.ViewOnly;
        }

        /// <summary>Reads the user's role again from the database.</summary>
        public void Reload()
        {
            Dictionary<string, Access> tokens = new Dictionary<string, Access>(StringComparer.OrdinalIgnoreCase);
            RoleID = 0;
            using (SqlConnection cn = new SqlConnection(_connectionString))
            {
                cn.Open();
                RoleID = ReadRole(cn, "SELECT RoleID FROM Users WHERE ID = @ID");
                if (RoleID == 0)
                    RoleID = ReadRole(cn, "SELECT ManagerRoleID FROM Cashier WHERE ID = @ID");

                if (RoleID != 0)
                {
                    DataSet ds = global::GlobalRMS.DbRms.DO.CommandUserRoles.SelectUserRoles(cn, RoleID);
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                        Parse(Convert.ToString(ds.Tables[0].Rows[0]["Privileges"]), tokens);
                }
            }
            _tokens = tokens;
        }

        private int ReadRole(SqlConnection cn, string sql)
        {
            SqlCommand cmd = new SqlCommand(sql, cn);
            cmd.Parameters.AddWithValue("@ID", _userID);
            object roleId = cmd.ExecuteScalar();
            return roleId == null || roleId == DBNull.Value ? 0 : Convert.ToInt32(roleId);
        }

        private static void Parse(string privileges, Dictionary<string, Access> tokens)
        {
            if (string.IsNullOrEmpty(privileges)) return;
            foreach (string raw in privileges.Split('-'))
            {
                string token = raw.Trim();
                if (token.Length == 0) continue;
                Access access = Access.Full;
                int colon = token.LastIndexOf(':');
                if (colon > 0)
                {
                    string flag = token.Substring(colon + 1);
                    token = token.Substring(0, colon);
                    if (flag.Equals("V", StringComparison.OrdinalIgnoreCase)) access = Access.ViewOnly;
                    else if (flag == "0") access = Access.None;
                }
                tokens[token] = access;
            }
        }

        /// <summary>The access of the most specific token covering the key: the key, its parents, ALL.</summary>
        private Access Resolve(string key)
        {
            if (string.IsNullOrEmpty(key)) return HasViewOnlyAccess ? Access.ViewOnly : Access.Full;
            Access access;
            string k = key.Trim();
            while (true)
            {
                if (_tokens.TryGetValue(k, out access)) return access;
                int dot = k.LastIndexOf('.');
                if (dot <= 0) break;
                k = k.Substring(0, dot);
            }
            return _tokens.TryGetValue(AllKey, out access) ? access : Access.None;
        }
    }
}

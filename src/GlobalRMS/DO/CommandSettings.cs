using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.Common;

namespace GlobalRMS.DO
{
    /// <summary>
    /// Per-user list settings (table SysLoginData: UserID, ObjectID, Type, Number, Text, Data). Type 1
    /// is the record limit, 2 the list settings, 3 a layout (Number = its slot). Each call opens its
    /// own connection on the session's database.
    /// </summary>
    public class CommandSettings : CommandBase
    {
        private static SqlConnection Open()
        {
            SqlConnection cn = new SqlConnection(global::GlobalRMS.DbRms.Session.ConnectionString);
            cn.Open();
            return cn;
        }

        /// <summary>The user's records for a list, by type and number.</summary>
        public recSysLoginData[] GetList(int userID, string objectID)
        {
            List<recSysLoginData> recs = new List<recSysLoginData>();
            using (SqlConnection cn = Open())
            {
                DataTable dt = Table(cn,
                    "SELECT Type, Number, Text, Data FROM SysLoginData WHERE UserID = @UserID AND ObjectID = @ObjectID " +
                    "ORDER BY Type, Number, ID", "SysLoginData", P("@UserID", userID), P("@ObjectID", objectID));
                foreach (DataRow dr in dt.Rows)
                {
                    recSysLoginData r = new recSysLoginData();
                    r.Type = Convert.ToInt32(dr["Type"]);
                    r.Number = dr["Number"] == DBNull.Value ? (byte)0 : Convert.ToByte(dr["Number"]);
                    r.Text = dr["Text"] == DBNull.Value ? null : Convert.ToString(dr["Text"]);
                    r.Data = dr["Data"] == DBNull.Value ? null : Convert.ToString(dr["Data"]);
                    recs.Add(r);
                }
            }
            return recs.ToArray();
        }

        /// <summary>Deletes the user's record of this type (and number) for a list.</summary>
        public void Delete(int userID, string objectID, recSysLoginData rec)
        {
            using (SqlConnection cn = Open())
            {
                Execute(cn, "DELETE FROM SysLoginData WHERE UserID = @UserID AND ObjectID = @ObjectID AND Type = @Type AND Number = @Number",
                    P("@UserID", userID), P("@ObjectID", objectID), P("@Type", rec.Type), P("@Number", (int)rec.Number));
            }
        }

        /// <summary>Stores a record, replacing the user's record of the same type and number.</summary>
        public void Insert(int userID, string objectID, recSysLoginData rec)
        {
            using (SqlConnection cn = Open())
            {
                SqlTransaction tx = cn.BeginTransaction();
                try
                {
                    Execute(tx, "DELETE FROM SysLoginData WHERE UserID = @UserID AND ObjectID = @ObjectID AND Type = @Type AND Number = @Number",
                        P("@UserID", userID), P("@ObjectID", objectID), P("@Type", rec.Type), P("@Number", (int)rec.Number));
                    Execute(tx, "INSERT INTO SysLoginData (UserID, ObjectID, Type, Number, Text, Data) " +
                        "VALUES (@UserID, @ObjectID, @Type, @Number, @Text, @Data)",
                        P("@UserID", userID), P("@ObjectID", objectID), P("@Type", rec.Type), P("@Number", (int)rec.Number),
                        P("@Text", rec.Text), P("@Data", rec.Data));
                    tx.Commit();
                }
                catch
                {
                    tx.Rollback();
                    throw;
                }
            }
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandSettings CommandSettings { get; } = new DO.CommandSettings();
    }
}

using System.Data.SqlClient;
using GlobalRMS;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// The data access as the forms reach it through GlobalRMS.DbRms (the in-tree class's
    /// property): each member hands on to the static class GlobalRMS.DbRms, so both paths use the
    /// same session and objects.
    /// </summary>
    public class DataAccess
    {
        public DbSession Session
        {
            get { return global::GlobalRMS.DbRms.Session; }
        }

        public DbCommands DO
        {
            get { return global::GlobalRMS.DbRms.DO; }
        }

        public DbSelect Select
        {
            get { return global::GlobalRMS.DbRms.Select; }
        }

        public DbMaskGenerator MaskGenerator
        {
            get { return global::GlobalRMS.DbRms.MaskGenerator; }
        }

        /// <summary>Makes session the open session and (re)reads its store record.</summary>
        public static void InitSession(DbSession session)
        {
            global::GlobalRMS.DbRms.OpenSession(session);
        }

        public int CheckTableCode(string table, string column, string value, SqlConnection connection, SqlTransaction transaction, int id)
        {
            return global::GlobalRMS.DbRms.CheckTableCode(table, column, value, connection, transaction, id);
        }

        public bool TestRelation(SqlConnection connection, string table, SqlTransaction transaction, int id, string[] columns)
        {
            return global::GlobalRMS.DbRms.TestRelation(connection, table, transaction, id, columns);
        }
    }
}

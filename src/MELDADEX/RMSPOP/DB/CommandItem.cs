using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// The item commands as the forms that import MELDADEX.RMSPOP.DB call them (statically); each
    /// hands on to the session's GlobalRMS.DO.CommandItem.
    /// </summary>
    public static class CommandItem
    {
        private static global::GlobalRMS.DO.CommandItem Do
        {
            get { return global::GlobalRMS.DbRms.DO.CommandItem; }
        }

        public static DataSet GetItemPresetTares(SqlConnection conn, int itemID) => Do.GetItemPresetTares(conn, itemID);

        public static DataSet GetTareConfig(SqlConnection conn) => Do.GetTareConfig(conn);

        public static int UpdateItemPresetTare(SqlTransaction tran, Hashtable hs) => Do.UpdateItemPresetTare(tran, hs);

        public static void UpdateItemPresetTareDetails(SqlTransaction tran, int presetTareId, IEnumerable<Hashtable> rows) =>
            Do.UpdateItemPresetTareDetails(tran, presetTareId, rows);

        public static bool DuplicateSerialNo(SqlTransaction tran, string serialNo, int itemID) =>
            Do.DuplicateSerialNo(tran, serialNo, itemID);

        public static bool DuplicateSerialNo(SqlConnection conn, string serialNo, int itemID) =>
            Do.DuplicateSerialNo(conn, serialNo, itemID);
    }
}

/*
 * Inserts and updates ItemClass rows and their ItemClassComponent rows for lot matrix and assembly
 * items. Every method takes the caller's SqlTransaction, so a class row and its components can be
 * written in one transaction that commits or rolls back as a whole. It has no reads or deletes.
 */
using System.Collections;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>Lot matrix and assembly items: the class (ItemClass) and its components (ItemClassComponent).</summary>
    public class CommandLotMatrixItem : CommandBase
    {
        public int UpdateItemClass(SqlTransaction tran, Hashtable hsItemClass)
        {
            return Update(tran, "ItemClass", hsItemClass, "ID");
        }

        public int InsertItemClass(SqlTransaction tran, Hashtable hsItemClass)
        {
            return Insert(tran, "ItemClass", hsItemClass);
        }

        public int UpdateItemClassComp(SqlTransaction tran, Hashtable hsItemClassComp)
        {
            return Update(tran, "ItemClassComponent", hsItemClassComp, "ID");
        }

        public int InsertItemClassComp(SqlTransaction tran, Hashtable hsItemClassComp)
        {
            return Insert(tran, "ItemClassComponent", hsItemClassComp);
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandLotMatrixItem CommandLotMatrixItem { get; } = new DO.CommandLotMatrixItem();
    }
}

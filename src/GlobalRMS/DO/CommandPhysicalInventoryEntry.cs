/*
 * Stores the counted lines of a physical inventory and applies a count to the Item rows and to the
 * PhysicalInventory header. Each method runs its SQL through CommandBase helpers on the caller's
 * SqlTransaction, so entries, item quantities, last-count times and the status change commit or
 * roll back together under the caller's control. Each DbCommands object carries one instance of
 * the class through its CommandPhysicalInventoryEntry property.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace GlobalRMS.DO
{
    /// <summary>
    /// Counted lines of a physical inventory (PhysicalInventoryEntry: ID, PhysicalInventoryID, ItemID,
    /// BinLocation, QuantityCounted, CountTime) and the item updates a committed count makes.
    /// </summary>
    public class CommandPhysicalInventoryEntry : CommandBase
    {
        /// <summary>
        /// ID is absent, so inserts never supply it; the order here fixes the column order of the
        /// generated INSERT.
        /// </summary>
        private static readonly string[] EntryColumns = { "PhysicalInventoryID", "ItemID", "BinLocation", "QuantityCounted", "CountTime" };

        /// <summary>Deletes the entries of a count.</summary>
        public int DeletePhyInvEntry(SqlTransaction tran, int physicalInventoryID)
        {
            return Delete(tran, "PhysicalInventoryEntry", "PhysicalInventoryID", physicalInventoryID);
        }

        /// <summary>Inserts every row of the first table (its entry columns that are present).</summary>
        public void InsertPhysicalInventoryEntry(SqlTransaction tran, DataSet dsInvEntry)
        {
            // A null DataSet, or one with no tables, inserts nothing.
            if (dsInvEntry == null || dsInvEntry.Tables.Count == 0)
            {
                return;
            }
            DataTable dt = dsInvEntry.Tables[0];
            List<string> cols = new List<string>();
            foreach (string c in EntryColumns)
            {
                // Only columns the table really has go into the statement, so a table holding just
                // ItemID and QuantityCounted yields INSERT INTO PhysicalInventoryEntry (ItemID,
                // QuantityCounted) VALUES (@ItemID, @QuantityCounted).
                if (dt.Columns.Contains(c))
                {
                    cols.Add(c);
                }
            }
            StringBuilder names = new StringBuilder();
            StringBuilder values = new StringBuilder();
            foreach (string c in cols)
            {
                names.Append(names.Length == 0 ? "" : ", ").Append(c);
                values.Append(values.Length == 0 ? "" : ", ").Append("@").Append(c);
            }
            // The text is built once and reused for every row; only the parameter values change.
            string sql = "INSERT INTO PhysicalInventoryEntry (" + names + ") VALUES (" + values + ")";
            foreach (DataRow dr in dt.Rows)
            {
                // A row marked Deleted cannot have its values read (ADO.NET throws), so it is
                // skipped rather than inserted.
                if (dr.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                SqlParameter[] ps = new SqlParameter[cols.Count];
                for (int i = 0; i < cols.Count; i++)
                {
                    ps[i] = P("@" + cols[i], dr[cols[i]]);
                }
                Execute(tran, sql, ps);
            }
        }

        /// <summary>Sets the item's last count time.</summary>
        public int UpdateItemLastCount(SqlTransaction tran, DateTime? countTime, string itemLookupCode)
        {
            return Execute(tran, "UPDATE Item SET LastCounted = @CountTime WHERE ItemLookupCode = @Code",
                P("@CountTime", countTime), P("@Code", itemLookupCode));
        }

        /// <summary>Sets the item's stock to the counted quantity.</summary>
        public int UpdateItemQuantity(SqlTransaction tran, string itemLookupCode, double quantity)
        {
            // Matches on ItemLookupCode, so every Item row with that code gets the counted
            // quantity, which replaces the stock rather than adding to it.
            return Execute(tran, "UPDATE Item SET Quantity = @Quantity WHERE ItemLookupCode = @Code",
                P("@Quantity", quantity), P("@Code", itemLookupCode));
        }

        /// <summary>Marks the count as committed (Status 2) and closes it now.</summary>
        public int UpdateItemStatus(SqlTransaction tran, int physicalInventoryID)
        {
            // CloseTime comes from the database server's clock via GETDATE, not from the client.
            return Execute(tran, "UPDATE PhysicalInventory SET Status = 2, CloseTime = GETDATE() WHERE ID = @ID",
                P("@ID", physicalInventoryID));
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandPhysicalInventoryEntry CommandPhysicalInventoryEntry { get; } = new DO.CommandPhysicalInventoryEntry();
    }
}

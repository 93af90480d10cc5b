using System.Data;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>
    /// The GL account map of a store (Accounting): one row per amount a closed batch is posted
    /// with — ID, Type (Batch, Department, Charge, Tax, TenderOpen, Tender, TaxRounding), FieldName
    /// (the batch column or the kind of amount), ItemID (department, charge, tax or tender ID; 0
    /// or -1 for batch totals), Description, CreditAccount, DebitAccount, Position, StoreID.
    /// Rows are found by Type + FieldName + ItemID, so their accounts survive a rebuild of the map.
    /// </summary>
    public class commandAssignGLAccount : CommandBase
    {
        private const string Batch = "Batch";
        private const string Department = "Department";
        private const string Charge = "Charge";
        private const string Tax = "Tax";
        private const string TenderOpen = "TenderOpen";
        private const string Tender = "Tender";
        private const string TaxRounding = "TaxRounding";

        /// <summary>Every row of the map in position order.</summary>
        public DataSet SelectAccounting(SqlTransaction tran)
        {
            return Fill(tran,
                "SELECT ID, Type, FieldName, ItemID, Description, CreditAccount, DebitAccount, Position, StoreID " +
                "FROM Accounting ORDER BY Position, ID",
                "Accounting");
        }

        /// <summary>Writes the accounts chosen for one row (by its ID).</summary>
        public int UpdateAccounting(SqlTransaction tran, int id, string creditAccount, string debitAccount)
        {
            return Execute(tran, "UPDATE Accounting SET CreditAccount = @CreditAccount, DebitAccount = @DebitAccount WHERE ID = @ID",
                P("@CreditAccount", creditAccount), P("@DebitAccount", debitAccount), P("@ID", id));
        }

        // ---- batch totals ----

        public int UpdateAccounting_Batch(SqlTransaction tran, string key, string field, int itemID, int position)
        {
            return Execute(tran,
                "UPDATE Accounting SET Position = @Position WHERE Type = @Type AND FieldName = @FieldName AND ItemID = @ItemID",
                P("@Position", position), P("@Type", key), P("@FieldName", field), P("@ItemID", itemID));
        }

        public int InsertAccounting_Batch(SqlTransaction tran, string key, string field, int itemID, string caption,
            int position, int storeID)
        {
            return InsertRow(tran, key, field, itemID, caption, position, storeID);
        }

        // ---- departments ----

        /// <summary>Removes the department rows whose department no longer exists (the "none" row, ID 0, stays).</summary>
        public int DeleteDepartmentFromAccounting(SqlTransaction tran)
        {
            return Execute(tran,
                "DELETE FROM Accounting WHERE Type = @Type AND ItemID <> 0 AND ItemID NOT IN (SELECT ID FROM Department)",
                P("@Type", Department));
        }

        /// <summary>The departments (ID, Code, Name), by name.</summary>
        public DataTable SelectDepartment(SqlTransaction tran)
        {
            return Table(tran, "SELECT ID, Code, Name FROM Department ORDER BY Name, ID", "Department");
        }

        public int UpdateAccounting_Department(SqlTransaction tran, string field, int itemID, string caption, int position)
        {
            return UpdateRow(tran, Department, field, itemID, caption, position);
        }

        public int InsertAccounting_Department(SqlTransaction tran, string field, int itemID, string caption, int position,
            int storeID)
        {
            return InsertRow(tran, Department, field, itemID, caption, position, storeID);
        }

        // ---- charges ----

        /// <summary>Removes the charge rows whose charge no longer exists.</summary>
        public int DeleteChargesFromAccounting(SqlTransaction tran)
        {
            return Execute(tran, "DELETE FROM Accounting WHERE Type = @Type AND ItemID NOT IN (SELECT ID FROM Charge)",
                P("@Type", Charge));
        }

        /// <summary>The charge kinds (ID, Code, Description), by description.</summary>
        public DataTable SelectCharges(SqlTransaction tran)
        {
            return Table(tran, "SELECT ID, Code, Description FROM Charge ORDER BY Description, ID", "Charge");
        }

        /// <summary>Updates the row of this type, field and item, or inserts it when there is none.</summary>
        public int UpdateOrInsertAccounting(SqlTransaction tran, string type, string field, int itemID, string caption,
            int position, int storeID)
        {
            int rows = UpdateRow(tran, type, field, itemID, caption, position);
            if (rows == 0)
            {
                InsertRow(tran, type, field, itemID, caption, position, storeID);
                rows = 1;
            }
            return rows;
        }

        // ---- taxes ----

        /// <summary>Removes the tax rows whose tax no longer exists.</summary>
        public int DeleteTaxFromAccounting(SqlTransaction tran)
        {
            return Execute(tran, "DELETE FROM Accounting WHERE Type = @Type AND ItemID NOT IN (SELECT ID FROM Tax)",
                P("@Type", Tax));
        }

        /// <summary>The sales taxes (ID, Code, Description), by description.</summary>
        public DataTable SelectTax(SqlTransaction tran)
        {
            return Table(tran, "SELECT ID, Code, Description FROM Tax ORDER BY Description, ID", "Tax");
        }

        public int UpdateAccounting_TaxTotals(SqlTransaction tran, int itemID, string caption, int position)
        {
            return UpdateRow(tran, Tax, "Tax", itemID, caption, position);
        }

        public int InsertAccounting_TaxTotals(SqlTransaction tran, int itemID, string caption, int position, int storeID)
        {
            return InsertRow(tran, Tax, "Tax", itemID, caption, position, storeID);
        }

        // ---- tenders ----

        /// <summary>Removes the tender rows (opening and closing) whose tender no longer exists or is inactive.</summary>
        public int DeleteTenderFromAccounting(SqlTransaction tran)
        {
            return Execute(tran,
                "DELETE FROM Accounting WHERE (Type = @Open OR Type = @Close) " +
                "AND ItemID NOT IN (SELECT ID FROM Tender WHERE ISNULL(Inactive, 0) = 0)",
                P("@Open", TenderOpen), P("@Close", Tender));
        }

        /// <summary>The tenders counted when a batch opens: the active tenders (ID, Code, Description) in display order.</summary>
        public DataTable SelectTenderOpen(SqlTransaction tran)
        {
            return Table(tran,
                "SELECT ID, Code, Description FROM Tender WHERE ISNULL(Inactive, 0) = 0 ORDER BY DisplayOrder, Description, ID",
                "Tender");
        }

        /// <summary>The tenders counted when a batch closes: the active tenders (ID, Code, Description) in display order.</summary>
        public DataTable SelectTender(SqlTransaction tran)
        {
            return Table(tran,
                "SELECT ID, Code, Description FROM Tender WHERE ISNULL(Inactive, 0) = 0 ORDER BY DisplayOrder, Description, ID",
                "Tender");
        }

        public int UpdateAccounting_TenderOpen(SqlTransaction tran, int itemID, int position)
        {
            return Execute(tran,
                "UPDATE Accounting SET Position = @Position WHERE Type = @Type AND FieldName = @FieldName AND ItemID = @ItemID",
                P("@Position", position), P("@Type", TenderOpen), P("@FieldName", "Open"), P("@ItemID", itemID));
        }

        public int InsertAccounting_TenderOpen(SqlTransaction tran, int itemID, string caption, int position, int storeID)
        {
            return InsertRow(tran, TenderOpen, "Open", itemID, caption, position, storeID);
        }

        public int UpdateAccounting_Tender(SqlTransaction tran, string field, int itemID, string caption, int position)
        {
            return UpdateRow(tran, Tender, field, itemID, caption, position);
        }

        public int InsertAccounting_Tender(SqlTransaction tran, string field, int itemID, string caption, int position,
            int storeID)
        {
            return InsertRow(tran, Tender, field, itemID, caption, position, storeID);
        }

        // ---- tax rounding ----

        public int UpdateAccounting_TaxRounding(SqlTransaction tran, int position)
        {
            return Execute(tran,
                "UPDATE Accounting SET Position = @Position WHERE Type = @Type AND FieldName = @FieldName AND ItemID = 0",
                P("@Position", position), P("@Type", TaxRounding), P("@FieldName", TaxRounding));
        }

        public int InsertAccounting_TaxRounding(SqlTransaction tran, int position, int storeID)
        {
            return InsertRow(tran, TaxRounding, TaxRounding, 0, "Tax Rounding", position, storeID);
        }

        private static int UpdateRow(SqlTransaction tran, string type, string field, int itemID, string caption, int position)
        {
            return Execute(tran,
                "UPDATE Accounting SET Description = @Description, Position = @Position " +
                "WHERE Type = @Type AND FieldName = @FieldName AND ItemID = @ItemID",
                P("@Description", caption), P("@Position", position), P("@Type", type), P("@FieldName", field),
                P("@ItemID", itemID));
        }

        private static int InsertRow(SqlTransaction tran, string type, string field, int itemID, string caption, int position,
            int storeID)
        {
            System.Collections.Hashtable hs = new System.Collections.Hashtable();
            hs["Type"] = type;
            hs["FieldName"] = field;
            hs["ItemID"] = itemID;
            hs["Description"] = caption;
            hs["CreditAccount"] = "";
            hs["DebitAccount"] = "";
            hs["Position"] = position;
            hs["StoreID"] = storeID;
            return Insert(tran, "Accounting", hs);
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.commandAssignGLAccount commandAssignGLAccount { get; } = new DO.commandAssignGLAccount();
    }
}

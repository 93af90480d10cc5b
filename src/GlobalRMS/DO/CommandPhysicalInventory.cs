using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;

namespace GlobalRMS.DO
{
    /// <summary>
    /// Physical inventory counts (PhysicalInventory: ID, Code, Status, Description, StoreID,
    /// OpenTime, CloseTime, LastRefresh) and the rows of the count sheet. Every count-sheet query
    /// returns the same columns: ItemID, ItemLookupCode, Description, Department, Category,
    /// BinLocation, Expected (stock on hand), QuantityCounted, Deltas (counted - expected),
    /// CountTime, PhysicalInventoryID.
    /// </summary>
    public class CommandPhysicalInventory : CommandBase
    {
        private const string SheetFromItems =
            "SELECT I.ID AS ItemID, I.ItemLookupCode, I.Description, ISNULL(D.Name, N'') AS Department, " +
            "ISNULL(C.Name, N'') AS Category, I.BinLocation, I.Quantity AS Expected, CAST(0 AS float) AS QuantityCounted, " +
            "CAST(0 AS float) AS Deltas, CAST(NULL AS datetime) AS CountTime, 0 AS PhysicalInventoryID " +
            "FROM Item I LEFT JOIN Department D ON D.ID = I.DepartmentID LEFT JOIN Category C ON C.ID = I.CategoryID ";

        private const string SheetFromEntries =
            "SELECT I.ID AS ItemID, I.ItemLookupCode, I.Description, ISNULL(D.Name, N'') AS Department, " +
            "ISNULL(C.Name, N'') AS Category, E.BinLocation, I.Quantity AS Expected, E.QuantityCounted, " +
            "E.QuantityCounted - I.Quantity AS Deltas, {0} AS CountTime, {1} AS PhysicalInventoryID " +
            "FROM PhysicalInventoryEntry E INNER JOIN Item I ON I.ID = E.ItemID " +
            "LEFT JOIN Department D ON D.ID = I.DepartmentID LEFT JOIN Category C ON C.ID = I.CategoryID " +
            "WHERE E.PhysicalInventoryID = @ID ORDER BY I.ItemLookupCode";

        private const string Order = " ORDER BY I.ItemLookupCode";

        #region Count sheet

        /// <summary>Every active item.</summary>
        public DataSet SelectAllItem_SelGroup(SqlTransaction tran)
        {
            return Fill(tran, SheetFromItems + "WHERE I.Inactive = 0" + Order, "PhysicalInventoryEntry");
        }

        /// <summary>
        /// Active items by group: "SelCat" the comma-separated category IDs in filterString, "SelDpt"
        /// the department IDs, "SpecFilter" filterString as a condition on the item (alias I).
        /// </summary>
        public DataSet SelectAllPhysicalInventory(SqlTransaction tran, string filterString, string param)
        {
            List<SqlParameter> ps = new List<SqlParameter>();
            string where;
            switch (param)
            {
                case "SelCat":
                    where = "I.CategoryID IN " + IdList(filterString, ps);
                    break;
                case "SelDpt":
                    where = "I.DepartmentID IN " + IdList(filterString, ps);
                    break;
                default:
                    where = string.IsNullOrWhiteSpace(filterString) ? "1 = 1" : "(" + filterString + ")";
                    break;
            }
            return Fill(tran, SheetFromItems + "WHERE I.Inactive = 0 AND " + where + Order, "PhysicalInventoryEntry", ps.ToArray());
        }

        /// <summary>
        /// Active items by supplier (IDs comma-separated in filterString): "SelPriSup" by the item's
        /// primary supplier, "SelSup" by any supplier on its supplier list.
        /// </summary>
        public DataSet SelectSuppWiseInventory(SqlTransaction tran, string filterString, string param)
        {
            List<SqlParameter> ps = new List<SqlParameter>();
            string ids = IdList(filterString, ps);
            string where = param == "SelPriSup"
                ? "I.SupplierID IN " + ids
                : "I.ID IN (SELECT ItemID FROM SupplierList WHERE SupplierID IN " + ids + ")";
            return Fill(tran, SheetFromItems + "WHERE I.Inactive = 0 AND " + where + Order, "PhysicalInventoryEntry", ps.ToArray());
        }

        /// <summary>An empty count sheet (the sheet's columns, no rows) for counting item by item.</summary>
        public DataSet BlankInventory(SqlTransaction tran)
        {
            return Fill(tran, SheetFromItems + "WHERE 1 = 0", "PhysicalInventoryEntry");
        }

        /// <summary>Active items not counted since the given date and time (never counted included).</summary>
        public DataSet LastCount(SqlTransaction tran, string date, string time)
        {
            DateTime since;
            string text = ((date ?? "") + " " + (time ?? "")).Trim();
            if (!DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out since) &&
                !DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out since))
            {
                since = DateTime.Now;
            }
            return Fill(tran, SheetFromItems + "WHERE I.Inactive = 0 AND (I.LastCounted IS NULL OR I.LastCounted < @Since)" + Order,
                "PhysicalInventoryEntry", P("@Since", since));
        }

        /// <summary>The stored entries of a count, to go on editing it.</summary>
        public DataSet SelectPhysicalInvEditMode(SqlTransaction tran, int physicalInventoryID)
        {
            return Fill(tran, string.Format(SheetFromEntries, "E.CountTime", "E.PhysicalInventoryID"),
                "PhysicalInventoryEntry", P("@ID", physicalInventoryID));
        }

        /// <summary>The entries of a count as the start of a new one (no count time, no count ID).</summary>
        public DataSet SelectCopyPhysicalInv(SqlTransaction tran, int physicalInventoryID)
        {
            return Fill(tran, string.Format(SheetFromEntries, "CAST(NULL AS datetime)", "0"),
                "PhysicalInventoryEntry", P("@ID", physicalInventoryID));
        }

        private static string IdList(string ids, List<SqlParameter> ps)
        {
            StringBuilder sb = new StringBuilder("(");
            foreach (string part in (ids ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int id;
                if (int.TryParse(part.Trim().Trim('\''), out id))
                {
                    string name = "@G" + ps.Count;
                    sb.Append(ps.Count == 0 ? "" : ", ").Append(name);
                    ps.Add(P(name, id));
                }
            }
            if (ps.Count == 0)
            {
                sb.Append("NULL");
            }
            return sb.Append(")").ToString();
        }

        #endregion

        #region Pick lists

        public DataSet SelectAllDepartments(SqlConnection conn)
        {
            return Fill(conn, "SELECT ID, Code, Name FROM Department ORDER BY Name", "Department");
        }

        public DataSet SelectAllCategories(SqlConnection conn)
        {
            return Fill(conn,
                "SELECT C.ID, C.Code, C.Name, C.DepartmentID, ISNULL(D.Name, N'') AS Department FROM Category C " +
                "LEFT JOIN Department D ON D.ID = C.DepartmentID ORDER BY C.Name", "Category");
        }

        public DataSet SelectAllSuppliers(SqlConnection conn)
        {
            return Fill(conn, "SELECT ID, Code, SupplierName FROM Supplier ORDER BY SupplierName", "Supplier");
        }

        #endregion

        #region The count header

        public DataSet SelectPhysicalInventory(SqlConnection conn, int id)
        {
            return Fill(conn, "SELECT * FROM PhysicalInventory WHERE ID = @ID", "PhysicalInventory", P("@ID", id));
        }

        /// <summary>The highest numeric code used so far, as a number (MaxID; NULL when none).</summary>
        public DataSet SelectPhysicalInvMaxCode(SqlTransaction tran)
        {
            return Fill(tran,
                "SELECT MAX(CAST(Code AS int)) AS MaxID FROM PhysicalInventory WHERE Code <> N'' AND Code NOT LIKE N'%[^0-9]%'",
                "PhysicalInventory");
        }

        public bool selectDuplicateCode(SqlConnection conn, int id, string code)
        {
            return Exists(conn, "SELECT TOP 1 ID FROM PhysicalInventory WHERE Code = @Code AND ID <> @ID",
                P("@Code", code), P("@ID", id));
        }

        public int UpdatePhysicalInventory(SqlTransaction tran, Hashtable hsPhyInv)
        {
            return Update(tran, "PhysicalInventory", hsPhyInv, "ID");
        }

        public int InsertPhysicalInventory(SqlTransaction tran, Hashtable hsPhyInv)
        {
            return Insert(tran, "PhysicalInventory", hsPhyInv);
        }

        /// <summary>Deletes the count with its entries.</summary>
        public int DeletePhysicalInv(SqlTransaction tran, int id)
        {
            Delete(tran, "PhysicalInventoryEntry", "PhysicalInventoryID", id);
            return Delete(tran, "PhysicalInventory", "ID", id);
        }

        #endregion
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandPhysicalInventory CommandPhysicalInventory { get; } = new DO.CommandPhysicalInventory();
    }
}

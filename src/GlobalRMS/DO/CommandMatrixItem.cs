/*
 * Stores and looks up matrix items in four groups: the ItemClass row, its ItemClassComponent rows
 * linking the class to single items, the attribute values per dimension in
 * MatrixAttributeDisplayOrder, and the reusable Dimension sets with their DimensionAttribute rows.
 * A class links to a set when its Title1..Title3 matches Dimension.Description, which
 * SelectMatrixItem turns into Dim1ID..Dim3ID. Lookup-code checks search Item, ItemClass and Alias
 * together. Reads take an open connection; writes and the component counts take a SqlTransaction,
 * so a whole save can commit or roll back as one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace GlobalRMS.DO
{
    /// <summary>
    /// Matrix items: the class (ItemClass), its components (ItemClassComponent), the attribute
    /// values chosen per dimension (MatrixAttributeDisplayOrder), and the reusable dimension sets
    /// (Dimension: ID, DimensionName, Description; DimensionAttribute: ID, DimensionID, Attribute,
    /// Code, DisplayOrder, HQID).
    /// </summary>
    public class CommandMatrixItem : CommandBase
    {
        #region Item class

        /// <summary>
        /// The class with Department, Category and Supplier names and the IDs of the dimension sets
        /// its titles name (Dim1ID..Dim3ID, 0 when none).
        /// </summary>
        public DataSet SelectMatrixItem(SqlConnection conn, int itemClassID)
        {
            // Each Dim ID is the lowest Dimension ID whose Description equals the title, or 0 when
            // none matches. For example, Title1 'Color' with sets 7 and 12 both described 'Color'
            // gives Dim1ID 7. The LEFT JOINs keep the class when its department, category or
            // supplier is missing, returning N'' for that name.
            return Fill(conn,
                "SELECT IC.*, ISNULL(D.Name, N'') AS Department, ISNULL(C.Name, N'') AS Category, " +
                "ISNULL(S.SupplierName, N'') AS Supplier, " +
                "ISNULL((SELECT MIN(ID) FROM Dimension WHERE Description = IC.Title1), 0) AS Dim1ID, " +
                "ISNULL((SELECT MIN(ID) FROM Dimension WHERE Description = IC.Title2), 0) AS Dim2ID, " +
                "ISNULL((SELECT MIN(ID) FROM Dimension WHERE Description = IC.Title3), 0) AS Dim3ID " +
                "FROM ItemClass IC LEFT JOIN Department D ON D.ID = IC.DepartmentID " +
                "LEFT JOIN Category C ON C.ID = IC.CategoryID LEFT JOIN Supplier S ON S.ID = IC.SupplierID " +
                "WHERE IC.ID = @ID", "ItemClass", P("@ID", itemClassID));
        }

        public int UpdateItemClass(SqlTransaction tran, Hashtable hsItemClass)
        {
            return Update(tran, "ItemClass", hsItemClass, "ID");
        }

        public int InsertItemClass(SqlTransaction tran, Hashtable hsItemClass)
        {
            return Insert(tran, "ItemClass", hsItemClass);
        }

        public int DeleteFromItemClass(SqlTransaction tran, int itemClassID)
        {
            return Delete(tran, "ItemClass", "ID", itemClassID);
        }

        /// <summary>True when an item, another class or an alias already uses the lookup code.</summary>
        public bool IsDuplicateLookupCode(SqlConnection conn, string itemLookupCode, int itemClassID)
        {
            // Items and aliases are matched on the code alone, but another class counts only when
            // its ID differs from itemClassID, so a class keeping its own code is not a duplicate.
            // Only existence matters, so UNION ALL leaves repeats in place.
            return Exists(conn,
                "SELECT TOP 1 ID FROM (SELECT ID FROM Item WHERE ItemLookupCode = @Code " +
                "UNION ALL SELECT ID FROM ItemClass WHERE ItemLookupCode = @Code AND ID <> @ID " +
                "UNION ALL SELECT ID FROM Alias WHERE Alias = @Code) AS L",
                P("@Code", itemLookupCode), P("@ID", itemClassID));
        }

        /// <summary>Which of the comma-separated codes are in use already (column ItemLookupCode).</summary>
        public DataSet SelectDuplicateLookupCodes(SqlConnection conn, string itemLookupCodes)
        {
            List<SqlParameter> ps = new List<SqlParameter>();
            StringBuilder list = new StringBuilder();
            // A null string is treated as empty and yields no codes.
            foreach (string raw in (itemLookupCodes ?? "").Split(','))
            {
                string code = raw.Trim();
                // Codes may arrive quoted as SQL literals: "'O''Neil'" becomes O'Neil, while a
                // lone "'" has length 1 and is kept as it is.
                if (code.Length > 1 && code.StartsWith("'") && code.EndsWith("'"))
                {
                    code = code.Substring(1, code.Length - 2).Replace("''", "'");
                }
                // Blank entries, such as those from "A1,,B2" or a trailing comma, are skipped
                // without using a parameter number; so is "''", which is empty once unquoted.
                if (code.Length == 0)
                {
                    continue;
                }
                // Names follow the parameter count, so the numbers stay contiguous when entries
                // are skipped; "A1, ,B2" gives @C0 = A1 and @C1 = B2.
                string name = "@C" + ps.Count;
                list.Append(list.Length == 0 ? "" : ", ").Append(name);
                ps.Add(P(name, code));
            }
            if (ps.Count == 0)
            {
                // With no codes the list is "(NULL)", which matches nothing, so the query returns
                // an empty table rather than failing on "IN ()".
                list.Append("NULL");
            }
            // The same list and parameters serve all three branches. UNION and DISTINCT return
            // each code once, and aliases come back under the ItemLookupCode name.
            string inList = "(" + list + ")";
            return Fill(conn,
                "SELECT DISTINCT L.ItemLookupCode FROM (SELECT ItemLookupCode FROM Item WHERE ItemLookupCode IN " + inList +
                " UNION SELECT ItemLookupCode FROM ItemClass WHERE ItemLookupCode IN " + inList +
                " UNION SELECT Alias AS ItemLookupCode FROM Alias WHERE Alias IN " + inList + ") AS L",
                "Item", ps.ToArray());
        }

        /// <summary>The class with its components and their items, for the lot matrix preview.</summary>
        public DataSet SelectLotMatrixItemPreiview(SqlConnection conn, string itemClassID)
        {
            // Convert.ToInt32 throws on non-numeric text and turns null into 0. The INNER JOINs
            // return nothing for a class without components and drop any component whose item is
            // gone. Here ID, ItemLookupCode and Description belong to the component item; the
            // class's values carry Class-prefixed names.
            return Fill(conn,
                "SELECT IC.ID AS ItemClassID, IC.ItemLookupCode AS ClassItemLookupCode, IC.Description AS ClassDescription, " +
                "ICC.ID AS CompID, ICC.Detail1, ICC.Detail2, ICC.Detail3, ICC.Quantity AS CompQuantity, ICC.Price AS CompPrice, " +
                "I.ID, I.ItemLookupCode, I.Description, I.Price, I.Cost, I.Quantity, I.ItemType " +
                "FROM ItemClass IC INNER JOIN ItemClassComponent ICC ON ICC.ItemClassID = IC.ID " +
                "INNER JOIN Item I ON I.ID = ICC.ItemID WHERE IC.ID = @ID ORDER BY ICC.ID",
                "ItemClass", P("@ID", Convert.ToInt32(itemClassID)));
        }

        #endregion

        #region Components

        /// <summary>
        /// The components of a class, each as its full item row (as CommandItem.SelectItemByID) plus
        /// CompID, ItemClassID, CompItemID, CompQuantity, CompPrice and Detail1..3.
        /// </summary>
        public DataSet SelectComponentItems(SqlConnection conn, int itemClassID)
        {
            // Reuses the item query by inserting the component columns right after "SELECT I.*,";
            // if that exact text is absent, Replace changes nothing and the Comp columns are
            // missing. The appended JOIN needs ItemSelect to end with whitespace after its FROM
            // and joins, and to have no WHERE of its own.
            string sql = CommandItem.ItemSelect.Replace("SELECT I.*,",
                "SELECT I.*, ICC.ID AS CompID, ICC.ItemClassID, ICC.ItemID AS CompItemID, ICC.Quantity AS CompQuantity, " +
                "ICC.Price AS CompPrice, ICC.Detail1, ICC.Detail2, ICC.Detail3,")
                + "INNER JOIN ItemClassComponent ICC ON ICC.ItemID = I.ID WHERE ICC.ItemClassID = @ID ORDER BY ICC.ID";
            // The result table is named ItemClassComponent even though most of its columns come
            // from Item.
            return Fill(conn, sql, "ItemClassComponent", P("@ID", itemClassID));
        }

        public int UpdateComponentItem(SqlTransaction tran, Hashtable hsCompItem)
        {
            return Update(tran, "ItemClassComponent", hsCompItem, "ID");
        }

        public int InsertComponentItem(SqlTransaction tran, Hashtable hsCompItem)
        {
            return Insert(tran, "ItemClassComponent", hsCompItem);
        }

        public int DeleteItemClassComponent(SqlTransaction tran, int componentID)
        {
            return Delete(tran, "ItemClassComponent", "ID", componentID);
        }

        /// <summary>Deletes every component of a class.</summary>
        public int DeleteFromItemClassComponent(SqlTransaction tran, int itemClassID)
        {
            // Matches on ItemClassID rather than ID, so every component row of the class is
            // removed in one call.
            return Delete(tran, "ItemClassComponent", "ItemClassID", itemClassID);
        }

        /// <summary>Removes one item from one class.</summary>
        public int DeleteSelectedItemFromItemClassComp(SqlTransaction tran, int itemID, int itemClassID)
        {
            // If the same item appears more than once in the class, all of those rows are removed.
            return Execute(tran, "DELETE FROM ItemClassComponent WHERE ItemID = @ItemID AND ItemClassID = @ItemClassID",
                P("@ItemID", itemID), P("@ItemClassID", itemClassID));
        }

        /// <summary>How many ItemExt rows the item has.</summary>
        public int CheckComponentItemInItemExt(SqlTransaction tran, int itemID)
        {
            // Runs inside the transaction, so it also counts rows added earlier in it; 0 means the
            // item has no ItemExt row yet.
            return ToInt(Scalar(tran, "SELECT COUNT(*) FROM ItemExt WHERE ItemID = @ID", P("@ID", itemID)));
        }

        /// <summary>Marks the item as sold in whole numbers (a new ItemExt row).</summary>
        public int InsertComponentItemInItemExtTable(SqlTransaction tran, int itemID)
        {
            // Adds one row per call; a 0 from CheckComponentItemInItemExt tells that the item has
            // none yet.
            return Execute(tran, "INSERT INTO ItemExt (ItemID, WholeNumber) VALUES (@ID, 1)", P("@ID", itemID));
        }

        /// <summary>How many supplier-list rows link the item and the supplier.</summary>
        public int CheckSupplierListwithItemID_nd_SupplierID(SqlTransaction tran, int itemID, int supplierID)
        {
            // Counts rather than tests existence, so a result above 1 shows repeated links for the
            // pair.
            return ToInt(Scalar(tran, "SELECT COUNT(*) FROM SupplierList WHERE ItemID = @ItemID AND SupplierID = @SupplierID",
                P("@ItemID", itemID), P("@SupplierID", supplierID)));
        }

        public int DeleteSupplierListEntryByItemId(SqlTransaction tran, int itemID, int supplierID)
        {
            // Removes every row for the item and supplier pair, not just one.
            return Execute(tran, "DELETE FROM SupplierList WHERE ItemID = @ItemID AND SupplierID = @SupplierID",
                P("@ItemID", itemID), P("@SupplierID", supplierID));
        }

        public int InsertSupplierList(SqlTransaction tran, Hashtable hsSupplierList)
        {
            return Insert(tran, "SupplierList", hsSupplierList);
        }

        #endregion

        #region Attribute values of a matrix

        /// <summary>
        /// The matrix's attribute values with the class titles (Title1..3), so that rows can be
        /// picked by "Dimension = n AND Titlen = '...'".
        /// </summary>
        public DataSet SelectDimensionAttributes(SqlConnection conn, int itemClassID)
        {
            // The INNER JOIN repeats the class titles on every row. Rows are ordered by dimension,
            // then by display order, and inactive values are included.
            return Fill(conn,
                "SELECT M.ID, M.ItemClassID, M.Dimension, M.Attribute, M.Code, M.DisplayOrder, M.Inactive, M.HQID, " +
                "IC.Title1, IC.Title2, IC.Title3 FROM MatrixAttributeDisplayOrder M " +
                "INNER JOIN ItemClass IC ON IC.ID = M.ItemClassID WHERE M.ItemClassID = @ID ORDER BY M.Dimension, M.DisplayOrder",
                "MatrixAttributeDisplayOrder", P("@ID", itemClassID));
        }

        /// <summary>The highest dimension number the matrix has attribute values for (0 when none).</summary>
        public int GetMaxDimensionCount(SqlConnection conn, int itemClassID)
        {
            // ISNULL covers a class with no rows, where MAX gives NULL; rows on dimensions 1 and 3
            // give 3 even with none on 2.
            return ToInt(Scalar(conn, "SELECT ISNULL(MAX(Dimension), 0) FROM MatrixAttributeDisplayOrder WHERE ItemClassID = @ID",
                P("@ID", itemClassID)));
        }

        public int UpdateMatrixAttributeDisplayOrder(SqlTransaction tran, Hashtable hsDimAttributes)
        {
            return Update(tran, "MatrixAttributeDisplayOrder", hsDimAttributes, "ID");
        }

        public int InsertMatrixAttributeDisplayOrder(SqlTransaction tran, Hashtable hsDimAttributes)
        {
            return Insert(tran, "MatrixAttributeDisplayOrder", hsDimAttributes);
        }

        public int DeleteFromMatrixAttributeDisplayOrer(SqlTransaction tran, int id)
        {
            return Delete(tran, "MatrixAttributeDisplayOrder", "ID", id);
        }

        public int DelFromMatrixAttrDispOrderByItemClassID(SqlTransaction tran, int itemClassID)
        {
            // Clears all attribute values of the class, matching on ItemClassID.
            return Delete(tran, "MatrixAttributeDisplayOrder", "ItemClassID", itemClassID);
        }

        #endregion

        #region Dimension sets

        /// <summary>The dimension set, one row per attribute (DID, DimensionName, Description, ATID, Attribute, Code, DisplayOrder, HQID).</summary>
        public DataSet SelectDimensionFromID(SqlConnection conn, int dimensionID)
        {
            // Because of the INNER JOIN, a set with no attributes returns no rows, not even its
            // name; ties in DisplayOrder fall back to the attribute ID.
            return Fill(conn,
                "SELECT D.ID AS DID, D.DimensionName, D.Description, A.ID AS ATID, A.Attribute, A.Code, A.DisplayOrder, A.HQID " +
                "FROM Dimension D INNER JOIN DimensionAttribute A ON A.DimensionID = D.ID WHERE D.ID = @ID " +
                "ORDER BY A.DisplayOrder, A.ID", "Dimension", P("@ID", dimensionID));
        }

        /// <summary>Other dimension sets with this description.</summary>
        public DataSet CheckDuplicateDimensionName(SqlConnection conn, string description, int id)
        {
            // The set's own ID is excluded, so an edited set can keep its description; only
            // Description is compared.
            return Fill(conn, "SELECT ID, DimensionName, Description FROM Dimension WHERE Description = @Description AND ID <> @ID",
                "Dimension", P("@Description", description), P("@ID", id));
        }

        /// <summary>Dimension sets with this name or this description.</summary>
        public DataSet CheckDuplicateDimensionName2(SqlConnection conn, string name, string description)
        {
            // No ID is excluded and a match on either field counts, which suits a new set; the
            // caller inspects the returned rows rather than a flag.
            return Fill(conn,
                "SELECT ID, DimensionName, Description FROM Dimension WHERE DimensionName = @Name OR Description = @Description",
                "Dimension", P("@Name", name), P("@Description", description));
        }

        public int UpdateDimension(SqlTransaction tran, Hashtable hsDim)
        {
            return Update(tran, "Dimension", hsDim, "ID");
        }

        public int InsertDimension(SqlTransaction tran, Hashtable hsDim)
        {
            return Insert(tran, "Dimension", hsDim);
        }

        public int DeleteDimension(SqlTransaction tran, int id)
        {
            return Delete(tran, "Dimension", "ID", id);
        }

        public int UpdateDimensionAttribute(SqlTransaction tran, Hashtable hsAttribute)
        {
            return Update(tran, "DimensionAttribute", hsAttribute, "ID");
        }

        public int InsertDimensionAttribute(SqlTransaction tran, Hashtable hsAttribute)
        {
            return Insert(tran, "DimensionAttribute", hsAttribute);
        }

        public int DeleteDimensionAttribute(SqlTransaction tran, int id)
        {
            return Delete(tran, "DimensionAttribute", "ID", id);
        }

        public int DeleteDimensionAttributeByDimID(SqlTransaction tran, int dimensionID)
        {
            // Removes every attribute of one set, matching on DimensionID.
            return Delete(tran, "DimensionAttribute", "DimensionID", dimensionID);
        }

        #endregion
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandMatrixItem CommandMatrixItem { get; } = new DO.CommandMatrixItem();
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>
    /// Items (Item, ItemExt) and what hangs on them: aliases, substitutes, supplier list, kit
    /// components, serial numbers, quantity discounts, preset tares, inventory transfer log.
    /// </summary>
    public class CommandItem : CommandBase
    {
        /// <summary>
        /// An item row with the joined names the item business objects read (Department, Category,
        /// supplier, tag-along and parent names, message title, discount type, tender, ItemExt flags).
        /// </summary>
        internal const string ItemSelect =
            "SELECT I.*, ISNULL(D.Name, N'') AS Department, ISNULL(D.Code, N'') AS DepartmentCode, " +
            "ISNULL(C.Name, N'') AS Category, ISNULL(C.Code, N'') AS CategoryCode, " +
            "ISNULL(S.Code, N'') AS SupplierCode, ISNULL(S.SupplierName, N'') AS SupplierName, " +
            "ISNULL(TA.Description, N'') AS TagAlongItemName, ISNULL(PI.Description, N'') AS ParentItemName, " +
            "ISNULL(M.Title, N'') AS Message, ISNULL(QD.Type, 0) AS QDType, ISNULL(T.Description, N'') AS TenderDesc, " +
            "ISNULL(X.WholeNumber, 0) AS WholeNumber, ISNULL(X.DeleteZeroBalanceEntry, 0) AS DeleteZeroBalanceEntry, " +
            "ISNULL(X.IsGlobalvoucher, 0) AS IsGlobalvoucher " +
            "FROM Item I " +
            "LEFT JOIN Department D ON D.ID = I.DepartmentID " +
            "LEFT JOIN Category C ON C.ID = I.CategoryID " +
            "LEFT JOIN Supplier S ON S.ID = I.SupplierID " +
            "LEFT JOIN Item TA ON TA.ID = I.TagAlongItem " +
            "LEFT JOIN Item PI ON PI.ID = I.ParentItem " +
            "LEFT JOIN ItemMessage M ON M.ID = I.MessageID " +
            "LEFT JOIN QuantityDiscount QD ON QD.ID = I.QuantityDiscountID " +
            "LEFT JOIN Tender T ON T.ID = I.TenderID " +
            "LEFT JOIN ItemExt X ON X.ItemID = I.ID ";

        #region Item

        public DataSet SelectItemByID(SqlConnection conn, int itemID)
        {
            return Fill(conn, ItemSelect + "WHERE I.ID = @ID", "Item", P("@ID", itemID));
        }

        /// <summary>
        /// Updates the item from the Hashtable (every column it holds); returns the rows changed.
        /// The map of changed price fields the item card passes is not needed to write the row: the
        /// card has already refused (ValidateForDBConcurrancy) a row that someone else changed since
        /// it was read, so the values in the Hashtable are the ones to keep.
        /// </summary>
        public int UpdateItem(SqlTransaction tran, Hashtable hsItem, Dictionary<string, bool> columns = null)
        {
            return Update(tran, "Item", hsItem, "ID");
        }

        public int InsertItem(SqlTransaction tran, Hashtable hsItem)
        {
            return Insert(tran, "Item", hsItem);
        }

        /// <summary>Writes the item's price columns; returns the rows changed.</summary>
        public int updateItemPricing(SqlTransaction tran, Hashtable hsItemPrice)
        {
            return Update(tran, "Item", hsItemPrice, "ID");
        }

        /// <summary>Adds an item row holding the prices (when updateItemPricing found none); returns its ID.</summary>
        public int InsertItemPrice(SqlTransaction tran, Hashtable hsItemPrice)
        {
            return Insert(tran, "Item", hsItemPrice);
        }

        /// <summary>Writes the changed price columns (column → value) of one item.</summary>
        public int UpdateItemPricesForCentral(SqlTransaction tran, Hashtable hsItemPrices, int id)
        {
            if (hsItemPrices == null || hsItemPrices.Count == 0)
            {
                return 0;
            }
            Hashtable values = new Hashtable();
            foreach (DictionaryEntry e in hsItemPrices)
            {
                if (!string.Equals(Convert.ToString(e.Key), "ID", StringComparison.OrdinalIgnoreCase))
                {
                    values[e.Key] = e.Value;
                }
            }
            values["ID"] = id;
            return Update(tran, "Item", values, "ID");
        }

        public int DeleteItem(SqlTransaction tran, int itemID)
        {
            return Delete(tran, "Item", "ID", itemID);
        }

        public int DeleteItemExt(SqlTransaction tran, int itemID)
        {
            return Delete(tran, "ItemExt", "ItemID", itemID);
        }

        /// <summary>Clears the tag-along link of every item that tags this one along.</summary>
        public int UpdateItemTagAlong(SqlTransaction tran, int itemID)
        {
            return Execute(tran, "UPDATE Item SET TagAlongItem = 0, TagAlongQuantity = 0 WHERE TagAlongItem = @ID", P("@ID", itemID));
        }

        /// <summary>Clears the parent link of every item whose parent is this one.</summary>
        public int UpdateItemParent(SqlTransaction tran, int itemID)
        {
            return Execute(tran, "UPDATE Item SET ParentItem = 0, ParentQuantity = 0 WHERE ParentItem = @ID", P("@ID", itemID));
        }

        public int DeleteFromItemClassComponent(SqlTransaction tran, int itemID)
        {
            return Delete(tran, "ItemClassComponent", "ItemID", itemID);
        }

        public int DeleteFromInventoryOffline(SqlTransaction tran, int itemID)
        {
            return Delete(tran, "InventoryOffline", "ItemID", itemID);
        }

        /// <summary>Deletes the kit rows of the item, as kit and as component.</summary>
        public int DeleteFromKitComponet(SqlTransaction tran, int itemID)
        {
            return Execute(tran, "DELETE FROM KitComponent WHERE KitItemID = @ID OR ComponentItemID = @ID", P("@ID", itemID));
        }

        public int DeletePhysicalInventoryEntry(SqlTransaction tran, int itemID)
        {
            return Delete(tran, "PhysicalInventoryEntry", "ItemID", itemID);
        }

        /// <summary>The item's row version.</summary>
        public byte[] GetDbTimeStamp(SqlConnection conn, int id)
        {
            return Scalar(conn, "SELECT DBTimeStamp FROM Item WHERE ID = @ID", P("@ID", id)) as byte[];
        }

        /// <summary>Throws DBConcurrencyException when the item was changed since it was read.</summary>
        public void ValidateForDBConcurrancy(SqlTransaction tran, int id, byte[] dbTimeStamp)
        {
            byte[] current = Scalar(tran, "SELECT DBTimeStamp FROM Item WHERE ID = @ID", P("@ID", id)) as byte[];
            if (current == null || dbTimeStamp == null)
            {
                return;
            }
            bool same = current.Length == dbTimeStamp.Length;
            for (int i = 0; same && i < current.Length; i++)
            {
                same = current[i] == dbTimeStamp[i];
            }
            if (!same)
            {
                throw new DBConcurrencyException("Item " + id + " was changed by another user.");
            }
        }

        /// <summary>True when another item, matrix class or alias already uses the lookup code.</summary>
        public bool IsDuplicateLookupCode(SqlConnection conn, string itemLookupCode, int id)
        {
            return Exists(conn,
                "SELECT TOP 1 ID FROM (SELECT ID FROM Item WHERE ItemLookupCode = @Code AND ID <> @ID " +
                "UNION ALL SELECT ID FROM ItemClass WHERE ItemLookupCode = @Code " +
                "UNION ALL SELECT ID FROM Alias WHERE Alias = @Code AND ItemID <> @ID) AS L",
                P("@Code", itemLookupCode), P("@ID", id));
        }

        /// <summary>True when following the tag-along chain from tagAlongItemID comes back to itemID.</summary>
        public bool IsCircularReference(SqlConnection conn, int tagAlongItemID, int itemID)
        {
            int next = tagAlongItemID;
            HashSet<int> seen = new HashSet<int>();
            while (next != 0 && seen.Add(next))
            {
                if (next == itemID)
                {
                    return true;
                }
                next = ToInt(Scalar(conn, "SELECT TagAlongItem FROM Item WHERE ID = @ID", P("@ID", next)));
            }
            return next != 0;
        }

        /// <summary>Runs the caller's MAX(SUBSTRING(...)) AS MaxNo query; its number, or 0.</summary>
        public int GetLastILCNumber(string sql, SqlConnection conn)
        {
            object o = Scalar(conn, sql);
            int n;
            return o != null && o != DBNull.Value && int.TryParse(Convert.ToString(o).Trim(), out n) ? n : 0;
        }

        /// <summary>Runs the caller's lookup-code query (SELECT DISTINCT I.ItemLookupCode ...).</summary>
        public DataSet SelectDuplicateItemLookupCodes(SqlConnection conn, string sql)
        {
            return Fill(conn, sql, "Item");
        }

        /// <summary>
        /// The next free automatic lookup code from Configuration.NextItemNumber, which moves on
        /// past it. ("Success", code), or ("Exception", message) on failure.
        /// </summary>
        public Tuple<string, string> GetNewAutoItemLookupCode(SqlConnection conn)
        {
            try
            {
                int next = ToInt(Scalar(conn, "SELECT TOP 1 ISNULL(NextItemNumber, 1) FROM Configuration"));
                if (next < 1)
                {
                    next = 1;
                }
                while (IsDuplicateLookupCode(conn, next.ToString(), 0))
                {
                    next++;
                }
                Execute(conn, "UPDATE Configuration SET NextItemNumber = @Next", P("@Next", next + 1));
                return Tuple.Create("Success", next.ToString());
            }
            catch (Exception ex)
            {
                return Tuple.Create("Exception", ex.Message);
            }
        }

        /// <summary>The values in use for SubDescription1..3 (key 1..3), sorted.</summary>
        public Dictionary<short, IEnumerable<string>> LoadSubDescriptions(SqlConnection conn)
        {
            Dictionary<short, IEnumerable<string>> result = new Dictionary<short, IEnumerable<string>>();
            for (short i = 1; i <= 3; i++)
            {
                string col = "SubDescription" + i;
                DataTable dt = Table(conn,
                    "SELECT DISTINCT " + col + " AS Value FROM Item WHERE " + col + " IS NOT NULL AND " + col + " <> N'' ORDER BY Value",
                    col);
                List<string> values = new List<string>();
                foreach (DataRow dr in dt.Rows)
                {
                    values.Add(Convert.ToString(dr["Value"]));
                }
                result[i] = values;
            }
            return result;
        }

        /// <summary>Kits and matrix/lot classes the item is a component of (Type, ID, ItemLookupCode, Description, Quantity).</summary>
        public DataSet SelectMemberof(SqlConnection conn, int itemID)
        {
            return Fill(conn,
                "SELECT N'Kit' AS Type, I.ID, I.ItemLookupCode, I.Description, K.Quantity FROM KitComponent K " +
                "INNER JOIN Item I ON I.ID = K.KitItemID WHERE K.ComponentItemID = @ID " +
                "UNION ALL SELECT N'Class' AS Type, IC.ID, IC.ItemLookupCode, IC.Description, ICC.Quantity FROM ItemClassComponent ICC " +
                "INNER JOIN ItemClass IC ON IC.ID = ICC.ItemClassID WHERE ICC.ItemID = @ID",
                "MemberOf", P("@ID", itemID));
        }

        /// <summary>
        /// On-hand figures as rows (Type, Qty): 1 on order, 2 transfer out (open purchase orders of
        /// POType 0 and 2), 3 offline.
        /// </summary>
        public DataSet SelectInventoryQuantity(SqlConnection conn, int itemID)
        {
            return Fill(conn,
                "SELECT 1 AS Type, ISNULL(SUM(E.QuantityOrdered - E.QuantityReceivedToDate), 0) AS Qty FROM PurchaseOrderEntry E " +
                "INNER JOIN PurchaseOrder PO ON PO.ID = E.PurchaseOrderID WHERE E.ItemID = @ID AND PO.POType = 0 AND PO.Status < 2 " +
                "UNION ALL SELECT 2 AS Type, ISNULL(SUM(E.QuantityOrdered - E.QuantityReceivedToDate), 0) AS Qty FROM PurchaseOrderEntry E " +
                "INNER JOIN PurchaseOrder PO ON PO.ID = E.PurchaseOrderID WHERE E.ItemID = @ID AND PO.POType = 2 AND PO.Status < 2 " +
                "UNION ALL SELECT 3 AS Type, ISNULL(SUM(Quantity), 0) AS Qty FROM InventoryOffline WHERE ItemID = @ID",
                "Inventory", P("@ID", itemID));
        }

        /// <summary>When the item was last put on a purchase order, or null.</summary>
        public DateTime? SelectLastOrdered(SqlConnection conn, int itemID)
        {
            object o = Scalar(conn,
                "SELECT MAX(PO.DateCreated) FROM PurchaseOrder PO INNER JOIN PurchaseOrderEntry E ON E.PurchaseOrderID = PO.ID " +
                "WHERE E.ItemID = @ID AND PO.POType = 0", P("@ID", itemID));
            return o == null || o == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(o);
        }

        /// <summary>Open transfer-out quantities of the item (PurchaseOrderID, PONumber, Qty).</summary>
        public DataTable SelectTransferOutQuantity(SqlConnection conn, int itemID)
        {
            return Table(conn,
                "SELECT PO.ID AS PurchaseOrderID, PO.PONumber, E.ItemID, (E.QuantityOrdered - E.QuantityReceivedToDate) AS Qty " +
                "FROM PurchaseOrderEntry E INNER JOIN PurchaseOrder PO ON PO.ID = E.PurchaseOrderID " +
                "WHERE E.ItemID = @ID AND PO.POType = 2 AND PO.Status < 2", "TransferOut", P("@ID", itemID));
        }

        /// <summary>The item's stock figures (ID, Quantity, QuantityCommitted, ReorderPoint, RestockLevel).</summary>
        public DataTable SelectQuantity(SqlConnection conn, int itemID)
        {
            return Table(conn,
                "SELECT ID, Quantity, QuantityCommitted, ReorderPoint, RestockLevel FROM Item WHERE ID = @ID",
                "Quantity", P("@ID", itemID));
        }

        public int UpdateCompItemBuild(SqlTransaction tran, double quantity, double kitCount, int componentItemID)
        {
            return Execute(tran, "UPDATE Item SET Quantity = Quantity - @Qty WHERE ID = @ID",
                P("@Qty", quantity * kitCount), P("@ID", componentItemID));
        }

        public int UpdateCompItemBreakout(SqlTransaction tran, double quantity, double kitCount, int componentItemID)
        {
            return Execute(tran, "UPDATE Item SET Quantity = Quantity + @Qty WHERE ID = @ID",
                P("@Qty", quantity * kitCount), P("@ID", componentItemID));
        }

        public int UpdateKitItemBuild(SqlTransaction tran, double kitCount, int id)
        {
            return Execute(tran, "UPDATE Item SET Quantity = Quantity + @Qty WHERE ID = @ID", P("@Qty", kitCount), P("@ID", id));
        }

        public int UpdateKitItemBreakout(SqlTransaction tran, double kitCount, int id)
        {
            return Execute(tran, "UPDATE Item SET Quantity = Quantity - @Qty WHERE ID = @ID", P("@Qty", kitCount), P("@ID", id));
        }

        /// <summary>Logs a stock movement; the time is now. Returns the log row's ID.</summary>
        public int InsertInventoryTransferLog(SqlTransaction tran, Hashtable hsInv)
        {
            Hashtable values = (Hashtable)hsInv.Clone();
            if (!values.ContainsKey("DateTransferred"))
            {
                values["DateTransferred"] = DateTime.Now;
            }
            return Insert(tran, "InventoryTransferLog", values);
        }

        #endregion

        #region Lists used by the item cards

        /// <summary>Item tax groups (ID, Code, Description) by description.</summary>
        public DataTable SelectItemTax(SqlConnection conn)
        {
            return Table(conn, "SELECT ID, Code, Description FROM ItemTax ORDER BY Description", "ItemTax");
        }

        public DataSet SelectAllCategories(SqlConnection conn)
        {
            return Fill(conn, "SELECT ID, HQID, Code, Name, DepartmentID FROM Category ORDER BY Name", "Category");
        }

        public DataSet SelectAllSupplierList(SqlConnection conn)
        {
            return Fill(conn, "SELECT ID, Code, SupplierName FROM Supplier ORDER BY SupplierName", "Supplier");
        }

        public DataSet SelectQuantityDiscountList(SqlConnection conn)
        {
            return Fill(conn, "SELECT ID, Description, Type FROM QuantityDiscount ORDER BY Description", "QuantityDiscount");
        }

        /// <summary>Discount schemes (QuantityDiscount rows with Type above 0).</summary>
        public DataSet SelectQuantityDiscountWithTypeGreaterThan0(SqlConnection conn)
        {
            return Fill(conn, "SELECT ID, Description, Type FROM QuantityDiscount WHERE Type > 0 ORDER BY Description", "QuantityDiscount");
        }

        /// <summary>Mix and match schemes (QuantityDiscount Type 2, 4 and 5).</summary>
        public DataTable SelectMixMatchScheme(SqlConnection conn)
        {
            return Table(conn, "SELECT ID, Description, Type FROM QuantityDiscount WHERE Type IN (2, 4, 5) ORDER BY Description", "MixMatch");
        }

        /// <summary>Buy X get Y schemes (QuantityDiscount Type 8, 9 and 10).</summary>
        public DataTable SelectBuyXScheme(SqlConnection conn)
        {
            return Table(conn, "SELECT ID, Description, Type FROM QuantityDiscount WHERE Type IN (8, 9, 10) ORDER BY Description", "BuyX");
        }

        public DataTable SelectSchedule(SqlConnection conn)
        {
            return Table(conn, "SELECT ID, Description FROM Schedule ORDER BY Description", "Schedule");
        }

        /// <summary>Reason codes of type 0 (inventory manual adjustment).</summary>
        public DataTable SelectReasonCodeInventoryManualAdjustment(SqlConnection conn)
        {
            return Table(conn, "SELECT ID, Code, Description FROM ReasonCode WHERE Type = 0 ORDER BY Code", "ReasonCode");
        }

        /// <summary>Aliases containing the text, with their item's lookup code.</summary>
        public DataSet SelectItemAliasSearch(SqlConnection conn, string searchCriteria)
        {
            return Fill(conn,
                "SELECT A.ID, A.ItemID, A.Alias, I.ItemLookupCode FROM Alias A INNER JOIN Item I ON I.ID = A.ItemID " +
                "WHERE A.Alias LIKE @Search ORDER BY A.Alias", "Alias", P("@Search", "%" + (searchCriteria ?? "") + "%"));
        }

        public DataSet SelectItemClass(SqlConnection conn, int itemClassID)
        {
            return Fill(conn, "SELECT * FROM ItemClass WHERE ID = @ID", "ItemClass", P("@ID", itemClassID));
        }

        /// <summary>The components of a lot/matrix class with their items.</summary>
        public DataSet SelectLotMatrixItemByID(SqlConnection conn, int itemClassID)
        {
            return Fill(conn,
                "SELECT ICC.ID AS CompID, ICC.ItemClassID, ICC.ItemID AS CompItemID, ICC.Quantity AS CompQuantity, ICC.Price AS CompPrice, " +
                "ICC.Detail1, ICC.Detail2, ICC.Detail3, I.ItemLookupCode, I.Description, I.Price, I.Cost, I.Quantity, " +
                "IC.ItemLookupCode AS ClassItemLookupCode, IC.Description AS ClassDescription " +
                "FROM ItemClassComponent ICC INNER JOIN ItemClass IC ON IC.ID = ICC.ItemClassID " +
                "INNER JOIN Item I ON I.ID = ICC.ItemID WHERE ICC.ItemClassID = @ID ORDER BY ICC.ID",
                "ItemClassComponent", P("@ID", itemClassID));
        }

        #endregion

        #region Alias, substitute, supplier list

        public DataSet SelectAliases(SqlConnection conn, int itemID)
        {
            return Fill(conn, "SELECT ID, ItemID, Alias FROM Alias WHERE ItemID = @ID ORDER BY Alias", "Alias", P("@ID", itemID));
        }

        public int UpdateAlias(SqlTransaction tran, Hashtable hsAlias)
        {
            return Update(tran, "Alias", hsAlias, "ID");
        }

        public int InsertAlias(SqlTransaction tran, Hashtable hsAlias)
        {
            return Insert(tran, "Alias", hsAlias);
        }

        public int DeleteAlias(SqlTransaction tran, int id)
        {
            return Delete(tran, "Alias", "ID", id);
        }

        /// <summary>The item's substitutes (SID, ItemID, SubstituteItemID and the substitute's code, description, price).</summary>
        public DataSet SelectSubstitute(SqlConnection conn, int itemID)
        {
            return Fill(conn,
                "SELECT S.ID AS SID, S.ItemID, S.SubstituteItemID, I.ItemLookupCode, I.Description, I.Price " +
                "FROM Substitute S INNER JOIN Item I ON I.ID = S.SubstituteItemID WHERE S.ItemID = @ID ORDER BY S.ID",
                "Substitute", P("@ID", itemID));
        }

        public int UpdateSubstitute(SqlTransaction tran, Hashtable hsSub)
        {
            return Update(tran, "Substitute", hsSub, "ID");
        }

        public int InsertSubstitute(SqlTransaction tran, Hashtable hsSub)
        {
            return Insert(tran, "Substitute", hsSub);
        }

        public int DeleteSubstitute(SqlTransaction tran, int id)
        {
            return Delete(tran, "Substitute", "ID", id);
        }

        /// <summary>The item's suppliers; PrimaryID is 1 for the primary one (flagged, or the item's own supplier).</summary>
        public DataSet SelectSupplierList(SqlConnection conn, int itemID)
        {
            return Fill(conn,
                "SELECT SL.ID, SL.ItemID, SL.SupplierID, SL.ReorderNumber, SL.MinimumOrder, SL.MasterPackQuantity, SL.Cost, " +
                "ISNULL(S.SupplierName, N'') AS SupplierName, " +
                "CASE WHEN SL.[Primary] = 1 OR I.SupplierID = SL.SupplierID THEN 1 ELSE 0 END AS PrimaryID " +
                "FROM SupplierList SL LEFT JOIN Supplier S ON S.ID = SL.SupplierID LEFT JOIN Item I ON I.ID = SL.ItemID " +
                "WHERE SL.ItemID = @ID ORDER BY S.SupplierName", "SupplierList", P("@ID", itemID));
        }

        public int UpdateSupplierList(SqlTransaction tran, Hashtable hsSupList)
        {
            return Update(tran, "SupplierList", hsSupList, "ID");
        }

        public int InsertSupplierList(SqlTransaction tran, Hashtable hsSupList)
        {
            return Insert(tran, "SupplierList", hsSupList);
        }

        public int DeleteSupplierList(SqlTransaction tran, int id)
        {
            return Delete(tran, "SupplierList", "ID", id);
        }

        #endregion

        #region Kit

        /// <summary>
        /// The kit's components: ID, KitItemID, ComponentItemID, Quantity (per kit) and the
        /// component's code, description, price, cost, stock (ActualQuantity) and WholeNumber flag.
        /// </summary>
        public DataSet SelectKitItem(SqlConnection conn, int kitItemID)
        {
            return Fill(conn,
                "SELECT K.ID, K.KitItemID, K.ComponentItemID, K.Quantity, I.ItemLookupCode, I.Description, " +
                "I.Price, I.Cost, I.Quantity AS ActualQuantity, I.QuantityCommitted, ISNULL(X.WholeNumber, 0) AS WholeNumber " +
                "FROM KitComponent K INNER JOIN Item I ON I.ID = K.ComponentItemID LEFT JOIN ItemExt X ON X.ItemID = I.ID " +
                "WHERE K.KitItemID = @ID ORDER BY K.ID", "KitComponent", P("@ID", kitItemID));
        }

        public int UpdateKit(SqlTransaction tran, Hashtable hsKit)
        {
            return Update(tran, "KitComponent", hsKit, "ID");
        }

        public int InsertKit(SqlTransaction tran, Hashtable hsKit)
        {
            return Insert(tran, "KitComponent", hsKit);
        }

        public int DeleteKit(SqlTransaction tran, int id)
        {
            return Delete(tran, "KitComponent", "ID", id);
        }

        #endregion

        #region Serial numbers

        /// <summary>The item's serial numbers with StatusID and, when sold, the customer's name and account.</summary>
        public DataSet SelectSerialNumber(SqlConnection conn, int itemID)
        {
            return Fill(conn,
                "SELECT S.ID, S.ItemID, S.SerialNumber, S.SerialNumber2, S.SerialNumber3, S.Status AS StatusID, S.StoreID, " +
                "S.LastUpdated, S.SyncGuid, ISNULL(C.FirstName + N' ' + C.LastName, N'') AS Customer, " +
                "ISNULL(C.AccountNumber, N'') AS AccountNumber " +
                "FROM Serial S LEFT JOIN Customer C ON C.ID = S.CustomerID WHERE S.ItemID = @ID ORDER BY S.SerialNumber",
                "Serial", P("@ID", itemID));
        }

        /// <summary>True when the item already has this serial number.</summary>
        public bool DuplicateSerialNo(SqlConnection conn, string serialNo, int itemID)
        {
            return Exists(conn, "SELECT TOP 1 ID FROM Serial WHERE SerialNumber = @SerialNumber AND ItemID = @ItemID",
                P("@SerialNumber", serialNo), P("@ItemID", itemID));
        }

        public bool DuplicateSerialNo(SqlTransaction tran, string serialNo, int itemID)
        {
            return Exists(tran, "SELECT TOP 1 ID FROM Serial WHERE SerialNumber = @SerialNumber AND ItemID = @ItemID",
                P("@SerialNumber", serialNo), P("@ItemID", itemID));
        }

        /// <summary>Updates a serial number (LastUpdated set to now); returns the rows changed.</summary>
        public int UpdateSerialNumber(SqlTransaction tran, Hashtable hsSerial)
        {
            Hashtable values = (Hashtable)hsSerial.Clone();
            values["LastUpdated"] = DateTime.Now;
            return Update(tran, "Serial", values, "ID");
        }

        public int InsertSerialNumber(SqlTransaction tran, Hashtable hsSerial)
        {
            Hashtable values = (Hashtable)hsSerial.Clone();
            values["LastUpdated"] = DateTime.Now;
            return Insert(tran, "Serial", values);
        }

        public int DeleteSerialNumber(SqlTransaction tran, int id)
        {
            return Delete(tran, "Serial", "ID", id);
        }

        #endregion

        #region Quantity discounts

        /// <summary>The quantity discount table of an item.</summary>
        public DataSet SelectQuantityDiscount(SqlConnection conn, int itemID)
        {
            return Fill(conn,
                "SELECT QD.* FROM QuantityDiscount QD INNER JOIN Item I ON I.QuantityDiscountID = QD.ID WHERE I.ID = @ID",
                "QuantityDiscount", P("@ID", itemID));
        }

        public int UpdateQuantityDiscount(SqlTransaction tran, Hashtable hsQD)
        {
            return Update(tran, "QuantityDiscount", hsQD, "ID");
        }

        public int InsertQuantityDiscount(SqlTransaction tran, Hashtable hsQD)
        {
            return Insert(tran, "QuantityDiscount", hsQD);
        }

        public int DeleteQuantityDiscount_FromItem(SqlTransaction tran, int quantityDiscountID)
        {
            return Delete(tran, "QuantityDiscount", "ID", quantityDiscountID);
        }

        #endregion

        #region Preset tares

        /// <summary>All tares (table "TARECONFIG": ID, Label, Weight, Percent).</summary>
        public DataSet GetTareConfig(SqlConnection conn)
        {
            return Fill(conn, "SELECT ID, Label, Weight, [Percent] FROM TARECONFIG ORDER BY Label", "TARECONFIG");
        }

        /// <summary>The item's preset tare (table "PresetTare") and its tares (table "PresetTareDetails").</summary>
        public DataSet GetItemPresetTares(SqlConnection conn, int itemID)
        {
            DataSet ds = Fill(conn,
                "SELECT ID, BaseId, BaseType, AllowOpenTare, Rounding FROM PresetTare WHERE BaseId = @ID ORDER BY ID",
                "PresetTare", P("@ID", itemID));
            AddTable(ds, conn,
                "SELECT D.PresetTareId, D.TareConfigId FROM PresetTareDetails D INNER JOIN PresetTare T ON T.ID = D.PresetTareId " +
                "WHERE T.BaseId = @ID ORDER BY D.ID", "PresetTareDetails", P("@ID", itemID));
            return ds;
        }

        /// <summary>Updates the preset tare named by PRESETTAREID, or adds one; returns its ID.</summary>
        public int UpdateItemPresetTare(SqlTransaction tran, Hashtable hs)
        {
            int id = ToInt(hs["PRESETTAREID"]);
            SqlParameter[] ps =
            {
                P("@ID", id), P("@BaseId", hs["BASEID"]), P("@BaseType", hs["BASETYPE"]),
                P("@AllowOpenTare", hs["ALLOWOPENTARE"]), P("@Rounding", hs["ROUNDING"])
            };
            if (id > 0 && Execute(tran,
                "UPDATE PresetTare SET BaseId = @BaseId, BaseType = @BaseType, AllowOpenTare = @AllowOpenTare, Rounding = @Rounding " +
                "WHERE ID = @ID", ps) > 0)
            {
                return id;
            }
            return ToInt(Scalar(tran,
                "INSERT INTO PresetTare (BaseId, BaseType, AllowOpenTare, Rounding) VALUES (@BaseId, @BaseType, @AllowOpenTare, @Rounding); " +
                "SELECT CAST(SCOPE_IDENTITY() AS int)", ps));
        }

        /// <summary>Replaces the tares of a preset tare with the given rows (key TARECONFIGID).</summary>
        public void UpdateItemPresetTareDetails(SqlTransaction tran, int presetTareId, IEnumerable<Hashtable> rows)
        {
            Execute(tran, "DELETE FROM PresetTareDetails WHERE PresetTareId = @ID", P("@ID", presetTareId));
            foreach (Hashtable row in rows)
            {
                Execute(tran, "INSERT INTO PresetTareDetails (PresetTareId, TareConfigId) VALUES (@ID, @TareConfigId)",
                    P("@ID", presetTareId), P("@TareConfigId", row["TARECONFIGID"]));
            }
        }

        #endregion
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandItem CommandItem { get; } = new DO.CommandItem();
    }
}

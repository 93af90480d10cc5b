/*
 * Saves, loads and deletes a retail item and the records that depend on it: quantity discounts,
 * kit components, serial numbers, aliases, substitutes, preset tare and inventory transfer logs.
 * Each write path first copies the item's properties into a Hashtable keyed by column name. It
 * then asks GlobalRMS.DbRms.DO.CommandItem to update and inserts instead when the update returns
 * 0. Save(borRmsItem, bool) either joins a transaction held in _tran or opens its own, which it
 * commits or rolls back in its finally block. On a central store database it also finds changed
 * price fields against _beforeItemupdate and writes them separately. It then raises session events
 * for prices, transfer logs and serials, or for class components queues the logs and serials for
 * the caller.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Core.Shared.Models;
using System;
using System.Linq;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Wraps one current borRmsItem (Current) together with the per-call Hashtables and result
    /// lists that the save paths build and read.
    /// </summary>
    public class Item : boBase
    {
        /// <summary>
        /// Column-name to value map of the full item row, rebuilt by AddItemDetails and read by the
        /// UpdateItem and InsertItem calls that follow it.
        /// </summary>
        private Hashtable hsItem;
        /// <summary>
        /// Pricing-only row map built by AddItemPricingDetails for SavePricing.
        /// </summary>
        private Hashtable hsItemPrice;
        private Hashtable hsSupList;
        /// <summary>
        /// Quantity discount row map built by AddQtyDiscountDetails just before the discount update
        /// or insert that reads it.
        /// </summary>
        private Hashtable hsQD;
        /// <summary>
        /// Transfer log row map for the most recent SaveInventoryTransferLog call; callers read its
        /// ComputedQuantity entry after the insert to fill the in-memory log entry.
        /// </summary>
        private Hashtable hsInvTransLog;
        /// <summary>
        /// Only the changed price columns of a central save, built by AddItemPricesForCentralUpdate
        /// and passed to UpdateItemPricesForCentral.
        /// </summary>
        private Hashtable hsItemPrices;
        private Hashtable hsItemBinLocation;
        /// <summary>
        /// The item shown through Current; Clear sets it to null, and Load, LoadCopy and InitRec
        /// replace it with a new instance.
        /// </summary>
        private borRmsItem _co = null;
        /// <summary>
        /// Transaction shared by every save on this instance when set; while it is set,
        /// Save(borRmsItem, bool) neither opens a connection nor commits, rolls back or raises the
        /// finally-block price events.
        /// </summary>
        private SqlTransaction _tran;
        /// <summary>
        /// Transfer log entries collected by class-component saves instead of being raised as
        /// events; nothing in this class clears the list, so it grows across calls.
        /// </summary>
        private List<IInventoryTransferLog> listOfTransferLogs = new List<IInventoryTransferLog>();
        /// <summary>
        /// Non-deleted serials collected by class-component saves of discrete items, kept for the
        /// caller in the same way as the transfer logs.
        /// </summary>
        private List<IItemSerial> listOfItemSerials = new List<IItemSerial>();

        /// <summary>
        /// Starts with an empty item so Current is not null before the first Load.
        /// </summary>
        public Item()
        {
            _co = new borRmsItem();
        }

        /// <summary>
        /// Makes each later save join the caller's transaction, leaving its commit or rollback to
        /// the caller.
        /// </summary>
        public Item(SqlTransaction tran)
            : this()
        {
            _tran = tran;
        }

        public borRmsItem Current
        {
            get { return _co; }
        }

        /// <summary>
        /// Gets callers to set before item object.
        /// </summary>
        public borRmsItem _beforeItemupdate { get; set; }

        /// <summary>
        /// Replaces Current with a blank item and always returns true.
        /// </summary>
        public bool InitRec()
        {
            _co = new borRmsItem();

            return true;
        }

        #region FillBindingList
        /// <summary>
        /// Opens a dedicated connection for the lookup, which the using block disposes, and returns
        /// the dictionary CommandItem builds, keyed by a short.
        /// </summary>
        public static Dictionary<short, IEnumerable<string>> LoadSubDescriptions()
        {
            var subDescriptions = new Dictionary<short, IEnumerable<string>>();

            using (var conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                conn.Open();
                subDescriptions = GlobalRMS.DbRms.DO.CommandItem.LoadSubDescriptions(conn);
            }
            return subDescriptions;
        }
        #endregion

        #region Base Implementation

        /// <summary>
        /// Clears Current and loads the item with the given ID into a fresh instance; always
        /// returns true because any failure inside borRmsItem.Load is not caught here.
        /// </summary>
        public bool LoadCopy(int ID, MELDADEX.RMSPOP.Forms.Base.CardFormAction action)
        {
            Clear();
            _co = new borRmsItem();
            _co.Load(ID);
            
            return true;
        }

        /// <summary>
        /// Same steps as LoadCopy: Clear, a new borRmsItem, then Load(ID); returns true whenever
        /// Load does not throw.
        /// </summary>
        public bool Load(int ID)
        {
            Clear();
            _co = new borRmsItem();
            _co.Load(ID);
            
            return true;
        }

        #endregion

        #region noncomponent specific

        /// <summary>
        /// Delegates to the static borRmsItem.GetCustomCaption and returns its table unchanged.
        /// </summary>
        public DataTable GetCustomCaptionTable()
        {
            return borRmsItem.GetCustomCaption();
            
        }

        #endregion

        #region functional blocks

        /// <summary>
        /// Stores the map in hsItem as well as returning it, so Save can call this and then pass
        /// hsItem to UpdateItem or InsertItem. Hashtable.Add throws on a repeated key, so each
        /// column name appears only once.
        /// </summary>
        public Hashtable AddItemDetails(borRmsItem borItem)
        {
            hsItem = new Hashtable();

            hsItem.Add("Description", borItem.Description);
            hsItem.Add("ItemLookupCode", borItem.ItemLookupCode);
            hsItem.Add("DepartmentID", borItem.DepartmentID);
            hsItem.Add("CategoryID", borItem.CategoryID);
            hsItem.Add("TaxID", borItem.TaxID);
            hsItem.Add("ItemType", borItem.ItemType);
            hsItem.Add("BarcodeFormat", borItem.BarcodeFormat);
            hsItem.Add("ExtendedDescription", borItem.ExtendedDescription);
            hsItem.Add("SubDescription1", borItem.SubDescription1);
            hsItem.Add("SubDescription2", borItem.SubDescription2);
            hsItem.Add("SubDescription3", borItem.SubDescription3);
            hsItem.Add("LastReceived", borItem.LastReceived);
            hsItem.Add("QuantityCommitted", borItem.QuantityCommitted);
            hsItem.Add("Quantity", borItem.Quantity);
            hsItem.Add("Cost", borItem.Cost);
            hsItem.Add("Price", borItem.Price);
            hsItem.Add("ReorderPoint", borItem.ReorderPoint);
            hsItem.Add("RestockLevel", borItem.RestockLevel);
            // LastSold and SaleStartDate pass through SetValidDate before storing; the other date
            // fields are stored as they are.
            hsItem.Add("LastSold", borItem.LastSold.SetValidDate());
            hsItem.Add("UnitOfMeasure", borItem.UnitOfMeasure);
            hsItem.Add("LastCost", borItem.LastCost);
            hsItem.Add("ReplacementCost", borItem.ReplacementCost);
            hsItem.Add("DateCreated", borItem.DateCreated);
            hsItem.Add("SupplierID", borItem.SupplierID);
            hsItem.Add("QuantityDiscountID", borItem.QuantityDiscountID);
            hsItem.Add("CommissionAmount", borItem.CommissionAmount);
            hsItem.Add("CommissionMaximum", borItem.CommissionMaximum);
            hsItem.Add("CommissionMode", borItem.CommissionMode);
            hsItem.Add("CommissionPercentProfit", borItem.CommissionPercentProfit);
            hsItem.Add("CommissionPercentSale", borItem.CommissionPercentSale);
            hsItem.Add("BinLocation", borItem.BinLocation);
            hsItem.Add("Notes", borItem.Notes);
            hsItem.Add("TareWeightPercent", borItem.TareWeightPercent);
            hsItem.Add("MessageID", borItem.MessageID);
            hsItem.Add("TareWeight", borItem.TareWeight);
            hsItem.Add("TagAlongItem", borItem.TagAlongItem);
            hsItem.Add("TagAlongQuantity", borItem.TagAlongQuantity);
            hsItem.Add("ParentItem", borItem.ParentItem);
            hsItem.Add("ParentQuantity", borItem.ParentQuantity);
            hsItem.Add("PictureName", borItem.PictureName);
            hsItem.Add("Weight", borItem.Weight);
            hsItem.Add("SerialNumberCount", borItem.SerialNumberCount);
            hsItem.Add("FoodStampable", borItem.FoodStampable);
            hsItem.Add("ItemNotDiscountable", borItem.ItemNotDiscountable);
            hsItem.Add("QuantityEntryNotAllowed", borItem.QuantityEntryNotAllowed);
            hsItem.Add("PriceMustBeEntered", borItem.PriceMustBeEntered);
            hsItem.Add("BlockSalesReason", borItem.BlockSalesReason);
            hsItem.Add("BlockSalesAfterDate", borItem.BlockSalesAfterDate);
            hsItem.Add("BlockSalesBeforeDate", borItem.BlockSalesBeforeDate);
            hsItem.Add("WebItem", borItem.WebItem);
            hsItem.Add("BlockSalesType", borItem.BlockSalesType);
            hsItem.Add("BlockSalesScheduleID", borItem.BlockSalesScheduleID);
            hsItem.Add("Inactive", borItem.Inactive);
            hsItem.Add("DoNotOrder", borItem.DoNotOrder);
            hsItem.Add("HQID", borItem.HQID);
            hsItem.Add("ID", borItem.ID);
            hsItem.Add("SubCategoryID", borItem.SubCategoryID);
            hsItem.Add("Taxable", borItem.Taxable);
            hsItem.Add("Consignment", borItem.Consignment);
            hsItem.Add("LastCounted", borItem.LastCounted);
            // This key is stored with square brackets exactly as written, unlike every other key
            // in the map.
            hsItem.Add("[Content]", borItem.Content);
            hsItem.Add("UsuallyShip", borItem.UsuallyShip);
            hsItem.Add("PriceA", borItem.PriceA);
            hsItem.Add("PriceB", borItem.PriceB);
            hsItem.Add("PriceC", borItem.PriceC);
            hsItem.Add("MSRP", borItem.MSRP);
            hsItem.Add("PriceLowerBound", borItem.PriceLowerBound);
            hsItem.Add("PriceUpperBound", borItem.PriceUpperBound);
            
            hsItem.Add("SaleType", borItem.SaleType);
            hsItem.Add("SalePrice", borItem.SalePrice);
            hsItem.Add("SaleStartDate", borItem.SaleStartDate.SetValidDate());
            hsItem.Add("SaleEndDate", borItem.SaleEndDate);
            hsItem.Add("SaleScheduleID", borItem.SaleScheduleID);
            hsItem.Add("BuydownPrice", borItem.BuydownPrice);
            hsItem.Add("BuydownQuantity", borItem.BuydownQuantity);
            hsItem.Add("ItemCannotBeSold", borItem.ItemCannotBeSold);
            hsItem.Add("ItemCannotBeRet", borItem.ItemCannotBeRet);
            hsItem.Add("IsAutogenerated", borItem.IsAutogenerated);
            hsItem.Add("NumberFormat", borItem.NumberFormat);
            hsItem.Add("TenderID", borItem.TenderID);

            return hsItem;
        }

        /// <summary>
        /// Builds hsItemPrice from the price, cost, sale and buydown fields of a borItem, plus its
        /// ID, for SavePricing.
        /// </summary>
        private Hashtable AddItemPricingDetails(borItem borItem)
        {
            hsItemPrice = new Hashtable();

            hsItemPrice.Add("ID", borItem.ID);
            hsItemPrice.Add("Price", borItem.Price);
            hsItemPrice.Add("Cost", borItem.Cost);
            hsItemPrice.Add("PriceA", borItem.PriceA);
            hsItemPrice.Add("PriceB", borItem.PriceB);
            hsItemPrice.Add("PriceC", borItem.PriceC);
            hsItemPrice.Add("MSRP", borItem.MSRP);
            hsItemPrice.Add("PriceLowerBound", borItem.PriceLowerBound);
            hsItemPrice.Add("PriceUpperBound", borItem.PriceUpperBound);
            hsItemPrice.Add("SaleType", borItem.SaleType);
            hsItemPrice.Add("SalePrice", borItem.SalePrice);
            hsItemPrice.Add("SaleStartDate", borItem.SaleStartDate.SetValidDate());
            hsItemPrice.Add("SaleEndDate", borItem.SaleEndDate);
            hsItemPrice.Add("SaleScheduleID", borItem.SaleScheduleID);
            hsItemPrice.Add("BuydownPrice", borItem.BuydownPrice);
            hsItemPrice.Add("BuydownQuantity", borItem.BuydownQuantity);

            return hsItemPrice;
        }

        /// <summary>
        /// Copies one supplier link's fields into hsSupList.
        /// </summary>
        private void AddSupplierListDetails(Supplier sup)
        {
            hsSupList = new Hashtable();

            hsSupList.Add("ID", sup.ID);
            hsSupList.Add("SupplierID", sup.SupplierID);
            hsSupList.Add("ItemID", sup.ItemID);
            hsSupList.Add("MinimumOrder", sup.MinimumOrder);
            hsSupList.Add("ReorderNumber", sup.ReorderNumber);
            hsSupList.Add("MasterPackQuantity", sup.MasterPackQuantity);
            hsSupList.Add("Cost", sup.Cost);
            hsSupList.Add("Primary", sup.Primary);
        }

        /// <summary>
        /// Fills hsInvTransLog for one transfer log row. StoreID comes from the session
        /// configuration rather than from the item, and ManualQuantity is nullable so a null
        /// quantity can be stored.
        /// </summary>
        private void AddInvTransferLogDetailsFromItem(borRmsItem borItem, double? ManualQuantity, int _ReasonCodeID, int DetailID, double ComputedQuantity)
        {
            hsInvTransLog = new Hashtable();

            hsInvTransLog.Add("ItemID", borItem.ID);
            hsInvTransLog.Add("DetailID", DetailID);
            hsInvTransLog.Add("Quantity", ManualQuantity);
            hsInvTransLog.Add("StoreID", ApplicationSession.Configuration.StoreID);
            hsInvTransLog.Add("CashierID", borItem.CashierID);
            hsInvTransLog.Add("ReasonCodeID", _ReasonCodeID);
            // Type is fixed at 5 for every row built here.
            hsInvTransLog.Add("Type", 5);
            hsInvTransLog.Add("Cost", borItem.Cost);
            hsInvTransLog.Add("ComputedQuantity", ComputedQuantity);
        }

        /// <summary>
        /// Flattens the item's discount rows into numbered keys. For example, a row with RowIndex 2
        /// adds Quantity2, Price2, Price2A, Price2B and Price2C. Two rows with the same RowIndex
        /// would make Hashtable.Add throw.
        /// </summary>
        private void AddQtyDiscountDetails(borRmsItem borItem)
        {
            hsQD = new Hashtable();

            hsQD.Add("ID", borItem.QuantityDiscountID);

            foreach (QuantityDiscount q in borItem.QuantityDiscounts)
            {
                hsQD.Add("Quantity" + Convert.ToString(q.RowIndex), q.Quantity);
                hsQD.Add("Price" + Convert.ToString(q.RowIndex), q.Price);

                hsQD.Add("Price" + Convert.ToString(q.RowIndex) + "A", q.PriceA);
                hsQD.Add("Price" + Convert.ToString(q.RowIndex) + "B", q.PriceB);
                hsQD.Add("Price" + Convert.ToString(q.RowIndex) + "C", q.PriceC);
            }

            // Type is always stored as 0 for discount tables built here.
            hsQD.Add("DiscountOddItems", borItem.QuantityDiscounts.DiscountOddItems);
            hsQD.Add("Type", 0);
        }
        
        /// <summary>
        /// Uses the caller's transaction. When UpdateItem returns 0, the item is inserted with
        /// Taxable forced to true and borItem.ID takes the new ID. The method returns true only
        /// when that insert branch ran.
        /// </summary>
        public bool Save(borRmsItem borItem, SqlTransaction tran)
        {
            bool saveOK = false;
            int newId = 0;

            AddItemDetails(borItem);

            if ((GlobalRMS.DbRms.DO.CommandItem.UpdateItem(tran, hsItem, null)) == 0)
            {
                hsItem["Taxable"] = true;

                newId = GlobalRMS.DbRms.DO.CommandItem.InsertItem(tran, hsItem);
                borItem.ID = newId;
                saveOK = true;
            }
            return saveOK;
        }

        /// <summary>
        /// Same update-then-insert pattern as the transactional Save, applied to the pricing map;
        /// it returns true only when the insert ran and overwrites borItem.ID with the new ID.
        /// </summary>
        public bool SavePricing(borItem borItem, SqlTransaction tran)
        {
            bool saveOK = false;
            int newId = 0;

            AddItemPricingDetails(borItem);

            if ((GlobalRMS.DbRms.DO.CommandItem.updateItemPricing(tran, hsItemPrice)) == 0)
            {
                newId = GlobalRMS.DbRms.DO.CommandItem.InsertItemPrice(tran, hsItemPrice);
                borItem.ID = newId;
                saveOK = true;
            }
            return saveOK;
        }

        /// <summary>
        /// Returns the ID InsertInventoryTransferLog produces, or 0 when an exception was caught
        /// and reported through HandleError. In both cases hsInvTransLog holds the row that was
        /// attempted.
        /// </summary>
        public int SaveInventoryTransferLog(SqlTransaction tran, borRmsItem borItem, double ManualQuantity, int _ReasonCodeID, int DetailID, double ComputedQuantity)
        {
            try
            {
                AddInvTransferLogDetailsFromItem(borItem, ManualQuantity, _ReasonCodeID, DetailID, ComputedQuantity);
                var invTrLogID = GlobalRMS.DbRms.DO.CommandItem.InsertInventoryTransferLog(tran, hsInvTransLog);
                return invTrLogID;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
            return 0;
        }

        /// <summary>
        /// Builds the in-memory twin of a log row just inserted, so events can carry it without
        /// re-reading the database. ReasonCodeID comes from borItem._ReasonCodeID and
        /// DateTransferred is the local DateTime.Now.
        /// </summary>
        private InventoryTransferLog GetInventoryTransferLogEntry(borRmsItem borItem, int invTrLogID, int DetailID, double quantity, double computedQty)
        {
            return new InventoryTransferLog() {ID = invTrLogID, DateTransferred = DateTime.Now, DetailID = DetailID, ComputedQuantity = computedQty, CashierID = borItem.CashierID, Cost = borItem.Cost, ItemID = borItem.ID, Quantity = quantity, ReasonCodeID = borItem._ReasonCodeID, StoreID = ApplicationSession.Configuration.StoreID, Type = Convert.ToInt16(InventoryTransferType.ManualItem)  };
        }

        /// <summary>
        /// Saves several items in one transaction. When none was passed in, it opens one, stores it
        /// in _tran so every inner Save joins it, and commits once at the end.
        /// </summary>
        public void Save(IEnumerable<borRmsItem> items)
        {

            SqlConnection conn = null;
            // Records whether this call created the transaction, so only the creator commits and
            // clears it.
            var ownedBlock = _tran == null;
            
            try
            {
                if (ownedBlock)
                {
                    conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
                    conn.Open();
                    _tran = conn.BeginTransaction();
                }

                // Each inner Save sees _tran set, so it skips its own connection, commit and
                // finally-block events and reports its own errors through HandleError.
                foreach (var item in items)
                    Save(item, false);

            }
            finally
            {
                if (ownedBlock)
                {
                    if (_tran != null)
                        _tran.Commit();

                    conn.Dispose();
                    // Clearing _tran lets later saves on this instance open their own transactions
                    // again.
                    _tran = null;
                }
            }
            
        }

        /// <summary>
        /// Returns the names of price-related columns to write. Candidates are every IItemPrices
        /// property plus TareWeight and TareWeightPercent. For a class component every candidate is
        /// marked without looking at before, which may then be null. Otherwise a property is marked
        /// only when its value differs between before and after; for example, Price 10 before and
        /// 12 after yields {Price: true}.
        /// </summary>
        private Dictionary<string, bool> getChangedFields(object before, object after, bool isClassComponent)
        {
            var columns = new Dictionary<string, bool>();
            var allItemPricingProperties = new List<System.Reflection.PropertyInfo>(typeof(IItemPrices).GetProperties()); 
            allItemPricingProperties.Add(typeof(borRmsItem).GetProperty("TareWeight", BindingFlags.Instance | BindingFlags.Public));
            allItemPricingProperties.Add(typeof(borRmsItem).GetProperty("TareWeightPercent", BindingFlags.Instance | BindingFlags.Public));

            foreach (var property in allItemPricingProperties)
            {
                if (isClassComponent)
                {
                    columns.Add(property.Name, true);
                }
                else
                {
                    // Values are read by name through reflection on each object's runtime type, so
                    // both objects must expose a public property with every candidate name.
                    var oldValue = ((object)before).GetType().GetProperty(property.Name).GetValue(before, null);
                    var newValue = ((object)after).GetType().GetProperty(property.Name).GetValue(after, null);
                    // Object.Equals compares the boxed values, so two nulls count as unchanged and
                    // a null against a value counts as changed.
                    if (!Object.Equals(oldValue, newValue))
                        columns.Add(property.Name, true);
                }
            }
            return columns;
        }

        /// <summary>
        /// For each changed column, reads the same-named property from the item (ignoring case)
        /// into hsItemPrices, storing DBNull.Value for null so the database receives NULL.
        /// </summary>
        private void AddItemPricesForCentralUpdate(Dictionary<string, bool> updatedFields, IItemPrices ItemPrices)
        {
            hsItemPrices = new Hashtable();
            foreach (var col in updatedFields)
                hsItemPrices.Add(col.Key, ItemPrices.GetType().GetProperty(col.Key, BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public).GetValue(ItemPrices) ?? DBNull.Value);
        }


        public List<IInventoryTransferLog> ListOfTransferLogs { get { return listOfTransferLogs; } }
        public List<IItemSerial> ListOfItemSerials { get { return listOfItemSerials; } }


        /// <summary>
        /// Saves the item, its quantity discount and its dependents. When _tran is null it opens
        /// its own connection and transaction and finishes them in the finally block. It returns
        /// true only when every step reached the success flag. Errors are reported through
        /// HandleError instead of being thrown, so callers see only false.
        /// </summary>
        public bool Save(borRmsItem borItem, bool isClassComponent = false)
        {
            var session = (ApplicationSession)ServiceProvider.Instance.GetObject(typeof(ApplicationSession));
            bool success = false;
            int newId = 0;
            int count = 0;
            int invTrLogID = 0;
            string connStr = GlobalRMS.DbRms.Session.ConnectionString;

            SqlConnection conn = null;
            // tran starts as the shared transaction and is replaced only when this call opens its
            // own; it is set to null after an early central commit.
            SqlTransaction tran = _tran;

            IEnumerable<IInventoryTransferLog> inventoryTransferLogEntries = null;
            Dictionary<string, bool> changedItemFields = new Dictionary<string, bool>();
            

            try
            {
                // A subscriber can veto the save; the method then returns false before any
                // connection is opened.
                bool cancelEvent = session.RaiseEvent_OnItemSavedBefore(borItem);
                if (cancelEvent) return false;

                //User hasnt initiated transaction. I.e it is not a kit saving procedure, which needs to be saved as batch
                if (_tran == null)
                {
                    conn = new SqlConnection(connStr);
                    conn.Open();
                    tran = conn.BeginTransaction();
                    // The concurrency check runs only when this call owns the transaction and
                    // Current already has an ID and a stored timestamp. The DBConcurrencyException
                    // catch below reports the ERR_CONCURRENCY text.
                    if (this.Current.ID > 0 && this.Current.DBTimeStamp?.Length > 0) GlobalRMS.DbRms.DO.CommandItem.ValidateForDBConcurrancy(tran, Current.ID, Current.DBTimeStamp);
                }

                #region quantity discounts

                int QtyDiscountId = 0;

                // The discount is written before AddItemDetails so that a newly inserted
                // QuantityDiscountID is already on borItem when the item row is built.
                if (borItem.DiscountMode == enumDiscountMode.QuantityDiscounted)
                {
                    if (borItem.IsValidPriceTable)
                    {
                        AddQtyDiscountDetails(borItem);
                        // A copy always inserts a fresh discount row and takes its new ID, rather
                        // than updating the row the source item points to.
                        if (borItem.IsCopy)
                        {
                            QtyDiscountId = GlobalRMS.DbRms.DO.CommandItem.InsertQuantityDiscount(tran, hsQD);
                            borItem.QuantityDiscountID = QtyDiscountId;
                        }
                        else
                        {
                            if ((GlobalRMS.DbRms.DO.CommandItem.UpdateQuantityDiscount(tran, hsQD)) == 0)
                            {

                                QtyDiscountId = GlobalRMS.DbRms.DO.CommandItem.InsertQuantityDiscount(tran, hsQD);
                                borItem.QuantityDiscountID = QtyDiscountId;
                            }
                        }
                    }
                }
                else if (borItem.QuantityDiscountID != borItem.TempQuantityDiscountID)
                {
                    // When the item is no longer quantity-discounted and its discount ID changed,
                    // the discount row under TempQuantityDiscountID is removed.
                    GlobalRMS.DbRms.DO.CommandItem.DeleteQuantityDiscount_FromItem(tran, borItem.TempQuantityDiscountID);
                }

                #endregion

                AddItemDetails(borItem);
                var columns = new Dictionary<string, bool>();

                // Changed columns are computed only when there is a before-snapshot or this is a
                // class component. Otherwise null is passed as the column set to UpdateItem.
                if ((_beforeItemupdate != null) | isClassComponent)
                    columns = getChangedFields(_beforeItemupdate, borItem, isClassComponent);
                else
                    columns = null;

                // A new item gets its ID here, before any dependent record is saved with
                // borItem.ID.
                if ((GlobalRMS.DbRms.DO.CommandItem.UpdateItem(tran, hsItem, columns)) == 0)
                {
                    newId = GlobalRMS.DbRms.DO.CommandItem.InsertItem(tran, hsItem);
                    borItem.ID = newId;
                }

                // On a central store database, price changes are written separately, and transfer
                // logs and serials are published as events once the changes are committed.
                if (ApplicationSession.Configuration.StoreType == MELDADEX.APP.Core.Shared.Contracts.StoreDatabaseType.Central)
                {

                    if (borItem.ItemType == ItemType.Kit)
                        inventoryTransferLogEntries = SaveKitDetails(borItem, tran);

                    if (borItem.ItemType == ItemType.DiscreteKeyed || borItem.ItemType == ItemType.DiscreteScanned)
                        inventoryTransferLogEntries = SaveSerialDetailsAndGetInvTransferLogEntries(borItem, tran);

                    // changedItemFields stays empty when there is no snapshot and this is not a
                    // class component, which skips the whole price-update block and the price
                    // events in the finally block.
                    if ((_beforeItemupdate != null) | isClassComponent)
                        changedItemFields = getChangedFields(_beforeItemupdate, borItem, isClassComponent);

                    if (borItem.ItemType == ItemType.PresetTare)
                        borItem.PresetTare.Save(tran, borItem.ID);

                    // ID is never sent as an updated column; Remove does nothing when the key is
                    // absent.
                    changedItemFields.Remove("ID");

                    if (changedItemFields.Count > 0)
                    {

                        AddItemPricesForCentralUpdate(changedItemFields, borItem);

                        // Any TareWeight* change writes both tare columns together, using the
                        // item's current values.
                        if (changedItemFields.Keys.Any(x => x.StartsWith("TareWeight", StringComparison.OrdinalIgnoreCase)))
                        {
                            if (hsItemPrices == null)
                                hsItemPrices = new Hashtable();

                            hsItemPrices["TareWeight"] = borItem.TareWeight;
                            hsItemPrices["TareWeightPercent"] = borItem.TareWeightPercent;
                        }

                        GlobalRMS.DbRms.DO.CommandItem.UpdateItemPricesForCentral(tran, hsItemPrices, borItem.ID);

                        // The manual quantity log is written only when price-related fields
                        // changed. It is skipped for discrete items, whose serials produce their
                        // own logs, and for kit build or breakout, whose entries come from
                        // ProcessKit. Example: PrvQuantity 10 and Quantity 14 log +4 with
                        // ComputedQuantity 0.
                        if (borItem.ItemType != ItemType.DiscreteKeyed &&
                            borItem.ItemType != ItemType.DiscreteScanned &&
                            borItem.PrvQuantity != borItem.Quantity &&
                            borItem.KitToBuildBreakout == 0.0)
                        {
                            count = SaveInventoryTransferLog(tran, borItem, (borItem.Quantity - borItem.PrvQuantity),
                                        borItem._ReasonCodeID, 0, 0);
                            // A manual adjustment replaces any entries produced earlier in this
                            // save.
                            inventoryTransferLogEntries = new List<IInventoryTransferLog>()
                            {
                                GetInventoryTransferLogEntry(borItem, count, 0, borItem.Quantity - borItem.PrvQuantity,
                                    Convert.ToDouble(hsInvTransLog["ComputedQuantity"]))
                            };
                        }
                    }

                    if (!isClassComponent && _tran == null)
                    {
                        // A plain central save that owns its transaction commits here and then clears tran, so the finally
                        // block does not commit it a second time. A class-component save leaves
                        // the commit to the finally block when this method owns the transaction,
                        // or to the owner of _tran otherwise.
                        tran.Commit();
                        tran = null;
                    }

                    // The tare keys are dropped after the database update so the price events
                    // raised in the finally block do not list them.
                    if (changedItemFields.ContainsKey("TareWeight"))
                        changedItemFields.Remove("TareWeight");

                    if (changedItemFields.ContainsKey("TareWeightPercent"))
                        changedItemFields.Remove("TareWeightPercent");

                    //since stores are automatically updated, you can now raiseevent and start inventory log transmission
                    if (inventoryTransferLogEntries != null && inventoryTransferLogEntries.Count() > 0)
                    {
                        // A plain save raises the logs at once; a class-component save queues them
                        // in ListOfTransferLogs for the caller.
                        if (!isClassComponent)
                        {
                            session.RaiseEvent_onInventoryTransferLogEntriesSaved(inventoryTransferLogEntries.ToArray());
                        }
                        else
                        {
                            listOfTransferLogs.AddRange(inventoryTransferLogEntries);
                        }
                    }

                    if (borItem.ItemType == ItemType.DiscreteKeyed || borItem.ItemType == ItemType.DiscreteScanned)
                    {
                        if (!isClassComponent)
                        {
                            // Serials marked Deleted == 1 are left out of both the event and the
                            // queued list.
                            session.RaiseEvent_OnItemSerialSavedAfter(borItem.SerialNumbers.Where(x => x.Deleted != 1));
                        }
                        else
                        {
                            listOfItemSerials.AddRange(borItem.SerialNumbers.Where(x => x.Deleted != 1));
                        }
                    }

                    success = true;
                }
                else
                {

                    // Aliases and substitutes are saved only on non-central databases, each given
                    // the item's ID first so new items link to the ID assigned above.
                    if (borItem.Aliases.Count > 0)
                    {
                        foreach (borAlias a in borItem.Aliases)
                        {
                            a.ItemID = borItem.ID;
                            a.Save(tran);
                        }
                    }

                    if (borItem.Substitutes.Count > 0)
                    {
                        foreach (Substitute subs in borItem.Substitutes)
                        {
                            subs.ItemID = borItem.ID;
                            subs.Save(tran);
                        }
                    }

                    if (borItem.ItemType == ItemType.Kit)
                        inventoryTransferLogEntries = SaveKitDetails(borItem, tran);

                    if (borItem.ItemType == ItemType.DiscreteKeyed || borItem.ItemType == ItemType.DiscreteScanned)
                        inventoryTransferLogEntries = SaveSerialDetailsAndGetInvTransferLogEntries(borItem, tran);
                    
                    // Same quantity-delta rule as the central path, but here it does not depend on
                    // any price field having changed.
                    if (borItem.ItemType != ItemType.DiscreteKeyed &&
                        borItem.ItemType != ItemType.DiscreteScanned &&
                        borItem.PrvQuantity != borItem.Quantity &&
                        borItem.KitToBuildBreakout == 0.0)
                    {
                        count = SaveInventoryTransferLog(tran, borItem, (borItem.Quantity - borItem.PrvQuantity), borItem._ReasonCodeID, 0, 0);
                        inventoryTransferLogEntries = new List<IInventoryTransferLog>()
                        {
                            GetInventoryTransferLogEntry(borItem, count, 0, borItem.Quantity - borItem.PrvQuantity,
                                            Convert.ToDouble(hsInvTransLog["ComputedQuantity"]))
                        };
                    }

                    if (borItem.ItemType == ItemType.PresetTare)
                        borItem.PresetTare.Save(tran, borItem.ID);

                    // The dirty flag is cleared before the final event, while the transaction is
                    // still open when this call owns it.
                    borItem.IsDirty = false;
                    
                    success = true;
                    session.RaiseEvent_OnItemSaved(borItem); 
                }
            }
            catch (DBConcurrencyException)
            {
                // The outer transaction is not rolled back here; rollback of an owned transaction
                // happens in the finally block because success is still false.
                GlobalRMS.HandleError(GlobalRMS.DbRms.Session.TextRms["ERR_CONCURRENCY"]);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
            finally
            {
                // Only a call that opened its own connection finishes it. A save joined to _tran
                // leaves commit, rollback, the price events and the timestamp refresh to its
                // owner.
                if (_tran == null && conn != null && conn.State == ConnectionState.Open)
                {
                    // tran is null here when the central path already committed, which prevents a
                    // second commit.
                    if (tran != null)
                    {
                        if (success)
                            tran.Commit();
                        else
                            tran.Rollback();
                    }

                    // changedItemFields is filled only on central databases, so price events are
                    // raised only there and only after a successful save.
                    if (success && changedItemFields.Count > 0)
                    {
                        session.RaiseEvent_OnItemPricesSavedAfter(borItem, changedItemFields, GlobalRMS.DbRms.Session.Store.StoreID);


                        // After a kit build or breakout, each component's row is re-read through
                        // the still-open connection. The same changed-field set is raised for each
                        // component, so stores receive its current prices and quantities.
                        if (borItem.ItemType == ItemType.Kit && borItem.KitToBuildBreakout > 0.0)
                        {
                            foreach (KitComponent kc in borItem.Kit)
                            {
                                var results = GlobalRMS.DbRms.DO.CommandItem.SelectItemByID(conn, kc.ComponentItemID);

                                if (results.Tables.Count > 0 && results.Tables[0].Rows.Count > 0)
                                {
                                    var kitComponentRow = results.Tables[0].Rows[0];

                                    // DBNull dates become null; the other columns are converted
                                    // directly, so a DBNull in any of them would make Convert
                                    // throw.
                                    var kitcomponent = new borRmsItem()
                                    {
                                        ID = kc.ComponentItemID,
                                        ItemLookupCode = kc.ItemLookupCode,
                                        Description = kc.Description,

                                        LastCost = Convert.ToDecimal(kitComponentRow["LastCost"]),
                                        LastReceived = Convert.IsDBNull(kitComponentRow["LastReceived"]) ? default(DateTime?) : Convert.ToDateTime(kitComponentRow["LastReceived"]),
                                        RestockLevel = Convert.ToDouble(kitComponentRow["RestockLevel"]),
                                        ReorderPoint = Convert.ToDouble(kitComponentRow["ReorderPoint"]),
                                        BuydownQuantity = Convert.ToDouble(kitComponentRow["BuydownQuantity"]),
                                        BuydownPrice  = Convert.ToDecimal(kitComponentRow["BuydownPrice"]),
                                        PriceUpperBound = Convert.ToDecimal(kitComponentRow["PriceUpperBound"]),
                                        PriceLowerBound = Convert.ToDecimal(kitComponentRow["PriceLowerBound"]),
                                        MSRP = Convert.ToDecimal(kitComponentRow["MSRP"]), 
                                        ReplacementCost = Convert.ToDecimal(kitComponentRow["ReplacementCost"]),
                                        Cost = Convert.ToDecimal(kitComponentRow["Cost"]),
                                        SaleStartDate = Convert.IsDBNull(kitComponentRow["SaleStartDate"]) ? default(DateTime?) : Convert.ToDateTime(kitComponentRow["SaleStartDate"]),
                                        SaleType = (enumSaleType)Convert.ToInt16(kitComponentRow["SaleType"]),
                                        SalePrice = Convert.ToDecimal(kitComponentRow["SalePrice"]),
                                        PriceC = Convert.ToDecimal(kitComponentRow["PriceC"]),
                                        PriceB = Convert.ToDecimal(kitComponentRow["PriceB"]),
                                        PriceA = Convert.ToDecimal(kitComponentRow["PriceA"]),
                                        Price = Convert.ToDecimal(kitComponentRow["Price"]),
                                        QuantityCommitted = Convert.ToDouble(kitComponentRow["QuantityCommitted"]),
                                        Quantity = Convert.ToDouble(kitComponentRow["Quantity"]),
                                        SaleEndDate = Convert.IsDBNull(kitComponentRow["SaleEndDate"]) ? default(DateTime?) : Convert.ToDateTime(kitComponentRow["SaleEndDate"]),
                                        BinLocation = Convert.ToString(kitComponentRow["BinLocation"]),
                                    };

                                    session.RaiseEvent_OnItemPricesSavedAfter(kitcomponent, changedItemFields, GlobalRMS.DbRms.Session.Store.StoreID);
                                }

                            }
                        }
                    }
                    // Refreshes the stored timestamp of Current after the commit or rollback, so
                    // the next owned save's concurrency check compares against the current row
                    // version.
                    _co.DBTimeStamp = GlobalRMS.DbRms.DO.CommandItem.GetDbTimeStamp(conn, Current.ID);                    
                    conn.Close();
                }
            }
            return success;
        }

        /// <summary>
        /// Saves each serial under the item's ID. Serials with a nonzero DetailID each get a +1 log
        /// whose ComputedQuantity is the total serial count. The remaining quantity change is
        /// logged separately. Returns an empty list when nothing was logged.
        /// </summary>
        private IEnumerable<IInventoryTransferLog> SaveSerialDetailsAndGetInvTransferLogEntries(borRmsItem borItem, SqlTransaction tran)
        {
            var session = (ApplicationSession)ServiceProvider.Instance.GetObject(typeof(ApplicationSession));
            var invTransferEntries = new List<IInventoryTransferLog>();
            var count = 0;
            var number_of_serials = 0.0;

            if (borItem.SerialNumbers.Count > 0)
            {
                foreach (ItemSerial s in borItem.SerialNumbers)
                {
                    s.ItemID = borItem.ID;
                    s.Save(tran);

                    if (s.DetailID != 0)
                    {
                        count = SaveInventoryTransferLog(tran, borItem, 1, borItem._ReasonCodeID, Convert.ToInt32(s.DetailID), borItem.SerialNumbers.Count);
                        invTransferEntries.Add(GetInventoryTransferLogEntry(borItem, count, s.DetailID, 1, Convert.ToDouble(hsInvTransLog["ComputedQuantity"])));
                        number_of_serials++;
                    }                    

                    // The delete event is raised as soon as the serial is saved, while the
                    // transaction may still be open.
                    if (s.Deleted == 1)
                        session.RaiseEvent_OnItemSerialDeletedAfter(s.StoreID, s.SyncGuid);
                }
            }

            // Quantity change not covered by serial logs. Example: PrvQuantity 5, Quantity 8 and
            // two serials with DetailID give 8 - 5 - 2 = 1 extra unit to log.
            var newQty = borItem.Quantity - borItem.PrvQuantity - number_of_serials;
            // The leftover is logged only when the item asks for reason-code quantity updates and
            // the leftover is nonzero; its ComputedQuantity is the item's new Quantity.
            if (borItem.CheckReasonCodeQuantityUpdate && newQty != 0)
            {
                count = SaveInventoryTransferLog(tran, borItem, newQty, borItem._ReasonCodeID, 0,
                                borItem.Quantity);
                invTransferEntries.Add(GetInventoryTransferLogEntry(borItem, count, 0, newQty, borItem.Quantity));
            }

            return invTransferEntries;

        }

        /// <summary>
        /// Static, so it touches no instance state. It returns null when the kit has no components
        /// or no build or breakout amount; otherwise it returns ProcessKit's entries.
        /// </summary>
        private static IEnumerable<IInventoryTransferLog> SaveKitDetails(borRmsItem borItem, SqlTransaction tran)
        {
            IEnumerable<IInventoryTransferLog> invTransferEntries = null;

            if (borItem.Kit.Count > 0)
            {
                foreach (KitComponent k in borItem.Kit)
                {
                    // Components are saved with the kit's ID, which is why this runs only after
                    // the item row has been inserted or updated.
                    k.KitItemID = borItem.ID;
                    k.Save(tran);
                }

                // A positive KitToBuildBreakout triggers ProcessKit after all components are saved
                // in the same transaction.
                if (borItem.KitToBuildBreakout > 0.0)
                {
                    var process_kit = new ProcessKit();
                    invTransferEntries = process_kit.Process(tran, borItem);
                }
            }

            return invTransferEntries;
        }
        #endregion

        #region centralstore specific
        /// <summary>
        /// Removes the item and its related rows in one owned transaction and returns true only
        /// after the commit. On any exception the error is reported, the transaction is rolled back
        /// and false is returned.
        /// </summary>
        public bool Delete(int itemID)
        {
            bool isOK = false;
            SqlTransaction tran = null;
            SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            conn.Open();
            {
                try
                {
                    tran = conn.BeginTransaction();

                    GlobalRMS.DbRms.DO.CommandItem.UpdateItemTagAlong(tran, itemID);
                    GlobalRMS.DbRms.DO.CommandItem.UpdateItemParent(tran, itemID);
                    GlobalRMS.DbRms.DO.CommandItem.DeleteFromItemClassComponent(tran, itemID);
                    GlobalRMS.DbRms.DO.CommandItem.DeleteFromInventoryOffline(tran, itemID);
                    GlobalRMS.DbRms.DO.CommandItem.DeleteFromKitComponet(tran, itemID);
                    GlobalRMS.DbRms.DO.CommandItem.DeleteItem(tran, itemID);
                    GlobalRMS.DbRms.DO.CommandItem.DeleteItemExt(tran, itemID);
                    GlobalRMS.DbRms.DO.CommandItem.DeletePhysicalInventoryEntry(tran, itemID);
                    // The discount deletion depends on the loaded Current item, not on itemID, so
                    // Current must be the item being deleted.
                    if (_co.RMSDiscountType == enumRMSDiscountType.QuantityDiscountTable)
                        GlobalRMS.DbRms.DO.CommandItem.DeleteQuantityDiscount_FromItem(tran, _co.QuantityDiscountID);

                    tran.Commit();
                    conn.Close();
                    isOK = true;
                }
                catch (Exception ex)
                {
                    GlobalRMS.HandleError(ex.Message);
                    if(tran != null)
                    {
                        tran.Rollback();
                    }
                }
            }
            return isOK;
        }
        #endregion

        /// <summary>
        /// Returns the DataSet from SelectMemberof. On an exception it reports the error and
        /// returns the dataset as it stood, which is the empty one created first when the failure
        /// came before the query returned.
        /// </summary>
        public DataSet GetMemberOf(int itemID)
        {
            DataSet ds = new DataSet();
            try
            {
                SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
                conn.Open();

                ds = GlobalRMS.DbRms.DO.CommandItem.SelectMemberof(conn, itemID);

                conn.Close();
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
            return ds;
        }

        #region boBase abstract members

        /// <summary>
        /// Leaves Current null until Load, LoadCopy or InitRec assigns a new item.
        /// </summary>
        public override void Clear()
        {
            _co = null;
        }

        /// <summary>
        /// Always returns null; this class supplies no schema.
        /// </summary>
        public override DataSet GetSchema()
        {
            return null;
        }

        #endregion
    }
}

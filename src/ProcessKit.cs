/*
 * Applies a kit build or breakout inside a transaction the caller supplies, adjusting component
 * and kit stock through DbRms commands. For each adjusted item it fills a shared parameter table,
 * inserts an inventory transfer log row from it, and adds a matching InventoryTransferLog record
 * to the list it returns. Because hsInv is rebuilt before every insert, the build-then-insert
 * order must be kept for each item. The transaction is neither committed nor rolled back here.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Core.Shared.Models;
using GlobalRMS;

namespace MELDADEX.RMSPOP.Forms
{
    public class ProcessKit
    {
        /// <summary>
        /// Parameter table passed to InsertInventoryTransferLog; it is replaced by a new Hashtable
        /// on each AddInventoryLogDetails call, so it holds only the item being logged at that
        /// moment.
        /// </summary>
        private System.Collections.Hashtable hsInv;

        public ProcessKit()
        {

        }

        /// <summary>
        /// StoreID and CashierID here come from DbRms.Session, while the records built in Process
        /// take CashierID from the item and StoreID from ApplicationSession.Configuration, so the
        /// inserted row and the returned record can draw on different sources.
        /// </summary>
        private void AddInventoryLogDetails(double Quantity, decimal Cost, int ItemID)
        {
            hsInv = new System.Collections.Hashtable();
            hsInv.Add("ItemID", ItemID);
            hsInv.Add("Quantity", Quantity);
            hsInv.Add("Cost", Cost);
            hsInv.Add("StoreID", DbRms.Session.Store.ID);
            hsInv.Add("CashierID", DbRms.Session.UserID);
            hsInv.Add("Type", (int)InventoryTransferType.BuildBreakoutItem);
        }

        /// <summary>
        /// Worked example: a Build with KitToBuildBreakout 3 and one live component of Quantity 2
        /// logs -6 for the component and +3 for the kit, and raises borItem.Quantity by 3; a
        /// Breakout of 3 logs +6 and -3 and lowers it by 3. Any other KitAction returns an empty
        /// list and changes nothing.
        /// </summary>
        public IEnumerable<IInventoryTransferLog> Process(SqlTransaction tran, borRmsItem borItem)
        {
            List<IInventoryTransferLog> invTransferLog = new List<IInventoryTransferLog>();
            int invLogID = 0;
            switch (borItem.KitAction)
            {
                case enumKitAction.Build:
                    // Update Component Item
                    foreach (KitComponent comp in borItem.Kit)
                    {
                        // Components with zero or negative quantity, or marked deleted, are
                        // skipped entirely, so they get neither a stock update nor a log entry.
                        if (comp.Quantity > 0 && comp.Deleted == 0)
                        {
                            DbRms.DO.CommandItem.UpdateCompItemBuild(tran, comp.Quantity, borItem.KitToBuildBreakout, comp.ComponentItemID);

                            // Building consumes components, so the logged quantity is negative:
                            // per-kit quantity times the number of kits built.
                            AddInventoryLogDetails(-1 * comp.Quantity * borItem.KitToBuildBreakout, comp.Cost, comp.ComponentItemID); // insert qty negative value
                            invLogID = DbRms.DO.CommandItem.InsertInventoryTransferLog(tran, hsInv);
                            invTransferLog.Add(new InventoryTransferLog
                            {
                                CashierID = borItem.CashierID,
                                ComputedQuantity = Convert.ToDouble(hsInv["ComputedQuantity"]),
                                Cost = comp.Cost,
                                ID = invLogID,
                                ItemID = comp.ComponentItemID,
                                Quantity = -1 * comp.Quantity * borItem.KitToBuildBreakout, // Insert -ve value
                                DateTransferred = DateTime.Now,
                                StoreID = ApplicationSession.Configuration.StoreID,
                                Type = Convert.ToInt16(InventoryTransferType.BuildBreakoutItem)
                            });
                        }
                    }
                    // Update Kit Item
                    DbRms.DO.CommandItem.UpdateKitItemBuild(tran, borItem.KitToBuildBreakout, borItem.ID);

                    // Keeps the in-memory kit quantity in step with the database update above, so
                    // the caller sees the new stock without reading it again.
                    borItem.Quantity += borItem.KitToBuildBreakout;

                    // The kit itself gains stock on a build, so its log entry is positive and uses
                    // the kit's own cost.
                    AddInventoryLogDetails(borItem.KitToBuildBreakout, borItem.Cost, borItem.ID);
                    invLogID = DbRms.DO.CommandItem.InsertInventoryTransferLog(tran, hsInv);
                    invTransferLog.Add(new InventoryTransferLog
                    {
                        CashierID = borItem.CashierID,
                        ComputedQuantity = Convert.ToDouble(hsInv["ComputedQuantity"]),
                        Cost = borItem.Cost,
                        ID = invLogID,
                        ItemID = borItem.ID,
                        Quantity = borItem.KitToBuildBreakout,
                        DateTransferred = DateTime.Now,
                        StoreID = ApplicationSession.Configuration.StoreID,
                        Type = Convert.ToInt16(InventoryTransferType.BuildBreakoutItem)
                    });

                    break;

                // Breakout mirrors Build with the signs reversed: components return to stock and
                // the kit quantity falls.
                case enumKitAction.Breakout:
                    // Update Component Item
                    foreach (KitComponent comp in borItem.Kit)
                    {
                        if (comp.Quantity > 0 && comp.Deleted == 0)
                        {
                            DbRms.DO.CommandItem.UpdateCompItemBreakout(tran, comp.Quantity, borItem.KitToBuildBreakout, comp.ComponentItemID);

                            // comp.Quantity * borItem.KitToBuildBreakout is the qty to add to inventory
                            AddInventoryLogDetails(comp.Quantity * borItem.KitToBuildBreakout, comp.Cost, comp.ComponentItemID);
                            invLogID = DbRms.DO.CommandItem.InsertInventoryTransferLog(tran, hsInv);
                            invTransferLog.Add(new InventoryTransferLog
                            {
                                CashierID = borItem.CashierID,
                                ComputedQuantity = Convert.ToDouble(hsInv["ComputedQuantity"]),
                                Cost = comp.Cost,
                                ID = invLogID,
                                ItemID = comp.ComponentItemID,
                                Quantity = comp.Quantity * borItem.KitToBuildBreakout,
                                DateTransferred = DateTime.Now,
                                StoreID = ApplicationSession.Configuration.StoreID,
                                Type = Convert.ToInt16(InventoryTransferType.BuildBreakoutItem)
                            });
                        }
                    }
                    // Update Kit Item
                    DbRms.DO.CommandItem.UpdateKitItemBreakout(tran, borItem.KitToBuildBreakout, borItem.ID);

                    // The in-memory kit quantity falls by the number broken out, matching
                    // UpdateKitItemBreakout.
                    borItem.Quantity -= borItem.KitToBuildBreakout;

                    // The kit loses stock on a breakout, so its log quantity is the negated count.
                    AddInventoryLogDetails(-1 * borItem.KitToBuildBreakout, borItem.Cost, borItem.ID); // insert qty negative value
                    invLogID = DbRms.DO.CommandItem.InsertInventoryTransferLog(tran, hsInv);
                    invTransferLog.Add(new InventoryTransferLog
                    {
                        CashierID = borItem.CashierID,
                        ComputedQuantity = Convert.ToDouble(hsInv["ComputedQuantity"]),
                        Cost = borItem.Cost,
                        ID = invLogID,
                        ItemID = borItem.ID,
                        Quantity = -1 * borItem.KitToBuildBreakout, // insert qty negative value
                        DateTransferred = DateTime.Now,
                        StoreID = ApplicationSession.Configuration.StoreID,
                        Type = Convert.ToInt16(InventoryTransferType.BuildBreakoutItem)
                    });
                    break;
            }

            // Component entries come first, in Kit order, and the kit's own entry is always last.
            return invTransferLog;
        }
    }
}

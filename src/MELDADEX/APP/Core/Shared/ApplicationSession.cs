/*
 * Lets the forms and business objects announce record saves, and lets other code subscribe to
 * them; the handlers get the record in a SessionEventArgs or in a dedicated EventArgs class. The
 * events belong to an instance, so a handler only hears raises made on the instance it subscribed
 * to. Configuration is static and shared by the whole process. The "before" raises share one
 * argument object among all handlers and report its Cancel flag once they have all run. Collection
 * arguments are copied to arrays, and a null collection becomes an empty array, so handlers never
 * receive null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Core.Shared.Contracts.Models;
using MELDADEX.APP.Core.Shared.Contracts.SalesRepresentative;

namespace MELDADEX.APP.Core.Shared
{
    /// <summary>
    /// The running program's session: the store it runs for (static Configuration, filled at
    /// start) and the record events other parts of the program (synchronisation, add-ins) listen
    /// to. Forms and business objects raise the events through the RaiseEvent_… methods after or
    /// before they write; a "before" method returns true when a handler cancelled the save.
    /// One instance is kept in ServiceProvider.Instance.
    /// </summary>
    public class ApplicationSession
    {
        /// <summary>
        /// Made once and never replaced; callers set StoreID and StoreType on this object, and
        /// StoreID stays 0 until they do.
        /// </summary>
        private static readonly SessionConfiguration _configuration = new SessionConfiguration();

        /// <summary>The store this program runs for and the role of its database.</summary>
        public static SessionConfiguration Configuration
        {
            // There is no setter, so every reader of Configuration sees the same object.
            get { return _configuration; }
        }

        #region Events

        /// <summary>
        /// A "before" event is raised ahead of the write, and any of its handlers can veto the save
        /// through Cancel; the "after" events only report.
        /// </summary>
        public event EventHandler<SessionEventArgs<ICustomer>> CustomerSavedBefore;
        public event EventHandler<SessionEventArgs<ICustomer>> CustomerSavedAfter;
        public event EventHandler<SessionEventArgs<ICustomer>> CustomerAddedAfter;
        public event EventHandler<SessionEventArgs<ICustomer>> CustomerEditedAfter;

        public event EventHandler<SessionEventArgs<IItemModel>> ItemSavedBefore;
        public event EventHandler<SessionEventArgs<IItemModel>> ItemSaved;
        public event EventHandler<ItemPricesSavedEventArgs> ItemPricesSavedAfter;
        public event EventHandler<SessionEventArgs<IItemSerial[]>> ItemSerialSavedAfter;
        public event EventHandler<ItemSerialDeletedEventArgs> ItemSerialDeletedAfter;
        public event EventHandler<SessionEventArgs<IInventoryTransferLog[]>> InventoryTransferLogEntriesSaved;

        public event EventHandler<SessionEventArgs<IItemMessage>> ItemMessageSavedBefore;
        public event EventHandler<SessionEventArgs<IItemMessage>> ItemMessageSavedAfter;
        public event EventHandler<SessionEventArgs<IReasonCode>> ReasonCodeSavedBefore;
        public event EventHandler<SessionEventArgs<IReasonCode>> ReasonCodeSavedAfter;

        public event EventHandler<SessionEventArgs<ISalesRepresentative>> SalesRepresentativeSavedAfter;

        /// <summary>A time clock entry was added; the entity is the entry's model.</summary>
        public event EventHandler<SessionEventArgs<object>> TimeClockAddedAfter;
        public event EventHandler<SessionEventArgs<object>> TimeClockEditedAfter;

        public event EventHandler<ClosedBatchesPostedEventArgs> ClosedBatchesPosted;

        #endregion

        #region Customer

        /// <summary>True when a handler cancelled the save.</summary>
        public bool RaiseEvent_OnCustomerSavedBefore(ICustomer customer)
        {
            return RaiseBefore(CustomerSavedBefore, customer);
        }

        public void RaiseEvent_OnCustomerSavedAfter(ICustomer customer)
        {
            Raise(CustomerSavedAfter, customer);
        }

        public void RaiseEvent_onCustomerAddedAfter(ICustomer customer)
        {
            Raise(CustomerAddedAfter, customer);
        }

        public void RaiseEvent_onCustomerEditedAfter(ICustomer customer)
        {
            Raise(CustomerEditedAfter, customer);
        }

        #endregion

        #region Item

        /// <summary>True when a handler cancelled the save.</summary>
        public bool RaiseEvent_OnItemSavedBefore(IItemModel item)
        {
            return RaiseBefore(ItemSavedBefore, item);
        }

        public void RaiseEvent_OnItemSaved(IItemModel item)
        {
            Raise(ItemSaved, item);
        }

        /// <summary>Price columns of an item changed; changedFields names them.</summary>
        public void RaiseEvent_OnItemPricesSavedAfter(IItemPrices item, Dictionary<string, bool> changedFields, int storeID)
        {
            // The delegate is copied to a local first, so a handler removed between the null check
            // and the call cannot leave a null to invoke.
            EventHandler<ItemPricesSavedEventArgs> handler = ItemPricesSavedAfter;
            if (handler != null) handler(this, new ItemPricesSavedEventArgs(item, changedFields, storeID));
        }

        public void RaiseEvent_OnItemSerialSavedAfter(IEnumerable<IItemSerial> serials)
        {
            // ToArray copies the sequence, so handlers see the serials as they were at the raise
            // even if the caller's collection changes later.
            Raise(ItemSerialSavedAfter, serials == null ? new IItemSerial[0] : serials.ToArray());
        }

        public void RaiseEvent_OnItemSerialDeletedAfter(int storeID, Guid syncGuid)
        {
            EventHandler<ItemSerialDeletedEventArgs> handler = ItemSerialDeletedAfter;
            // Only the store ID and the SyncGuid are passed; there is no serial object in this
            // event.
            if (handler != null) handler(this, new ItemSerialDeletedEventArgs(storeID, syncGuid));
        }

        public void RaiseEvent_onInventoryTransferLogEntriesSaved(IEnumerable<IInventoryTransferLog> entries)
        {
            Raise(InventoryTransferLogEntriesSaved, entries == null ? new IInventoryTransferLog[0] : entries.ToArray());
        }

        /// <summary>True when a handler cancelled the save.</summary>
        public bool RaiseEvent_onItemMessageSavedBefore(IItemMessage message)
        {
            return RaiseBefore(ItemMessageSavedBefore, message);
        }

        public void RaiseEvent_onItemMessageSavedAfter(IItemMessage message)
        {
            Raise(ItemMessageSavedAfter, message);
        }

        /// <summary>True when a handler cancelled the save.</summary>
        public bool RaiseEvent_onReasonCodeSavedBefore(IReasonCode reasonCode)
        {
            return RaiseBefore(ReasonCodeSavedBefore, reasonCode);
        }

        public void RaiseEvent_onReasonCodeSavedAfter(IReasonCode reasonCode)
        {
            Raise(ReasonCodeSavedAfter, reasonCode);
        }

        #endregion

        #region People and batches

        public void RaiseEvent_onSalesRepresentativeSavedAfter(ISalesRepresentative salesRep)
        {
            Raise(SalesRepresentativeSavedAfter, salesRep);
        }

        public void RaiseEvent_onTimeClockAddedAfter(object timeClockEntry)
        {
            Raise(TimeClockAddedAfter, timeClockEntry);
        }

        public void RaiseEvent_onTimeClockEditedAfter(object timeClockEntry)
        {
            Raise(TimeClockEditedAfter, timeClockEntry);
        }

        /// <summary>Closed batches were posted to the ledger; xml is the posting file's content.</summary>
        public void RaiseEvent_PostClosedBatches(IBatchModel[] batches, string xml)
        {
            EventHandler<ClosedBatchesPostedEventArgs> handler = ClosedBatchesPosted;
            // Null batches become an empty array; xml is passed on unchanged and may be null.
            if (handler != null) handler(this, new ClosedBatchesPostedEventArgs(batches ?? new IBatchModel[0], xml));
        }

        #endregion

        private void Raise<T>(EventHandler<SessionEventArgs<T>> handler, T entity)
        {
            // When nobody subscribed, nothing is created and the entity is not looked at.
            if (handler != null) handler(this, new SessionEventArgs<T>(entity));
        }

        private bool RaiseBefore<T>(EventHandler<SessionEventArgs<T>> handler, T entity)
        {
            // With no subscribers the save counts as not cancelled.
            if (handler == null) return false;
            // Every handler of the multicast delegate gets this same object in turn, so a later
            // handler sees Cancel as the earlier ones left it and can clear it again; for example,
            // if one sets it true and the next sets it false, the save goes ahead.
            SessionEventArgs<T> e = new SessionEventArgs<T>(entity);
            handler(this, e);
            // Cancel is read only after all handlers have run; if a handler throws, the exception
            // reaches the caller and the remaining handlers are skipped.
            return e.Cancel;
        }
    }

    /// <summary>The store the program runs for: its ID and the role of its database.</summary>
    public class SessionConfiguration
    {
        public SessionConfiguration()
        {
            // A new configuration counts as a local store until something sets StoreType.
            StoreType = StoreDatabaseType.sLOCAL;
        }

        public int StoreID { get; set; }

        public StoreDatabaseType StoreType { get; set; }
    }

    public class ItemPricesSavedEventArgs : EventArgs
    {
        public ItemPricesSavedEventArgs(IItemPrices item, Dictionary<string, bool> changedFields, int storeID)
        {
            Item = item;
            // A null changedFields is replaced by an empty dictionary, so handlers can look
            // columns up without checking for null.
            ChangedFields = changedFields ?? new Dictionary<string, bool>();
            StoreID = storeID;
        }

        public IItemPrices Item { get; private set; }
        public Dictionary<string, bool> ChangedFields { get; private set; }
        public int StoreID { get; private set; }
    }

    public class ItemSerialDeletedEventArgs : EventArgs
    {
        public ItemSerialDeletedEventArgs(int storeID, Guid syncGuid)
        {
            StoreID = storeID;
            SyncGuid = syncGuid;
        }

        public int StoreID { get; private set; }
        public Guid SyncGuid { get; private set; }
    }

    public class ClosedBatchesPostedEventArgs : EventArgs
    {
        public ClosedBatchesPostedEventArgs(IBatchModel[] batches, string xml)
        {
            // The array is stored as given and not copied, so handlers share it with the caller.
            Batches = batches;
            Xml = xml;
        }

        public IBatchModel[] Batches { get; private set; }
        public string Xml { get; private set; }
    }
}

/*
 * Keeps the suppliers of an item in memory and writes them to the database. Suppliers gives each
 * added entry a running string key and marks it live. It does not check for duplicates. Remove
 * flags the entry with the given key as deleted, Clear empties the whole list, and DataSource
 * returns only the entries that are not flagged. Each Supplier then saves itself inside a caller's
 * SqlTransaction. Live entries are updated or else inserted, and flagged ones are deleted by ID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using System.Data.SqlClient;


namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// One supplier link for an item. Deleted 0 keeps the row on Save; any other value deletes it.
    /// Primary and SupplierName are not among the values Save writes.
    /// </summary>
    public class Supplier
    {

        private int _ID;
        private int _SupplierID;
        private int _ItemID;
        private string _SupplierName;
        private bool _Primary;
        private string _ReorderNumber;
        private double _MinimumOrder;
        private double _MasterPackQuantity;
        private double _Cost;


        private string _Key;
        private short _Deleted;

        private Hashtable hsSupList;

        public Supplier() { 
        
        }

        #region private methods
        /// <summary>
        /// Puts seven values into a new table on each call: ID, ItemID, SupplierID, ReorderNumber,
        /// MinimumOrder, MasterPackQuantity and Cost. Save calls it before the update.
        /// </summary>
        void AddSupplierDetails()
        {
            hsSupList = new Hashtable();
            hsSupList.Add("ID", _ID);
            hsSupList.Add("ItemID", _ItemID);
            hsSupList.Add("SupplierID", _SupplierID);
            hsSupList.Add("ReorderNumber", _ReorderNumber);
            hsSupList.Add("MinimumOrder", _MinimumOrder);
            hsSupList.Add("MasterPackQuantity", _MasterPackQuantity);
            hsSupList.Add("Cost", _Cost);
        }
        #endregion


        #region public property
        public int ID
        {
            set { _ID = value; }
            get { return _ID; }
        }
        public int SupplierID
        {
            set { _SupplierID = value; }
            get { return _SupplierID; }
        }
        public int ItemID
        {
            set { _ItemID = value; }
            get { return _ItemID; }
        }
        public bool Primary
        {
            set { _Primary = value; }
            get { return _Primary; }
        }
        public string SupplierName
        {
            set { _SupplierName = value; }
            get { return _SupplierName; }
        }
        public string ReorderNumber
        {
            set { _ReorderNumber = value; }
            get { return _ReorderNumber; }
        }
        public double MinimumOrder
        {
            set { _MinimumOrder = value; }
            get { return _MinimumOrder; }
        }
        public double MasterPackQuantity
        {
            set { _MasterPackQuantity = value; }
            get { return _MasterPackQuantity; }
        }
        public double Cost
        {
            set { _Cost = value; }
            get { return _Cost; }
        }
        public string Key
        {
            set { _Key = value; }
            get { return _Key; }
        }
        public short Deleted
        {
            set { _Deleted = value; }
            get { return _Deleted; }
        }

        #endregion 

        #region public methods
        /// <summary>
        /// Tries the update first and inserts the same values only when the update returns 0. A
        /// flagged entry is deleted using only its ID.
        /// </summary>
        public void Save(SqlTransaction tran)
        {
            if (Deleted == 0)
            {
                AddSupplierDetails();

                if (GlobalRMS.DbRms.DO.CommandItem.UpdateSupplierList(tran, hsSupList) == 0)
                {
                    GlobalRMS.DbRms.DO.CommandItem.InsertSupplierList(tran, hsSupList);
                }

            }
            else
            {
                GlobalRMS.DbRms.DO.CommandItem.DeleteSupplierList(tran,_ID);
            }
        }
        #endregion
    }
    public class Suppliers : IEnumerable<Supplier>
    {
        #region private member
        private List<Supplier> _Suppliers;
        /// <summary>
        /// The static key is shared by all Suppliers instances. Search sets it right before Find
        /// calls the predicate.
        /// </summary>
        private static string _Key;
        /// <summary>
        /// The count is never lowered by Remove or Clear, so keys keep rising across both.
        /// </summary>
        private int _SupplierCount;
        private Supplier _Supplier;
        #endregion 

        public Suppliers() 
        {
            _Suppliers = new List<Supplier>();
        }

        #region public methods
        /// <summary>
        /// Numbers the entry from the counter: the first add gets key "1" and the second "2". It
        /// marks the entry live and appends it without checking for duplicates. It returns the same
        /// object it was given.
        /// </summary>
        public Supplier Add(Supplier Supplier)
        {
            _SupplierCount++;
            Supplier.Key = Convert.ToString(_SupplierCount);
            Supplier.Deleted = 0;
            _Suppliers.Add(Supplier);
            _Supplier = Supplier;
            return _Supplier;
        }
        /// <summary>
        /// Finds the entry whose Key equals the argument and sets Deleted to 1. The entry stays in
        /// the list so that its Save can delete the row. A key that does not match anything is
        /// ignored.
        /// </summary>
        public void Remove(string SupplierKey)
        {
            try
            {
                Supplier _supplier = null;
                _supplier = Search(SupplierKey);
                if (_supplier != null)
                    _supplier.Deleted = 1;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }

        }
        /// <summary>
        /// Drops every entry without flagging it, but keeps the counter. After two adds and a
        /// Clear, the next add gets key "3". Dropped entries no longer appear when enumerating, so
        /// no delete is issued for them that way.
        /// </summary>
        public void Clear()
        {
            try
            {
                _Suppliers.Clear();
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }
        /// <summary>
        /// Returns the first entry with a matching Key, or null. The match is also stored in
        /// _Supplier. Exceptions are reported through HandleError, and null is returned.
        /// </summary>
        public Supplier Search(string SupplierKey)
        {
            try
            {
                _Key = SupplierKey;
                _Supplier = _Suppliers.Find(SearchSupplierByKey);
                return _Supplier;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
                return null;
            }
        }
        private static bool SearchSupplierByKey(Supplier Supplier)
        {
            if (_Key == Supplier.Key)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Counts all entries, including those flagged as deleted.
        /// </summary>
        public int Count
        {
            get
            {
                return _Suppliers.Count;
            }
        }
        /// <summary>
        /// Returns a new array of the entries with Deleted 0, in the order they were added.
        /// </summary>
        public Supplier[] DataSource
        {
            get
            {
                var v = from supplier in _Suppliers
                        where supplier.Deleted == 0
                        select supplier;
                return v.ToArray();
            }
        }
        #endregion

        #region IEnumerable<Supplier> Members
        /// <summary>
        /// Yields every entry, flagged or not.
        /// </summary>
        public IEnumerator<Supplier> GetEnumerator()
        {
            foreach (Supplier objSupplier in _Suppliers)
            {
                yield return objSupplier;
            }
        }
        #endregion

        #region IEnumerable Members
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator() as System.Collections.IEnumerator;
        }
        #endregion

    }
}

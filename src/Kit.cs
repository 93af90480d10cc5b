/*
 * Keeps the components of a kit in memory and writes them back one by one. Kit.Add gives each
 * component a sequential string key, Remove only marks a component deleted, and DataSource lists
 * the unmarked ones. Enumerating a Kit yields every component, marked or not. This lets a caller
 * call KitComponent.Save on each inside one open transaction, which updates or inserts a live
 * component and deletes a marked one by its ID.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Collections;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.RMSPOP.Forms
{
    /** @brief Definition of a kit
     * 
     */
    public class Kit : IEnumerable<KitComponent>
    {
        /// <summary>
        /// Every component ever added, including those marked deleted; nothing here removes entries
        /// from this list.
        /// </summary>
        private List<KitComponent> _Kit;
        /// <summary>
        /// Static, so it is shared by every Kit instance. Search writes the key here for its match
        /// delegate to read.
        /// </summary>
        private static string _Key;
        /// <summary>
        /// Counts calls to Add and is never decremented, so keys stay unique within a Kit even
        /// after Remove.
        /// </summary>
        private int _KitCompCount;
        private KitComponent _KitComponent;

        public Kit()
        {
            _Kit = new List<KitComponent>();
        }
        /// <summary>
        /// Numbers components from 1: three Adds give keys "1", "2" and "3", and after Remove("2")
        /// the next Add still gets "4". Deleted is reset to 0 so the component is added as live
        /// even if it was marked before.
        /// </summary>
        public KitComponent Add(KitComponent KitComponent)
        {
            _KitCompCount++;
            KitComponent.Key = Convert.ToString(_KitCompCount);

            KitComponent.Deleted = 0;
            _Kit.Add(KitComponent);
            _KitComponent = KitComponent;
            return _KitComponent;
        }
        /// <summary>
        /// Soft delete: the component stays in the list with Deleted = 1 so a later save can delete
        /// its row. An unknown key is ignored, and errors go to GlobalRMS.HandleError.
        /// </summary>
        public void Remove(string KitCompKey)
        {
            try
            {
                KitComponent kitcomp = null;
                kitcomp = Search(KitCompKey);
                if (kitcomp != null)
                    kitcomp.Deleted = 1;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }
        /// <summary>
        /// Returns the first component whose Key equals the given key, or null, and also stores the
        /// match in _KitComponent. Components marked deleted are still found.
        /// </summary>
        public KitComponent Search(string Kitkey)
        {
            try
            {
                _Key = Kitkey;
                _KitComponent = _Kit.Find(delegate(KitComponent KitComponent) { return KitComponent.Key == _Key; });
                return _KitComponent;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
                return null;
            }

        }

        /// <summary>
        /// Counts every component, including ones marked deleted, so it can exceed
        /// DataSource.Length.
        /// </summary>
        public int Count
        {
            get
            {
                return _Kit.Count;
            }
        }
        /// <summary>
        /// Builds a new array of the live components (Deleted == 0) in insertion order. Later
        /// changes to the kit do not alter an array already returned.
        /// </summary>
        public KitComponent[] DataSource
        {
            get
            {
                var ds = from kitcomp in _Kit
                         where kitcomp.Deleted == 0
                         select kitcomp;
                return ds.ToArray<KitComponent>();
            }
        }

        private static bool SearchComponentByKey(KitComponent KitComponent)
        {
            if (KitComponent.Key == _Key) return true; else return false;

        }
        #region IEnumerable<KitComponent> Members

        /// <summary>
        /// Yields marked components too, which lets a save loop delete their rows.
        /// </summary>
        public IEnumerator<KitComponent> GetEnumerator()
        {
            foreach (KitComponent objKitComp in _Kit)
            {
                yield return objKitComp;                
            }
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }

    public class KitComponent
    {
        private int _ID;
        private int _KitItemID;
        private int _ComponentItemID;
        private double _Quantity;
        private string _ItemLookupCode;
        private string _Description;
        private decimal _Price;
        private double _QuantityCommitted;
        private double _ActualQuantity;
        private decimal _Cost;
        private string _Key;
        private short _Deleted;
        /// <summary>
        /// Built by AddKitDetails just before a save. It holds only ID, KitItemID, ComponentItemID
        /// and Quantity, so the other properties are not written by Save.
        /// </summary>
        private Hashtable hsKit;
        private bool _IsWholeNumber;

        public bool IsWholeNumber
        {
            get { return _IsWholeNumber; }
            set { _IsWholeNumber = value; }
        }

        public KitComponent()
        {

        }

        public int ID { get { return _ID; } set { _ID = value; } }
        public int KitItemID { get { return _KitItemID; } set { _KitItemID = value; } }
        public int ComponentItemID { get { return _ComponentItemID; } set { _ComponentItemID = value; } }
        public string ItemLookupCode { get { return _ItemLookupCode; } set { _ItemLookupCode = value; } }
        public string Description { get { return _Description; } set { _Description = value; } }
        public decimal Price { get { return _Price; } set { _Price = value; } }
        public double Quantity { get { return _Quantity; } set { _Quantity = value; } }
        public string Key { get { return _Key; } set { _Key = value; } }
        public short Deleted { get { return _Deleted; } set { _Deleted = value; } }
        public double QuantityCommitted { get { return _QuantityCommitted; } set { _QuantityCommitted = value; } }
        public double ActualQuantity { get { return _ActualQuantity; } set { _ActualQuantity = value; } }
        public decimal Cost { get { return _Cost; } set { _Cost = value; } }


        private void AddKitDetails()
        {

            hsKit = new Hashtable();
            hsKit.Add("ID", _ID);
            hsKit.Add("KitItemID", _KitItemID);
            hsKit.Add("ComponentItemID", _ComponentItemID);
            hsKit.Add("Quantity", _Quantity);
        }
        /// <summary>
        /// Save The Kit component, or delete it when it is marked as deleted
        /// </summary>
        /// <param name="tran">Open transaction</param>
        public void Save(SqlTransaction tran)
        {
            // Deleted 0 means live: update the row, and insert it when the update reports 0 rows.
            // Any other value deletes the row by _ID within the caller's transaction.
            if (_Deleted == 0)
            {
                AddKitDetails();

                if (GlobalRMS.DbRms.DO.CommandItem.UpdateKit(tran, hsKit) == 0)
                {
                    GlobalRMS.DbRms.DO.CommandItem.InsertKit(tran, hsKit);
                }
            }
            else
            {
                GlobalRMS.DbRms.DO.CommandItem.DeleteKit(tran, _ID);
            }
        }

    }
}

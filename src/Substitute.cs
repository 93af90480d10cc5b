/*
 * Keeps an item's substitute items in memory and writes them to the database. Substitutes gives
 * each added entry a running key and marks it live. It refuses a second entry with the same item
 * lookup code. Remove only flags the matching entry as deleted, and DataSource returns the entries
 * that are not flagged. Each Substitute then saves itself inside a caller's SqlTransaction: live
 * entries are updated or inserted, and flagged ones are deleted by ID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using System.Data.SqlClient;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// One substitute link. Deleted 0 means the row is kept on Save; any other value means it is
    /// deleted. Save writes only ID, ItemID and SubstituteItemID; ItemLookupCode, Description and
    /// Price stay in memory.
    /// </summary>
    public class Substitute
    {
        private string _ItemLookupCode;
        private string _Description;
        private double _Price;
        private int _ID;
        private int _ItemID;
        private int _SunstituteItemID;

        private string _Key;
        private short _Deleted;

        private Hashtable hsSub;

        public Substitute() { 
        
        }

        #region public property
        public string ItemLookupCode
        {
            set { _ItemLookupCode = value; }
            get { return _ItemLookupCode; }
        }
        public string Description
        {
            set { _Description = value; }
            get { return _Description; }
        }
        public double Price
        {
            set { _Price = value; }
            get { return _Price; }
        }
        public int ID
        {
            set { _ID = value; }
            get { return _ID; }
        }
        public int ItemID
        {
            set { _ItemID = value; }
            get { return _ItemID; }
        }
        public int SubstituteItemID
        {
            set { _SunstituteItemID = value; }
            get { return _SunstituteItemID; }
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
        /// Rebuilds the parameter table from scratch on every call. Save calls it before the
        /// update, so that the values written are the current ones.
        /// </summary>
        void AddSubstituteDetails()
        {
            hsSub = new Hashtable();
            hsSub.Add("ID", _ID);
            hsSub.Add("ItemID", _ItemID);
            hsSub.Add("SubstituteItemID", _SunstituteItemID);
        }
        /// <summary>
        /// The update is tried first. If it returns 0, the same table is sent to the insert.
        /// Deletion needs only the ID.
        /// </summary>
        public void Save(SqlTransaction tran) 
        {
            if (_Deleted == 0)
            {
                AddSubstituteDetails();

                if (GlobalRMS.DbRms.DO.CommandItem.UpdateSubstitute(tran, hsSub) == 0)        
                    GlobalRMS.DbRms.DO.CommandItem.InsertSubstitute(tran, hsSub);

            }
            else
            {
                GlobalRMS.DbRms.DO.CommandItem.DeleteSubstitute(tran,_ID);
            }
        }
        #endregion
    }

    public class Substitutes : IEnumerable<Substitute>
    {
        #region private members
        private List<Substitute> _Substitutes;
        /// <summary>
        /// The key is static, so it is shared by every Substitutes instance. Search sets it just
        /// before Find runs the predicate, which reads it.
        /// </summary>
        private static string _Key;
        /// <summary>
        /// The counter only grows, and Remove never lowers it, so keys are not reused. For example,
        /// after three adds and one remove, the next key is "4".
        /// </summary>
        private int _SubstituteCount;
        private Substitute _Substitute;
        #endregion 

        public Substitutes()
        {
            _Substitutes = new List<Substitute>();
        }

        #region public methods
        /// <summary>
        /// The counter is raised and Key and Deleted are set on the passed object before the
        /// duplicate check. So a refused entry still uses up a number. If keys "1" and "2" are
        /// taken, a duplicate consumes "3" and the next accepted entry gets "4".
        /// </summary>
        public Substitute Add(Substitute Substitute)
        {
            try
            {
                _SubstituteCount++;
                Substitute.Key = Convert.ToString(_SubstituteCount);
                Substitute.Deleted = 0;
                Substitute _objSubstitute = null;
               // Search scans the whole list, so entries already flagged as deleted also count as
               // duplicates. A lookup code cannot be added again after it was removed.
               _objSubstitute= Search(Convert.ToString(Substitute.ItemLookupCode)); //search by item Lookup code
                if (_objSubstitute != null)
                {
                    throw new ValidationException(AppResource.ITEM_SUBSTITUTE_DUPLICATE_MSG);
                }
            
                _Substitutes.Add(Substitute);
                _Substitute = Substitute;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return _Substitute;
        }
        /// <summary>
        /// Finds the entry through Search and flags it with Deleted 1. The entry stays in the list
        /// so that its Save can issue the delete. If nothing matches, nothing happens. Errors are
        /// passed to HandleError instead of being thrown.
        /// </summary>
        public void Remove(string SubstituteKey)
        {
            try
            {
                Substitute _removeSub = null;
                _removeSub= Search(SubstituteKey);
                if (_removeSub!=null)
                    _removeSub.Deleted = 1;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }

        }
        /// <summary>
        /// Returns the first entry whose ItemLookupCode equals the argument, or null if none does.
        /// The result is also stored in _Substitute. Any exception is reported and null is
        /// returned.
        /// </summary>
        public Substitute Search(string SubstituteKey)
        {
            try
            {
                _Key = SubstituteKey;
                _Substitute = _Substitutes.Find(SearchSubstituteByKey);
                return _Substitute;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Counts every entry, including those flagged as deleted, so it can be larger than
        /// DataSource.Length.
        /// </summary>
        public int Count
        {
            get
            {
                return _Substitutes.Count;
            }
        }
        private static bool SearchSubstituteByKey(Substitute Substitute)
        {
            if (_Key == Substitute.ItemLookupCode)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Returns a new array of the entries with Deleted 0, in the order they were added.
        /// </summary>
        public Substitute[] DataSource 
        { 
            get
            {
                var v = from substitute in _Substitutes  
                        where substitute.Deleted ==0
                        select substitute;
                return v.ToArray();
            }
        }

        #endregion
        #region IEnumerable<Substitute> Members

        /// <summary>
        /// Yields every entry, including flagged ones. A caller that saves each enumerated entry
        /// therefore also issues the deletes.
        /// </summary>
        public IEnumerator<Substitute> GetEnumerator()
        {
            foreach (Substitute objSubstitute in _Substitutes)
            {
                yield return objSubstitute;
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

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MELDADEX.APP.BO;
using MELDADEX.AR.BO;

namespace MELDADEX.RMSPOP.Forms
{
        /// <summary>
        /// Alias list with soft delete. Remove(string) only flags an item, so Count and the
        /// enumerator include flagged items, while DataSource excludes them.
        /// </summary>
        public class Aliases : IEnumerable<borAlias>
        {
                #region variables
                private List<borAlias> _Aliases;
                private static string _Key;
                private int _AliasCount;
                private borAlias _borAlias;
                #endregion

                #region Public Methods
                /// <summary>
                /// Constructor for the Alias collection.
                /// </summary>
                public Aliases()
                {
                        _Aliases = new List<borAlias>();
                }
                /// <summary>
                /// Add a Alias object to the collection.
                /// </summary>
                /// <param name="borAlias">The borAlias object to add to the collection.</param>
                /// <returns>Returns the borAlias object that has been added.</returns>
                public borAlias Add(borAlias borAlias)
                {
                        // Keys come from a counter that never decreases. The first Add gets "1",
                        // the next "2", and so on, so a key is never reused even after
                        // Remove(borAlias) shrinks the list.
                        this._AliasCount++;
                        borAlias.Key = Convert.ToString(_AliasCount);
                        // Adding always clears the flag, so a previously flagged alias added again
                        // becomes visible with a new key.
                        borAlias.Deleted = 0;
                        this._Aliases.Add(borAlias);
                        _borAlias = borAlias;
                        return _borAlias;
                }
                /// <summary>
                /// Method to change the Deleted database source column to 1, which will
                /// remove the alias from the collection when set in the DataSource
                /// collection property.
                /// </summary>
                /// <param name="AliasKey">The Key property of the item to remove.</param>
                public void Remove(string AliasKey)
                {
                        // An unknown key finds nothing and leaves the list unchanged.
                        try
                        {
                                borAlias Alias = null;

                                // call the Search method to retrieve a reference to the item requested.
                                Alias = Search(AliasKey);

                                if (Alias != null)
                                        Alias.Deleted = 1; // remove the alias from collection.

                        }
                        catch (Exception ex)
                        {
                                GlobalRMS.HandleError(ex.Message);
                        }
                }
                /// <summary>
                /// Method to remove a borAlias object from the collection list.
                /// </summary>
                /// <param name="borAlias">The borAlias object to remove.</param>
                public void Remove(borAlias borAlias)
                {

                        // Removes the object from the list itself, unlike Remove(string). A null
                        // argument does nothing.
                        try
                        {
                                if (borAlias != null)
                                        this._Aliases.Remove(borAlias);
                        }
                        catch (Exception ex)
                        {
                                GlobalRMS.HandleError(ex.Message);
                        }
                }
                /// <summary>
                /// Search and returns the borAlias object with the specified key.
                /// </summary>
                /// <param name="AliasKey">The Key property of the item to search.</param>
                /// <returns>Return the borAlias object found in the collection list.</returns>
                public borAlias Search(string AliasKey)
                {
                        try
                        {
                                // _Key is static and shared by every Aliases instance, and the
                                // Find predicate reads it. A search is correct only when no other
                                // Search runs at the same time.
                                _Key = AliasKey;
                                // Find returns the first match, or null when none matches.
                                _borAlias = _Aliases.Find(SearchAliasByKey);

                                return _borAlias;
                        }
                        catch (Exception ex)
                        {
                                GlobalRMS.HandleError(ex.Message);
                                return null;
                        }
                }
                /// <summary>
                /// Method to search and find a borAlias object by a specific key value.
                /// </summary>
                /// <param name="borAlias">The borAlias object to search.</param>
                /// <returns>Returns true if found matching key; otherwise returns false.</returns>
                private static bool SearchAliasByKey(borAlias borAlias)
                {

                        // Ordinal, case-insensitive comparison. Keys produced by Add are digits
                        // only.
                        if (String.Equals(borAlias.Key, _Key, StringComparison.OrdinalIgnoreCase)) return true;
                        else return false;
                }
                #endregion

                #region Public Properties
                /// <summary>
                /// The Number of items in the Alias collection, including items
                /// flagged as deleted.
                /// </summary>
                public int Count
                {
                        get { return _Aliases.Count; }
                }
                /// <summary>
                /// The DataSource collection property to retrieve all Alias objects.  This
                /// property may be used to assign a data source to UI list controls.  Thus
                /// returning only items that are not deleted.
                /// </summary>

                public borAlias[] DataSource
                {
                        get
                        {

                                // Only items with Deleted equal to 0. A new array is built on each
                                // read, so changing the array does not change the collection, but
                                // its elements are the same objects.
                                var temp = from alias in _Aliases
                                           where alias.Deleted == 0
                                           select alias;


                                return temp.ToArray<borAlias>();
                        }
                }


                #endregion

                #region Enumerator Methods

                public IEnumerator<borAlias> GetEnumerator()
                {
                        // Yields flagged items too. Adding to or removing from the list while
                        // iterating makes the List enumerator throw.
                        foreach (borAlias objAlias in this._Aliases)
                        {
                                yield return objAlias;
                        }
                }

                #endregion

                #region IEnumerable Members

                System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
                {
                        return this.GetEnumerator();
                }

                #endregion
        }
}

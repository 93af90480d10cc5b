/*
 * Keeps an in-memory list of borCategory objects and gives each added one a string key from a
 * running counter, so keys run "1", "2", "3" in the order of adding. Search finds an entry by that
 * key. Remove by key only flags the entry as deleted, while Remove by object takes it out of the
 * list. Errors from removing or searching go to GlobalRMS.HandleError rather than to the caller.
 */
using System;
using System.Collections.Generic;
using SelneRia.POS.Common;
using System.Data.SqlClient;
using System.Collections;

namespace MELDADEX.RMSPOP.Forms
{
    public class Categories : IEnumerable<borCategory>
    {

        private List<borCategory> _Categories;
        /// <summary>
        /// Static, so the key being sought is shared by every Categories instance; Search writes it
        /// just before Find calls SearchCategoryByKey, which reads it.
        /// </summary>
        private static string _Key;
        private int _catCount;
        private borCategory _borCategory;

        public Categories()
        {
            _Categories = new List<borCategory>();
            _borCategory = new borCategory();
        }

        public borCategory Add(borCategory borCategory)
        {
            // The counter is never lowered, so keys are not reused: after keys "1" to "3",
            // physically removing one and adding again yields "4".
            _catCount++;
            _Categories.Add(borCategory);
            borCategory.Key = Convert.ToString(_catCount);
            borCategory.Deleted = 0;
            _borCategory = borCategory;
            return _borCategory;
        }


        public void Remove(string catKey)
        {
            try
            {
                borCategory borCategory = null;
                borCategory = Search(catKey);
                if (borCategory != null)
                {
                    // Soft delete: the entry stays in the list, so Count and enumeration still
                    // include it.
                    borCategory.Deleted = 1;
                }

            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }


        }

        public void Remove(borCategory borCategory)
        {
            try
            {
                if (borCategory != null)
                    _Categories.Remove(borCategory);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }


        }


        public borCategory Search(string catKey)
        {
            try
            {
                _Key = catKey;
                _borCategory = _Categories.Find(SearchCategoryByKey);
                return _borCategory;

            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
                // A lookup that throws is reported and treated as not found.
                return null;
            }


        }
        private static bool SearchCategoryByKey(borCategory objCat)
        {
            if (objCat.Key == _Key)
            {
                return true;
            }

            else
            {
                return false;
            }

        }



        public int Count
        {
            get { return _Categories.Count; }
        }





        public IEnumerator<borCategory> GetEnumerator()
        {

            foreach (borCategory objCat in _Categories)
            {
                yield return objCat;
            }

        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

}

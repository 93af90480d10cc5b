/*
 * Keeps the attributes of one dimension in memory, giving each a string key and marking removals
 * with a flag instead of taking them out of the list. Enumeration returns every item, flagged ones
 * included, which lets Dimension.Save delete their rows. DataSource and NonDeletedCount show only
 * items whose Deleted is 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using RMS.DB;
using RMS.BO;

namespace MELDADEX.RMSPOP.Forms
{
    public class DimensionAttributes : IEnumerable<DimensionAttribute>
    {
        #region members
        private List<DimensionAttribute> _DimensionAttributes;
        /// <summary>
        /// Static so that the static predicate can read the key being searched; it is shared by
        /// every instance.
        /// </summary>
        private static string _Key;
        private int _DimCount;
        private DimensionAttribute _DimensionAtrribute;
        #endregion

        public DimensionAttributes()
        {
            _DimensionAttributes = new List<DimensionAttribute>();
        }
        public void Add(DimensionAttribute dimAttribute)
        {
            // Keys come from a running counter: the first Add gives "1" and the second "2", and
            // keys are not reused after Remove.
            _DimCount++;
            dimAttribute.Key = Convert.ToString(_DimCount);
            dimAttribute.Deleted = 0;
            _DimensionAttributes.Add(dimAttribute);
        }

        /// <summary>
        /// Unknown keys are ignored; a matching item stays in the list with Deleted set to 1.
        /// </summary>
        public void Remove(string DimKey)
        {
            try
            {
                DimensionAttribute dimAttribute = null;
                dimAttribute = this.Search(DimKey);
                if (dimAttribute != null)
                    dimAttribute.Deleted = 1;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        /// <summary>
        /// Returns the first item whose Key equals the given string, or null when none matches.
        /// </summary>
        public DimensionAttribute Search(string Dimkey)
        {
            try
            {
                _Key = Dimkey;
                _DimensionAtrribute = _DimensionAttributes.Find(SearchDimensionByKey);
                return _DimensionAtrribute;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
                return null;
            }
        }

        private static bool SearchDimensionByKey(DimensionAttribute DimensionAttribute)
        {
            if (DimensionAttribute.Key == _Key) return true;
            else return false;
        }
        /// <summary>
        /// Number of DimensionAttributes
        /// </summary>
        public int Count
        {
            get
            {
                return _DimensionAttributes.Count;
            }
        }

        /// <summary>
        /// Example: after three Adds and Remove("2"), Count is 3, while NonDeletedCount and
        /// DataSource.Length are both 2.
        /// </summary>
        public int NonDeletedCount
        {
            get
            {
                var nonDeleted = _DimensionAttributes.Where(dimatt => dimatt.Deleted == 0);
                return nonDeleted.ToArray().Count();
            }
        }
        public DimensionAttribute[] DataSource
        {
            get
            {
                var nonDeleted = _DimensionAttributes.Where(dimatt => dimatt.Deleted == 0);
                return nonDeleted.ToArray();
            }
        }
        #region IEnumerable<DimensionAttribute> Members

        public IEnumerator<DimensionAttribute> GetEnumerator()
        {
            foreach (DimensionAttribute objDim in _DimensionAttributes)
            {
                yield return objDim;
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

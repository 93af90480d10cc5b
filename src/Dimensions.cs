/*
 * Keeps a list of borDimension objects keyed by an internal counter, with lookup by key or by
 * DimensionName. Remove by key only sets Deleted to 1, while Remove by enumDimensionCount takes
 * the item out of the list. UpdateDeleted sets the same flag on every item. Enumeration returns
 * all items in the list regardless of their flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RMS.DB;
using RMS.BO;

namespace MELDADEX.RMSPOP.Forms
{
    public class Dimensions : IEnumerable<borDimension>
    {
        #region members
        List<borDimension> _Dimensions;
        /// <summary>
        /// Static so that SearchDimensionByKey can read it; it is shared by every instance.
        /// </summary>
        private static string _Key;
        private borDimension _borDimension;
        private int _Count;

        #endregion

        /// <summary>
        /// Returns the first dimension with the given name, or null.
        /// </summary>
        public borDimension this[string name]
        {
            get
            {
                return this._Dimensions.FirstOrDefault(d => d.DimensionName == name);
            }
        }

        public Dimensions()
        {
            _Dimensions = new List<borDimension>();
        }
        public void Add(borDimension borDimension)
        {
            _Count++;
            borDimension.Key = Convert.ToString(_Count);
            borDimension.Deleted = 0;
            _Dimensions.Add(borDimension);
        }
        /// <summary>
        /// Number of Dimensions
        /// </summary>
        public int Count
        {
            // Reports how many times Add has run; neither Remove overload lowers it, so it can
            // exceed the number of items enumerated.
            get
            {
                return _Count;
            }
        }

        public void Remove(string DimKey)
        {
            try
            {
                borDimension borDimension = null;
                borDimension = this.Search(DimKey);
                if (borDimension != null)
                    borDimension.Deleted = 1;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        public void Remove(enumDimensionCount DimensionCount)
        {
            try
            {
                // SingleOrDefault throws when two items share the count, and the catch reports
                // that; with no match, null is passed to List.Remove and nothing changes.
                borDimension borDimension = _Dimensions.SingleOrDefault(dim => dim.DimensionCount == DimensionCount);

                _Dimensions.Remove(borDimension);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        public borDimension Search(string Dimkey)
        {
            try
            {
                _Key = Dimkey;
                _borDimension = _Dimensions.Find(SearchDimensionByKey);
                return _borDimension;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Sets the flag on every item, including ones Remove has already flagged.
        /// </summary>
        public void UpdateDeleted(int deleted)
        {
            foreach (borDimension dim in _Dimensions)
                dim.Deleted = deleted;
        }
        private static bool SearchDimensionByKey(borDimension borDimension)
        {
            if (borDimension.Key == _Key) return true;
            else return false;
        }
        #region IEnumerable<Dimension> Members

        public IEnumerator<borDimension> GetEnumerator()
        {
            foreach (borDimension objDim in _Dimensions)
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

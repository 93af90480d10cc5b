/*
 * Holds a list of QuantityDiscount entries along with header fields such as ID, Description and
 * the odd-item flags. Add numbers each entry from a running counter, and Search looks entries up
 * by that number through a predicate that reads the shared _rIndex field. DataSouce exposes the
 * entries whose RowIndex is non-zero as an array, while enumeration yields every entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Class that represents a collection of Quantity Discount entries
    /// </summary>
    public class QuantityDiscounts : IEnumerable<QuantityDiscount>
    {
        private List<QuantityDiscount> _QuantityDiscounts;
        private int _ID;
        private string _Description;
        private bool _DiscountOddItems;
        private bool _DiscountOddItemsCheckCheckBox;
        /// <summary>
        /// Number of Add calls so far; no code removes entries, so it also equals the list size. It
        /// supplies each new Key and RowIndex.
        /// </summary>
        private int _count;
        /// <summary>
        /// Target row index that Search sets before List.Find runs SearchByRowIndex.
        /// </summary>
        private int _rIndex;

        public QuantityDiscounts()
        {
            _QuantityDiscounts = new List<QuantityDiscount>();
        }
        #region Method Section

        /// <summary>
        /// Numbers the entry before storing it: the first Add gives Key "1" and RowIndex 1, the
        /// third gives "3" and 3. Any existing Key or RowIndex on the entry is overwritten.
        /// </summary>
        public void Add(QuantityDiscount quantityDiscount)
        {
            _count = _count + 1;
            quantityDiscount.Key = Convert.ToString(_count);
            quantityDiscount.RowIndex = _count;
            _QuantityDiscounts.Add(quantityDiscount);
        }

        /// <summary>
        /// Returns the first entry with this RowIndex, or null if none matches.
        /// </summary>
        public QuantityDiscount Search(int rowIndex)
        {
            _rIndex = rowIndex;
            QuantityDiscount quantityDis = _QuantityDiscounts.Find(SearchByRowIndex);
            return quantityDis;
        }

        #endregion Method Section

        #region Anonymous Function Section

        private bool SearchByRowIndex(QuantityDiscount qtyDis)
        {
            if (qtyDis.RowIndex == _rIndex)
                return true;
            else
                return false;
        }

        #endregion Anonymous Function Section

        #region Properties
        public int ID
        {
            get
            {
                return (_ID);
            }
            set
            {
                _ID = value;
            }
        }

        public string Description
        {
            get
            {
                return (_Description);
            }
            set
            {
                _Description = value;
            }
        }

        public bool DiscountOddItems
        {
            get
            {
                return (_DiscountOddItems);
            }
            set
            {
                _DiscountOddItems = value;
            }
        }

        public bool DiscountOddItemsCheckCheckBox
        {
            get
            {
                return (_DiscountOddItemsCheckCheckBox);
            }
            set
            {
                _DiscountOddItemsCheckCheckBox = value;
            }
        }

        /// <summary>
        /// Read-only; it counts Add calls rather than entries with a non-zero RowIndex.
        /// </summary>
        public int Count
        {
            get
            {
                return (_count);
            }
        }

        /// <summary>
        /// An entry whose RowIndex was later set to 0 through its public setter is excluded here
        /// but still yielded by the enumerator.
        /// </summary>
        public QuantityDiscount[] DataSouce
        {
            get
            {
                var tmp = (from qty in _QuantityDiscounts where (qty.RowIndex != 0) select qty);
                return tmp.ToArray<QuantityDiscount>();
            }
        }
        #endregion Properties

        #region Enumerator

        public IEnumerator<QuantityDiscount> GetEnumerator()
        {
            foreach (QuantityDiscount objdis in _QuantityDiscounts)
            {
                yield return objdis;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion Enumerator

    }
}

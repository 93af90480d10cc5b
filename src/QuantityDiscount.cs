/*
 * Plain data holder for one quantity-discount row, with a quantity and four price fields.
 * QuantityDiscounts.Add assigns its Key and RowIndex.
 */
namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Class that represents the Quantity Discount data structure
    /// </summary>
    public class QuantityDiscount
    {
        /// <summary>
        /// Set by QuantityDiscounts.Add to the text form of the running count, for example "3" for
        /// the third entry.
        /// </summary>
        private string _Key;
        /// <summary>
        /// Set by QuantityDiscounts.Add, starting at 1. QuantityDiscounts.Search matches on it, and
        /// DataSouce leaves out entries where it is 0.
        /// </summary>
        private int _RowIndex;
        /// <summary>
        /// Stored as a decimal, so fractional quantities are accepted without checks.
        /// </summary>
        private decimal _Quantity;
        private decimal _Price;
        private decimal _PriceA;
        private decimal _PriceB;
        private decimal _PriceC;

        #region Constructor

        public QuantityDiscount()
        {
        }

        #endregion Constructor

        #region Properties

        public string Key
        {
            get
            {
                return (_Key);
            }
            set
            {
                _Key = value;
            }
        }

        public int RowIndex
        {
            get
            {
                return (_RowIndex);
            }
            set
            {
                _RowIndex = value;
            }
        }

        public decimal Quantity
        {
            get
            {
                return (_Quantity);
            }
            set
            {
                _Quantity = value;
            }
        }

        public decimal Price
        {
            get
            {
                return (_Price);
            }
            set
            {
                _Price = value;
            }
        }

        public decimal PriceA
        {
            get
            {
                return (_PriceA);
            }
            set
            {
                _PriceA = value;
            }
        }

        public decimal PriceB
        {
            get
            {
                return (_PriceB);
            }
            set
            {
                _PriceB = value;
            }
        }

        public decimal PriceC
        {
            get
            {
                return (_PriceC);
            }
            set
            {
                _PriceC = value;
            }
        }
        #endregion Properties

    }
}

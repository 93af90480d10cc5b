/*
 * Holds the cost, replacement cost, base price, three lettered prices and a calculation order for
 * one calculation, all as plain strings. The properties store and return values unchanged, with no
 * parsing, checks or defaults, so each is null until it is set.
 */
namespace MELDADEX.RMSPOP.Forms
{
    public class Calculation
    {

        private string _cost;
        private string _RepCost;
        private string _Price;
        private string _PriceA;
        private string _PriceB;
        private string _PriceC;
        /// <summary>
        /// Free text like the other fields; any numeric meaning must be parsed by the caller.
        /// </summary>
        private string _CalcOrder;

        public string Cost
        {
            get { return _cost; }
            set { _cost = value; }
        }

        public string ReplacementCost
        {
            get { return _RepCost; }
            set { _RepCost = value; }
        }

        public string Price
        {
            get { return _Price; }
            set { _Price = value; }
        }

        public string PriceA
        {
            get { return _PriceA; }
            set { _PriceA = value; }
        }

        public string PriceB
        {
            get { return _PriceB; }
            set { _PriceB = value; }
        }

        public string PriceC
        {
            get { return _PriceC; }
            set { _PriceC = value; }
        }

        public string CalculationOrder
        {
            get { return _CalcOrder; }
            set { _CalcOrder = value; }
        }

    }
}

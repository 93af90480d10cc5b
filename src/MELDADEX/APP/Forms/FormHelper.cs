using System.Globalization;

namespace MELDADEX.APP.Forms
{
    /// <summary>
    /// Input masks and display formats for numbers, money and percentages, following the regional
    /// settings of Windows (currency digits, percent digits). Masks use the editors' syntax:
    /// "{LOC}" takes separators from the regional settings, "-" allows a sign, "n" is an optional
    /// digit.
    /// </summary>
    public static class FormHelper
    {
        private const int IntegerDigits = 10;

        private static NumberFormatInfo Numbers
        {
            get { return CultureInfo.CurrentCulture.NumberFormat; }
        }

        /// <summary>Mask for a money amount; decimals 0 or less takes the regional currency digits.</summary>
        public static string GetCurrencyMask(int decimals, bool allowNegative)
        {
            return NumberMask(decimals > 0 ? decimals : Numbers.CurrencyDecimalDigits, allowNegative);
        }

        /// <summary>Mask for a cost, which keeps two more decimals than a price.</summary>
        public static string GetCurrencyMaskForCost(bool allowNegative)
        {
            return NumberMask(Numbers.CurrencyDecimalDigits + 2, allowNegative);
        }

        /// <summary>Mask for a plain number with the given decimals.</summary>
        public static string GetDoubleMask(int decimals, bool allowNegative)
        {
            return NumberMask(decimals, allowNegative);
        }

        /// <summary>Display format for money with the given decimals (0 or less: regional digits).</summary>
        public static string GetCurrencyFormat(int decimals)
        {
            return "C" + (decimals > 0 ? decimals : Numbers.CurrencyDecimalDigits).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Display format for a number with thousands separators and the given decimals.</summary>
        public static string GetDoubleFormat(int decimals)
        {
            return "N" + (decimals > 0 ? decimals : 0).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Display format of numbers in grids: regional number digits.</summary>
        public static string GetWindowSetting_GridNumberMask()
        {
            return GetDoubleFormat(Numbers.NumberDecimalDigits);
        }

        /// <summary>Mask for a percentage (up to 100 with the regional percent digits), signed.</summary>
        public static string GetWindowSetting_PercentMask()
        {
            return GetWindowSetting_PercentMask(true);
        }

        public static string GetWindowSetting_PercentMask(bool allowNegative)
        {
            int decimals = Numbers.PercentDecimalDigits;
            return "{LOC}" + (allowNegative ? "-" : "") + "nnn" + (decimals > 0 ? "." + new string('n', decimals) : "");
        }

        private static string NumberMask(int decimals, bool allowNegative)
        {
            return "{LOC}" + (allowNegative ? "-" : "") + new string('n', IntegerDigits)
                + (decimals > 0 ? "." + new string('n', decimals) : "");
        }
    }
}

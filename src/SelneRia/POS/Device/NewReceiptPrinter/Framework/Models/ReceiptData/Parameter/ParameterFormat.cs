using System;
using System.Globalization;

namespace SelneRia.POS.Device.NewReceiptPrinter.Framework.Models.ReceiptData.Parameter
{
    /// <summary>
    /// How a value prints on a receipt.
    /// </summary>
    internal static class ParameterFormat
    {
        /// <summary>
        /// Null prints as nothing. Amounts marked as currency use the currency format of the
        /// provider; other decimals print with two decimals; an enum with a prefix prints as
        /// prefix + name; anything else as its own text in the provider's culture.
        /// </summary>
        public static string Format(object value, ParameterValueAttribute attribute, IFormatProvider provider)
        {
            if (value == null)
                return string.Empty;
            if (provider == null)
                provider = CultureInfo.CurrentCulture;

            if (attribute != null && (attribute.IsCurrency || attribute.IsChangeCurrency) && IsNumber(value))
                return Convert.ToDecimal(value, provider).ToString("C", provider);

            if (value is Enum)
            {
                string name = value.ToString();
                return attribute != null && !string.IsNullOrEmpty(attribute.EnumPrefix) ? attribute.EnumPrefix + name : name;
            }

            if (value is decimal)
                return ((decimal)value).ToString("0.00", provider);

            IFormattable formattable = value as IFormattable;
            if (formattable != null)
                return formattable.ToString(null, provider);

            return value.ToString();
        }

        public static bool IsNumber(object value)
        {
            return value is decimal || value is double || value is float || value is int || value is long
                || value is short || value is byte || value is uint || value is ulong || value is ushort || value is sbyte;
        }
    }
}

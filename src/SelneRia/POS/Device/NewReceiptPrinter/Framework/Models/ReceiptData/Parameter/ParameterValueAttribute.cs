using System;

namespace SelneRia.POS.Device.NewReceiptPrinter.Framework.Models.ReceiptData.Parameter
{
    /// <summary>
    /// Marks a property of a parameter class as a value the receipt template can print, under the
    /// property's name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class ParameterValueAttribute : Attribute
    {
        /// <summary>The value is an amount of money and prints in the currency format, e.g. $12.50.</summary>
        public bool IsCurrency { get; set; }

        /// <summary>
        /// The amount is change handed back. It prints in the currency format as well; the store
        /// gives change in its own currency.
        /// </summary>
        public bool IsChangeCurrency { get; set; }

        /// <summary>
        /// An enum value prints as this prefix followed by its name, e.g. "transaction" makes
        /// TransactionType.Sales print as "transactionSales", which is how a template compares it.
        /// </summary>
        public string EnumPrefix { get; set; }
    }
}

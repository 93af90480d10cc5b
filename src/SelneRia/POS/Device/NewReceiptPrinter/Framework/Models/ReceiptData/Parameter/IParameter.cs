using System;

namespace SelneRia.POS.Device.NewReceiptPrinter.Framework.Models.ReceiptData.Parameter
{
    /// <summary>
    /// A set of named values a receipt template's fields can print, e.g. {Store.Name} reads the
    /// value Name of the parameter Store.
    /// </summary>
    public interface IParameter
    {
        /// <summary>The name the parameter is known by when it is added without one.</summary>
        string ParameterName { get; }

        /// <summary>Works out the values; a parameter is built before it is read.</summary>
        void Build();

        /// <summary>False when the parameter has no value of that name (case is ignored).</summary>
        bool TryGetValue(string name, out object value);

        /// <summary>The text a value of this parameter prints as.</summary>
        string FormatValue(string name, object value, IFormatProvider provider);
    }
}

using System;
using System.Collections.Generic;

namespace SelneRia.POS.Device.NewReceiptPrinter.Models.ReceiptData
{
    /// <summary>
    /// Named values of a receipt; the case of a name is ignored and a name not set gives null.
    /// </summary>
    public class ReceiptVariables
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string name]
        {
            get
            {
                object value;
                return name != null && _values.TryGetValue(name, out value) ? value : null;
            }
        }

        internal void Load(IDictionary<string, object> values)
        {
            _values.Clear();
            if (values == null)
                return;
            foreach (KeyValuePair<string, object> pair in values)
                _values[pair.Key] = pair.Value;
        }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace SelneRia.POS.Device.NewReceiptPrinter.Framework.Models.ReceiptData.Parameter
{
    /// <summary>
    /// A parameter whose values are its properties marked [ParameterValue] (public or not). Build
    /// runs OnGetParameterValue, where a subclass works out its figures, and then takes the values
    /// of the marked properties.
    /// </summary>
    public abstract class ParameterBase : IParameter
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, ParameterValueAttribute> _attributes = new Dictionary<string, ParameterValueAttribute>(StringComparer.OrdinalIgnoreCase);
        private bool _built;

        /// <summary>The class name, e.g. "Store".</summary>
        public virtual string ParameterName
        {
            get { return GetType().Name; }
        }

        public void Build()
        {
            OnGetParameterValue();

            _values.Clear();
            _attributes.Clear();
            foreach (KeyValuePair<PropertyInfo, ParameterValueAttribute> pair in MarkedProperties(GetType()))
            {
                _values[pair.Key.Name] = pair.Key.GetValue(this, null);
                _attributes[pair.Key.Name] = pair.Value;
            }
            _built = true;
        }

        /// <summary>
        /// Builds the parameters this one holds in its marked properties (a single parameter or a
        /// list of them), so their values are ready when this one is printed. Subclasses work out
        /// their own values and then call this.
        /// </summary>
        protected virtual void OnGetParameterValue()
        {
            foreach (KeyValuePair<PropertyInfo, ParameterValueAttribute> pair in MarkedProperties(GetType()))
            {
                object value = pair.Key.GetValue(this, null);
                IParameter parameter = value as IParameter;
                if (parameter != null)
                {
                    parameter.Build();
                    continue;
                }

                IEnumerable list = value as IEnumerable;
                if (list != null && !(value is string))
                {
                    foreach (object item in list)
                    {
                        IParameter itemParameter = item as IParameter;
                        if (itemParameter != null)
                            itemParameter.Build();
                    }
                }
            }
        }

        /// <summary>A parameter not built yet is built on the first read.</summary>
        public bool TryGetValue(string name, out object value)
        {
            if (!_built)
                Build();
            return _values.TryGetValue(name, out value);
        }

        public virtual string FormatValue(string name, object value, IFormatProvider provider)
        {
            ParameterValueAttribute attribute;
            _attributes.TryGetValue(name, out attribute);
            return ParameterFormat.Format(value, attribute, provider);
        }

        private static IEnumerable<KeyValuePair<PropertyInfo, ParameterValueAttribute>> MarkedProperties(Type type)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (PropertyInfo property in type.GetProperties(flags))
            {
                if (!property.CanRead || property.GetIndexParameters().Length > 0)
                    continue;
                ParameterValueAttribute attribute = (ParameterValueAttribute)Attribute.GetCustomAttribute(property, typeof(ParameterValueAttribute), true);
                if (attribute != null)
                    yield return new KeyValuePair<PropertyInfo, ParameterValueAttribute>(property, attribute);
            }
        }
    }
}

using System;
using System.Collections.Generic;

namespace SelneRia.POS.Device.NewReceiptPrinter.Framework
{
    /// <summary>
    /// The services of one print session by type, e.g. the IConfiguration the receipt data reads
    /// its settings from.
    /// </summary>
    public class PrintServiceProvider : IServiceProvider
    {
        private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();

        /// <summary>Registering a type again replaces the service registered before.</summary>
        public void RegisterService(Type serviceType, object service)
        {
            if (serviceType == null)
                throw new ArgumentNullException("serviceType");
            if (service != null && !serviceType.IsInstanceOfType(service))
                throw new ArgumentException(string.Format("The service is not a {0}.", serviceType.Name), "service");
            _services[serviceType] = service;
        }

        /// <summary>Null when no service of that type is registered.</summary>
        public object GetService(Type serviceType)
        {
            object service;
            return serviceType != null && _services.TryGetValue(serviceType, out service) ? service : null;
        }
    }
}

using System;
using System.Collections.Generic;

namespace MELDADEX.APP.Core.Shared
{
    /// <summary>
    /// The program-wide registry of shared objects (the session, the access manager, the current
    /// customer…), looked up by the type they were registered under. The start of the program
    /// registers the shared services; registering again under the same type replaces the object.
    /// </summary>
    public sealed class ServiceProvider
    {
        private static readonly ServiceProvider _instance = new ServiceProvider();

        private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();
        private readonly object _lock = new object();

        private ServiceProvider()
        {
        }

        public static ServiceProvider Instance
        {
            get { return _instance; }
        }

        public void RegisterService(Type serviceType, object service)
        {
            if (serviceType == null) throw new ArgumentNullException("serviceType");
            if (service != null && !serviceType.IsInstanceOfType(service))
                throw new ArgumentException(service.GetType().FullName + " is not a " + serviceType.FullName, "service");
            lock (_lock)
            {
                if (service == null) _services.Remove(serviceType);
                else _services[serviceType] = service;
            }
        }

        public void RemoveService(Type serviceType)
        {
            RegisterService(serviceType, null);
        }

        /// <summary>
        /// The object registered under the type; failing that, the first registered object that is
        /// of that type (a subclass registered under its own type); null when there is none.
        /// </summary>
        public object GetObject(Type serviceType)
        {
            if (serviceType == null) return null;
            lock (_lock)
            {
                object service;
                if (_services.TryGetValue(serviceType, out service)) return service;
                foreach (object candidate in _services.Values)
                    if (serviceType.IsInstanceOfType(candidate)) return candidate;
                return null;
            }
        }
    }
}

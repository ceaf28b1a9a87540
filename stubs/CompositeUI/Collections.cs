// Stand-in for the Composite UI Application Block (CAB, Microsoft.Practices.CompositeUI.Collections):
// the work item's collections of services, created objects and workspaces.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Microsoft.Practices.CompositeUI.Collections
{
    /// <summary>
    /// Services by the type they are registered as.
    /// </summary>
    public class ServiceCollection
    {
        private readonly WorkItem workItem;
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        public ServiceCollection(WorkItem workItem)
        {
            this.workItem = workItem;
        }

        public void Add<TService>(TService service)
        {
            lock (services)
            {
                services[typeof(TService)] = service;
            }
        }

        /// <summary>
        /// Creates the service through the work item (its dependencies injected) and adds it.
        /// </summary>
        public TService AddNew<TService>()
        {
            TService service = workItem.Create<TService>();
            Add(service);
            return service;
        }

        public TService Get<TService>()
        {
            return (TService)Get(typeof(TService));
        }

        /// <summary>
        /// The service registered as type, else the first one assignable to it, else null.
        /// </summary>
        public object Get(Type type)
        {
            lock (services)
            {
                if (services.TryGetValue(type, out object service)) return service;
                return services.Values.FirstOrDefault(s => type.IsInstanceOfType(s));
            }
        }
    }

    /// <summary>
    /// Objects created through the work item and kept by it.
    /// </summary>
    public class ManagedObjectCollection
    {
        private readonly WorkItem workItem;
        private readonly List<object> items = new List<object>();

        public ManagedObjectCollection(WorkItem workItem)
        {
            this.workItem = workItem;
        }

        public T AddNew<T>()
        {
            T item = workItem.Create<T>();
            lock (items)
            {
                items.Add(item);
            }
            return item;
        }
    }

    /// <summary>
    /// Workspaces by name; an unknown name gives null.
    /// </summary>
    public class WorkspaceCollection
    {
        private readonly Dictionary<string, IWorkspace> workspaces = new Dictionary<string, IWorkspace>();

        public IWorkspace this[string name]
        {
            get { return workspaces.TryGetValue(name, out IWorkspace workspace) ? workspace : null; }
        }
    }
}

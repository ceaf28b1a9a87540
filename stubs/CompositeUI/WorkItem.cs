// Stand-in for the Composite UI Application Block (CAB, Microsoft.Practices.CompositeUI): the work
// item holding services, smart parts, items, commands and workspaces, and the injection of
// [ServiceDependency] properties into the objects it creates.
using System;
using System.Reflection;
using Microsoft.Practices.CompositeUI.Collections;
using Microsoft.Practices.CompositeUI.Commands;

namespace Microsoft.Practices.CompositeUI
{
    /// <summary>
    /// Marks a public property to be set, by its type, from the services of the work item that
    /// creates the object.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ServiceDependencyAttribute : Attribute
    {
    }

    public class WorkItem
    {
        public WorkItem()
        {
            Services = new ServiceCollection(this);
            SmartParts = new ManagedObjectCollection(this);
            Items = new ManagedObjectCollection(this);
            Commands = new CommandCollection();
            Workspaces = new WorkspaceCollection();
            Services.Add<WorkItem>(this);
        }

        public ServiceCollection Services { get; }
        public ManagedObjectCollection SmartParts { get; }
        public ManagedObjectCollection Items { get; }
        public CommandCollection Commands { get; }
        public WorkspaceCollection Workspaces { get; }

        /// <summary>
        /// Creates a T and sets its [ServiceDependency] properties; a missing service throws.
        /// </summary>
        internal T Create<T>()
        {
            T obj = Activator.CreateInstance<T>();
            foreach (PropertyInfo property in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanWrite || !property.IsDefined(typeof(ServiceDependencyAttribute), true)) continue;
                object service = Services.Get(property.PropertyType);
                if (service == null)
                    throw new InvalidOperationException(string.Format("Service {0} needed by {1}.{2} is not registered.",
                        property.PropertyType.FullName, obj.GetType().Name, property.Name));
                property.SetValue(obj, service, null);
            }
            return obj;
        }
    }
}

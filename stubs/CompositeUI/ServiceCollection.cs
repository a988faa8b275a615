// Stands in for Microsoft's Composite UI Application Block (CAB): the services of a work item,
// one per type; a lookup that misses goes on to the parent work items.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.CompositeUI
{
    public class ServiceCollection
    {
        private readonly WorkItem workItem;
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        internal ServiceCollection(WorkItem workItem)
        {
            this.workItem = workItem;
        }

        public void Add<TService>(TService service)
        {
            this.services.Add(typeof(TService), service);
        }

        public TService Get<TService>()
        {
            return (TService)this.Get(typeof(TService));
        }

        /// <summary>
        /// The service registered under the type (or one assignable to it) here or in a parent;
        /// null when there is none.
        /// </summary>
        public object Get(Type serviceType)
        {
            for (WorkItem w = this.workItem; w != null; w = w.Parent)
            {
                foreach (KeyValuePair<Type, object> pair in w.Services.services)
                {
                    if (serviceType.IsAssignableFrom(pair.Key))
                    {
                        return pair.Value;
                    }
                }
            }
            return null;
        }
    }
}

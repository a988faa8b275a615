// Stands in for Microsoft's Composite UI Application Block (CAB): the items or the child work
// items of a work item, kept by id in the order they were added. Objects added here are built in
// the owning work item: their dependencies are injected and their events join the event broker.
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Practices.ObjectBuilder;

namespace Microsoft.Practices.CompositeUI.Collections
{
    public class ManagedObjectCollection<TItem> : IEnumerable<KeyValuePair<string, TItem>>
    {
        private readonly WorkItem owner;
        private readonly List<KeyValuePair<string, TItem>> entries = new List<KeyValuePair<string, TItem>>();

        internal ManagedObjectCollection(WorkItem owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// The object added under the id, or null.
        /// </summary>
        public TItem this[string id]
        {
            get
            {
                int index = this.IndexOf(id);
                return index < 0 ? default(TItem) : this.entries[index].Value;
            }
        }

        /// <summary>
        /// Adds an object that exists already and builds it up in the owning work item.
        /// </summary>
        public void Add(TItem item, string id)
        {
            this.Store(item, id);
            Builder.BuildUp(this.ContextFor(item), item);
        }

        public TTypeToBuild AddNew<TTypeToBuild>(string id) where TTypeToBuild : TItem
        {
            return (TTypeToBuild)this.AddNew(typeof(TTypeToBuild), id);
        }

        /// <summary>
        /// Creates an object of the type through its injection constructor, adds it under the id
        /// (a new one when null) and builds it up. A work item added to WorkItems becomes a child
        /// of the owner before it is built up, so its own objects see the owner's.
        /// </summary>
        public TItem AddNew(Type typeToBuild, string id)
        {
            TItem item = (TItem)Builder.Create(this.owner, typeToBuild);
            this.Store(item, id);
            Builder.BuildUp(this.ContextFor(item), item);
            return item;
        }

        /// <summary>
        /// The objects that are of the type (or derive from it), in the order they were added.
        /// </summary>
        public List<TItem> FindByType(Type searchType)
        {
            List<TItem> found = new List<TItem>();
            foreach (KeyValuePair<string, TItem> entry in this.entries)
            {
                if (searchType.IsInstanceOfType(entry.Value))
                {
                    found.Add(entry.Value);
                }
            }
            return found;
        }

        public IEnumerator<KeyValuePair<string, TItem>> GetEnumerator()
        {
            return this.entries.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        private void Store(TItem item, string id)
        {
            if (id == null)
            {
                id = Guid.NewGuid().ToString();
            }
            if (this.IndexOf(id) >= 0)
            {
                throw new ArgumentException("An object with the id \"" + id + "\" is already in the collection.", "id");
            }
            if (typeof(TItem) == typeof(WorkItem))
            {
                ((WorkItem)(object)item).Parent = this.owner;
            }
            this.entries.Add(new KeyValuePair<string, TItem>(id, item));
        }

        private WorkItem ContextFor(TItem item)
        {
            // A child work item is the context of its own attributes; any other object is the
            // owner's.
            return typeof(TItem) == typeof(WorkItem) ? (WorkItem)(object)item : this.owner;
        }

        private int IndexOf(string id)
        {
            for (int i = 0; i < this.entries.Count; i++)
            {
                if (this.entries[i].Key == id)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}

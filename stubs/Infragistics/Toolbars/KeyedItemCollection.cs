// Stands in for the Infragistics WinForms controls (Infragistics.Win.UltraWinToolbars): the keyed
// collections of ribbon tabs, groups and tools.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>An item of a keyed collection that reports changes to what it shows.</summary>
    public abstract class KeyedToolbarItem
    {
        protected KeyedToolbarItem(string key)
        {
            this.Key = key;
        }

        public string Key { get; private set; }

        /// <summary>Raised when something the item shows changes.</summary>
        public event EventHandler Changed;

        protected void OnChanged()
        {
            EventHandler handler = this.Changed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// Items kept in order, each key once. <see cref="Changed"/> is raised when an item is added
    /// or changed.
    /// </summary>
    public class KeyedItemCollection<T> : IEnumerable<T> where T : KeyedToolbarItem
    {
        private readonly List<T> items = new List<T>();

        public event EventHandler Changed;

        public int Count
        {
            get { return this.items.Count; }
        }

        public T this[int index]
        {
            get { return this.items[index]; }
        }

        /// <summary>Adds an item; its key must not be in the collection yet.</summary>
        public T Add(T item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            if (this.items.Exists(delegate(T other) { return other.Key == item.Key; }))
            {
                throw new ArgumentException("Key already exists: " + item.Key);
            }
            this.items.Add(item);
            item.Changed += this.OnItemChanged;
            this.OnChanged();
            return item;
        }

        public bool Contains(T item)
        {
            return this.items.Contains(item);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return this.items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.items.GetEnumerator();
        }

        private void OnItemChanged(object sender, EventArgs e)
        {
            this.OnChanged();
        }

        private void OnChanged()
        {
            EventHandler handler = this.Changed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>The tabs of the ribbon.</summary>
    public class RibbonTabCollection : KeyedItemCollection<RibbonTab>
    {
    }

    /// <summary>The groups of a ribbon tab.</summary>
    public class RibbonGroupCollection : KeyedItemCollection<RibbonGroup>
    {
    }

    /// <summary>The tools of the toolbars manager or of a ribbon group.</summary>
    public class ToolsCollection : KeyedItemCollection<ToolBase>
    {
    }
}

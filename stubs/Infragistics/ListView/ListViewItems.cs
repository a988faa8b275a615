// Stands in for the Infragistics WinForms controls (Infragistics.Win.UltraWinListView): the items,
// sub-items and groups of the list view, each kept in step with a stock ListView item or group.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView
{
    /// <summary>An item of the list, shown by a stock ListViewItem.</summary>
    public class UltraListViewItem
    {
        private readonly UltraListView owner;
        private readonly List<UltraListViewSubItem> subItems = new List<UltraListViewSubItem>();
        private readonly Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
        private UltraListViewGroup group;
        private object value;

        internal UltraListViewItem(UltraListView owner, string key, object value)
        {
            this.owner = owner;
            this.Key = key;
            this.ListViewItem = new ListViewItem();
            this.ListViewItem.Name = key;
            this.ListViewItem.Tag = this;
            this.Value = value;
            this.appearance.Changed += delegate { owner.ShowAppearance(this); };
        }

        public string Key { get; private set; }

        /// <summary>The value shown as the item's text.</summary>
        public object Value
        {
            get { return this.value; }
            set
            {
                this.value = value;
                this.ListViewItem.Text = value == null ? string.Empty : value.ToString();
            }
        }

        public object Tag { get; set; }

        public bool IsSelected
        {
            get { return this.ListViewItem.Selected; }
        }

        /// <summary>Image and font of the item.</summary>
        public Infragistics.Win.Appearance Appearance
        {
            get { return this.appearance; }
        }

        public UltraListViewGroup Group
        {
            get { return this.group; }
            set
            {
                if (this.group != null)
                {
                    this.group.ItemList.Remove(this);
                }
                this.group = value;
                if (value != null)
                {
                    value.ItemList.Add(this);
                }
                this.ListViewItem.Group = value == null ? null : value.ListViewGroup;
            }
        }

        /// <summary>The sub-items, one per sub-item column.</summary>
        public IList<UltraListViewSubItem> SubItems
        {
            get
            {
                while (this.subItems.Count < this.owner.SubItemColumns.Count)
                {
                    this.subItems.Add(new UltraListViewSubItem(this, this.subItems.Count));
                }
                return this.subItems;
            }
        }

        internal ListViewItem ListViewItem { get; private set; }

        /// <summary>The image last put in the list's image list for this item.</summary>
        internal Image ShownImage { get; set; }
    }

    /// <summary>The value of an item in one sub-item column.</summary>
    public class UltraListViewSubItem
    {
        private readonly UltraListViewItem item;
        private readonly int index;
        private object value;

        internal UltraListViewSubItem(UltraListViewItem item, int index)
        {
            this.item = item;
            this.index = index;
        }

        public object Value
        {
            get { return this.value; }
            set
            {
                this.value = value;
                ListViewItem.ListViewSubItemCollection cells = this.item.ListViewItem.SubItems;
                while (cells.Count <= this.index + 1)
                {
                    cells.Add(string.Empty);
                }
                cells[this.index + 1].Text = value == null ? string.Empty : value.ToString();
            }
        }
    }

    /// <summary>A group of items, shown by a stock ListViewGroup.</summary>
    public class UltraListViewGroup
    {
        private readonly Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();

        internal UltraListViewGroup(string key, string text)
        {
            this.Key = key;
            this.ListViewGroup = new ListViewGroup(key, text);
            this.ItemList = new List<UltraListViewItem>();
            this.Visible = true;
        }

        public string Key { get; private set; }

        public string Text
        {
            get { return this.ListViewGroup.Header; }
            set { this.ListViewGroup.Header = value; }
        }

        public bool Visible { get; set; }

        public Infragistics.Win.Appearance Appearance
        {
            get { return this.appearance; }
        }

        /// <summary>The items of the group, found by key.</summary>
        public KeyedItems Items
        {
            get { return new KeyedItems(this.ItemList); }
        }

        internal ListViewGroup ListViewGroup { get; private set; }

        internal List<UltraListViewItem> ItemList { get; private set; }
    }

    /// <summary>Items found by key.</summary>
    public class KeyedItems
    {
        private readonly List<UltraListViewItem> items;

        internal KeyedItems(List<UltraListViewItem> items)
        {
            this.items = items;
        }

        /// <summary>The item with the key, or null.</summary>
        public UltraListViewItem this[string key]
        {
            get { return this.items.Find(delegate(UltraListViewItem item) { return item.Key == key; }); }
        }
    }
}

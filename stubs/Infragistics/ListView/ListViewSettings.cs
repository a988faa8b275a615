// Stands in for the Infragistics WinForms controls (Infragistics.Win.UltraWinListView): the
// settings holders, columns, events and enumerations of the list view.
using System;
using System.Drawing;

namespace Infragistics.Win.UltraWinListView
{
    /// <summary>How the items are shown.</summary>
    public enum UltraListViewStyle
    {
        Details,
        List,
        Thumbnails,
        Tiles
    }

    /// <summary>Sort order of a column.</summary>
    public enum Sorting
    {
        None,
        Ascending
    }

    /// <summary>Settings of the items.</summary>
    public class UltraListViewItemSettings
    {
        internal UltraListViewItemSettings()
        {
        }

        /// <summary>True lets the user edit an item's text in place.</summary>
        public DefaultableBoolean AllowEdit { get; set; }

        /// <summary>Image of the items that have none of their own.</summary>
        public Image DefaultImage { get; set; }

        public bool HideSelection { get; set; }

        public Infragistics.Win.Appearance HotTrackingAppearance { get; set; }

        public bool SubItemsVisibleInToolTipByDefault { get; set; }
    }

    /// <summary>A column of the details view; the main column shows the items' values.</summary>
    public class UltraListViewColumnBase
    {
        public DefaultableBoolean AllowMoving { get; set; }

        public DefaultableBoolean AllowSizing { get; set; }

        public DefaultableBoolean AllowSorting { get; set; }

        public Type DataType { get; set; }

        public string Key { get; set; }

        /// <summary>Header text.</summary>
        public string Text { get; set; }

        /// <summary>Position among the columns of the details view, from the left.</summary>
        public int VisiblePositionInDetailsView { get; set; }
    }

    /// <summary>The column of the items' values.</summary>
    public class UltraListViewMainColumn : UltraListViewColumnBase
    {
        internal UltraListViewMainColumn()
        {
        }

        public DefaultableBoolean ShowSortIndicators { get; set; }

        /// <summary>Ascending sorts the items by value.</summary>
        public Sorting Sorting { get; set; }
    }

    /// <summary>A column of the items' sub-items.</summary>
    public class UltraListViewSubItemColumn : UltraListViewColumnBase
    {
        public UltraListViewSubItemColumn(string key)
        {
            this.Key = key;
            this.Width = 80;
            this.VisibleInDetailsView = DefaultableBoolean.Default;
        }

        public Infragistics.Win.Appearance HeaderAppearance { get; set; }

        /// <summary>False hides the column in the details view.</summary>
        public DefaultableBoolean VisibleInDetailsView { get; set; }

        public DefaultableBoolean VisibleInToolTip { get; set; }

        public int Width { get; set; }
    }

    /// <summary>Settings of the details view.</summary>
    public class UltraListViewDetailsViewSettings
    {
        internal UltraListViewDetailsViewSettings()
        {
        }

        public Infragistics.Win.Appearance ColumnHeaderAppearance { get; set; }

        public UIElementBorderStyle ColumnHeaderBorderStyle { get; set; }

        /// <summary>True selects the whole row.</summary>
        public bool FullRowSelect { get; set; }
    }

    /// <summary>Image size of a view.</summary>
    public class UltraListViewImageViewSettings
    {
        internal UltraListViewImageViewSettings(Size imageSize)
        {
            this.ImageSize = imageSize;
        }

        public Size ImageSize { get; set; }
    }

    /// <summary>Space above and below the group headers.</summary>
    public class GroupHeaderMargins
    {
        internal GroupHeaderMargins()
        {
        }

        public int Bottom { get; set; }

        public int Top { get; set; }
    }

    /// <summary>The area of an item in the thumbnails view that holds its image.</summary>
    public class UltraListViewIconicImageAreaUIElement : UIElement
    {
        internal UltraListViewIconicImageAreaUIElement(UltraListViewItem item)
            : base(null, item)
        {
        }
    }

    /// <summary>Data of the ItemSelectionChanged event; the list's SelectedItems holds the selection.</summary>
    public class ItemSelectionChangedEventArgs : EventArgs
    {
    }

    /// <summary>Data of the ItemDoubleClick event.</summary>
    public class ItemDoubleClickEventArgs : EventArgs
    {
        public ItemDoubleClickEventArgs(UltraListViewItem item)
        {
            this.Item = item;
        }

        public UltraListViewItem Item { get; private set; }
    }

    public delegate void ItemSelectionChangedEventHandler(object sender, ItemSelectionChangedEventArgs e);

    public delegate void ItemDoubleClickEventHandler(object sender, ItemDoubleClickEventArgs e);
}

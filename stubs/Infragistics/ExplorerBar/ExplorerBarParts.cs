// Stands in for the Infragistics WinForms controls (Infragistics.Win.UltraWinExplorerBar): the
// groups, items, settings holders, events and enumerations of the explorer bar.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
    /// <summary>What the groups hold.</summary>
    public enum GroupStyle
    {
        Default,
        LargeImages,
        ControlContainer
    }

    /// <summary>Drawing style of the explorer bar.</summary>
    public enum UltraExplorerBarViewStyle
    {
        Default,
        Office2007
    }

    /// <summary>Appearances of a group header or an item at one image size.</summary>
    public class ExplorerBarAppearances
    {
        internal ExplorerBarAppearances()
        {
        }

        public Infragistics.Win.Appearance HeaderAppearance { get; set; }

        public Infragistics.Win.Appearance Appearance { get; set; }
    }

    /// <summary>Settings of all groups of an explorer bar.</summary>
    public class GroupSettings
    {
        internal GroupSettings()
        {
            this.AppearancesLarge = new ExplorerBarAppearances();
        }

        /// <summary>HeaderAppearance gives the back colour of every group header.</summary>
        public ExplorerBarAppearances AppearancesLarge { get; private set; }

        public UIElementBorderStyle BorderStyleItemArea { get; set; }

        public UIElementButtonStyle HeaderButtonStyle { get; set; }

        public GroupStyle Style { get; set; }
    }

    /// <summary>Settings of one group.</summary>
    public class UltraExplorerBarGroupSettings
    {
        internal UltraExplorerBarGroupSettings()
        {
            this.AppearancesLarge = new ExplorerBarAppearances();
            this.AppearancesSmall = new ExplorerBarAppearances();
        }

        /// <summary>HeaderAppearance gives the header image.</summary>
        public ExplorerBarAppearances AppearancesLarge { get; private set; }

        /// <summary>HeaderAppearance gives the header image when there is no large one.</summary>
        public ExplorerBarAppearances AppearancesSmall { get; private set; }

        /// <summary>Height of the group's container control when expanded; 0 keeps its height.</summary>
        public int ContainerHeight { get; set; }

        public DefaultableBoolean NavigationAllowHide { get; set; }

        public DefaultableBoolean ShowExpansionIndicator { get; set; }
    }

    /// <summary>Settings of an item.</summary>
    public class UltraExplorerBarItemSettings
    {
        internal UltraExplorerBarItemSettings()
        {
            this.AppearancesSmall = new ExplorerBarAppearances();
        }

        /// <summary>Appearance gives the item's image.</summary>
        public ExplorerBarAppearances AppearancesSmall { get; private set; }
    }

    /// <summary>A line of text with an image in a group.</summary>
    public class UltraExplorerBarItem
    {
        private string text;

        public UltraExplorerBarItem()
        {
            this.Settings = new UltraExplorerBarItemSettings();
        }

        internal event EventHandler TextChanged;

        public UltraExplorerBarItemSettings Settings { get; private set; }

        public string Text
        {
            get { return this.text; }
            set
            {
                this.text = value;
                EventHandler handler = this.TextChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }
    }

    /// <summary>A group of the explorer bar: a header and, when expanded, its items or container.</summary>
    public class UltraExplorerBarGroup
    {
        private readonly List<UltraExplorerBarItem> items = new List<UltraExplorerBarItem>();
        private bool expanded = true;

        public UltraExplorerBarGroup()
        {
            this.Settings = new UltraExplorerBarGroupSettings();
        }

        internal event EventHandler ExpandedChanged;

        public UltraExplorerBarGroupSettings Settings { get; private set; }

        public string Text { get; set; }

        public string ToolTipText { get; set; }

        /// <summary>The control shown in the group when its style is ControlContainer.</summary>
        public UltraExplorerBarContainerControl Container { get; set; }

        public bool Expanded
        {
            get { return this.expanded; }
            set
            {
                this.expanded = value;
                EventHandler handler = this.ExpandedChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        public ExplorerBarItemsCollection Items
        {
            get { return new ExplorerBarItemsCollection(this.items); }
        }

        internal List<UltraExplorerBarItem> ItemList
        {
            get { return this.items; }
        }
    }

    /// <summary>The items of a group.</summary>
    public class ExplorerBarItemsCollection
    {
        private readonly List<UltraExplorerBarItem> items;

        internal ExplorerBarItemsCollection(List<UltraExplorerBarItem> items)
        {
            this.items = items;
        }

        public UltraExplorerBarItem this[int index]
        {
            get { return this.items[index]; }
        }

        public void AddRange(UltraExplorerBarItem[] newItems)
        {
            this.items.AddRange(newItems);
        }
    }

    /// <summary>The panel that a ControlContainer group shows.</summary>
    public class UltraExplorerBarContainerControl : Panel
    {
    }

    /// <summary>Space around the groups.</summary>
    public class ExplorerBarMargins
    {
        internal ExplorerBarMargins()
        {
        }

        public int Bottom { get; set; }

        public int Left { get; set; }

        public int Right { get; set; }

        public int Top { get; set; }
    }

    /// <summary>Data of the GroupCollapsing event; Cancel keeps the group expanded.</summary>
    public class CancelableGroupEventArgs : CancelEventArgs
    {
        public CancelableGroupEventArgs(UltraExplorerBarGroup group)
        {
            this.Group = group;
        }

        public UltraExplorerBarGroup Group { get; private set; }
    }

    public delegate void GroupCollapsingEventHandler(object sender, CancelableGroupEventArgs e);
}

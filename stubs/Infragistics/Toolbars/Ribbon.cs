// Stands in for the Infragistics WinForms controls (Infragistics.Win.UltraWinToolbars): the ribbon
// with its tabs and groups, which the toolbars manager draws as tab pages of tool strips.
using System;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>The ribbon of a toolbars manager: its tabs and the selected one.</summary>
    public class Ribbon
    {
        private readonly RibbonTabCollection tabs = new RibbonTabCollection();
        private RibbonTab selectedTab;

        internal Ribbon()
        {
            this.tabs.Changed += delegate
            {
                foreach (RibbonTab tab in this.tabs)
                {
                    tab.Ribbon = this;
                }
                this.OnChanged();
            };
        }

        /// <summary>Raised when the tabs, their groups or tools change.</summary>
        internal event EventHandler Changed;

        /// <summary>Raised when the selected tab changes.</summary>
        internal event RibbonTabEventHandler SelectedTabChanged;

        public RibbonTabCollection Tabs
        {
            get { return this.tabs; }
        }

        /// <summary>
        /// The tab whose groups are shown. Until one is selected this is the first tab; a change
        /// raises <see cref="UltraToolbarsManager.AfterRibbonTabSelected"/>.
        /// </summary>
        public RibbonTab SelectedTab
        {
            get
            {
                if (this.selectedTab != null && this.tabs.Contains(this.selectedTab))
                {
                    return this.selectedTab;
                }
                return this.tabs.Count > 0 ? this.tabs[0] : null;
            }
            set
            {
                if (value == this.selectedTab)
                {
                    return;
                }
                this.selectedTab = value;
                RibbonTabEventHandler handler = this.SelectedTabChanged;
                if (handler != null)
                {
                    handler(this, new RibbonTabEventArgs(value));
                }
            }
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

    /// <summary>A tab of the ribbon holding groups of tools.</summary>
    public class RibbonTab : KeyedToolbarItem
    {
        private readonly RibbonGroupCollection groups = new RibbonGroupCollection();

        public RibbonTab(string key, string caption)
            : base(key)
        {
            this.Caption = caption;
            this.groups.Changed += delegate { this.OnChanged(); };
        }

        public string Caption { get; private set; }

        /// <summary>The ribbon whose tabs hold this one; null until it is added.</summary>
        public Ribbon Ribbon { get; internal set; }

        public RibbonGroupCollection Groups
        {
            get { return this.groups; }
        }

        /// <summary>Any object the caller keeps with the tab.</summary>
        public object Tag { get; set; }
    }

    /// <summary>A captioned group of tools on a ribbon tab.</summary>
    public class RibbonGroup : KeyedToolbarItem
    {
        private readonly ToolsCollection tools = new ToolsCollection();
        private string caption;
        private RibbonToolSize preferredToolSize;

        public RibbonGroup(string key)
            : base(key)
        {
            this.caption = key;
            this.tools.Changed += delegate { this.OnChanged(); };
        }

        public string Caption
        {
            get { return this.caption; }
            set { this.caption = value; this.OnChanged(); }
        }

        /// <summary>Large tools show their large image above the caption.</summary>
        public RibbonToolSize PreferredToolSize
        {
            get { return this.preferredToolSize; }
            set { this.preferredToolSize = value; this.OnChanged(); }
        }

        public ToolsCollection Tools
        {
            get { return this.tools; }
        }
    }

    /// <summary>Size of the tools of a ribbon group.</summary>
    public enum RibbonToolSize
    {
        Default,
        Large
    }

    /// <summary>Drawing style of the toolbars.</summary>
    public enum ToolbarStyle
    {
        Default,
        Office2007
    }

    /// <summary>Data of the <see cref="UltraToolbarsManager.AfterRibbonTabSelected"/> event.</summary>
    public class RibbonTabEventArgs : EventArgs
    {
        public RibbonTabEventArgs(RibbonTab tab)
        {
            this.Tab = tab;
        }

        /// <summary>The tab now selected.</summary>
        public RibbonTab Tab { get; private set; }
    }

    public delegate void RibbonTabEventHandler(object sender, RibbonTabEventArgs e);
}
